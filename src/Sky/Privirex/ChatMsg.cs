/*
 * Private chat messaging through one shared instance: it sends one-to-one chat requests, handles
 * the server's send replies and handles incoming chat broadcasts. Successful replies go to
 * chatRespAct. Incoming broadcasts are stored through ChatHandler before the history is scanned,
 * so the unread count includes the new message. After both sending and receiving, HistoryChangeBdc
 * subscribers get the current unread count for the chat red point.
 */
using UnityEngine;
using System.Collections.Generic;
using com.melretra.yangyang.protobuf;
using com.melretra.server.yangyang.pub.util.consts;
using com.melretra.server.yangyang.client;

namespace Sky.Privirex
{
    public class ChatMsg
    {
        public static readonly ChatMsg Instance = new ChatMsg();
        /// <summary>
        /// 聊天红点
        /// </summary>
        public System.Action<int, string> HistoryChangeBdc;

        /// <summary>
        /// Subscribers are added and removed with += and -=, so registering the same delegate twice
        /// means it runs twice until it is removed twice.
        /// </summary>
        public void registerHistoryChangeBdc(System.Action<int, string> action)
        {
            HistoryChangeBdc += action;
        }

        public void DelHistoryChangeBdc(System.Action<int, string> action)
        {
            HistoryChangeBdc -= action;
        }
        public System.Action<SendChatMsgResp> chatRespAct;
        public System.Action<SendChatMsgBDC> chatBDCAct;
        public void SendChatMsgReq(int tagUserid, string chatText)
        {
            SendChatMsgReq proto = new SendChatMsgReq();
            proto.tagUserid = tagUserid;
            proto.text = chatText;
            // Only one-to-one messages are sent from here; the target is always private.
            proto.target = Consts_Fields.CHAT_TARGET_PRIVATE;

            NetWorkManager.GetInstance ().SendMessage (proto, SendChatMsgResp);

            // The unread count comes from the existing history right after the request is queued;
            // the user id passed on is empty because no sender is singled out.
            int count = 0;
            foreach (WordsItemInfo info in ChatHandler.Instance.getHistoryWordsItemInfoList())
            {
                if (!info.IsRead)
                {
                    count++;
                }
            }
            if (null != HistoryChangeBdc)
            {
                HistoryChangeBdc(count, "");
            }
        }
        private bool SendChatMsgResp(object notifyPro)
        {
            NotifyProtocol notifyProtocol = notifyPro as NotifyProtocol;
            if (notifyProtocol.result == ProtocolConsts_Fields.SUCCESS)
            {
                chatRespAct(notifyProtocol.sendChatMsgResp);
            }
            else
            {
                // On failure the error is shown against the friend currently selected in
                // SocialCtrl, as the quoted nickname followed by the server message.
                Friend FriendInfo = FriendSys.getInstance().MapFriend[SocialCtrl.Instance.curFriendItem.userid];
                FlyLblCtrl.Show("\"" + FriendInfo.friend.nickName + "\"" + notifyProtocol.msg, GameObject.FindGameObjectWithTag("rootPanel"));
                Debug.LogError("SendChatMsgResp error:" + notifyProtocol.msg);
            }
            return true;
        }
        //收到聊天请求
        public bool SendChatMsgBDC(NotifyProtocol notifyPro)
        {
            NotifyProtocol notifyProtocol = notifyPro;
            if (notifyProtocol.result == ProtocolConsts_Fields.SUCCESS)
            {
                SendChatMsgBDC sendChatMsgBDC = notifyProtocol.sendChatMsgBDC;
                // Only private-target messages are stored and counted; other targets fall through
                // and still return true.
                if (sendChatMsgBDC.msg.target == Consts_Fields.CHAT_TARGET_PRIVATE)
                {
                    ChatHandler.Instance.SendChatMsgBDC(sendChatMsgBDC);
                    int count = 0;
                    string userid = string.Empty;
                    long time = 0;
                    List<WordsItemInfo> history= ChatHandler.Instance.getHistoryWordsItemInfoList();
                    for (int i = 0; i < history.Count; i++)
                    {
                        if (!history[i].IsRead)
                        {
                            count++;
                            // Strict greater-than keeps the first of equal times. For example,
                            // unread items at times 5 (user A) and 9 (user B) give count 2 and
                            // user B; with none unread the count is 0 and the id stays empty.
                            if (history[i].Time > time)
                            {
                                userid= history[i].userId;
                                time = history[i].Time;
                            }
                        }
                    }
                    if (null != HistoryChangeBdc)
                    {
                        HistoryChangeBdc(count, userid);
                    }
                }
            }
            return true;
        }
    }
}
