// Replacement for the game's missing RenewItemMsg: one expired product in the renew list, with renew (Notify) and remove (RemoveNotify) taps.
using System;
using System.Collections.Generic;
using com.melretra.server.yangyang.pub.util.consts;

namespace Sky.Privirex
{
    public class RenewItemMsg : IMsg
    {
        public Action<IMsg> RemoveNotify;

        private UISprite icon;
        private UILabel lbl_name;
        private UISprite icon_price;
        private UILabel lbl_price;

        protected override void Awake()
        {
            base.Awake();
            icon = transform.Find("icon").GetComponent<UISprite>();
            lbl_name = transform.Find("lbl_name").GetComponent<UILabel>();
            icon_price = transform.Find("btn_renew/icon_coin").GetComponent<UISprite>();
            lbl_price = transform.Find("btn_renew/lbl_price").GetComponent<UILabel>();
        }

        /// <summary>
        /// body is the product row of tbl_prop_mall; price type 1003 is in hundredths.
        /// </summary>
        public override void setMsgToView(int index, object body)
        {
            base.setMsgToView(index, body);
            Dictionary<string, object> product = body as Dictionary<string, object>;
            int priceType = (int)(long)product["price_type"];
            long price = (long)product["price"];
            icon.spriteName = SkyTools.getPropImg((int)(long)product["prop_id"]);
            lbl_name.text = product["product_name"] as string;
            icon_price.spriteName = SkyTools.getPropIcon(priceType);
            lbl_price.text = priceType == Consts_Fields.RMB ? string.Format("{0:0.00}", price / 100.0) : price.ToString();
        }

        public void onClickRemoveBtn()
        {
            if (RemoveNotify != null)
                RemoveNotify(this);
        }
    }
}
