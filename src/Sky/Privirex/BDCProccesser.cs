/*
 * Keeps badge counts and pending bubble notices for social, chest, season and rank-level events,
 * saves them through PlayerPrefsManager, and sends changes out through NotificationCenter. Start
 * subscribes handlers to the friend, chat, login, chest, season and rank-level hooks, and
 * OnDestroy undoes the same subscriptions. A login or register success event calls InitData, which
 * reloads both dictionaries from saved values. The setters index those dictionaries directly, so
 * InitData must run before any handler fires. OfflineMsgReSend replays the saved season and level
 * messages, and UI code listens for them through RegisterRefreshListener.
 */
using UnityEngine;
using UniEventDispatcher;
using static Sky.Privirex.IMgr;
using System.Collections.Generic;
using QFramework;
using com.melretra.server.yangyang.client;

namespace Sky.Privirex
{


    public class BDCProccesser : MonoBehaviour
    {

        /// <summary>
        /// Each constant is used both as a PlayerPrefsManager key and as a NotificationCenter event
        /// name, so one string ties the saved value to its event.
        /// </summary>
        public const string RP_SOCIAL_NEW_CHAT = "RP_SOCIAL_NEW_CHAT";
        public const string RP_SOCIAL_NEW_FANS = "RP_SOCIAL_NEW_FANS";
        public const string RP_SOCIAL_NEW_FOLLOW = "RP_SOCIAL_NEW_FOLLOW";

        public const string BUBBLE_SOCIAL_NEW_CHAT = "BUBBLE_SOCIAL_NEW_CHAT";
        public const string CHEST_NEWCHEST = "CHEST_NEWCHEST";

        public const string SEASON_CHANGE = "SEASON_CHANGE";

        public const string RANKLEVEL_CHANGE = "RANKLEVEL_CHANGE";

        /// <summary>
        /// Text payloads keyed by the BUBBLE_, CHEST_, SEASON_ and RANKLEVEL_ constants; null until
        /// InitData runs.
        /// </summary>
        private Dictionary<string, string> redPointData_str;
        /// <summary>
        /// Badge counts keyed by the RP_ constants; null until InitData runs.
        /// </summary>
        private Dictionary<string, int> redPointData_num;
        /// <summary>
        /// User ids already counted toward the fan badge. It is not saved, and InitData creates it
        /// but does not clear it; only ClearFansMap empties it.
        /// </summary>
        private Dictionary<long, bool> FansMap;


        public static BDCProccesser Instance { get; private set; }
        /// <summary>
        /// Unity constructs the component, and construction stores it in Instance, so Instance
        /// refers to the most recently constructed BDCProccesser.
        /// </summary>
        BDCProccesser()
        {
            Instance = this;
        }

        NotificationCenter wacher
        {
            get { return NotificationCenter.GetInstance(); }
        }


        /// <summary>
        /// Shared handler for both login and register success, so either path reloads the saved
        /// badge and bubble state.
        /// </summary>
        public void logincall(UniEventDispatcher.Notification obj)
        {
            InitData();
        }



        // Use this for initialization
        void Start()
        {
            RegisterBDC();
            MgrRaiser();
            NotificationCenter.GetInstance().AddEventListener(LoginCtrl.LoginSuccessEvent, logincall);
            NotificationCenter.GetInstance().AddEventListener(LoginCtrl.RegisterSuccessEvent, logincall);
        }

        private void OnDestroy()
        {
            NotificationCenter.GetInstance().RemoveEventListener(LoginCtrl.RegisterSuccessEvent, logincall);
            NotificationCenter.GetInstance().RemoveEventListener(LoginCtrl.LoginSuccessEvent, logincall);
            RemoveBDC();
        }



        private void MgrRaiser()
        {
            // Reads ShopMgr.Instance only so that its getter runs; the value itself is not used.
            var raiser = ShopMgr.Instance;
        }

        void RegisterBDC()
        {
            FriendSys.getInstance().FansFollow += Social_FansFollowBDC;
            FriendSys.getInstance().FansCancelFollow += Social_FansCancelFollowBDC;
            ChatMsg.Instance.registerHistoryChangeBdc(Social_NewChatBDC);

            // After login or registration succeeds, GetCommandReq asks ReGetMsg to send its re-get
            // command request.
            LoginMgr.Instance.SuccessNotify += this.GetCommandReq;
            LoginMgr.Instance.RegisterSuccessNotify += this.GetCommandReq;

            ChestMgr.Instance.RegisterForNotify(MgrNotify.ChestMgr_getNewChestBDC, Chest_NewChestBDC);

            SeasonMgr.Instance.RegisterForNotify(MgrNotify.SeasonMgr_seasonChange, SeasonChangeBDC);

            RankLevelChangeMgr.Instance.RegisterForNotify(MgrNotify.RankLevelChangeMgr_levelChange, LevelChangeBDC);
        }

