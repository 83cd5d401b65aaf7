// Replacement for the game's missing PhraseView: the phrase screen with a shop tab (recycled list) and an owned tab (owned and equipped phrases).
using System.Collections.Generic;
using UnityEngine;

namespace Sky.Privirex
{
    /// <summary>
    /// PhraseCtrl decides what is shown and calls the Buy_, Hav_ and Eq_ methods below; this view
    /// only forwards tab and exit clicks to it and fills the rows it is given.
    /// </summary>
    public class PhraseView : IView
    {
        public new static readonly string PrefabName = "Phrase";
        private static PhraseView instance;
        /// <summary>
        /// The first read builds the view from the prefab; if InitInstance returns null, instance
        /// stays null and the next read tries again.
        /// </summary>
        public static PhraseView Instance
        {
            get
            {
                if (instance == null)
                    instance = InitInstance<PhraseView>(PrefabName);
                return instance;
            }
        }

        private PhraseCtrl ctrl
        {
            get { return PhraseCtrl.Instance; }
        }

        private Transform BuyTab;
        private Transform HavTab;
        private GameObject buyContainer;
        private GameObject havContainer;
        private UIScrollView buy_sv;
        private UIWrapContent buy_wrap;
        private UIPanel buy_panel;
        private UIGrid hav_grid;
        private UIGrid eq_grid;
        private UILabel lbl_havNum;
        private UILabel lbl_eqNum;
        /// <summary>
        /// The number of owned slots that carry data; children past it are filled with index -1.
        /// </summary>
        private int havLimit;
        private int eqLimit;
        /// <summary>
        /// Child indices of owned items to animate; emptied at the start of Hav_RefreshData, so
        /// only Hav_DealingAnim calls made while that method fills the items take effect.
        /// </summary>
        private List<int> dealing = new List<int>();

        protected override void Awake()
        {
            base.Awake();
            BuyTab = transform.Find("content/Tabs/tab_buy");
            HavTab = transform.Find("content/Tabs/tab_hav");
            buyContainer = transform.Find("content/buy").gameObject;
            havContainer = transform.Find("content/hav").gameObject;
            buy_sv = transform.Find("content/buy/ScrollView").GetComponent<UIScrollView>();
            buy_wrap = buy_sv.transform.Find("Wrap").GetComponent<UIWrapContent>();
            buy_panel = buy_sv.GetComponent<UIPanel>();
            hav_grid = transform.Find("content/hav/havGrid").GetComponent<UIGrid>();
            eq_grid = transform.Find("content/hav/eqGrid").GetComponent<UIGrid>();
            lbl_havNum = transform.Find("content/hav/lbl_havNum").GetComponent<UILabel>();
            lbl_eqNum = transform.Find("content/hav/lbl_eqNum").GetComponent<UILabel>();
            // NGUI calls this for every recycled row that scrolls into a new data position.
            buy_wrap.onInitializeItem = onInitBuyItem;
        }

        public override void Enter()
        {
            ctrl.ShowView();
        }

        public override void Exit()
        {
            ctrl.OutView();
        }

        public void onClickTab_Buy()
        {
            ctrl.CheckTab_Buy();
        }

        public void onClickTab_Hav()
        {
            ctrl.CheckTab_Hav();
        }

        public void onClickExit()
        {
            BackView();
        }

        public void ShowBuyTab()
        {
            SetTab(true);
            // Stopping the spring, zeroing the scroll view's position and the panel's clip offset
            // together, then resetting the children, puts the list back at its first row.
            buy_sv.DisableSpring();
            buy_sv.transform.localPosition = Vector3.zero;
            buy_panel.clipOffset = Vector3.zero;
            buy_wrap.ResetChildPositions();
        }

        public void ShowHavTab()
        {
            SetTab(false);
        }

        public void Buy_SetWrapLimit(int min, int max)
        {
            buy_wrap.minIndex = min;
            buy_wrap.maxIndex = max;
        }

