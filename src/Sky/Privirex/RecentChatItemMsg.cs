// Replacement for the game's missing RecentChatItemMsg: one row of the recent-chats list (friend, last message, unread dot).
using UnityEngine;

namespace Sky.Privirex
{
    /// <summary>
    /// One recycled row of the recent-chats list. setMsgToView fills it from a friend and that
    /// friend's latest message.
    /// </summary>
    public class RecentChatItemMsg : IMsg
    {
        UISprite head_icon;
        UISprite icon_select;
        UISprite icon_redPoint;
        UILabel lbl_name;
        UILabel lbl_text;
        UILabel lbl_time;

        protected override void Awake()
        {
            base.Awake();
            head_icon = transform.Find("left/head/icon").GetComponent<UISprite>();
            icon_select = transform.Find("selected").GetComponent<UISprite>();
            icon_redPoint = transform.Find("redPoint").GetComponent<UISprite>();
            lbl_name = transform.Find("center/name").GetComponent<UILabel>();
            lbl_text = transform.Find("center/lbl_text").GetComponent<UILabel>();
            lbl_time = transform.Find("center/lbl_time").GetComponent<UILabel>();
        }

        /// <summary>
        /// body is { Friend, WordsItemInfo }; the message is null for a friend with no history.
        /// </summary>
        public override void setMsgToView(int index, object body)
        {
            base.setMsgToView(index, body);
            // The body must be a two-element object array. Any other body type makes this cast
            // throw.
            object[] bodys = (object[])body;
            com.melretra.yangyang.protobuf.Friend friend = bodys[0] as com.melretra.yangyang.protobuf.Friend;
            WordsItemInfo words = bodys[1] as WordsItemInfo;

            // Without the friend's info, the head icon and name keep whatever the recycled row
            // last showed.
            if (friend.friend != null)
            {
                head_icon.spriteName = SkyTools.getPropIcon(friend.friend.headId);
                lbl_name.text = friend.friend.nickName;
            }
            lbl_text.text = words != null ? words.Text : string.Empty;
            // Only the hour and minute of the message time are shown, for example 09:05.
            lbl_time.text = words != null ? GameUtil.CovertIntDateTime(words.Time).ToString("HH:mm") : string.Empty;
            // The red dot shows only for an existing message that is unread.
            icon_redPoint.gameObject.SetActive(words != null && !words.IsRead);
        }

        public void setSelect(bool isSelect)
        {
            icon_select.gameObject.SetActive(isSelect);
        }
    }
}
