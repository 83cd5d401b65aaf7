/*
 * Controller for the in-app shop screen, created once as a singleton. ShowView subscribes to
 * purchase and buy-product notifications, opens the grass tab and shows the view, and OutView
 * undoes these steps. Each tab switch reloads IapList from ShopMgr by tab id and resizes the
 * view's scroll range to match. setIapItemMsg fills each list item and wires BuyProduct as its
 * click handler. BuyProduct records which item was pressed so that BuyProductResp can refresh that
 * item, or prompt the player, once the server answers.
 */
namespace Sky.Privirex
{
    using System.Collections.Generic;
    using XLua;
    using com.melretra.server.yangyang.client;
    using com.melretra.server.yangyang.pub.util.consts;

    /// <summary>
    /// 充值管理类
    /// </summary>
    public class IapShopCtrl : ICtrl
    {
        /// <summary>
        /// Created eagerly; the private constructor keeps this as the only instance.
        /// </summary>
        public static readonly IapShopCtrl Instance = new IapShopCtrl();
        /// <summary>
        /// curIap and curIndex are set by BuyProduct and read by BuyProductResp, so only the most
        /// recent request is tracked.
        /// </summary>
        private IMsg curIap;
        private int curIndex;
        /// <summary>
        /// Entries are Dictionary&lt;string, object&gt; with keys "id", "price_type" and "prop_id";
        /// the (int)(long) casts below unbox these values, so each must be stored as a long.
        /// </summary>
        public List<object> IapList;
        /// <summary>
        /// Null while the view is closed; set by the two tab methods.
        /// </summary>
        private ShopMgr.ProductEnum? curTabValue;

        private IapShopCtrl()
        {
        }

        private ShopMgr mgr
        {
            get
            {
                return ShopMgr.Instance;
            }
        }

        private IapShopView view
        {
            get
            {
                return IapShopView.Instance;
            }
        }

        public ShopMgr.ProductEnum? curTab
        {
            get
            {
                return this.curTabValue;
            }
            private set
            {
                this.curTabValue = value;
            }
        }

        /// <summary>
        /// 呼出页面
        /// </summary>
        public void ShowView()
        {
            RegisterNotify();
            CheckGrassTab();
            view.Show();
        }

        /// <summary>
        /// 返回页面
        /// </summary>
        public void OutView()
        {
            // Cleared so curTab reads null while the screen is not shown.
            curTab = null;
            RemoveNotify();
            view.Out();
        }

        /// <summary>
        /// 注册消息
        /// </summary>
        private void RegisterNotify()
        {
            // RemoveNotify passes these same handlers, so any change here must be made there as
            // well.
            IapShopMgr.Instance.RegisterForNotify(IMgr.MgrNotify.IapShopMgr_purchaseFailed, PurchaseFailed);
            IapShopMgr.Instance.RegisterForNotify(IMgr.MgrNotify.IapShopMgr_purchaseSuccess, PurchaseSuccess);
            mgr.RegisterForNotify(IMgr.MgrNotify.ShopMgr_buyProduct, BuyProductResp);
        }

        /// <summary>
        /// 移除消息注册
        /// </summary>
        private void RemoveNotify()
        {
            IapShopMgr.Instance.RemoveNotify(IMgr.MgrNotify.IapShopMgr_purchaseFailed, PurchaseFailed);
            IapShopMgr.Instance.RemoveNotify(IMgr.MgrNotify.IapShopMgr_purchaseSuccess, PurchaseSuccess);
            mgr.RemoveNotify(IMgr.MgrNotify.ShopMgr_buyProduct, BuyProductResp);
        }

        /// <summary>
        /// 检查嫩草页
        /// </summary>
        public void CheckGrassTab()
        {
            curTab = ShopMgr.ProductEnum.grass;
            CheckIapList();
            // The wrap range follows the freshly loaded list; six entries give the range 0 to 6.
            view.SetWrapLimit(0, IapList.Count);
            view.ResetScrollView();
        }

        /// <summary>
        /// 检查金币页
        /// </summary>
        public void CheckGoldTab()
        {
            curTab = ShopMgr.ProductEnum.gold;
            CheckIapList();
            view.SetWrapLimit(0, IapList.Count);
            view.ResetScrollView();
        }

        /// <summary>
        /// 检查列表
        /// </summary>
        private void CheckIapList()
        {
            // curTab must already be set, because casting a null nullable enum throws
            // InvalidOperationException; both tab methods assign it before calling.
            IapList = mgr.GetShopContentWithTabId((int)curTab);
        }

        /// <summary>
        /// 充值
        /// </summary>
        /// <param name="im">充值条目</param>
        public void BuyProduct(IMsg im)
        {
            curIap = im;
            curIndex = im.index;
            // The item's index selects the entry, and the entry's "id" is sent as a one-element
            // array.
            int prudId = (int)(long)((IapList[curIndex] as Dictionary<string, object>)["id"]);
            mgr.BuyProductReq(new int[] { prudId });
        }

        /// <summary>
        /// 充值成功
        /// </summary>
        /// <param name="msg">充值信息</param>
        private void PurchaseSuccess(object msg)
        {
            string product = msg as string;
            view.PopupTips(string.Empty, "支付成功 ", "确定", null, null, null);
        }

        /// <summary>
        /// 充值失败
        /// </summary>
        /// <param name="msg"></param>
        private void PurchaseFailed(object msg)
        {
            string reason = msg as string;
            view.PopupTips(string.Empty, "支付失败 ", "确定", null, null, null);
        }

        /// <summary>
        /// 购买响应
        /// </summary>
        /// <param name="notify"></param>
        private void BuyProductResp(object notify)
        {
            com.melretra.yangyang.protobuf.NotifyProtocol notifyPro = notify as com.melretra.yangyang.protobuf.NotifyProtocol;
            if (notifyPro.result == ProtocolConsts_Fields.SUCCESS)
            {
                view.PopupTips(string.Empty, "购买成功", "确定", null, null, null);
                // Refreshes the item remembered by BuyProduct.
                curIap.Refresh();
            }
            else
            {
                // On failure the remembered entry's price type decides the reaction; only
                // diamond-priced entries get a dialog, and other failures show nothing here.
                int price_type = (int)(long)((IapList[curIndex] as Dictionary<string, object>)["price_type"]);
                if (price_type == Consts_Fields.DIAMOND)
                {
                    // The first button opens the share view and the second switches the shop to
                    // its diamond tab.
                    view.PopupTips("嫩草不足", "嫩草不足,商城购买\n也可分享获得免费嫩草", "前往分享", "前往商城", delegate()
                    {
                        ViewManager.JumpTo(ShareHandler.PrefabName, ViewType.levitate);
                    }, delegate()
                    {
                        IapShopView.Instance.onClickTab_Diamond();
                    });
                }
            }
        }

        /// <summary>
        /// 设置item数据
        /// </summary>
        /// <param name="index"></param>
        /// <param name="im"></param>
        public void setIapItemMsg(int index, IMsg im)
        {
            // Indexes outside the list, or a list not loaded yet, are ignored; with six entries,
            // index 6 returns at once.
            if (index < 0 || IapList == null || index >= IapList.Count)
            {
                return;
            }
            object one = IapList[index];
            com.melretra.yangyang.protobuf.PropInfo prop = PropHelper.Instance.GetProp((int)(long)((one as Dictionary<string, object>)["prop_id"]));
            PropInv propInv = new PropInv(prop, 0);
            // An existing handler is kept, so a reused item is not given a second assignment.
            if (im.Notify == null)
            {
                im.Notify = BuyProduct;
            }
            im.setMsgToView(index, one, propInv);
        }

    }
}