        public void Buy_RefreshWrapData()
        {
            buy_wrap.RefreshChildData();
        }

        /// <summary>
        /// The grid only grows: a smaller count keeps the extra children, which Hav_RefreshData
        /// then fills with -1.
        /// </summary>
        public void Hav_SetLimit(int count)
        {
            havLimit = count;
            AddItems(hav_grid, count);
        }

        /// <summary>
        /// Fills every owned item; those that Hav_DealingAnim names then fly in from the grid's
        /// origin to their places.
        /// </summary>
        public void Hav_RefreshData()
        {
            dealing.Clear();
            Transform t = hav_grid.transform;
            for (int i = 0; i < t.childCount; i++)
                ctrl.setHavPhraseItemMsg(i < havLimit ? i : -1, ItemMsg(t.GetChild(i)));
            // The grid is repositioned before positions are read, so each tween targets the item's
            // final place.
            hav_grid.Reposition();
            for (int i = 0; i < dealing.Count; i++)
            {
                Transform item = t.GetChild(dealing[i]);
                Vector3 pos = item.localPosition;
                item.localPosition = Vector3.zero;
                // Each listed item jumps to the grid origin and moves back to its place over 0.3
                // s, each one starting 0.05 s after the one before.
                TweenPosition.Begin(item.gameObject, 0.3f, pos).delay = i * 0.05f;
            }
        }

        public void Hav_SetHavNumTip(string tip)
        {
            lbl_havNum.text = tip;
        }

        public void Hav_DealingAnim(int index)
        {
            dealing.Add(index);
        }

        public void Eq_SetLimit(int count)
        {
            eqLimit = count;
            AddItems(eq_grid, count);
        }

        public void Eq_RefreshData()
        {
            Transform t = eq_grid.transform;
            for (int i = 0; i < t.childCount; i++)
                ctrl.setEquipedItemMsg(i < eqLimit ? i : -1, ItemMsg(t.GetChild(i)));
            eq_grid.Reposition();
        }

        public void Eq_SetEqNumTip(string tip)
        {
            lbl_eqNum.text = tip;
        }

        private void SetTab(bool buy)
        {
            // Each tab has a _Check and a _Checked sprite; exactly one of the two is shown, and
            // the picked tab's container is the only one active.
            BuyTab.Find("_Check").gameObject.SetActive(!buy);
            BuyTab.Find("_Checked").gameObject.SetActive(buy);
            HavTab.Find("_Check").gameObject.SetActive(buy);
            HavTab.Find("_Checked").gameObject.SetActive(!buy);
            buyContainer.SetActive(buy);
            havContainer.SetActive(!buy);
        }

        /// <summary>
        /// Copies the grid's first child (the item template) until there are count items.
        /// </summary>
        private static void AddItems(UIGrid grid, int count)
        {
            Transform t = grid.transform;
            // Needs at least one child to copy; when count is at or below the current child count,
            // nothing is added.
            while (t.childCount < count)
                NGUITools.AddChild(grid.gameObject, t.GetChild(0).gameObject);
        }

        private static IMsg ItemMsg(Transform item)
        {
            // An item keeps the IMsg it already has; PhraseItemMsg is added only when it has none.
            IMsg msg = item.GetComponent<IMsg>();
            if (msg == null)
                msg = item.gameObject.AddComponent<PhraseItemMsg>();
            return msg;
        }

        /// <summary>
        /// realIndex is the data position handed to PhraseCtrl, while index is the row's own slot
        /// within the wrap.
        /// </summary>
        void onInitBuyItem(GameObject obj, int index, int realIndex)
        {
            IMsg msg = obj.GetComponent<IMsg>();
            if (msg == null)
                msg = obj.AddComponent<Phrase_BuyItemMsg>();
            ctrl.setBuyPhraseItemMsg(realIndex, msg);
        }
    }
}
