// Replacement for the game's missing Phrase_BuyItemMsg: one row of the phrase shop, whose toggle picks the permanent or the timed offer.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Sky.Privirex
{
    public class Phrase_BuyItemMsg : IMsg
    {
        /// <summary>
        /// Told the row and the toggle's new value whenever the toggle changes.
        /// </summary>
        public Action<IMsg, bool> onToggleChanged;

        UILabel lbl_name;
        UILabel lbl_price;
        UISprite icon_price;
        UIToggle tog_forever;

        PhraseMgr.PhraseItem item;

        protected override void Awake()
        {
            base.Awake();
            lbl_name = transform.Find("lbl_name").GetComponent<UILabel>();
            lbl_price = transform.Find("btn_buy/lbl_price").GetComponent<UILabel>();
            icon_price = transform.Find("btn_buy/icon_price").GetComponent<UISprite>();
            tog_forever = transform.Find("tog_forever").GetComponent<UIToggle>();
        }

        /// <summary>
        /// body is { bool toggle state, PhraseMgr.PhraseItem }, as IMsg packs setMsgToView(index, bool, item).
        /// </summary>
        public override void setMsgToView(int index, object body)
        {
            base.setMsgToView(index, body);
            object[] bodys = (object[])body;
            item = (PhraseMgr.PhraseItem)bodys[1];
            lbl_name.text = item.name;
            // The toggle is offered only when the phrase is sold both ways.
            tog_forever.gameObject.SetActive(item.shop_limit != null && item.shop_forever != null);
            tog_forever.value = (bool)bodys[0];
            ShowPrice();
        }

        /// <summary>
        /// The toggle's onChange.
        /// </summary>
        public void onTogChange()
        {
            if (item == null)
                return;
            ShowPrice();
            if (onToggleChanged != null)
                onToggleChanged(this, tog_forever.value);
        }

        /// <summary>
        /// The buy button's onClick: buys the offer the toggle picks.
        /// </summary>
        public void onClickBtn_Buy()
        {
            PhraseCtrl.Instance.BuyPhrase((int)(long)Offer()["id"]);
        }

        private Dictionary<string, object> Offer()
        {
            return item.shop_limit == null || (tog_forever.value && item.shop_forever != null) ? item.shop_forever : item.shop_limit;
        }

        private void ShowPrice()
        {
            Dictionary<string, object> offer = Offer();
            lbl_price.text = offer["price"].ToString();
            icon_price.spriteName = SkyTools.getPropIcon((long)offer["price_type"]);
        }
    }
}
