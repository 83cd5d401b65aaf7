/*
 * Shows a carousel of sheep fashion outfits. InitData flattens the controller's product tree into
 * fashionViewData, and ProductCur chooses which entry the single ShopFashionItem shows. Releasing
 * the scroll bar steps ProductCur by one; the setter clamps the new value to
 * productMin..productMax and slides the TweenPosition one TweenDisX step. The class also keeps the
 * tab row, the owned/unowned tabs and the popup list in step for sheepFashionShopCtrl. Show
 * subscribes to ShopMgr renewal changes and Out removes that subscription.
 */
using UnityEngine;
using System.Collections.Generic;
using QFramework;

namespace Sky.Privirex
{
    /// <summary>
    /// 整体换装界面
    /// </summary>
    public class ShopFashionView : IView
    {
        /// <summary>
        /// Filled in enumeration order of ctrl.productRoot.sheepType, then each type's fashion
        /// dictionary; ProductCur indexes into it.
        /// </summary>
        public List<sheepFashionUnion> fashionViewData = new List<sheepFashionUnion>();

        /// <summary>
        /// Horizontal distance the tween moves for a one-step change of ProductCur.
        /// </summary>
        const int TweenDisX = 706;



        /// <summary>
        /// Scroll bar value at the last release, used as the baseline for telling which way the bar
        /// was dragged.
        /// </summary>
        [SerializeField]
        float preVaule;
        public UIScrollBar scrollVaule;

        /// <summary>
        /// A value above the baseline steps forward, a value below steps back, an equal value
        /// changes nothing; afterwards the bar is recentred at 0.5 so the next drag is judged from
        /// the middle.
        /// </summary>
        public void scrollRelease()
        {
            Debuger.Log("scrollRelease");
            if (scrollVaule.value > preVaule)
            {
                ProductCur += 1;
                this.item.CurLimit = LimitShopItem.Limit_Null;
            }
            else if (scrollVaule.value < preVaule)
            {
                ProductCur -= 1;
                this.item.CurLimit = LimitShopItem.Limit_Null;
            }
            scrollVaule.value = 0.5f;
            preVaule = scrollVaule.value;
        }

        /// <summary>
        /// Bounds for ProductCur; productMax must stay below fashionViewData.Count because the
        /// setter indexes the list with the clamped value.
        /// </summary>
        [SerializeField]
        int productMin;
        [SerializeField]
        int productMax;
        [SerializeField]
        int productCur;

        public int ProductCur
        {
            get
            {
                return productCur;
            }

            // Clamps first, then compares with the old index. From 4, setting 5 gives valSub -1
            // and GoRight; with productMax 5, setting 7 clamps to 5 and behaves the same. Jumps of
            // two or more, or the same value, change the shown fashion without animating.
            set
            {
                Debuger.Log("value = " + value);
                value = Mathf.Max(value, productMin);
                value = Mathf.Min(value, productMax);
                Debuger.Log("value = " + value);
                Debuger.Log("productCur = " + productCur);
                int valSub = productCur - value;
                if (valSub > 0)
                {
                    if (valSub == 1)
                    {
                        GoLeft();
                    }
                }
                else
                {
                    if (valSub < 0)
                    {
                        if (valSub == -1)
                        {
                            GoRight();
                        }
                    }
                }

                productCur = value;
                this.item.SheepFashion = fashionViewData[productCur];
            }
        }
        /// <summary>
        /// 选择控制
        /// </summary>
        public TweenPosition ani;
        /// <summary>
        /// Tween position captured in Awake; reSetPos snaps back to it.
        /// </summary>
        public Vector3 aniInitPos;
        public ShopFashionItem item;

