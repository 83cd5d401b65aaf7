/*
 * Shows one room entry. Awake caches the labels and the icon sprite, and setMsgToView reads a
 * RoomInfo body to write the ticket and chip prices with an "x" prefix and to set the icon sprite
 * from picurl.
 */
using QFramework;

namespace Sky.Privirex
{
    public class FieldItemMsg : IMsg
    {
        UILabel lbl_tickets;
        UILabel lbl_chip;
        UILabel lbl_name;
        UISprite icon;

        public FieldItemMsg()
        {

        }


        protected override void Awake()
        {
            base.Awake();
            lbl_name = this.transform.Find("FieldInfo/lbl_name").GetComponent<UILabel>();
            lbl_tickets = this.transform.FindChild("FieldInfo/tickets/lbl_num").GetComponent<UILabel>();
            lbl_chip = this.transform.FindChild("FieldInfo/chips/lbl_num").GetComponent<UILabel>();
            icon = this.transform.Find("icon").GetComponent<UISprite>();
        }

        /// <summary>
        /// override setMsgToView
        /// </summary>
        public override void setMsgToView(int index, object body)
        {
            base.setMsgToView(index, body);
            // The body must be a RoomInfo, because the lines below dereference the result without
            // a null check.
            com.melretra.yangyang.protobuf.RoomInfo roomInfo = body as com.melretra.yangyang.protobuf.RoomInfo;
            // 门票
            lbl_tickets.text = "x" + roomInfo.ticket.price.ToString();
            // 入场费
            lbl_chip.text = "x" + roomInfo.chip.price.ToString();

            // 背景
            icon.spriteName = roomInfo.picurl;
        }

    }
}
