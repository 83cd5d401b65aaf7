/*
 * Shows the prop shop as a singleton view, with a recycled scroll list of props from PropReadyMgr
 * and a description and price panel for the selected prop. Enter registers the manager's init, buy
 * and unlock notifications before Show asks the manager to load data, and Exit removes them again.
 * When the init reply arrives, the wrap content is resized and rebuilt, and OnInitPropItemMsg
 * fills each item and reselects the item at curIndex. Tapping an item selects it, and if the prop
 * is locked, an unlock confirmation follows. Buy and unlock requests go through the manager, and
 * their replies refresh the current item or show the server message.
 */
using System;
using UnityEngine;
using com.melretra.yangyang.protobuf;

using yangyang.Type;
using NotifyProtocol = com.melretra.yangyang.protobuf.NotifyProtocol;
using com.melretra.server.yangyang.client;

namespace Sky.Privirex
{
    public class PropBuyHandler : IView
    {
        //static fields
        public static readonly string PrefabName = "PropBuy";
        private static PropBuyHandler instance = null;
        /// <summary>
        /// Created lazily from the "PropBuy" prefab on first access and reused afterwards.
        /// </summary>
        public static PropBuyHandler Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = IView.InitInstance<PropBuyHandler>(PrefabName, null);
                }
                return instance;
            }
        }

        private PropReadyMgr mgr { get { return PropReadyMgr.Instance; } }
        //ui ref
        private UIPanel panel;
        private UIScrollView scroll;
        private UIWrapContent wrap;
        private UISprite icon;  
        private UILabel lbl_name;
        private UILabel lbl_desc;
        private UISprite icon_price;
        private UILabel lbl_price;
        private UIButton btn;
        //cached
        private IMsg curImsg;
        /// <summary>
        /// curIndex indexes mgr.m_Props and is the only selection that survives a rebuild of the
        /// list; curImsg is the item component last selected.
        /// </summary>
        private int curIndex;
        private long curPropId;
        //builtin methods

        protected override void Awake()
        {
            base.Awake();

            this.panel = this.transform.Find("content/Scroll View").GetComponent<UIPanel>();
            this.scroll = this.transform.Find("content/Scroll View").GetComponent<UIScrollView>();
            this.wrap = this.scroll.transform.Find("grid").GetComponent<UIWrapContent>();
            this.icon = this.transform.Find("content/desc/icon").GetComponent<UISprite>();
            this.lbl_name = this.transform.Find("content/desc/lbl_name").GetComponent<UILabel>();
            this.lbl_desc = this.transform.Find("content/desc/lbl_desc").GetComponent<UILabel>();
            this.btn = this.transform.Find("content/btn").GetComponent<UIButton>();
            this.icon_price = this.btn.transform.Find("icon").GetComponent<UISprite>();
            this.lbl_price = this.btn.transform.Find("lbl_price").GetComponent<UILabel>();

            // Starts with an empty index range until the init reply gives the real prop count.
            this.wrap.minIndex = this.wrap.maxIndex = 0;
            this.wrap.onInitializeItem = OnInitPropItemMsg;
        }

        public override void Enter()
        {
            // Registration comes first because Show calls mgr.InitData, whose reply is handled by
            // InitDateResp.
            RegisterNotify();

            base.Enter();
            Show();

            UmengHelper.PropShopEnter();
        }
        public override void Exit()
        {
            RemoveNotify();

            base.Exit();
            Out();
        }
        //api methods   

        public override void Show()
        {
            // Resets the selection to the first prop, which OnInitPropItemMsg selects once item 0
            // is built.
            curIndex = 0;
            base.Show();
            ResetScrollView();
            mgr.InitData();
        }
        public override void Out()
        {
            base.Out();
        }

        //notify

        private void RegisterNotify()
        {
            mgr.RegisterForNotify(IMgr.MgrNotify.PropReadyMgr_InitData, InitDateResp);
            mgr.RegisterForNotify(IMgr.MgrNotify.PropReadyMgr_buyProp, BuyPropResp);
            mgr.RegisterForNotify(IMgr.MgrNotify.PropReadyMgr_unLockProp, UnLockPropResp);
        }
        private void RemoveNotify()
        {
            mgr.RemoveNotify(IMgr.MgrNotify.PropReadyMgr_InitData, InitDateResp);
            mgr.RemoveNotify(IMgr.MgrNotify.PropReadyMgr_buyProp, BuyPropResp);
            mgr.RemoveNotify(IMgr.MgrNotify.PropReadyMgr_unLockProp, UnLockPropResp);
        }

        private void InitDateResp(object notify)
        {
            var nf = notify as NotifyProtocol;
            if (nf.result == ProtocolConsts_Fields.SUCCESS)
            {
                wrap.minIndex = 0;
                // Items with realIndex equal to Count or above are hidden by OnInitPropItemMsg.
                wrap.maxIndex = mgr.m_Props.Count;


                wrap.RefreshChildData();
                scroll.centerOnChild.Recenter();

            }
            else
            {
                PopupTips(string.Empty, nf.msg, "确定", null, null, null);
            }
        }

        public void BuyProp()
        {
            var prop = mgr.m_Props[curIndex];

            // Builds the cost of one unit from the prop's price, matching the quantity of 1 sent
            // to BuyPropReq.
            Coin coin = new Coin((int)prop.PropPrice.Type, prop.PropPrice.Price * 1);
            if (GameUtil.CheckCoinEnough(coin))
            {
                mgr.BuyPropReq(prop.PropId, 1);
            }
            else
            {
                // If the coins are short, gold and JEW each get a popup that leads to the shop or
                // share view; any other coin type gets no popup and no request.
                if (coin.Type == CoinType.GOLD)
                {
                    PopupTips("金币不足", "对战结束会获得金币\n也可前往商店直接购买", "前往商城", null, () =>
                    {

                        ViewManager.JumpTo(IapShopView.PrefabName, ViewType.levitate);
                        IapShopView.Instance.onClickTab_Gold();
                    }, null);
                }
                else if (coin.Type == CoinType.JEW)
                {
                    PopupTips("嫩草不足", "嫩草不足,商城购买\n也可分享获得免费嫩草", "前往分享", "前往商城", () =>
                    {
                        ViewManager.JumpTo(ShareHandler.PrefabName, ViewType.levitate);
                    }, () =>
                    {
                        ViewManager.JumpTo(IapShopView.PrefabName, ViewType.levitate);
                        IapShopView.Instance.onClickTab_Diamond();
                    });
                }

            }
        }
        private void BuyPropResp(object notify)
        {
            var nf = notify as NotifyProtocol;
            if (nf.result == ProtocolConsts_Fields.SUCCESS)
            {
                // Redraws only the selected item; the description panel is not refreshed, since
                // buying does not change the lock state.
                curImsg.Refresh();
                ShowFlyLbl("购买成功");
            }
            else
            {
                PopupTips("购买失败", nf.msg, "确定", null, null, null);
            }
        }

        public void UnlockProp()
        {      
            var prop = mgr.m_Props[curIndex];
            var coin = prop.UnlockPrice;

            // The unlock request is sent only after the player confirms a popup whose text is
            // built from the price, the currency name and the prop name.
            if (GameUtil.CheckCoinEnough(coin))
            {
                PopupTips(string.Empty, "是否花费" + coin.Price + coin.Name + "解锁道具:" + prop.Name,
                    "确定", "取消", () =>
                    {
                        mgr.UnLockPropReq(prop.PropId);
                    }, null);
            }
            else if (coin.Type == CoinType.GOLD)
            {
                PopupTips("金币不足",
                      "对战结束会获得金币\n也可前往商店直接购买",
                      "前往商城",
                      null,
                      () =>
                      {

                          ViewManager.JumpTo(IapShopView.PrefabName, ViewType.levitate);
                          IapShopView.Instance.onClickTab_Gold();
                      }, null);
            }
            else if(coin.Type == CoinType.JEW)
            {
                PopupTips("嫩草不足",
                      "嫩草不足,商城购买\n也可分享获得免费嫩草",
                      "前往分享",
                      "前往商城",
                      () =>
                      {

                          ViewManager.JumpTo(ShareHandler.PrefabName, ViewType.levitate);
                      }, () =>
                      {
                          ViewManager.JumpTo(IapShopView.PrefabName, ViewType.levitate);
                          IapShopView.Instance.onClickTab_Diamond();
                      });
            }
            else
            {
                // Coin types other than gold and JEW get a plain notice built from the currency
                // name.
                PopupTips(string.Empty, coin.Name + "不足，无法解锁!", null, null, null, null);
            }
        }

        private void UnLockPropResp(object notify)
        {
            var nf = notify as NotifyProtocol;
            if (nf.result == ProtocolConsts_Fields.SUCCESS)
            {
                curImsg.Refresh();
                // The description is refreshed because an unlocked prop now shows its purchase
                // price instead of its unlock price.
                RefreshDesc();
                ShowFlyLbl("解锁成功");
            }
            else
            {
                PopupTips("解锁失败", nf.msg, "确定", null, null, null);
            }
        }

        //button methods

        public void onClickBuy()
        {
            BuyProp();
        }   
        /// <summary>
        /// Clears the highlight on the previous item, marks the new one and takes its index, so
        /// curIndex, curPropId and the description all follow the same item.
        /// </summary>
        private void onSelectItem(IMsg im)
        {
            if (this.curImsg != null)
            {
                (this.curImsg as PropItemMsg).setSelect(false);
            }
            (im as PropItemMsg).setSelect(true);
            this.curImsg = im;
            this.curIndex = im.index;
            this.curPropId = mgr.m_Props[curIndex].PropId;
            RefreshDesc();
        }
        private void onTapItem(IMsg im)
        {
            onSelectItem(im);
            //click on locked prop
            var prop = mgr.m_Props[curIndex];
            if (prop.isLock)
            {
                UnlockProp();
            }
        }
        public void onClickExit()
        {
            BackView();
        }

        private void RefreshDesc()
        {
            var prop = mgr.m_Props[curIndex];
            this.icon.spriteName = SkyTools.getPropIcon(prop.PropId);
            this.lbl_name.text = prop.Name;
            this.lbl_desc.text = prop.Instruction;
            // Locked props show their unlock price on the button, and unlocked ones show their
            // purchase price.
            if (!prop.isLock)
            {
                this.icon_price.spriteName = prop.PropPrice.Icon;
                this.lbl_price.text = prop.PropPrice.Price.ToString();
            }
            else
            {
                this.icon_price.spriteName = prop.UnlockPrice.Icon;
                this.lbl_price.text = prop.UnlockPrice.Price.ToString();
            }
        }

        private void ResetScrollView()
        {
            // Zeroes both the scroll position and the panel clip offset so the list starts from
            // its beginning, then lets the wrap content reposition its children.
            this.scroll.transform.localPosition = Vector3.zero;
            this.panel.clipOffset = Vector3.zero;
            this.wrap.ResetChildPositions();
        }

        private void OnInitPropItemMsg(GameObject obj, int index, int realIndex)
        {
            // Recycled item objects outside the prop range are hidden instead of filled.
            if (realIndex < 0 || realIndex >= mgr.m_Props.Count)
            {
                obj.SetActive(false);
                return;
            }        
            obj.SetActive(true);
            //init configs
            var im = obj.GetComponent<IMsg>();
            if (im == null)
            {
                im = obj.AddComponent<PropItemMsg>();
            }
            // The tap handler is set only when none is present, so reused items keep their
            // existing handler.
            if (im.Notify == null)
            {
                im.Notify = this.onTapItem;
            }

            // Item data is looked up in mgr.Props by the prop id of the list entry at realIndex.
            im.setMsgToView(realIndex, mgr.Props[mgr.m_Props[realIndex].PropId]);

            //selected
            if (curIndex == realIndex)
            {
                onSelectItem(im);
            }
        }
    }
}
