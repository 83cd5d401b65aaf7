/*
 * Renders one friend row. Awake caches the sprites and labels. setMsgToView takes a Friend body,
 * gives up early when its inner friend record is missing, and otherwise fills the head icon,
 * friend mark, nickname, score, level text and rank image, then tints the status icon from a
 * static color table. setSelect toggles the selection highlight and is independent of the data.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Sky.Privirex
{
    public class FriendItemMsg : IMsg
    {
        UISprite head_icon;
        UISprite icon_friends;
        UISprite icon_select;
        UISprite icon_status;
        UISprite icon_rank;
        UILabel lbl_name;
        UILabel lbl_level;
        UILabel lbl_score;

        /// <summary>
        /// Shared by all rows: grey for offline, green for free, red for busy. A state outside
        /// these three keys makes the dictionary indexer throw KeyNotFoundException when the status
        /// color is set.
        /// </summary>
        private static Dictionary<yangyang.Type.FriendStateType, Color> statuDic = new Dictionary<yangyang.Type.FriendStateType, Color>()
        {
            {yangyang.Type.FriendStateType.OFFLINE,new Color(210/255.0f,210/255.0f,210/255.0f)},
            {yangyang.Type.FriendStateType.FREE,new Color(0,255/255.0f,65/255.0f)},
            {yangyang.Type.FriendStateType.BUSY,new Color(255/255.0f,0,0)}
        };

        public FriendItemMsg()
        {
        }


        /// <summary>
        /// override Awake func
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
            head_icon = transform.Find("left/head/icon").GetComponent<UISprite>();
            icon_friends = transform.Find("center/icon_friends").GetComponent<UISprite>();
            icon_select = transform.Find("selected").GetComponent<UISprite>();
            icon_status = transform.Find("center/icon_status").GetComponent<UISprite>();
            icon_rank = transform.Find("icon_rank").GetComponent<UISprite>();
            lbl_name = transform.Find("center/name").GetComponent<UILabel>();
            lbl_level = transform.Find("center/level").GetComponent<UILabel>();
            lbl_score = transform.Find("center/lbl_score").GetComponent<UILabel>();
        }

        /// <summary>
        /// override setMsgToView
        /// </summary>
        public override void setMsgToView(int index, object body)
        {
            base.setMsgToView(index, body);
            com.melretra.yangyang.protobuf.Friend friend = body as com.melretra.yangyang.protobuf.Friend;

            if (friend != null)
            {
                // The method logs the user id and returns, so the row keeps whatever it showed
                // before.
                if (friend.friend == null)
                {
                    Debug.Log("friend null " + friend.userid);
                    return;
                }
                //头像
                head_icon.spriteName = SkyTools.getPropIcon(friend.friend.headId);

                // 是否好友
                icon_friends.gameObject.SetActive(friend.relationship == 3);

                // 玩家昵称
                lbl_name.text = friend.friend.nickName;

                // FindIndex compares with ==, which on these dictionaries is reference equality,
                // so a match needs GetRankInfo to return the very instance held in the rank list.
                Dictionary<string, object> RankInfo = SkyTools.GetRankInfo(friend.friend.exp);
                List<object> list = PlayRankHelper.Instance.GetRankList();
                int currentIndex = list.FindIndex(c => c == RankInfo);
                // The score denominator comes from the current rank entry only when that entry is
                // found and is not the last one. A last or unmatched rank shows 99999; for
                // example, exp 1200 at the top rank gives "1200/99999".
                if (currentIndex >= 0 && currentIndex < list.Count - 1)
                {
                    lbl_score.text = friend.friend.exp + "/" + (list[currentIndex] as Dictionary<string, object>)["score"];
                }
                else
                {
                    lbl_score.text = friend.friend.exp + "/" + "99999";
                }

                // 等级
                lbl_level.text = (RankInfo["name"] as string) + (RankInfo["lv"] as string);

                // 等级图片
                icon_rank.spriteName = RankInfo["image"] as string;

                // 状态
                icon_status.color = statuDic[(yangyang.Type.FriendStateType) friend.state];
            }
        }

        public void setSelect(bool isSelect)
        {
            icon_select.gameObject.SetActive(isSelect);
        }
    }
}
