/*
 * Shows the in-app purchase shop as a singleton view with a Diamond and a Gold tab and a recycling
 * scroll list, with data coming from IapShopCtrl.Instance. Awake finds the tabs, the scroll view
 * with its panel, and the wrap content, then hooks row setup. Enter tells the controller to show
 * the view and records the shop visit through UmengHelper, and Exit tells the controller to hide
 * it. A tab click switches the check markers and asks the controller to load that tab. Show puts
 * the list back at its start.
 */
using UnityEngine;

namespace Sky.Privirex
{
    public class IapShopView : IView
    {
        public static readonly string PrefabName = "Iap";
        private static IapShopView instance;
        public static IapShopView Instance
        {
            get
            {
                if (instance == null)
                    instance = IView.InitInstance<IapShopView>(PrefabName, null);
                return instance;
            }
        }

        private IapShopCtrl ctrl
        {
            get
            {
                return IapShopCtrl.Instance;
            }
        }

        /// <summary>
        /// The private constructor means instances come only through Instance and InitInstance.
        /// </summary>
        private IapShopView()
        {
        }


        private UIScrollView sv;
        private UIWrapContent wrap;
      
        private UIPanel panel;//IapItem的parent对象，用于初始化panel.clip的offset值
	    private Transform DiamondTab;
	    private Transform GoldTab;

        protected override void Awake()
        {
            base.Awake();
            DiamondTab = transform.Find("content/Tabs/tab_Diamond");
            GoldTab = transform.Find("content/Tabs/tab_Gold");
            sv = transform.Find("content/Container/buyIap/ScrollView").GetComponent<UIScrollView>();
            wrap = sv.transform.GetComponentInChildren<UIWrapContent>();
            panel = sv.GetComponent<UIPanel>();
            wrap.onInitializeItem = onInitIapItemFunc;
        }

        public override void Enter()
        {
            ctrl.ShowView();
            UmengHelper.CurrencyShopEnter();
        }

        public override void Exit()
        {
            ctrl.OutView();
        }

        public override void Show()
        {
            base.Show();
            ResetScrollView();
        }

        public override void Out()
        {
            base.Out();
        }

        /// <summary>
        /// Each tab has _Check and _Checked children, and only one of each pair is active at a
        /// time. A Diamond click shows Diamond's _Checked and Gold's _Check, then calls
        /// CheckGrassTab.
        /// </summary>
        public void onClickTab_Diamond()
        {
            DiamondTab.Find("_Check").gameObject.SetActive(false);
            DiamondTab.Find("_Checked").gameObject.SetActive(true);
            GoldTab.Find("_Check").gameObject.SetActive(true);
            GoldTab.Find("_Checked").gameObject.SetActive(false);
            ctrl.CheckGrassTab();
        }

        /// <summary>
        /// This mirrors onClickTab_Diamond, marking Gold as checked and then calling CheckGoldTab.
        /// </summary>
        public void onClickTab_Gold()
        {
            DiamondTab.Find("_Check").gameObject.SetActive(true);
            DiamondTab.Find("_Checked").gameObject.SetActive(false);
            GoldTab.Find("_Check").gameObject.SetActive(false);
            GoldTab.Find("_Checked").gameObject.SetActive(true);
            ctrl.CheckGoldTab();
        }

        public void onClickExit()
        {
            Debug.Log("BackView");
            BackView();
        }

        public void SetWrapLimit(int min, int max)
        {
            wrap.minIndex = min;
            wrap.maxIndex = max;
        }

        /// <summary>
        /// The scroll view's position and its panel's clip offset are both set back to zero, so the
        /// clip window lines up with the content again. Wrapped children are then laid out again
        /// from their first slots.
        /// </summary>
        public void ResetScrollView()
        {
            sv.transform.localPosition = Vector3.zero;
            panel.clipOffset = Vector3.zero;
            wrap.ResetChildPositions();
        }

        public void RefreshWrapChildData()
        {
            wrap.RefreshChildData();
        }

        /// <summary>
        /// A Shop_IapItemMsg is added only when the row has no IMsg yet. The controller gets the
        /// data index first and the message second.
        /// </summary>
        void onInitIapItemFunc(GameObject obj, int index, int realIndex)
        {
            IMsg msg = obj.GetComponent<IMsg>();
            if (msg == null)
            {
                msg = obj.AddComponent<Shop_IapItemMsg>();
            }
            ctrl.setIapItemMsg(realIndex, msg);
        }
    }
}
