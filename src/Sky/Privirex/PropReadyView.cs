// Replacement for the game's missing PropReadyView: the pre-battle loadout screen (props, battle slots, buy panel), driven by PropReadyCtrl.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Sky.Privirex
{
    /// <summary>
    /// A singleton loadout screen. PropReadyMgr holds the data it shows (m_Props, m_slots,
    /// limit_down), and user actions go to PropReadyCtrl, which calls back into the refresh
    /// methods.
    /// </summary>
    public class PropReadyView : IView
    {
        public new static readonly string PrefabName = "PropReady";
        private static PropReadyView instance;
        public static PropReadyView Instance
        {
            get
            {
                if (instance == null)
                    instance = InitInstance<PropReadyView>(PrefabName, null);
                return instance;
            }
        }

        private PropReadyCtrl ctrl { get { return PropReadyCtrl.Instance; } }
        private PropReadyMgr mgr { get { return PropReadyMgr.Instance; } }

        private UIScrollView SV;
        private UIWrapContent wrap;
        private UIGrid slotGrid;
        /// <summary>
        /// The entries line up with the grid's children by index, so slots[i] is the component on
        /// child i.
        /// </summary>
        private List<IMsg> slots = new List<IMsg>();
        private GameObject buyContain;
        private UISprite buy_icon;
        private UILabel buy_name;
        private UILabel buy_desc;
        private UILabel lbl_buyNum;
        private UISprite icon_price;
        private UILabel lbl_price;
        /// <summary>
        /// This mirrors the number on lbl_buyNum. The plus and minus taps change it by one with no
        /// bound here and pass the new value to the controller.
        /// </summary>
        private int buyNum;

        protected override void Awake()
        {
            base.Awake();
            SV = transform.Find("props/ScrollView").GetComponent<UIScrollView>();
            wrap = transform.Find("props/ScrollView/Wrap").GetComponent<UIWrapContent>();
            slotGrid = transform.Find("slots").GetComponent<UIGrid>();
            buyContain = transform.Find("buy").gameObject;
            buy_icon = transform.Find("buy/icon").GetComponent<UISprite>();
            buy_name = transform.Find("buy/lbl_name").GetComponent<UILabel>();
            buy_desc = transform.Find("buy/lbl_desc").GetComponent<UILabel>();
            lbl_buyNum = transform.Find("buy/lbl_num").GetComponent<UILabel>();
            icon_price = transform.Find("buy/icon_price").GetComponent<UISprite>();
            lbl_price = transform.Find("buy/lbl_price").GetComponent<UILabel>();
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

        /// <summary>
        /// Shown once the loadout data is in: lists the props and one cell per battle slot.
        /// </summary>
        public override void Show()
        {
            base.Show();
            // Each Show starts with the buy panel closed.
            ExitBuyProp();
            wrap.minIndex = 0;
            // maxIndex is inclusive in UIWrapContent. With 3 props, indexes 0 to 2 are filled and
            // index 3 is hidden by InitPropItemMsgFunc.
            wrap.maxIndex = mgr.m_Props.Count;
            SV.ResetPosition();
            RefreshPropItem();
            RefreshSlotItem();
        }

        public void RefreshPropItem()
        {
            wrap.RefreshChildData();
        }

        /// <summary>
        /// With null, the slot cells are matched to the slot count (cloned from the first cell of
        /// the grid, which the prefab must have) and all refreshed.
        /// </summary>
        public void RefreshSlotItem(int? slotIndex = null)
        {
            // Only the given slot cell is refreshed. An index with no cell yet, such as one past
            // the last built slot, is ignored.
            if (slotIndex != null)
            {
                if (slotIndex < slots.Count)
                    ctrl.setSlotItemMsg(slotIndex.Value, slots[slotIndex.Value]);
                return;
            }
            Transform grid = slotGrid.transform;
            for (int i = 0; i < mgr.m_slots.Count; i++)
            {
                // Missing cells are cloned from child 0. With 4 slots and 2 children, two clones
                // are added under the grid.
                GameObject cell = i < grid.childCount ? grid.GetChild(i).gameObject : NGUITools.AddChild(slotGrid.gameObject, grid.GetChild(0).gameObject);
                cell.SetActive(true);
                IMsg msg = cell.GetComponent<SlotItemMsg>();
                if (msg == null)
                    msg = cell.AddComponent<SlotItemMsg>();
                if (i < slots.Count)
                    slots[i] = msg;
                else
                    slots.Add(msg);
                ctrl.setSlotItemMsg(i, msg);
            }
            // Extra cells are hidden rather than destroyed, so a later call with more slots can
            // reuse them.
            for (int i = mgr.m_slots.Count; i < grid.childCount; i++)
                grid.GetChild(i).gameObject.SetActive(false);
            // Reposition lays out the grid again now that cells have been shown, hidden or added.
            slotGrid.Reposition();
        }

        /// <summary>
        /// One of the prop went into the slot.
        /// </summary>
        public void AddProp(int slotIndex, Action onFinished)
        {
            // Only the changed slot is redrawn, and onFinished runs right away.
            RefreshSlotItem(slotIndex);
            if (onFinished != null)
                onFinished();
        }

        /// <summary>
        /// One of the prop at propIndex came back from its slot.
        /// </summary>
        public void ReduceProp(int propIndex, Action onFinished)
        {
            RefreshPropItem();
            if (onFinished != null)
                onFinished();
        }

        public void RefreshAndShowBuyProp(string icon, string name, string desc)
        {
            buy_icon.spriteName = icon;
            buy_name.text = name;
            buy_desc.text = desc;
            // The buy count starts at the manager's limit_down each time the panel opens.
            SetBuyNum(mgr.limit_down);
            buyContain.SetActive(true);
        }

        public void SetBuyNum(int num)
        {
            buyNum = num;
            lbl_buyNum.text = num.ToString();
        }

        public void SetPrice(int price, string icon)
        {
            lbl_price.text = price.ToString();
            icon_price.spriteName = icon;
        }

        public void ExitBuyProp()
        {
            buyContain.SetActive(false);
        }

        public void onClickAddNum()
        {
            // The count is shown first, and then the controller is told, so onBuyNumChanged sees
            // the same value as the label.
            SetBuyNum(buyNum + 1);
            ctrl.onBuyNumChanged(buyNum);
        }

        public void onClickReduceNum()
        {
            SetBuyNum(buyNum - 1);
            ctrl.onBuyNumChanged(buyNum);
        }

        public void onClickBuy()
        {
            ctrl.BuyProp();
        }

        public void onClickCloseBuy()
        {
            ExitBuyProp();
        }

        public void onClickDone()
        {
            ctrl.ReadyFinshed();
        }

        private void InitPropItemMsgFunc(GameObject obj, int index, int realIndex)
        {
            // The bound is the manager's prop count at the time the cell is placed, so cells past
            // the end are hidden.
            if (realIndex < 0 || realIndex >= mgr.m_Props.Count)
            {
                obj.SetActive(false);
                return;
            }
            IMsg msg = obj.GetComponent<PropItemMsg>();
            if (msg == null)
                msg = obj.AddComponent<PropItemMsg>();
            ctrl.setPropItemMsg(realIndex, msg);
        }
    }
}
