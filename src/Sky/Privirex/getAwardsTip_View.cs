/*
 * NGUI popup that lists reward props. ShowGetAwardsTip_View creates the view, replaces its prop
 * list and calls Enter, which records the static instance and calls Show to rebuild one grid item
 * per prop from the award template. A first exit click while the entrance tween is running snaps
 * the tween to a fixed position. A later click dispatches the chest icon reset and calls Out,
 * which releases the view and destroys its GameObject.
 */
using UnityEngine;
using System.Collections.Generic;
using com.melretra.yangyang.protobuf;
namespace Sky.Privirex
{
    public class getAwardsTip_View : IView
    {
        #region variable
        public GameObject startaniObj;
        public UIPlayTween startani;
        [SerializeField]
        private List<awards_Prop> props = new List<awards_Prop>();
        public UIGrid grid;
        public GameObject award;
        public UILabel lbl_tips;
        #endregion
        #region static
        public static readonly string PrefabName = "getAwardsTip";
        public static void ShowGetAwardsTip_View(params awards_Prop[] array)
        {
            getAwardsTip_View view = InitInstance<getAwardsTip_View>(PrefabName, null);
            // The list is cleared before adding so that props from an earlier use do not carry
            // over.
            view.Props.Clear();
            view.Props.AddRange(array);
            view.Enter();
        }
        #endregion
        public List<awards_Prop> Props
        {
            get { return props; }
            set { props = value; }
        }
        /// <summary>
        /// 进入
        /// </summary>
        public override void Enter()
        {
            // instance is also set in Start and cleared in OnDestroy, so Instance is null once the
            // view is destroyed.
            instance = this;
            Show();
        }

        /// <summary>
        /// Counts exit clicks since the last Exit, which resets it to 0.
        /// </summary>
        private int clickTime;
        /// <summary>
        /// 退出
        /// </summary>
        public override void Exit()
        {
            clickTime = 0;
            Out();
        }
        /// <summary>
        /// 出界面
        /// </summary>
        public override void Out()
        {
            // Releases the retain taken in Show before the base teardown and destruction.
            NotDeletegateViewRelease();
            base.Out();
            Destroy(this.gameObject);
        }

        TweenPosition tweenUp;
        protected override void Awake()
        {
            base.Awake();
            // The child path victory/Container must exist and carry a TweenPosition, since
            // onClickExit reads it.
            tweenUp = gameObject.transform.FindChild("victory/Container").GetComponent<TweenPosition>();
        }
        public void onClickExit()
        {
            clickTime += 1;
            // If the tween is still running on click 1, it is only stopped. Click 2 closes the
            // view. If the tween had already finished, click 1 closes at once.
            if (clickTime == 1 && tweenUp.enabled)
            {
                tweenUp.enabled = false;
                tweenUp.value = new Vector3(79, -334, 0);
            }
            else
            {
                UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent(IMgr.MgrNotify.ChestMgr_chestIconReSet.ToString(), null);
                Out();
            }
        }
        public override void Show()
        {
            NotDeletegateViewRetain();
            Debug.Log("ViewType " + viewType.ToString());
            startani.enabled = true;
            startani.Play(true);
            // Existing children are destroyed first, so calling Show again does not duplicate
            // items.
            NGUITools.DestroyChildren(grid.transform);
            for (int i = 0; i < Props.Count; i++)
            {
                GameObject head = NGUITools.AddChild(grid.gameObject, award);
                head.transform.FindChild("icon").GetComponent<UISprite>().spriteName = SkyTools.getPropIcon(Props[i].propId);
                head.transform.FindChild("num").GetComponent<UILabel>().text = "x" + Props[i].count;
                // The name comes from the "prop_name" entry of the prop info lookup, cast to
                // string.
                head.transform.FindChild("name").GetComponent<UILabel>().text = (string)PropHelper.Instance.GetPropInfoWithPropId(Props[i].propId)["prop_name"];
                // Items with a zero count are created but set inactive.
                head.SetActive(Props[i].count != 0);
            }
            grid.Reposition();
            base.Show();
        }

        private static getAwardsTip_View instance;
        // Use this for initialization
        void Start()
        {
            instance = this;
        }
        private void OnDestroy()
        {
            instance = null;
        }

        public static getAwardsTip_View Instance 
        {
            get 
            {
                return instance;
            }
        }
        // Update is called once per frame
        void Update()
        {

        }
    }
}
