
/*
 * Displays one avatar choice. Awake caches the sprites, labels and both buttons. setMsgToView
 * takes a PropInv body and sets the head image and name, showing the buy button only for locked
 * props. setSelect moves the selected and equipped marks together and shows the equip button only
 * when they are off.
 */
namespace Sky.Privirex
{
    public class HeadItemMsg : IMsg
    {
        UISprite icon_mark;
        UISprite icon_head;
        UISprite icon_select;
        UISprite icon_equiped;
        UILabel lbl_name;
        UILabel lbl_buff;
        UIButton btn_buy;
        UIButton btn_equip;

        public HeadItemMsg()
        {
        }


        /// <summary>
        /// override Awake func
        /// </summary>
        protected override void Awake()
        {

            base.Awake();
            icon_mark = transform.Find("mark_icon").GetComponent<UISprite>();
            icon_head = transform.Find("head_icon").GetComponent<UISprite>();
            icon_select = transform.Find("select_icon").GetComponent<UISprite>();
            icon_equiped = transform.Find("equiped_icon").GetComponent<UISprite>();
            lbl_name = transform.Find("lbl_name").GetComponent<UILabel>();
            lbl_buff = transform.Find("lbl_buff").GetComponent<UILabel>();
            btn_buy = transform.Find("btn_buy").GetComponent<UIButton>();
            btn_equip = transform.Find("btn_equip").GetComponent<UIButton>();
        }

        /// <summary>
        /// override setMsgToView
        /// </summary>
        public override void setMsgToView(int index, object body)
        {
            base.setMsgToView(index, body);
            // body should be PropInv
            PropInv prop = body as PropInv;
            icon_head.spriteName = SkyTools.getPropImg(prop.PropId);
            lbl_name.text = prop.Name;
            // The buy button is visible only while the prop is locked, and nothing else here
            // changes with the lock state.
            btn_buy.gameObject.SetActive(prop.isLock);
        }

        public void setSelect(bool flag)
        {
            // A true flag shows both the selection and the equipped marks and hides the equip
            // button; false does the reverse.
            icon_select.gameObject.SetActive(flag);
            icon_equiped.gameObject.SetActive(flag);
            btn_equip.gameObject.SetActive(!flag);
        }
    }
}
