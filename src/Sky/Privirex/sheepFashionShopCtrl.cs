// Replacement for the game's missing sheepFashionShopCtrl: the controller of ShopFashionView, which groups the skin-tab products by sheep type and outfit.
using System.Collections.Generic;
using QFramework;
using com.melretra.yangyang.protobuf;
using com.melretra.server.yangyang.client;

namespace Sky.Privirex
{
    public class sheepFashionShopCtrl : QSingleton<sheepFashionShopCtrl>
    {
        public sheepFashionRoot productRoot = new sheepFashionRoot();

        private sheepFashionShopCtrl()
        {
        }

        private static ShopFashionView view { get { return ShopFashionView.Instance; } }

        public void ShowView()
        {
            InitProducts();
            PropManager.Instance.RegisterUpdateNotify(PropRefreshBDC);
            FashionMgr.Instance.RegisterForNotify(IMgr.MgrNotify.FashionMgr_changeCloth, RefreshBDC);
            FashionMgr.Instance.RegisterForNotify(IMgr.MgrNotify.FashionMgr_clothRefreshBDC, RefreshBDC);
            ShopMgr.Instance.RegisterForNotify(IMgr.MgrNotify.ShopMgr_buyProduct, BuyProductResp);
            view.Show();
        }

        public void OutView()
        {
            PropManager.Instance.RemoveUpdateNotify(PropRefreshBDC);
            FashionMgr.Instance.RemoveNotify(IMgr.MgrNotify.FashionMgr_changeCloth, RefreshBDC);
            FashionMgr.Instance.RemoveNotify(IMgr.MgrNotify.FashionMgr_clothRefreshBDC, RefreshBDC);
            ShopMgr.Instance.RemoveNotify(IMgr.MgrNotify.ShopMgr_buyProduct, BuyProductResp);
            view.Out();
        }

        /// <summary>
        /// The variants of one outfit (limited, permanent, food exchange) share the prop they
        /// upgrade to, or are that prop; it keys their union under the sheep type.
        /// </summary>
        private void InitProducts()
        {
            productRoot.clean();
            foreach (object row in ShopMgr.Instance.GetShopContentWithTabId((int)ShopMgr.ProductEnum.skin))
            {
                sheepFashion fashion = new sheepFashion(row as Dictionary<string, object>);
                sheepFashionSheepType type;
                if (!productRoot.sheepType.TryGetValue(fashion.attr.sheepType, out type))
                    continue;
                int key = fashion.attr.upgrade_to != -1 ? fashion.attr.upgrade_to : fashion.propId;
                sheepFashionUnion union;
                if (!type.fashion.TryGetValue(key, out union))
                {
                    union = new sheepFashionUnion();
                    type.fashion.Add(key, union);
                }
                union.union.Add(fashion);
            }
        }

        public void onCheckTab(int index)
        {
            view.SwitchTab(index);
        }

        public void onCheckHavTab(bool onlyHav)
        {
            view.SwitchHavTab(onlyHav);
        }

        /// <summary>
        /// The outfit carousel has no filter: the view indexes every outfit of productRoot.
        /// </summary>
        public void onPopListValueChanged(KeyValuePair<object, string> val)
        {
        }

        public void onTapProductBg(IMsg im)
        {
            view.ProductCur = im.index;
        }

        /// <summary>
        /// Binds item index of the carousel list to the product row of its first variant and the
        /// player's prop, as the shop items read them.
        /// </summary>
        public void setMsgToItem(int index, IMsg im)
        {
            if (index < 0 || index >= view.fashionViewData.Count)
            {
                im.gameObject.SetActive(false);
                return;
            }
            im.gameObject.SetActive(true);
            sheepFashion fashion = view.fashionViewData[index].union[0];
            PropInv prop;
            PropManager.Instance.PropsDic.TryGetValue(fashion.propId, out prop);
            if (im.Notify == null)
                im.Notify = onTapProductBg;
            im.setMsgToView(index, ShopMgr.Instance.GetShopContentByShopId(fashion.id), prop);
        }

        private void PropRefreshBDC(List<PropInv> props)
        {
            view.RefreshWrapChildData();
        }

        private void RefreshBDC(object notify)
        {
            view.RefreshWrapChildData();
        }

        private void BuyProductResp(object notify)
        {
            NotifyProtocol proto = notify as NotifyProtocol;
            if (proto.result != ProtocolConsts_Fields.SUCCESS)
                view.PopupTips(string.Empty, proto.msg);
        }
    }
}
