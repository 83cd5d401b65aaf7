/*
 * Turns purchase outcomes into IapShopMgr success or failure notifications carrying the product
 * id, from either a direct call or a JSON result string.
 */
using com.melretra.yangyang.protobuf;
using System;
using System.Collections.Generic;

namespace Sky.Privirex
{
    public class IapShopMgr : IMgr
    {
        public static readonly IapShopMgr Instance = new IapShopMgr();

        private IapShopMgr()
        {
            // Starts with no handlers; listeners add entries keyed by notify type.
            Notify = new Dictionary<IMgr.MgrNotify, Action<System.Object>>();
        }

        public void Purchase(string productId, bool useSMS = false)
        {
            PurchaseSuccess(productId);
        }

        public void OnPurchaseResult(string json)
        {
            // The JSON must hold productId and result keys or the lookups throw; a result other
            // than OK, FAILED or CANCEL raises nothing.
            Dictionary<string, object> dic = MiniJSON.Json.Deserialize(json) as Dictionary<string, object>;
            string productId = dic["productId"].ToString();
            string result = dic["result"].ToString();
            switch (result)
            {
                case "OK":
                    PurchaseSuccess(productId);
                    break;
                case "FAILED":
                case "CANCEL":
                    PurchaseFailed(productId);
                    break;
            }
        }

        public void PurchaseSuccess(string productId)
        {
            // With no registered handler the outcome is dropped silently.
            if (Notify.ContainsKey(IMgr.MgrNotify.IapShopMgr_purchaseSuccess))
                Notify[IMgr.MgrNotify.IapShopMgr_purchaseSuccess](productId);
        }

        public void PurchaseFailed(string productId)
        {
            if (Notify.ContainsKey(IMgr.MgrNotify.IapShopMgr_purchaseFailed))
                Notify[IMgr.MgrNotify.IapShopMgr_purchaseFailed](productId);
        }
    }
}