        #region 单例类模板
        private static ShopFashionView instance;
        public static ShopFashionView Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = IView.InitInstance<ShopFashionView>(PrefabName);
                }
                return instance;
            }
        }
        #endregion

        /// <summary>
        /// Number of child cells per row that onInitlizeMsgItem fills.
        /// </summary>
        public int colum = 3;
        private sheepFashionShopCtrl ctrl
        {
            get { return QSingleton<sheepFashionShopCtrl>.Instance; }
        }

        public PopupList poplist;
        public UIGrid TabGrid;
        public List<Transform> TabsTrans;
        private Transform curTab;
        public static readonly string PrefabName = "ShopFashion";

        private IView curView;

        private Transform HavTab;
        private Transform unHavTab;

        protected override void Awake()
        {
            base.Awake();
            HavTab = transform.Find("content/Container/havTab/HavTab");
            unHavTab = transform.Find("content/Container/havTab/unHavTab");

            // Captured before any step animation runs, so it holds the resting position.
            aniInitPos = ani.value;
            if (poplist != null)
            {
                poplist.onValueChanged = onPopListChanged;
            }
            preVaule = scrollVaule.value;
        }
        public void InitData()
        {
            // Clearing first keeps repeated calls from duplicating entries.
            fashionViewData.Clear();
            foreach (KeyValuePair<int, sheepFashionSheepType> Kv1 in ctrl.productRoot.sheepType)
            {
                sheepFashionSheepType val = Kv1.Value;
                foreach (KeyValuePair<int, sheepFashionUnion> KV2 in val.fashion)
                {
                    fashionViewData.Add(KV2.Value);
                }
            }
        }
        public override void Enter()
        {
            base.Enter();
            ctrl.ShowView();

            this.InitData();
            // Integer middle index, for example productMax 9 gives 4; InitData must run first
            // because the setter reads fashionViewData.
            ProductCur = productMax / 2;//初始状态是中间

            // Runs after the setter, so any one-step slide it started is overridden when the index
            // is in the middle.
            reSetPos();


            item.CurLimit = LimitShopItem.Limit_Null;
        }
        public override void Exit()
        {
            UnityEngine.Debug.Log("Shopviwe Exit");
            ctrl.OutView();

            base.Exit();
        }
        void reSetPos()
        {
            if (productCur == productMax / 2)
            {
                ani.from = aniInitPos;
                ani.to = aniInitPos;
                ani.value = aniInitPos;
            }
        }
        /// <summary>
        /// Called when the index drops by one. It first jumps the running tween to its end, so
        /// steps made in quick succession still land exactly TweenDisX apart. It then tweens from
        /// that point by +TweenDisX on x.
        /// </summary>
        void GoLeft()
        {
            Debuger.Log("GoLeft");
            ani.value = ani.to;
            ani.enabled = false;
            ani.SetStartToCurrentValue();
            ani.to = ani.from + new Vector3(TweenDisX, 0, 0);
            ani.ResetToBeginning();
            ani.Play(true);
        }
        /// <summary>
        /// Same as GoLeft for an index that rises by one, but tweens by -TweenDisX.
        /// </summary>
        void GoRight()
        {
            Debuger.Log("GoRight");
            ani.value = ani.to;
            ani.enabled = false;
            ani.SetStartToCurrentValue();
            ani.to = ani.from + new Vector3(-TweenDisX, 0, 0);
            ani.ResetToBeginning();
            ani.Play(true);
        }

        /// <summary>
        /// Opens the renewal view as a floating view only when there are new renewals and the
        /// manager requested it, and only if that view is not already current. The request flag is
        /// cleared in every case, so one request opens it at most once.
        /// </summary>
        private void RenewChanged_BDC(object notify)
        {

            ShopMgr.Renews renws = ShopMgr.Instance.renews;

            UnityEngine.Debug.Log("RenewChanged_BDC~~~~~~~~~~~~~~~~~~~" + renws.renews.Count);
            if (renws.isNew && renws.renews.Count > 0 && ShopMgr.Instance.BSendShowRenew)
            {
                if (!ViewManager.GetCurView().name.Equals(RenewHandler.PrefabName))
                {
                    //显示当前界面
                    ViewManager.JumpTo(RenewHandler.PrefabName, ViewType.levitate);
                }
            }
            ShopMgr.Instance.BSendShowRenew = false;
        }


        public override void Show()
        {
            base.Show();

            //监听续费变化
            ShopMgr.Instance.RegisterForNotify(IMgr.MgrNotify.ShopMgr_renewChangeed, RenewChanged_BDC);

            UmengHelper.FashionShopEnter();

        }

        public override void Out()
        {
            base.Out();
            ShopMgr.Instance.RemoveNotify(IMgr.MgrNotify.ShopMgr_renewChangeed, RenewChanged_BDC);

        }

        public void onClickBtn_Exit()
        {
            Debug.Log("ShopFashionView");
            BackView();
        }

        public void onClickBtn_Box()
        {
            ViewManager.JumpTo(ChestView.PrefabName, ViewType.levitate);
        }

        public void onClickBtn_Tab()
        {
            // Uses the position of the clicked button's parent under its own parent, which matches
            // TabsTrans when the button's parent is a tab built by InitAndCacheTabs.
            int index = UIButton.current.transform.parent.GetSiblingIndex();
            ctrl.onCheckTab(index);
        }
        public void onClickTab_Hav()
        {
            ctrl.onCheckHavTab(true);
        }
        public void onClickTab_unHav()
        {
            ctrl.onCheckHavTab(false);
        }
        public void onPopListChanged()
        {
            ctrl.onPopListValueChanged(poplist.Value);
        }
        public void onClickProductBg()
        {
            // Only buttons that carry an IMsg are passed to the controller.
            IMsg msg = UIButton.current.gameObject.GetComponent<IMsg>();
            if (msg != null)
            {
                ctrl.onTapProductBg(msg);
            }
        }

        #region ViewHandler

        /// <summary>
        /// 切换タブだけを見ための
        /// </summary>
        /// <param name="onlyHav"></param>
        public void SwitchHavTab(bool onlyHav)
        {
            // With onlyHav true, HavTab shows its checked state and unHavTab its unchecked state;
            // false swaps them. Nothing happens when HavTab was not found.
            if (HavTab == null)
            {
                return;
            }
            HavTab.Find("_Check").gameObject.SetActive(!onlyHav);
            HavTab.Find("_Checked").gameObject.SetActive(onlyHav);
            unHavTab.Find("_Check").gameObject.SetActive(onlyHav);
            unHavTab.Find("_Checked").gameObject.SetActive(!onlyHav);
        }

        /// <summary>
        /// Returns the previous tab to unchecked before checking the new one; index must be within
        /// TabsTrans.
        /// </summary>
        public void SwitchTab(int index)
        {
            if (TabsTrans == null || TabsTrans.Count == 0)
            {
                return;
            }
            if (curTab != null)
            {
                curTab.Find("_Check").gameObject.SetActive(true);
                curTab.Find("_Checked").gameObject.SetActive(false);
            }
            curTab = TabsTrans[index];
            curTab.Find("_Check").gameObject.SetActive(false);
            curTab.Find("_Checked").gameObject.SetActive(true);
        }
        public void resetPoplist(bool autoCallback)
        {
            if (poplist != null)
            {
                poplist.resetValue(autoCallback);
            }
        }
        /// <summary>
        /// Reuses existing grid children, clones child 0 for each extra tab and destroys surplus
        /// children from the end. With 5 children and 3 tabs, children 0–2 are relabelled and 4
        /// then 3 are destroyed; with 2 children and 4 tabs, two clones are added. The grid needs
        /// at least one child, and every tab starts unchecked.
        /// </summary>
        public void InitAndCacheTabs(string[] tabs)
        {
            if (tabs == null)
            {
                return;
            }
            if (TabGrid == null)
            {

                return;
            }
            if (TabsTrans == null)
            {
                TabsTrans = new List<Transform>();
            }
            this.TabsTrans.Clear();
            int childCount = TabGrid.transform.childCount;
            Transform template = TabGrid.transform.GetChild(0);

            for (int i = 0, iMax = tabs.Length; i < iMax; i++)
            {
                Transform tsf;
                if (i >= childCount)
                {
                    tsf = NGUITools.AddChild(TabGrid.gameObject, template.gameObject).transform;
                }
                else
                {
                    tsf = TabGrid.transform.GetChild(i);
                }
                UILabel label1 = tsf.Find("_Check/Label").GetComponent<UILabel>();
                UILabel label2 = tsf.Find("_Checked/Label").GetComponent<UILabel>();
                label1.text = label2.text = tabs[i];

                label1.transform.parent.gameObject.SetActive(true);
                label2.transform.parent.gameObject.SetActive(false);

                this.TabsTrans.Add(tsf);
            }
            for (int i = TabGrid.transform.childCount - 1; i > tabs.Length - 1; i--)
            {
                GameObject.Destroy(TabGrid.transform.GetChild(i).gameObject);
            }
            TabGrid.Reposition();
        }
        public void InitPopList(KeyValuePair<object, string>[] KVS)
        {
            if (poplist != null)
            {
                poplist.InitList(KVS);
            }
        }
        public void SetPopListActive(bool flag)
        {
            poplist.gameObject.SetActive(flag);
        }
        /// <summary>
        /// Rebuilds the list, then assigns each property its own value. valSub is 0, so the
        /// refreshed data and limit reach the item without animating.
        /// </summary>
        public void RefreshWrapChildData()
        {
            InitData();
            Debug.Log("RefreshWrapChildData initData over");
            this.ProductCur = this.ProductCur;
            Debug.Log("ProductCur set over");
            this.item.CurLimit = this.item.CurLimit;
            Debug.Log("CurLimit set over");

        }
        #endregion

        //刷新物品，还是老样子
        void onInitlizeMsgItem(GameObject obj, int index, int realIndex)
        {
            for (int i = 0; i < colum; i++)
            {

                IMsg msg = obj.transform.GetChild(i).GetComponent<IMsg>();
                if (msg == null)
                {
                    msg = obj.transform.GetChild(i).gameObject.AddComponent<Shop_HeadItemMsg>();
                }

                ctrl.setMsgToItem(realIndex * colum + i, msg);

            }
        }



    }
}
