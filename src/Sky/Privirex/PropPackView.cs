// Replacement for the game's missing PropPackView: the prop bag screen (the bag's props, and a buy or unlock panel for the chosen one), driven by PropPackCtrl.
using UnityEngine;

namespace Sky.Privirex
{
    /// <summary>
    /// A lazily created singleton screen. Button taps go straight to PropPackCtrl, and the
    /// controller fills the screen back through the setters and through setPropItemMsg for each
    /// list cell.
    /// </summary>
    public class PropPackView : IView
    {
        public new static readonly string PrefabName = "PropPack";
        private static PropPackView instance;
        public static PropPackView Instance
        {
            get
            {
                // The first access instantiates the "PropPack" prefab, and every later access
                // returns that same object until the field is cleared.
                if (instance == null)
                    instance = InitInstance<PropPackView>(PrefabName, null);
                return instance;
            }
        }

        private PropPackCtrl ctrl { get { return PropPackCtrl.Instance; } }

        private UIScrollView SV;
        private UIWrapContent wrap;
        private UILabel lbl_name;
        private UILabel lbl_desc;
        private GameObject unlockContain;
        private UILabel lbl_unlockTip;
        private GameObject buyContain;
        private UILabel lbl_buyNum;
        private UISprite icon_price;
        private UILabel lbl_unitPrice;
        private UILabel lbl_price;
        private UIButton btn_buy;
        /// <summary>
        /// This is the number of props set by setWrapLimit. InitPropItemMsgFunc hides every cell
        /// whose realIndex is at or past it.
        /// </summary>
        private int itemCount;

        protected override void Awake()
        {
            base.Awake();
            SV = transform.Find("props/ScrollView").GetComponent<UIScrollView>();
            wrap = transform.Find("props/ScrollView/Wrap").GetComponent<UIWrapContent>();
            lbl_name = transform.Find("detail/lbl_name").GetComponent<UILabel>();
            lbl_desc = transform.Find("detail/lbl_desc").GetComponent<UILabel>();
            unlockContain = transform.Find("detail/unlock").gameObject;
            lbl_unlockTip = transform.Find("detail/unlock/lbl_tip").GetComponent<UILabel>();
            buyContain = transform.Find("detail/buy").gameObject;
            lbl_buyNum = transform.Find("detail/buy/lbl_num").GetComponent<UILabel>();
            icon_price = transform.Find("detail/buy/icon_price").GetComponent<UISprite>();
            lbl_unitPrice = transform.Find("detail/buy/lbl_unitPrice").GetComponent<UILabel>();
            lbl_price = transform.Find("detail/buy/lbl_price").GetComponent<UILabel>();
            btn_buy = transform.Find("detail/buy/btn_buy").GetComponent<UIButton>();
            // Each time the wrap places a cell at a new realIndex, this callback runs, so recycled
            // cells are filled for their new row.
            wrap.onInitializeItem = InitPropItemMsgFunc;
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

        public void InitView()
        {
            // The scroll position goes back to the start before the cells are refreshed, so a new
            // list is not shown part-way scrolled.
            SV.ResetPosition();
            wrap.RefreshChildData();
        }

        /// <summary>
        /// max is the number of props; cells from max on stay hidden.
        /// </summary>
        public void setWrapLimit(int min, int max)
        {
            // UIWrapContent accepts realIndex from min to max inclusive. With setWrapLimit(0, 5),
            // index 5 can still be placed, and InitPropItemMsgFunc hides it because itemCount is
            // 5.
            wrap.minIndex = min;
            wrap.maxIndex = max;
            itemCount = max;
        }

        public void SetPropName(string name)
        {
            lbl_name.text = name;
        }

        public void SetPropDesc(string desc)
        {
            lbl_desc.text = desc;
        }

        public void SetUnlockTip(string tip)
        {
            lbl_unlockTip.text = tip;
        }

        public void ShowBuyCotain(bool show)
        {
            buyContain.SetActive(show);
        }

        public void ShowUnlockCotain(bool show)
        {
            unlockContain.SetActive(show);
        }

        public void SetBuyNum(int num)
        {
            lbl_buyNum.text = num.ToString();
        }

        /// <summary>
        /// price is the total, or the carry-limit message when limitReached, which also disables
        /// the buy button.
        /// </summary>
        public void SetPrice(string icon, string unitPrice, string price, bool limitReached)
        {
            icon_price.spriteName = icon;
            lbl_unitPrice.text = unitPrice;
            lbl_price.text = price;
            // A disabled NGUI button ignores taps, so nothing can be bought while the limit
            // message is shown.
            btn_buy.isEnabled = !limitReached;
        }

        /// <summary>
        /// The view keeps no buy count. The controller changes it and writes it back through
        /// SetBuyNum and SetPrice.
        /// </summary>
        public void onClickAddNum()
        {
            ctrl.AddBuyNum();
        }

        public void onClickReduceNum()
        {
            ctrl.ReduceBuyNum();
        }

        public void onClickBuy()
        {
            ctrl.BuyPropItem();
        }

        public void onClickUnlock()
        {
            ctrl.UnLockProp();
        }

        private void InitPropItemMsgFunc(GameObject obj, int index, int realIndex)
        {
            // The wrap can ask for indexes outside the list while the list is scrolled, for
            // example -1 above the first row. Those cells are hidden rather than filled.
            if (realIndex < 0 || realIndex >= itemCount)
            {
                obj.SetActive(false);
                return;
            }
            // A cell keeps the PropItemMsg it was given on first use. The controller fills it with
            // the prop at realIndex.
            IMsg msg = obj.GetComponent<PropItemMsg>();
            if (msg == null)
                msg = obj.AddComponent<PropItemMsg>();
            ctrl.setPropItemMsg(realIndex, msg);
        }
    }
}
