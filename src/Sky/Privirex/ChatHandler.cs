// Replacement for the game's missing ChatHandler: the chat history kept per friend (in memory, for the session) and the chat panel of the Social view.
using System.Collections.Generic;
using com.melretra.yangyang.protobuf;
using UnityEngine;

namespace Sky.Privirex
{
    /// <summary>
    /// Lives on the Social view's chat panel; the history is static, so it is kept while the
    /// panel is closed or rebuilt and is emptied only by cleanChat.
    /// </summary>
    public class ChatHandler : MonoBehaviour
    {
        private const string ContainerPath = "content/right_container/chat_container";

        private static ChatHandler instance;
        private static readonly List<WordsItemInfo> history = new List<WordsItemInfo>();
        private static long lastTime;

        /// <summary>
        /// The panel inside the Social view; reading it builds that view (hidden) when needed.
        /// </summary>
        public static ChatHandler Instance
        {
            get
            {
                if (instance == null)
                    instance = SocialView.Instance.transform.Find(ContainerPath).GetComponent<ChatHandler>();
                return instance;
            }
        }

        private UIGrid grid;
        private GameObject item_me;
        private GameObject item_other;
        private UIInput input;
        private long? curUserId;

        void Awake()
        {
            grid = transform.Find("ScrollView/Grid").GetComponent<UIGrid>();
            item_me = transform.Find("item_me").gameObject;
            item_other = transform.Find("item_other").gameObject;
            input = transform.Find("input").GetComponent<UIInput>();
            // ChatMsg calls this unguarded on every successful send; the message is already in
            // the history by then.
            ChatMsg.Instance.chatRespAct = delegate { };
        }

        public static void cleanChat()
        {
            history.Clear();
        }

        /// <summary>
        /// Lists the friends with a history, latest conversation first, as FriendSys's current
        /// page; FriendSys raises RefreshFriend once their profiles are in.
        /// </summary>
        public void ChatHistoryReq()
        {
            List<long> ids = new List<long>();
            for (int i = history.Count - 1; i >= 0; i--)
            {
                long id = long.Parse(history[i].userId);
                if (!ids.Contains(id))
                    ids.Add(id);
            }
            FriendSys.getInstance().showPage(ids.ToArray());
        }

        public void delClick(long userId)
        {
            string id = userId.ToString();
            bool unread = history.Exists(w => w.userId == id && !w.IsRead);
            history.RemoveAll(w => w.userId == id);
            if (curUserId == userId && gameObject.activeInHierarchy)
                Redraw();
            if (unread)
                NotifyHistoryChange();
        }

        public WordsItemInfo getLastChatItemInfo(long userId)
        {
            string id = userId.ToString();
            return history.FindLast(w => w.userId == id);
        }

        /// <summary>
        /// Every message of every friend, oldest first.
        /// </summary>
        public List<WordsItemInfo> getHistoryWordsItemInfoList()
        {
            return history;
        }

        /// <summary>
        /// A received private message; it counts as read at once when its sender's chat is open.
        /// </summary>
        public void SendChatMsgBDC(SendChatMsgBDC bdc)
        {
            bool showing = curUserId == bdc.msg.userid && gameObject.activeInHierarchy;
            AddWords(bdc.msg.userid, bdc.msg.text, false, showing);
            if (showing)
                Redraw();
        }

        /// <summary>
        /// Opens the chat with SocialCtrl's current friend and marks that friend's messages read.
        /// </summary>
        public void showChat()
        {
            gameObject.SetActive(true);
            curUserId = SocialCtrl.Instance.curFriendItem.userid;
            string id = curUserId.Value.ToString();
            bool changed = false;
            foreach (WordsItemInfo w in history)
            {
                if (w.userId == id && !w.IsRead)
                {
                    w.IsRead = true;
                    changed = true;
                }
            }
            Redraw();
            if (changed)
                NotifyHistoryChange();
        }

        public void Exit()
        {
            curUserId = null;
            gameObject.SetActive(false);
        }

        public void onClickBtn_Send()
        {
            string text = input.value;
            if (string.IsNullOrEmpty(text) || !curUserId.HasValue)
                return;
            input.value = string.Empty;
            AddWords(curUserId.Value, text, true, true);
            Redraw();
            ChatMsg.Instance.SendChatMsgReq((int)curUserId.Value, text);
        }

        private static void AddWords(long userId, string text, bool beme, bool isRead)
        {
            lastTime = System.Math.Max(GameUtil.getLocalUtcTime(), lastTime + 1);
            history.Add(new WordsItemInfo
            {
                userId = userId.ToString(), Text = text, Beme = beme, IsRead = isRead, Time = lastTime
            });
        }

        /// <summary>
        /// Tells ChatMsg's listeners (the red dots) the unread count and the sender of the newest
        /// unread message.
        /// </summary>
        private static void NotifyHistoryChange()
        {
            int count = 0;
            string userId = string.Empty;
            long time = 0;
            foreach (WordsItemInfo w in history)
            {
                if (w.IsRead)
                    continue;
                count++;
                if (w.Time > time)
                {
                    time = w.Time;
                    userId = w.userId;
                }
            }
            if (ChatMsg.Instance.HistoryChangeBdc != null)
                ChatMsg.Instance.HistoryChangeBdc(count, userId);
        }

        private void Redraw()
        {
            NGUITools.DestroyChildren(grid.transform);
            string id = curUserId.HasValue ? curUserId.Value.ToString() : null;
            foreach (WordsItemInfo w in history)
            {
                if (w.userId != id)
                    continue;
                GameObject item = NGUITools.AddChild(grid.gameObject, w.Beme ? item_me : item_other);
                item.SetActive(true);
                item.transform.Find("lbl_text").GetComponent<UILabel>().text = w.Text;
            }
            grid.Reposition();
        }
    }
}