        /// <summary>
        /// Mirrors RegisterBDC.
        /// </summary>
        void RemoveBDC()
        {
            FriendSys.getInstance().FansFollow -= Social_FansFollowBDC;
            FriendSys.getInstance().FansCancelFollow -= Social_FansCancelFollowBDC;
            ChatMsg.Instance.DelHistoryChangeBdc(Social_NewChatBDC);

            LoginMgr.Instance.SuccessNotify -= this.GetCommandReq;
            LoginMgr.Instance.RegisterSuccessNotify -= this.GetCommandReq;

            ChestMgr.Instance.RemoveNotify(MgrNotify.ChestMgr_getNewChestBDC, Chest_NewChestBDC);

            SeasonMgr.Instance.RemoveNotify(MgrNotify.SeasonMgr_seasonChange, SeasonChangeBDC);

            RankLevelChangeMgr.Instance.RemoveNotify(MgrNotify.RankLevelChangeMgr_levelChange, LevelChangeBDC);

        }

        public void InitData()
        {
            if (redPointData_num == null)
            {
                redPointData_num = new Dictionary<string, int>();
            }
            if (redPointData_str == null)
            {
                redPointData_str = new Dictionary<string, string>();
            }
            if (FansMap == null)
            {
                FansMap = new Dictionary<long, bool>();
            }

           

            // The dictionaries are cleared before Add because InitData can run again on a later
            // login, and Add throws if a key is already present.
            redPointData_num.Clear();
            redPointData_str.Clear();

            // Saved counts default to 0 and saved texts default to the empty string when no value
            // was stored.
            redPointData_num.Add(RP_SOCIAL_NEW_FOLLOW, PlayerPrefsManager.getVal(RP_SOCIAL_NEW_FOLLOW, 0));
            redPointData_num.Add(RP_SOCIAL_NEW_FANS, PlayerPrefsManager.getVal(RP_SOCIAL_NEW_FANS, 0));
            redPointData_num.Add(RP_SOCIAL_NEW_CHAT, PlayerPrefsManager.getVal(RP_SOCIAL_NEW_CHAT, 0));

            redPointData_str.Add(BUBBLE_SOCIAL_NEW_CHAT, PlayerPrefsManager.getVal(BUBBLE_SOCIAL_NEW_CHAT, string.Empty));

            redPointData_str.Add(CHEST_NEWCHEST, PlayerPrefsManager.getVal(CHEST_NEWCHEST, string.Empty));
            redPointData_str.Add(SEASON_CHANGE, PlayerPrefsManager.getVal(SEASON_CHANGE, string.Empty));
            redPointData_str.Add(RANKLEVEL_CHANGE, PlayerPrefsManager.getVal(RANKLEVEL_CHANGE, string.Empty));
        }

        public void OfflineMsgReSend()
        {

            Offline_ReSendSeasonChangeBDC();
            Offline_ReSendLevelChangeBDC();
        }


        /// <summary>
        /// Adds or overwrites the count. With autoSave set to false, the value stays in memory
        /// until SaveRedPointData is called.
        /// </summary>
        public void setRedPointData(string target, int num, bool autoSave = true)
        {
            if (redPointData_num.ContainsKey(target))
            {
                redPointData_num[target] = num;
            }
            else
            {
                redPointData_num.Add(target, num);
            }

            if (autoSave)
            {
                SaveRedPointData(target);
            }
        }

        /// <summary>
        /// A null or empty target writes every count, while an unknown target writes nothing.
        /// </summary>
        public void SaveRedPointData(string target = null)
        {
            if (redPointData_num == null)
            {
                return;
            }

            if (!string.IsNullOrEmpty(target))
            {
                if (redPointData_num.ContainsKey(target))
                {
                    PlayerPrefsManager.setVal(target, redPointData_num[target]);
                }
            }
            else
            {
                foreach (var item in redPointData_num)
                {
                    PlayerPrefsManager.setVal(item.Key,item.Value);
                }
            }
        }

