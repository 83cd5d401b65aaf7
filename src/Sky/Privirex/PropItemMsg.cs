// Replacement for the game's missing PropItemMsg: one list cell showing a PropInv (icon, name, count, lock, selection).
using UnityEngine;

namespace Sky.Privirex
{
    public class PropItemMsg : IMsg
    {
        UISprite icon;
        UILabel lbl_name;
        UILabel lbl_num;
        GameObject icon_lock;
        GameObject icon_select;

        protected override void Awake()
        {
            base.Awake();
            Bind();
        }

        // Also from setMsgToView: a list may fill its cells while the view is still inactive, before Awake.
        void Bind()
        {
            icon = transform.Find("icon").GetComponent<UISprite>();
            lbl_name = transform.Find("lbl_name").GetComponent<UILabel>();
            lbl_num = transform.Find("lbl_num").GetComponent<UILabel>();
            icon_lock = transform.Find("icon_lock").gameObject;
            icon_select = transform.Find("icon_select").gameObject;
        }

        /// <summary>
        /// body is a PropInv; a locked prop shows the lock mark instead of its count.
        /// </summary>
        public override void setMsgToView(int index, object body)
        {
            if (icon == null)
                Bind();
            gameObject.SetActive(true);
            base.setMsgToView(index, body);
            PropInv prop = body as PropInv;
            icon.spriteName = SkyTools.getPropIcon(prop.PropId);
            lbl_name.text = prop.Name;
            lbl_num.text = prop.Propnum.ToString();
            lbl_num.gameObject.SetActive(!prop.isLock);
            icon_lock.SetActive(prop.isLock);
        }

        public void setSelect(bool flag)
        {
            icon_select.SetActive(flag);
        }
    }
}
