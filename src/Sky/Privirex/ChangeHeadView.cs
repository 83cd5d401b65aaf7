/*
 * Drives a looping scroll list of head items. Awake wires two callbacks: UIWrapContent's
 * item-initialize callback and ScrollEffectWhenSpring's centering callback. Each item's head child
 * gets an IMsg, which ChangeHeadCtrl fills by real index, and centering an item tells the
 * controller it is selected. Enter and Exit forward to the controller. Data refresh and centering
 * run through delayed Invoke calls so the wrap content is laid out before its indices are used.
 */
using UnityEngine;

namespace Sky.Privirex
{
    public class ChangeHeadView : IView
    {
        public static readonly string PrefabName = "ChangeHead";

        private static ChangeHeadView instance;
        public static ChangeHeadView Instance {
            get
            {
                if (instance == null)
                {
                    instance = InitInstance<ChangeHeadView>(PrefabName);
                }
                return instance;
            }
        }

        private ChangeHeadCtrl ctrl
        {
            get
            {
                return ChangeHeadCtrl.Instance;
            }
        }

        UIScrollView scroll;
        UIWrapContent wrap;
        ScrollEffectWhenSpring sews;

        protected override void Awake()
        {
            base.Awake();
            scroll = transform.GetComponentInChildren<UIScrollView>();
            wrap = transform.GetComponentInChildren<UIWrapContent>();
            sews = wrap.GetComponent<ScrollEffectWhenSpring>();

            // Set before any item is initialized so the list loops; InitHeadItemFunc then receives
            // both the recycled slot index and realIndex.
            wrap.wrapInCircle = true;
            wrap.onInitializeItem = InitHeadItemFunc;
            sews.onCenterItem = onCenterItem;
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

        public override void Show()
        {
            base.Show();
        }
        public override void Out()
        {
            base.Out();
        }

        public void InitView()
        {
            ResetScrollPostion();
            // RefreshWrapData runs 0.04 s later rather than now, so the wrap children are
            // positioned before their data is reassigned; refreshing first can leave indices
            // mismatched.
            Invoke("RefreshWrapData", 0.04f);
        }

        public void onClickChanged()
        {
            ctrl.ChangeHead();
        }

        public void onCenterItem(GameObject obj, int index, int realIndex)
        {
            // Reads the component that InitHeadItemFunc put on the item's head child.
            IMsg msg = obj.GetComponentInChildren<PropItemMsg>();
            ctrl.SelectHeadItem(msg);
        }

        /// <summary>
        /// Holds the argument for the parameterless CenterOn overload, because Invoke calls a
        /// method by name and passes no arguments.
        /// </summary>
        int targetIndex;
        public void CenterOn(int index)
        {
            targetIndex = index;
            Invoke("CenterOn", 0.01f);            
        }

        public void CenterOn()
        {
            Vector3 pos = wrap.getRealShouldPos(targetIndex);
            //基数是0 注意 位移等于该位置和视野中心点 的距离差值
            pos.x = pos.x - (scroll.panel.GetViewSize().x / 2 - wrap.itemSize / 2);
            pos.x = pos.x * -1;

            // Springs the scroll panel toward pos with strength 10, so the move is animated rather
            // than a jump.
            SpringPanel.Begin(scroll.gameObject, pos, 10);
        }

        public void ResetScrollPostion()
        {
        }

        /// <summary>
        /// view未刷新 数据先刷新 会导致索引乱
        /// </summary>
        public void RefreshWrapData()
        {
            wrap.RefreshChildData();
        }

        public void setWrapLimit(int min,int max)
        {
            wrap.minIndex = min;
            wrap.maxIndex = max;
        }

        void InitHeadItemFunc(GameObject obj, int index, int realIndex)
        {
            // Each item prefab needs a child named head; if Find returns null, the next line
            // throws.
            Transform headTram = obj.transform.Find("head");

            IMsg msg = headTram.GetComponent<IMsg>();
            if (msg == null)
            {
                msg = headTram.gameObject.AddComponent<PropItemMsg>();
            }
            // Keyed by realIndex rather than the recycled slot index, so the controller fills the
            // slot with the entry at that logical position.
            ctrl.SetHeadItemMsg(realIndex, msg);
        }

    }
}