        /// <summary>
        /// Returns 0 for an unknown key, and also before InitData has created the dictionary.
        /// </summary>
        public int GetRedPointData(string target)
        {
            if (redPointData_num != null && redPointData_num.ContainsKey(target))
            {
                return redPointData_num[target];
            }
            else
            {
                return 0;
            }
        }


        public void setBubbleData(string target, string content, bool autoSave = true)
        {
            if (redPointData_str.ContainsKey(target))
            {
                redPointData_str[target] = content;
            }
            else
            {
                redPointData_str.Add(target, content);
            }

            if (autoSave)
            {
                SaveBubbleData(target);
            }
        }

        public void SaveBubbleData(string target = null)
        {
            if (redPointData_str == null)
            {
                return;
            }


            if (!string.IsNullOrEmpty(target))
            {
                if (redPointData_str.ContainsKey(target))
                {
                    PlayerPrefsManager.setVal(target, redPointData_str[target]);
                }
            }
            else
            {
                foreach (var item in redPointData_str)
                {
                    PlayerPrefsManager.setVal(item.Key, item.Value);
                }
            }
        }

        /// <summary>
        /// Returns null when the key has no entry. An entry set to the empty string is returned as
        /// it is.
        /// </summary>
        public string GetBunbbleData(string target)
        {
            if (redPointData_str == null)
            {
                UnityEngine.Debug.LogError("redPointData_str null");
            }
            return (redPointData_str.ContainsKey(target)) ? redPointData_str[target] : null;
        }

        void GetCommandReq(com.melretra.yangyang.protobuf.NotifyProtocol notify)
        {
            ReGetMsg.Instance.sendMsgReGetCommndReq();
        }




        //------------------------------
        //社交相关红点

        void Social_NewChatBDC(int num, string userId)
        {
            // An empty userId is logged, but processing continues and the empty value is still
            // stored as the bubble text.
            if (string.IsNullOrEmpty(userId))
            {
                UnityEngine.Debug.LogError("userId null or empty");
            }

            // Both writes skip autoSave, so the chat count and the last sender are kept only in
            // memory until something saves them.
            setRedPointData(RP_SOCIAL_NEW_CHAT, num, false);
            setBubbleData(BUBBLE_SOCIAL_NEW_CHAT, userId, false);

            wacher.DispatchEvent(RP_SOCIAL_NEW_CHAT, new Notification(num));
        }

        void Social_FansFollowBDC(long userid)
        {
            // A follower id already in FansMap is ignored, so repeated follow events raise the
            // badge only once per user.
            if (FansMap.ContainsKey(userid))
            {
                return;
            }
            FansMap.Add(userid, true);
            int num = GetRedPointData(RP_SOCIAL_NEW_FANS);
             ++num;
  
            setRedPointData(RP_SOCIAL_NEW_FANS, num);
            wacher.DispatchEvent(RP_SOCIAL_NEW_FANS, new Notification(num));
        }

        void Social_FansCancelFollowBDC(long userid)
        {
            if (!FansMap.ContainsKey(userid))
            {
                return;
            }
            FansMap.Remove(userid);
            int num = GetRedPointData(RP_SOCIAL_NEW_FANS);
            // The count is clamped at zero, so an unfollow when the count is 0 keeps it at 0
            // instead of making it -1.
            num = (num <= 0) ? 0 : num - 1;
            setRedPointData(RP_SOCIAL_NEW_FANS, num);
            wacher.DispatchEvent(RP_SOCIAL_NEW_FANS, new Notification(num));
        }

        /// <summary>
        /// Forgets every counted follower, saves a fan count of 0 and broadcasts 0 so listeners can
        /// hide the badge.
        /// </summary>
        public void ClearFansMap()
        {
            FansMap.Clear();
            setRedPointData(RP_SOCIAL_NEW_FANS, 0);
            wacher.DispatchEvent(RP_SOCIAL_NEW_FANS, new Notification(0));
        }

        void Chest_NewChestBDC(object notify)
        {
            var getNotify = notify as com.melretra.yangyang.protobuf.NotifyProtocol;
            // Only successful notifications are handled; any other result leaves the stored chest
            // list unchanged.
            if (getNotify.result == ProtocolConsts_Fields.SUCCESS)
            {
                var content = getNotify.getNewTreasureBDC;

                string oldData = GetBunbbleData(CHEST_NEWCHEST);
                // New type ids are appended to the saved comma list. For example, a saved "3" and
                // incoming ids [5, 7] give "3,5,7". An empty list saves nothing and sends no
                // event.
                if (content.treasureTypeId != null && content.treasureTypeId.Count > 0)
                {
                    for (int i = 0, iMax = content.treasureTypeId.Count; i < iMax; i++)
                    {
                        if (string.IsNullOrEmpty(oldData))
                        {
                            int num = content.treasureTypeId[i];
                            oldData = "" + num;
                        }
                        else
                        {
                            oldData = oldData + "," + content.treasureTypeId[i];
                        }
                    }
                    setBubbleData(CHEST_NEWCHEST, oldData);
                    wacher.DispatchEvent(CHEST_NEWCHEST, new Notification(oldData));
                }
            }
        }

