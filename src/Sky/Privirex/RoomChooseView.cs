/*
 * Drives a room-selection screen with two scrolling lists, one for classic rooms and one for match
 * rooms, and shows only the one picked by curModel. Awake finds the scroll views, wrap contents
 * and buttons, then hooks each wrap's item callback so that every row it lays out asks
 * RoomChooseCtrl to fill that row's message components. The button handlers forward to the
 * controller, and paging springs the active list by one wrap item size. Set curModel through
 * SwitchSVModel before calling setWrapLimit or InitView, since both branch on it.
 */
using UnityEngine;

namespace Sky.Privirex
{
    public class RoomChooseView : IView
    {
        private static RoomChooseView instance;
        public static readonly string PrefabName = "RoomChoose";

        /// <summary>
        /// Created on first access from the "RoomChoose" prefab through IView.InitInstance, then
        /// reused.
        /// </summary>
        public static RoomChooseView Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = IView.InitInstance<RoomChooseView>(PrefabName);
                }
                return instance;
            }
        }
        public enum SVModel
        {
            classic, match
        }
        private RoomChooseCtrl ctrl
        {
            get { return RoomChooseCtrl.Instance; }
        }
        private UIScrollView ClassicSV;
        private UIScrollView MatchSV;
        private UIPanel ClassicPanel;
        private UIPanel MatchPanel;
        private UIWrapContent ClassicWrap;
        private UIButton propPackBtn;
        private UIButton readyFightBtn;
        private UIButton fastStart;
        /// <summary>
        /// Spring strength passed to SpringPanel.Begin whenever a page turn moves a list.
        /// </summary>
        public float strength = 8;
        public SVModel curModel;
        protected override void Awake()
        {
            base.Awake();
            ClassicSV = transform.FindChild("ClassicModel").GetComponent<UIScrollView>();
            MatchSV = transform.FindChild("MatchModel").GetComponent<UIScrollView>();
            ClassicPanel = ClassicSV.GetComponent<UIPanel>();
            MatchPanel = MatchSV.GetComponent<UIPanel>();
            ClassicWrap = ClassicSV.transform.Find("Grid").GetComponent<UIWrapContent>();
            MatchWrap = MatchSV.transform.Find("Grid").GetComponent<UIWrapContent>();

            propPackBtn = transform.FindChild("Btns/propPack_btn").GetComponent<UIButton>();
            readyFightBtn = transform.FindChild("Btns/readyFight_btn").GetComponent<UIButton>();
            fastStart= transform.FindChild("Btns/quickstart_btn").GetComponent<UIButton>();
            // Acts on whatever curModel holds at Awake, so only one of the two wraps gets the 0..0
            // limit here.
            setWrapLimit(0, 0);
            // These callbacks can only be attached once both wraps have been found above.
            ClassicWrap.onInitializeItem = InitClassicFieldItemFunc;
            MatchWrap.onInitializeItem = InitMatchFieldItemFunc;
        }
        public override void Enter()
        {
            base.Enter();
            ctrl.ShowView();
        }
        public override void Exit()
        {
            base.Exit();
            ctrl.OutView();
        }
        public void onClickLastPage()
        {
            if (curModel == SVModel.classic)
            {
                LastPage(ClassicWrap, ClassicSV);
            }
            else
            {
                LastPage(MatchWrap, MatchSV);
            }
        }
        public void onClickNextPage()
        {
            if (curModel == SVModel.classic)
            {
                NextPage(ClassicWrap, ClassicSV);
            }
            else
            {
                NextPage(MatchWrap, MatchSV);
            }
        }
        public void onClickPropPack()
        {
            ctrl.OpenPropPack();
        }
        public void onClickReadyFight()
        {
            ctrl.ReadyFight();
        }
        public void onClickQuickStart()
        {
            // 快速开始
            UnityEngine.Debug.LogError("onClickQuickStart");
            ctrl.QuickStartGame();
        }
        public void onClickRuleDesc()
        {
            ctrl.ShowRuleDesc();
        }
        public void Show()
        {

        }
        public void Out()
        {
            SetActive(false);
        }
        /// <summary>
        /// Only records the mode; call InitView and setWrapLimit afterwards so the display follows
        /// it.
        /// </summary>
        public void SwitchSVModel(SVModel model)
        {
            curModel = model;
        }
        public void setWrapLimit(int min, int max)
        {
            if (curModel == SVModel.classic)
            {
                setClassicWrapLimit(min, max);
            }
            else
            {
                setMatchWrapLimit(min, max);
            }
        }
        /// <summary>
        /// Shows the active list, hides the other and scrolls the shown list back to its start;
        /// quick start stays visible in both modes.
        /// </summary>
        public void InitView()
        {
            if (curModel == SVModel.classic)
            {
                ClassicSV.gameObject.SetActive(true);
                MatchSV.gameObject.SetActive(false);
                fastStart.gameObject.SetActive(true);
                ClassicSV.ResetPosition();
            }
            else
            {
                ClassicSV.gameObject.SetActive(false);
                MatchSV.gameObject.SetActive(true);
                fastStart.gameObject.SetActive(true);
                MatchSV.ResetPosition();
            }
        }
        #region 经典模式
        /// <summary>
        /// Each classic row is one room, so realIndex goes straight to the controller; an existing
        /// IMsg is reused, otherwise a FieldItemMsg is added.
        /// </summary>
        void InitClassicFieldItemFunc(GameObject item, int index, int realIndex)
        {
            IMsg msg = item.GetComponent<IMsg>();
            if (msg == null)
            {
                msg = item.AddComponent<FieldItemMsg>();
            }
            ctrl.SetFieldItemMsg(realIndex, msg);
        }
        #endregion
        #region 比赛模式

        private UIWrapContent MatchWrap;

        /// <summary>
        /// Each match row holds three rooms in its first three children, so row realIndex 2 fills
        /// rooms 6, 7 and 8; the item needs at least three children.
        /// </summary>
        void InitMatchFieldItemFunc(GameObject item, int index, int realIndex)
        {
            for (int i = 0; i < 3; i++)
            {
                int ind = realIndex * 3 + i;
                var subTs = item.transform.GetChild(i);
                var Msg = subTs.GetComponent<MatchItemMsg>();
                if (Msg == null)
                {
                    Msg = subTs.gameObject.AddComponent<MatchItemMsg>();
                }
                ctrl.SetFieldItemMsg(ind, Msg);
            }
        }

        #endregion
        /// <summary>
        /// One room per row, so 9 rooms give 9 rows. This matches item initialisation, which
        /// treats each classic row as one room.
        /// </summary>
        void setClassicWrapLimit(int min, int max)
        {
            // Dividing by 1 and rounding up leaves min and max unchanged.
            min = Mathf.CeilToInt(min / (float)1);
            max = Mathf.CeilToInt(max / (float)1);
            setWrapLimit(ClassicWrap, min, max);
        }
        void setMatchWrapLimit(int min, int max)
        {
            // Converts room counts into row counts, rounding up so a partly filled last row still
            // counts: 7 rooms give ceil(7/3) = 3 rows.
            min = Mathf.CeilToInt(min / (float)3);
            max = Mathf.CeilToInt(max / (float)3);
            setWrapLimit(MatchWrap, min, max);
        }
        /// <summary>
        /// Moves the list left by one item: at x = -200 with itemSize 100 the target is -300. The
        /// wrap's RoundSpringLimit adjusts that target before the spring starts.
        /// </summary>
        void NextPage(UIWrapContent wrap, UIScrollView SV)
        {
            Vector3 vtor = Vector3.zero;
            vtor.x = wrap.itemSize;
            vtor = SV.transform.localPosition - vtor;
            wrap.RoundSpringLimit(ref vtor);
            SpringPanel.Begin(SV.gameObject, vtor, strength);
        }
        /// <summary>
        /// Mirror of NextPage: adds one item size to x, so -300 becomes -200 before
        /// RoundSpringLimit and the spring.
        /// </summary>
        void LastPage(UIWrapContent wrap, UIScrollView SV)
        {
            Vector3 vtor = Vector3.zero;
            vtor.x = wrap.itemSize;
            vtor = SV.transform.localPosition + vtor;
            wrap.RoundSpringLimit(ref vtor);
            SpringPanel.Begin(SV.gameObject, vtor, strength);
        }

        /// <summary>
        /// Writes the row limits straight onto the wrap; both callers have already converted rooms
        /// to rows.
        /// </summary>
        void setWrapLimit(UIWrapContent wrap, int min, int max)
        {
            wrap.minIndex = min;
            wrap.maxIndex = max;
        }
    }
}