        public void ClearChestData()
        {

            // Saves an empty list and broadcasts it, and the next new chest then starts a fresh
            // list with no leading comma.
            setBubbleData(CHEST_NEWCHEST, string.Empty);
            wacher.DispatchEvent(CHEST_NEWCHEST, new Notification(string.Empty));
        }

        //赛季信息变更
        void SeasonChangeBDC(object notify)
        {
            var info = notify as com.melretra.yangyang.protobuf.NewPlayerMatchSeasonBonusBDC;

            var str = UnityEngine.JsonUtility.ToJson(info);
            // The first character is a flag: "1" means the season notice is still pending, and
            // ExpireSeasonChange swaps it for "0". The rest of the string is the JSON of the
            // message.
            str = "1" + str;
            setBubbleData(SEASON_CHANGE, str);
        }

        void Offline_ReSendSeasonChangeBDC()
        {
            var data = GetBunbbleData(SEASON_CHANGE);
            if (string.IsNullOrEmpty(data))
            {
                return;
            }
            // Splits off the flag. For example, "0{...}" gives state false, and the remaining JSON
            // is read back into the message type.
            bool state = data.Substring(0, 1) == "1" ? true : false;
            var strinfo = data.Substring(1);

            var result = UnityEngine.JsonUtility.FromJson<com.melretra.yangyang.protobuf.NewPlayerMatchSeasonBonusBDC>(strinfo);

            // Listeners receive an object[] holding the bool flag first and the deserialized
            // season info second.
            wacher.DispatchEvent(SEASON_CHANGE, new Notification(new object[] { state, result }));
        }

        /// <summary>
        /// 等待在某个节点过期
        /// </summary>
        public void ExpireSeasonChange()
        {
            // Does nothing if no season notice is stored. Otherwise it keeps the JSON and only
            // changes the flag character to "0".
            var data = GetBunbbleData(SEASON_CHANGE);
            if (string.IsNullOrEmpty(data))
            {
                return;
            }
            var rawInfo = data.Substring(1);
            data = "0" + rawInfo;
            setBubbleData(SEASON_CHANGE, data);
        }

        void LevelChangeBDC(object notify)
        {
            var arr = notify as object[];
            // The payload must be an object[] whose first two items are boxed long values, because
            // unboxing with (long) needs that exact type.
            long oldLevel = (long)arr[0];
            long newLevel = (long)arr[1];
            // Saved as "old,new". For example, 3 and 4 become "3,4", which
            // Offline_ReSendLevelChangeBDC later splits back into two numbers.
            setBubbleData(RANKLEVEL_CHANGE, oldLevel + "," + newLevel);

        }

        void Offline_ReSendLevelChangeBDC()
        {

            var data = GetBunbbleData(RANKLEVEL_CHANGE);
            if (string.IsNullOrEmpty(data))
            {
                return;
            }

            // Reverses the "old,new" format, and the two values are sent as an object[] of longs,
            // the same shape LevelChangeBDC received.
            string[] info = data.Split(',');
            long oldLevel = long.Parse(info[0]);
            long newLevel = long.Parse(info[1]);

            wacher.DispatchEvent(RANKLEVEL_CHANGE, new Notification(new object[] { oldLevel, newLevel }));

        }

        /// <summary>
        /// 等待在某个节点过期
        /// </summary>
        public void ClearLevelChangeMsg()
        {
            // An empty string makes Offline_ReSendLevelChangeBDC return early, so the level change
            // is not replayed again.
            setBubbleData(RANKLEVEL_CHANGE,string.Empty);
        }


        //----------------------------
        public void RegisterRefreshListener(string target, OnNotification notifyFunc)
        {
            // Use one of the constants as target to receive that key's updates; the handler gets
            // the same Notification objects this class dispatches.
            wacher.AddEventListener(target, notifyFunc);
        }

        public void RemoveRefreshListener(string target, OnNotification notifyFunc)
        {
            wacher.RemoveEventListener(target, notifyFunc);
        }


    }
}
