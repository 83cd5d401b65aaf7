/*
 * Keeps one TCP connection to the game server and moves protobuf messages across it, each framed
 * by a 4-byte big-endian length prefix. Outgoing messages are wrapped in ReqProtocol, given the
 * protocol id registered for their type name, serialized (optionally DES-encrypted) and queued in
 * netCmdList, which a background thread writes out one at a time. Incoming bytes pile up in
 * dataReceive until a whole frame is present; broadcasts go straight to their handlers, and other
 * replies are queued in nps and handed out one per frame on the main thread by Update. Update also
 * detects a dropped link, reconnects every few seconds, and after BreakTime seconds shows a retry
 * popup; once the link is back it logs in again with stored credentials.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;
using System.Net.Sockets;
using System.Threading;
using ProtoBuf;
using com.melretra.yangyang.protobuf;
using UniEventDispatcher;
using UnityEngine;
using ProtocolConsts_Fields = com.melretra.server.yangyang.client.ProtocolConsts_Fields;

namespace Sky.Privirex{
    public class NetWorkManager : MonoBehaviour
    {
        /// <summary>
        /// Used in two units: as seconds in Update before the retry popup shows, and as
        /// microseconds for each Socket.Poll in Connected.
        /// </summary>
        const int BreakTime = 20;

        public const string systemTime = "systemTime";

        public const string sequence = "sequence";
        /// <summary>
        /// Size of the length prefix at the start of every frame, in both directions.
        /// </summary>
        public const int byteLength = 4;
        #region properties

         /// <summary>
         /// Server host; Start may replace it, and portNo, from the dev bundle before it connects.
         /// </summary>
         public string Url = "203.0.113.10";
        public int portNo = 10001;


        #endregion
        /// <summary>
        /// Most bytes asked for by each BeginRead; each chunk read lands at the start of data.
        /// </summary>
        const int readBuffSize = 2048;
        /// <summary>
        /// Seconds between close-and-reconnect attempts while the link is down.
        /// </summary>
        const int connectIntervalTime = 4;
        /// <summary>
        /// When true, Update acts as if the link were down even when it is up.
        /// </summary>
        public bool debugRetryConnect = false;
        /// <summary>
        /// True from the start of a relogin until reLoginSuccess or reTryConnect clears it; while
        /// set, Update does not start another relogin.
        /// </summary>
        public bool bReConnect = false;
        #region fields
        /// <summary>
        /// Replaced by every NetConnect, so anything holding the old client sees a closed socket.
        /// </summary>
        TcpClient _client;
        /// <summary>
        /// Receive buffer for one BeginRead; its bytes are appended to dataReceive in
        /// ReceiveMessage.
        /// </summary>
        byte[] data;
        /// <summary>
        /// Bytes received but not parsed yet; starts with a frame header, or is empty.
        /// </summary>
        byte[] dataReceive;
        /// <summary>
        /// Framed outgoing packets in send order; index 0 is the one being written. The list is
        /// also the lock for the send queue and its flags.
        /// </summary>
        List<byte[]> netCmdList = new List<byte[]>();
        static ManualResetEvent connectDone = new ManualResetEvent(false);
        Thread sendMessageWorkThread;
        /// <summary>
        /// Wakes the send thread; SendMessage, TryForceSendMessage, ConnectionCallback and
        /// SendMessageCallback set it, and the thread resets it before each write.
        /// </summary>
        ManualResetEvent waitForCmdEvent = new ManualResetEvent(false);
        /// <summary>
        /// Set when BeginWrite throws, so the next SendMessage or reconnect signals the send thread
        /// again instead of leaving the queue stuck.
        /// </summary>
        bool tryForceSendMessage = false;
        /// <summary>
        /// Real time of the last reconnect attempt; starting at 0 makes the first attempt after a
        /// drop happen at once.
        /// </summary>
        float connectStartTime = 0;
        #endregion

        public string url
        {
            get{ return Url;}
            set{ Url = value;}
        }
        /// <summary>
        /// Protobuf model used by sendNet and both readNet overloads; created in Start.
        /// </summary>
        ProtoBuf.Meta.RuntimeTypeModel ser;
        public void setInfo()
        {
        }

        /// <summary>
        /// Exposes the unparsed receive buffer; setting it changes what the next Receive call
        /// parses.
        /// </summary>
        public byte[] DataReceive
        {
            get{ return dataReceive;}
            set{ dataReceive = value;}
        }
        public ProtoBuf.Meta.RuntimeTypeModel Ser
        {
            get{ return ser;}
            set{ ser = value;}
        }
        /// <summary>
        /// Sees every non-broadcast reply first in Update; a reply it handles is not passed to the
        /// request's callback.
        /// </summary>
        MSG_CommndBDC msg_commndBDC;
        public MSG_CommndBDC Msg_commndBDC
        {
            get{ return msg_commndBDC;}
        }
        #region singletion
        static NetWorkManager instance;
        public bool isReGet;
        #endregion

        /// <summary>
        /// Returns the cached instance, or searches the scene for one; Start also stores itself
        /// here, so whichever component started last is returned.
        /// </summary>
        public static NetWorkManager GetInstance()
        {
            if (!instance)
            {
                instance = FindObjectOfType(typeof(NetWorkManager)) as NetWorkManager;
                if (!instance)
                    Debuger.LogError("There needs to be one active NetWorkManager script on a GameObject in your scene");
            }
            return instance;
        }

        /// <summary>
        /// Closes both the socket and the client; a read still pending then fails in ReceiveMessage
        /// and is logged there.
        /// </summary>
        public void CloseConnect()
        {
            Debuger.Log("CloseConnect");
            _client.Client.Close();
            _client.Close();
        }

        void Awake()
        {
        }

        #region  TCP

        /// <summary>
        /// Order matters here: the dev override must set url and portNo before NetConnect, and the
        /// name-to-id table must be filled before any SendMessage looks up a protocol id.
        /// </summary>
        public void Start()
        {
            instance = this;
            setInfo();
            // An optional asset bundle named dev in persistent storage may hold a TextAsset of
            // JSON with ip and port keys to override the server address.
            var url = Application.persistentDataPath + "/dev";
            if (File.Exists(url))
            {
                var ret = AssetBundle.LoadFromFile(url);
                if (ret != null)
                {
                    var as1 = ret.LoadAsset<TextAsset>("dev");
                    if (as1 != null)
                    {


                        // The port is parsed with int.Parse, so a value that is not a number
                        // throws here.
                        var optionalDate = MiniJSON.Json.Deserialize(as1.text) as Dictionary<string, object>;
                        if (optionalDate.ContainsKey("ip"))
                        {
                            this.url = optionalDate["ip"].ToString();
                        }

                        if (optionalDate.ContainsKey("port"))
                        {
                            portNo = int.Parse(optionalDate["port"].ToString());
                        }
                    }
                    // Unloading with true also frees the loaded TextAsset, which is not needed
                    // once ip and port are read.
                    ret.Unload(true);
                }
            }



            // The connect is asynchronous; Start carries on while ConnectionCallback runs later on
            // another thread.
            NetConnect();

            ser = ProtoBuf.Meta.TypeModel.Create();

            // Each key must equal the simple class name of the message type, because SendMessage
            // looks up its id by that name; for example LoginReq maps to PROTOCOL_LOGIN_REQ.
            addlink("VersionReq", (int)ProtocolConsts.PROTOCOL_CHECK_VERSION_REQ);
            addlink("VersionResp", ProtocolConsts_Fields.PROTOCOL_CHECK_VERSION_RESP);

            addlink("LoginReq", (int)ProtocolConsts.PROTOCOL_LOGIN_REQ);
            addlink("LoginResp", ProtocolConsts_Fields.PROTOCOL_LOGIN_RESP);

            addlink("BindThirdIdReq", (int)ProtocolConsts.PROTOCOL_BIND_THIRDID_REQ);
            addlink("BindThirdIdResp", ProtocolConsts_Fields.PROTOCOL_BIND_THIRDID_RESP);

            addlink("RegisterReq", (int)ProtocolConsts.PROTOCOL_REGISTER_REQ);
            addlink("RegisterResp", ProtocolConsts_Fields.PROTOCOL_REGISTER_RESP);

            addlink("SetDownSheepReq", (int)ProtocolConsts.PROTOCOL_GAME_SET_DOWN_SHEEP_REQ);
            addlink("SetDownSheepResp", ProtocolConsts_Fields.PROTOCOL_GAME_SET_DOWN_SHEEP_RESP);

            addlink("EnterTableReq", (int)ProtocolConsts.PROTOCOL_ROOM_ENTER_ROOM_REQ);
            addlink("EnterTableResp", ProtocolConsts_Fields.PROTOCOL_ROOM_ENTER_ROOM_RESP);

            addlink("GamePrepareReq", (int)ProtocolConsts.PROTOCOL_GAME_PREPARE_REQ);
            addlink("GamePrepareResp", ProtocolConsts_Fields.PROTOCOL_GAME_PREPARE_RESP);

            addlink("KeepAliveReq", (int)ProtocolConsts.PROTOCOL_KEEP_ALIVE_REQ);

            addlink("ModeReq", (int)ProtocolConsts.PROTOCOL_MODE_GET_REQ);
            addlink("ModeResp", ProtocolConsts_Fields.PROTOCOL_MODE_GET_RESP);

            addlink("RoomReq", (int)ProtocolConsts.PROTOCOL_ROOM_GET_REQ);
            addlink("RoomResp", ProtocolConsts_Fields.PROTOCOL_ROOM_GET_RESP);

            addlink("PropInfoReq", (int)ProtocolConsts.PROTOCOL_PROP_BASICINFO_REQ);
            addlink("PropInfoResp", ProtocolConsts_Fields.PROTOCOL_PROP_BASICINFO_RESP);

            addlink("PropBagReq", (int)ProtocolConsts.PROTOCOL_PROP_MYBAG_REQ);
            addlink("PropBagResp", ProtocolConsts_Fields.PROTOCOL_PROP_MYBAG_RESP);

            addlink("ResourceLoadedReq", (int)ProtocolConsts.PROTOCOL_GAME_RESOURCSE_LOAD_REQ);
            addlink("ResourceLoadedResp", ProtocolConsts_Fields.PROTOCOL_GAME_RESOURCSE_LOAD_RESP);

            addlink("UnLockSkillReq", (int)ProtocolConsts.PROTOCOL_PROP_UNLOCK_SKILL_REQ);
            addlink("UnLockSkillResp", ProtocolConsts_Fields.PROTOCOL_PROP_UNLOCK_SKILL_RESP);

            addlink("BuyPropReq", (int)ProtocolConsts.PROTOCOL_PROP_BUY_PROP_REQ);
            addlink("BuyPropResp", ProtocolConsts_Fields.PROTOCOL_PROP_BUY_PROP_RESP);

            addlink("PropHoleReq", (int)ProtocolConsts.PROTOCOL_PROP_GET_HOLE_REQ);
            addlink("PropHoleResp", ProtocolConsts_Fields.PROTOCOL_PROP_GET_HOLE_RESP);

            addlink("SavePropHoleReq", (int)ProtocolConsts.PROTOCOL_PROP_SAVE_HOLE_REQ);
            addlink("SavePropHoleResp", ProtocolConsts_Fields.PROTOCOL_PROP_SAVE_HOLE_RESP);

            addlink("BuyPropHoleReq", (int)ProtocolConsts.PROTOCOL_PROP_BUY_HOLE_REQ);
            addlink("BuyPropHoleResp", ProtocolConsts_Fields.PROTOCOL_PROP_BUY_HOLE_RESP);

            //delete sheep
            addlink("RemoveSheepReq", (int)ProtocolConsts.PROTOCOL_GAME_REMOVE_SHEEP_REQ);
            addlink("RemoveSheepResp", ProtocolConsts_Fields.PROTOCOL_GAME_REMOVE_SHEEP_RESP);

            //use prop
            addlink("UsePropReq", (int)ProtocolConsts.PROTOCOL_GAME_USE_PROP_REQ);
            addlink("UsePropResp", ProtocolConsts_Fields.PROTOCOL_GAME_USE_PROP_RESP);

            //collision prop
            addlink("CollisionPropReq", (int)ProtocolConsts.PROTOCOL_GAME_COLLISION_PROP_REQ);
            addlink("CollisionPropResp", ProtocolConsts_Fields.PROTOCOL_GAME_COLLISION_PROP_RESP);

            //Exit a tabl
            addlink("ExitTableReq", (int)ProtocolConsts.PROTOCOL_ROOM_EXIT_ROOM_REQ);

            //Give up game
            addlink("PlayerGiveUpReq", (int)ProtocolConsts.PROTOCOL_GAME_PLAYER_PUT_DOWN_REQ);
            addlink("PlayerGiveUpResp", (int)ProtocolConsts.PROTOCOL_GAME_PLAYER_PUT_DOWN_RESP);

            //change head:	
            addlink("ChangeHeadReq", (int)ProtocolConsts.PROTOCOL_CHANGE_USER_HEAD_REQ);
            addlink("ChangeHeadResp", ProtocolConsts_Fields.PROTOCOL_CHANGE_USER_HEAD_RESP);

            addlink("ChangeNameReq", (int)ProtocolConsts.PROTOCOL_PLAYER_MODIFY_NAME_REQ);
            addlink("ChangeNameResp", ProtocolConsts_Fields.PROTOCOL_PLAYER_CHANGE_NAME_CARD_RESP);


            addlink("GameReGetCommndReq", (int)ProtocolConsts.PROTOCOL_GAME_GET_OPERATES_REQ);
            addlink("GameReGetCommndResp", ProtocolConsts_Fields.PROTOCOL_GAME_GET_OPERATES_RESP);

            addlink("SearchFriendReq", (int)ProtocolConsts.PROTOCOL_FRIEND_SEARCH_FRIEND_REQ);

            addlink("FriendListReq", (int)ProtocolConsts.PROTOCOL_FRIEND_GET_ALLFRIEND_REQ);

            addlink("FollowReq", (int)ProtocolConsts.PROTOCOL_FRIEND_FOLLOW_REQ);

            addlink("FriendInfoReq", (int)ProtocolConsts.PROTOCOL_FRIEND_GET_FRIEND_INFO_REQ);


            addlink("SendChatMsgReq", (int)ProtocolConsts.PROTOCOL_CHAT_SEND_MSG_REQ);


            addlink("InvitemessageReq", (int)ProtocolConsts.PROTOCOL_GAME_INVITE_FIGHT_REQ);

            //delete fan
            addlink("CancelFollowReq", (int)ProtocolConsts.PROTOCOL_FRIEND_UNFOLLOW_REQ);

            addlink("SearchFriendResp", ProtocolConsts_Fields.PROTOCOL_FRIEND_SEARCH_FRIEND_RESP);
            addlink("FriendListResp", ProtocolConsts_Fields.PROTOCOL_FRIEND_GET_ALLFRIEND_RESP);
            addlink("FollowResp", ProtocolConsts_Fields.PROTOCOL_FRIEND_FOLLOW_RESP);
            addlink("CancelFollowResp", ProtocolConsts_Fields.PROTOCOL_FRIEND_UNFOLLOW_RESP);
            addlink ("FriendInfoResp", ProtocolConsts_Fields.PROTOCOL_FRIEND_GET_FRIEND_INFO_RESP);

            addlink("SendChatMsgResp", ProtocolConsts_Fields.PROTOCOL_CHAT_SEND_MSG_RESP);
            addlink("InvitemessageResq", ProtocolConsts_Fields.PROTOCOL_GAME_INVITE_FIGHT_RESP);

            addlink("CancelInvitemessageReq", (int)ProtocolConsts.PROTOCOL_GAME_DELETE_INVITE_FIGHT_REQ);

            addlink("CancelInvitemessageResp", ProtocolConsts_Fields.PROTOCOL_GAME_REMOVE_INVITE_FIGHT_RESP);

            addlink("AgreeInvitemessageReq", (int)ProtocolConsts.PROTOCOL_GAME_AGREE_FIGHT_REQ);

            addlink("AgreeInvitemessageResp", ProtocolConsts_Fields.PROTOCOL_GAME_ALLOW_FIGHT_RESP);

            addlink("TakeShareRewardReq", (int)ProtocolConsts.PROTOCOL_SHARE_TAKE_REWARD_REQ);
            addlink("TakeShareRewardResp", ProtocolConsts_Fields.PROTOCOL_SHARE_TAKE_REWARD_RESP);

            addlink("GetShareRewardInfoReq", (int)ProtocolConsts.PROTOCOL_SHARE_GET_REWARD_INFO_REQ);
            addlink("GetShareRewardInfoResp", ProtocolConsts_Fields.PROTOCOL_SHARE_GET_REWARD_INFO_RESP);

            addlink("MsgReGetCommndReq", (int)ProtocolConsts.PROTOCOL_MESSAGE_BOX_REQ);
            addlink("MsgReGetCommndResp", ProtocolConsts_Fields.PROTOCOL_MESSAGE_BOX_RESP);

            addlink("EmailReq", ProtocolConsts_Fields.PROTOCOL_EMAIL_NEW_GET_REQ);
            addlink("RemoveEmailReq", ProtocolConsts_Fields.PROTOCOL_EMAIL_DELETE_REQ);
            addlink("EntryReq", (int)ProtocolConsts.PROTOCOL_ROOM_ENTRY_REQ);
            addlink("MatchLeaderboardReq", (int)ProtocolConsts.PROTOCOL_MATCH_LEADERBOARD_REQ);
            addlink("PropPreparedReq", (int)ProtocolConsts.PROTOCOL_GAME_PROP_PREPARED_REQ);

            addlink("BuyMallPropReq", (int)ProtocolConsts.PROTOCOL_PROP_BUY_MALL_PROP_REQ);
            addlink("BuyMallPropResp", ProtocolConsts_Fields.PROTOCOL_PROP_BUY_MALL_PROP_RESP);

            addlink("MyMissionStatusReq", (int)ProtocolConsts.PROTOCOL_GET_MY_MISSION_STATUS_REQ);
            addlink("MyMissionStatusResp", ProtocolConsts_Fields.PROTOCOL_GET_MY_MISSION_STATUS_RESP);

            addlink("TakeMissionRewardsReq", (int)ProtocolConsts.PROTOCOL_TAKE_MISSION_REWARDS_REQ);
            addlink("TakeMissionRewardsResp", ProtocolConsts_Fields.PROTOCOL_TAKE_MISSION_REWARDS_RESP);

            addlink("RecordShareReq", (int)ProtocolConsts.PROTOCOL_RECORD_SHARE_REQ);
            addlink("RecordShareResp", ProtocolConsts_Fields.PROTOCOL_RECORD_SHARE_RESP);

            addlink("GetAllUserPropInfosReq", (int)ProtocolConsts.PROTOCOL_PROP_GET_ALL_PROP_REQ);
            addlink("GetAllUserPropInfosResp", ProtocolConsts_Fields.PROTOCOL_PROP_GET_ALL_PROP_RESP);

            addlink("ChangeUserPropBDC", (int)ProtocolConsts.PROTOCOL_CHANGE_USER_PROP_BDC);

            addlink("ChangeClothesReq", (int)ProtocolConsts.PROTOCOL_CHANGE_USER_CLOTHES_REQ);
            addlink("ChangeClothesResp", ProtocolConsts_Fields.PROTOCOL_CHANGE_USER_CLOTHES_RESP);

            addlink("ChangeMyClothesBDC", (int)ProtocolConsts.PROTOCOL_CHANGE_USER_CLOTHES_BDC);
            addlink("GetMyUseingClothesReq", (int)ProtocolConsts.PROTOCOL_GET_USING_CLOTHES_REQ);
            addlink("GetMyUseingClothesResp", ProtocolConsts_Fields.PROTOCOL_GET_USING_CLOTHES_RESP);

            addlink("GetMyGameSettingReq", (int)ProtocolConsts.PROTOCOL_GET_USER_SETTING_REQ);
            addlink("GetMyGameSettingResp", ProtocolConsts_Fields.PROTOCOL_GET_USER_SETTING_RESP);

            addlink("ChangeMyGameSettingReq", (int)ProtocolConsts.PROTOCOL_UPDATE_USER_SETTING_REQ);
            addlink("ChangeMyGameSettingResp", ProtocolConsts_Fields.PROTOCOL_UPDATE_USER_SETTING_RESP);

            addlink("GetUserTreasureInfoReq", (int)ProtocolConsts.PROTOCOL_PROP_GET_MY_TREASURE_INFO_REQ);
            addlink("GetUserTreasureInfoResp", ProtocolConsts_Fields.PROTOCOL_PROP_GET_MY_TREASURE_INFO_RESP);

            addlink("OpenTreasureBoxReq", (int)ProtocolConsts.PROTOCOL_PROP_OPEN_TREASURE_REQ);
            addlink("OpenTreasureBoxResp", ProtocolConsts_Fields.PROTOCOL_PROP_OPEN_TREASURE_RESP);

            addlink("GetNewTreasureBDC", (int)ProtocolConsts.PROTOCOL_PROP_GET_REWARDS_TREASURE_BDC);
            addlink("TreasureLevelUpBDC", (int)ProtocolConsts.PROTOCOL_PROP_TREASURE_LEVEL_UP_BDC);

            addlink("GetGameRoundRecordListReq", (int)ProtocolConsts.PROTOCOL_GET_MY_RECORD_LIST_REQ);
            addlink("GetGameRoundRecordListResp", ProtocolConsts_Fields.PROTOCOL_GET_MY_RECORD_LIST_RESP);

            addlink("SetSaveGameRecordVideoReq", (int)ProtocolConsts.PROTOCOL_SAVE_VIDEO_REQ);
            addlink("SetSaveGameRecordVideoResp", ProtocolConsts_Fields.PROTOCOL_SAVE_VIDEO_RESP);

            addlink("GetGameRecordVideoReq", (int)ProtocolConsts.PROTOCOL_GET_VIDEO_RECORD_REQ);
            addlink("GetGameRecordVideoResp", ProtocolConsts_Fields.PROTOCOL_GET_VIDEO_RECORD_RESP);

            addlink("GetGameRoundRecordVideoListReq", (int)ProtocolConsts.PROTOCOL_GET_MY_RECORD_VIDEO_LIST_REQ);
            addlink("GetGameRoundRecordVideoListResp", ProtocolConsts_Fields.PROTOCOL_GET_MY_RECORD_VIDEO_LIST_RESP);

            addlink("NewPlayerMatchSeasonBonusBDC", (int)ProtocolConsts.PROTOCOL_NEW_PLAYER_MATCH_SEASON_BONUS_BDC);
            addlink("ChangePlayerMatchLevelBDC", (int)ProtocolConsts.PROTOCOL_CHANGE_PLAYER_MATCH_LEVEL_BDC);

            addlink("MyChallengeInfoReq", (int)ProtocolConsts.PROTOCOL_GET_MY_CHALLENGE_INFO_REQ);
            addlink("MyChallengeInfoResp", ProtocolConsts_Fields.PROTOCOL_GET_MY_CHALLENGE_INFO_RESP);

            addlink("SignInChallengeReq", (int)ProtocolConsts.PROTOCOL_SIGN_IN_CHALLENGE_REQ);
            addlink("SignInChallengeResp", ProtocolConsts_Fields.PROTOCOL_SIGN_IN_CHALLENGE_RESP);

            addlink("TakeChallengeRewardsReq", (int)ProtocolConsts.PROTOCOL_TAKE_CHALLENGE_REWARD_REQ);
            addlink("TakeChallengeRewardsResp", ProtocolConsts_Fields.PROTOCOL_TAKE_CHALLENGE_REWARD_RESP);

            addlink("GetMyMatchSeasonInfoReq", (int)ProtocolConsts.PROTOCOL_MATCH_GET_MY_INFO_REQ);
            addlink("GetMyMatchSeasonInfoResp", ProtocolConsts_Fields.PROTOCOL_MATCH_GET_MY_INFO_RESP);

            addlink("CreateOrderReq", (int)ProtocolConsts.PROTOCOL_PROP_CREATE_ORDER_REQ);
            addlink("CreateOrderResp", ProtocolConsts_Fields.PROTOCOL_PROP_CREATE_ORDER_RESP);

            addlink("CheckBindThirdIdReq", (int)ProtocolConsts.PROTOCOL_CHECK_BIND_THIRDID_REQ);
            addlink("CheckBindThirdIdResp", ProtocolConsts_Fields.PROTOCOL_CHECK_BIND_THIRDID_RESP);

            addlink("CheckBindPlayerReq", (int)ProtocolConsts.PROTOCOL_CHECK_BIND_PLAYER_REQ);
            addlink("CheckBindPlayerResp", ProtocolConsts_Fields.PROTOCOL_CHECK_BIND_PLAYER_RESP);


            // Default UI hooks: the loading indicator's show and hide, and the reconnect popup;
            // other code may replace them through the properties.
            msg_commndBDC = new MSG_CommndBDC (0);
            ShowNetLoading = NetLoadingHandler.Show;
            UnShowNetLoading = NetLoadingHandler.Out;
            // The popup's buttons call back and retry, which reConnect passes as replay and
            // reTryConnect.
            CanConnect = (back, retry) => PopupTip.Show(IView.Root, null, localization.getValue(51), localization.getValue(52), localization.getValue(53), retry, back, false);

		

        }

        /// <summary>
        /// First registration wins: a key already in the shared table keeps its old id, so calling
        /// Start again does not throw.
        /// </summary>
        public void addlink(string key, int value)
        {
            if (!NetWorkLink.dic.ContainsKey(key))
                NetWorkLink.dic.Add(key, value);
        }

        /// <summary>
        /// Always makes a new TcpClient, so Update can call this again after CloseConnect; a
        /// failure to start the connect is only logged.
        /// </summary>
        public void NetConnect()
        {
            try
            {
                _client = new TcpClient();
                _client.BeginConnect(url, portNo, new AsyncCallback(ConnectionCallback), _client);
            }
            catch (System.Exception e)
            {
                Debuger.LogError(e.ToString());
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread once the connect attempt finishes; if EndConnect throws,
        /// the failure is logged and no read is started.
        /// </summary>
        void ConnectionCallback(IAsyncResult asy)
        {
            try
            {
                var ns = (TcpClient)(asy.AsyncState);
                ns.EndConnect(asy);
                connectDone.Set();


                Debuger.Log("ConnectionCallback");
                // Clearing dataReceive throws away any partial frame from the previous connection,
                // since its remaining bytes will never arrive.
                data = new byte[_client.ReceiveBufferSize];
                dataReceive = new byte[0];
                // Starts the read loop; ReceiveMessage issues the next read after each chunk.
                _client.GetStream().BeginRead(data, 0, readBuffSize, new AsyncCallback(ReceiveMessage), null);
                // Wakes the send thread so commands queued while the link was down go out on the
                // new connection.
                waitForCmdEvent.Set();
            }
            catch (System.Exception e)
            {
                Debuger.LogError(e.ToString());
            }
        }

        #endregion

        #region sendMessage
        /// <summary>
        /// Reply handler for one request; gets the NotifyProtocol reply as object. Update ignores
        /// its bool result.
        /// </summary>
        public delegate bool ReceiveFun(object msg);
        public ReceiveFun resFun;
        /// <summary>
        /// Next message id handed to a request that has a callback; it grows by one per such
        /// request, so each waiting reply has its own key.
        /// </summary>
        int NetId;
        /// <summary>
        /// Callbacks keyed by message id, filled by SendMessage and drained by Update when the
        /// matching reply comes back.
        /// </summary>
        Dictionary<int, ReceiveFun> CallBackList = new Dictionary<int, ReceiveFun>();
        /// <summary>
        /// While true, Update does nothing and ReLoginReq stops; set when the retry popup is shown.
        /// </summary>
        public bool isReplay;
        /// <summary>
        /// Real time the current disconnect was first seen; 0 means no disconnect is being tracked.
        /// </summary>
        public float replayTime;
        /// <summary>
        /// Received non-broadcast replies; new ones go in at index 0 and Update takes from the end,
        /// so they are handled oldest first.
        /// </summary>
        List<NotifyProtocol> nps = new List<NotifyProtocol>();

        /// <summary>
        /// Wraps msg in a ReqProtocol, frames it and queues it for the send thread; when res is
        /// given, the reply with the same message id is passed to res in Update. Errors are logged
        /// and the message is dropped.
        /// </summary>
        public void SendMessage<T>(T msg, ReceiveFun res = null, bool bLoading = false)
        {

            // Keep-alives still go out while a replay is running; every other type is dropped
            // then.
            if (typeof(T) == typeof(KeepAliveReq))
            {

            }
            else
            if (Sky.Privirex.replay.GetInstance().isreplay)
            {
                return;
            }
            try
            {
                // Holding the queue lock across id assignment and enqueue keeps the send order the
                // same as the NetId order.
                lock (netCmdList)
                {

                    var reqProt = new ReqProtocol();
                    var m = msg;
                    var t = typeof(T);

                    // 发送消息
                    string[] tApart = t.ToString().Split(new char[] { '.' });
                    // The simple type name is the lookup key; for a.b.LoginReq the split on dots
                    // gives LoginReq.
                    string lastName = tApart[tApart.Length - 1];
                    // Every ReqProtocol property whose type is exactly T gets the message, so
                    // ReqProtocol needs a property of that type or the message is sent empty.
                    foreach (var item in reqProt.GetType().GetProperties())
                    {
                        if (item.PropertyType == t)
                        {
                            item.SetValue(reqProt, m, null);
                        }
                    }
                    // The id comes from the table filled in Start under this type name.
                    reqProt.protocolId = NetWorkLink.getReqProtocol(lastName);
                    Debuger.Log("send msg:" + reqProt.protocolId);
					//res表示调用要求设定的回调函数
                    if (res != null)
                    {
                        // Requests sent without a callback keep whatever messageId ReqProtocol
                        // starts with.
                        reqProt.messageId = NetId;
                        CallBackList.Add(NetId, res);
                        NetId++;
                    }
                    // Option.PrototDes chooses whether the serialized bytes are DES-encrypted
                    // before framing.
                    var strm = sendNet(reqProt, Option.PrototDes);

                    // Frame layout: 4 length bytes followed by the payload; a 300-byte payload
                    // gives a 304-byte array.
                    byte[] b = new byte[strm.Length + 4];


                    try
                    {
                        long length = strm.Length;
                        int a = (int)length;

                        Debuger.Log("send length = " + a);

                        byte[] bLength = BitConverter.GetBytes(a);
                        // BitConverter uses machine byte order, so on little-endian hardware the
                        // bytes are reversed to send the length big-endian; 300 becomes 00 00 01
                        // 2C.
                        if (BitConverter.IsLittleEndian)
                        {
                            System.Array.Reverse (bLength);
                        }
                        bLength.CopyTo(b, 0);
                    }
                    catch (System.Exception e)
                    {
                        Debuger.LogError(e.ToString());
                        return;
                    }


                    // sendNet returns its stream positioned at the end, so it is rewound before
                    // the payload is copied in after the header.
                    strm.Seek(0, System.IO.SeekOrigin.Begin);
                    strm.Read(b, 4, (int)strm.Length);


                    netCmdList.Add(b);

                    if (Option.LogDebug)
                    {
                        if (reqProt.protocolId == (int)ProtocolConsts.PROTOCOL_LOGIN_REQ)
                        {
                            Debuger.Log("SendMessage login");
                            Debuger.Log("netCmdList count = " + netCmdList.Count);
                        }
                    }
                    // Wakes the send thread if needed; the queue lock is already held here and the
                    // lock can be taken again on the same thread.
                    SendMessage();

                    // The loading indicator is shown after queuing; Update hides it when a reply
                    // with a callback is handled.
                    if (bLoading)
                    {
                        if (typeof(T) != typeof(KeepAliveReq))
                        {
                            if (ShowNetLoading != null)
                                ShowNetLoading();
                        }
                    }


                }
                    

            }
            catch (System.Exception e)
            {
                Debuger.LogError(e.ToString());
            }
        }

        System.Action showNetLoading;
        public System.Action ShowNetLoading
        {
            get{ return showNetLoading;}
            set{ showNetLoading = value;}
        }

        /// <summary>
        /// Starts the background sender the first time something is queued, then signals it. With
        /// more than one item queued a write is already under way, and SendMessageCallback signals
        /// for the next item, so only the first item needs a signal here.
        /// </summary>
        void SendMessage()
        {
            lock (netCmdList)
            {
                if (netCmdList.Count > 0)
                {
                    if (sendMessageWorkThread == null)
                    {
                        sendMessageWorkThread = new Thread(new ThreadStart(SendMessageWork));
                        sendMessageWorkThread.IsBackground = true;
                        sendMessageWorkThread.Start();
                    }
                    // After a failed BeginWrite, this forces one more signal however many items
                    // are queued.
                    if (tryForceSendMessage)
                    {
                        TryForceSendMessage();
                    } 
                    else if (netCmdList.Count == 1)
                    {
                        waitForCmdEvent.Set();
                    }
                }
            }
        }

        /// <summary>
        /// Signals the send thread if anything is queued and clears the retry flag; it does nothing
        /// unless a previous BeginWrite failed.
        /// </summary>
        public void TryForceSendMessage()
        {
            if (tryForceSendMessage)
            {
                if (netCmdList.Count >= 1)
                {
                    waitForCmdEvent.Set();
                }

                tryForceSendMessage = false;

            }
        }

        /// <summary>
        /// Sends the message work.
        /// </summary>
        void SendMessageWork()
        {
            // The send loop: wait for a signal, then start an async write of the head packet. The
            // head is removed only in SendMessageCallback, so one write is in flight at a time and
            // packets go out in order.
            while (true)
            {
                waitForCmdEvent.WaitOne();
                lock (netCmdList)
                {
                    // Resetting inside the lock stops a signal set before this point from starting
                    // a second write of the same head packet.
                    waitForCmdEvent.Reset();
                    if (netCmdList.Count > 0)
                    {
                        if (Option.LogDebug)
                        {
                            Debuger.Log("SendMessage netCmdList");
                        }
                        try
                        {
                            // Only the head is written here; the next packet waits until
                            // SendMessageCallback removes this one and signals again.
                            _client.GetStream().BeginWrite(netCmdList[0], 0, netCmdList[0].Length, new AsyncCallback(SendMessageCallback), null);
                        }
                        catch (Exception e)
                        {
                            Debug.Log("SendMessageWork Error!!! => " + e.Message);
                            // The packet stays at the head of the queue, to be written again when
                            // the flag causes a fresh signal.
                            tryForceSendMessage = true;
                        }
                    }
                }
                // A short pause between loop passes, before waiting on the event again.
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Runs when an async write completes; a failed EndWrite is only logged.
        /// </summary>
        void SendMessageCallback(IAsyncResult ar)
        {
            try
            {
                // EndWrite may throw if the connection was closed or replaced since the write
                // began.
                _client.GetStream().EndWrite(ar);
            }
            catch (Exception e)
            {
                Debug.LogError("SendMessageCallback Exception!!!! => " + e.Message);
            }
            if (Option.LogDebug)
            {
                Debuger.Log("netCmdList count = " + netCmdList.Count);
            }

            lock (netCmdList)
            {
                if (netCmdList.Count > 0)
                {
                    // The head packet is removed whether or not EndWrite succeeded, so a failed
                    // write is not retried.
                    netCmdList.RemoveAt(0);

                    
                }

                // Signals again only when packets remain, keeping the one-write-at-a-time chain
                // going.
                if (netCmdList.Count > 0)
                {
                    Debug.Log("netCmdList rest size => " + netCmdList.Count);
                    waitForCmdEvent.Set();
                } else
                {
                    waitForCmdEvent.Reset();
                }
            }
        }
        #endregion

        #region receive message
        /// <summary>
        /// Parses as many whole frames from dataReceive as it holds; it recurses once per frame and
        /// stops when fewer than a frame's bytes remain. It is called from ReceiveMessage on the
        /// read callback thread.
        /// </summary>
        public void Receive()
        {
            if (dataReceive == null || dataReceive.Length == 0) //if we don't have any data we just return app
                return;
            int bytesRead = dataReceive.Length;

            // Fewer than 4 bytes cannot even hold the length, so the bytes wait for the next read.
            if (bytesRead < byteLength)
                return;
            var length = 0;

            try
            {
                byte[] bLength = new byte[byteLength];
                byte[] realData = new byte[bytesRead - byteLength];
                for (int i = 0; i < byteLength; i++)
                {
                    bLength[i] = dataReceive[i];
                }
                // The length arrives big-endian and is reversed on little-endian hardware before
                // conversion; bytes 00 00 01 2C give 300.
                if (BitConverter.IsLittleEndian)
                {
                    System.Array.Reverse (bLength);
                }
                length = BitConverter.ToInt32(bLength, 0);

                Debuger.LogError("length = " + length);
                // A negative length, or one whose frame size would overflow int, makes the whole
                // buffer be dropped, because it no longer lines up with any frame start.
                if (length < 0 || length > int.MaxValue - byteLength)
                {
                    Debuger.LogError("invalid packet length = " + length);
                    System.Array.Resize<byte>(ref dataReceive, 0);
                    return;
                }
                // Exactly one whole frame is buffered: it is decoded and the buffer is emptied.
                if (length + byteLength == bytesRead)
                {
                    var proto = readNet(dataReceive, length, Option.PrototDes);
                    // Broadcasts go to the handler registered for their id, called right here on
                    // the read thread; a broadcast with no handler is dropped. Other replies wait
                    // in nps for Update on the main thread.
                    if (proto.protocolId == (int)ProtocolConsts.PROTOCOL_BROADCAST)
                    {
                        if (MSG_CommndManager.getInstance().commndfun.ContainsKey(proto.protocolId))
                        {
                            MSG_CommndManager.getInstance().commndfun[proto.protocolId] (proto);
                        }
                    }
                        else
                            lock (nps) nps.Insert(0,proto);
            
					System.Array.Resize<byte>(ref dataReceive,0);
                }
                //粘包
                else if (bytesRead > length + byteLength)
                {
                    Debuger.LogError ("粘包");
					Debuger.LogError("粘包 byteLength = " + byteLength);
					Debuger.LogError("粘包 length = " + length);

					// More than one frame is buffered, for example 310 bytes where the first
					// header says 300: bytes 0 to 303 are decoded here and the other 6 are kept.
					var proto = readNet(dataReceive, length, Option.PrototDes);

					// A reply with id 0 is logged as an error and then passed to any handler
					// registered under id 0; it is not queued.
					if (proto.protocolId == 0)
					{
						UnityEngine.Debug.LogError("proto.protocolId==0 ERROR");
						if (MSG_CommndManager.getInstance().commndfun.ContainsKey(proto.protocolId))
							MSG_CommndManager.getInstance().commndfun[proto.protocolId] (proto);
					}
					//收到广播协议
					else 
					if (proto.protocolId == (int)ProtocolConsts.PROTOCOL_BROADCAST)
					{
						if (MSG_CommndManager.getInstance().commndfun.ContainsKey(proto.protocolId))
						{
							MSG_CommndManager.getInstance().commndfun[proto.protocolId] (proto);
						}
					}
					else
						lock (nps) nps.Insert(0,proto);


					// Shifts the leftover bytes to the front and shrinks the buffer, so in the
					// 310-byte example 6 bytes remain, beginning with the next header.
					Array.Copy(dataReceive, byteLength + length, dataReceive, 0, bytesRead - (byteLength + length));
					Array.Resize<byte>(ref dataReceive, bytesRead - (byteLength + length));
                    // The recursion handles the next frame; if only part of it is here, the call
                    // ends in the branch below.
                    Receive();
                }
                //分包
                else if (bytesRead < length + byteLength)
                {
                    // The frame is not complete yet: nothing is consumed, and the next read
                    // appends the rest before parsing is tried again.
                    Debug.LogError("分包");
                    Debug.LogError("分包 bytesRead = " + bytesRead);
                    Debug.LogError("分包 byteLength = " + byteLength);
                    Debug.LogError("分包 length = " + length); 
				}
            }
            catch (System.Exception e)
            {
                Debug.LogError("bytesRead = " + bytesRead);
                Debug.LogError("length = " + length);
                Debug.LogError("byteLength = " + byteLength);
                Debuger.LogError(e.ToString());
            }
        }
        /// <summary>
        /// Read-loop callback: appends the chunk to dataReceive, parses it, and starts the next
        /// read. Parsing ends before the next read begins, so chunks are appended in order.
        /// </summary>
        public void ReceiveMessage(IAsyncResult ar)
        {
            Debuger.Log("ReceiveMessage");
            // After the client is closed the loop ends here without starting another read.
            if (!_client.Connected)
                return;
            try
            {
                int bytesRead = _client.GetStream().EndRead(ar);
                Debuger.Log("bytesRead " + bytesRead);
                // A zero-byte read means the peer closed the stream; no further read is started,
                // and Update's Connected check picks up the drop.
                if (bytesRead < 1)
                    return;

                // Grows the buffer by the chunk size and copies the chunk onto the end, after any
                // partial frame already held.
                var i = dataReceive.Length;
                System.Array.Resize<byte>(ref dataReceive, bytesRead + i);
                Array.Copy(data, 0, dataReceive, i, bytesRead);
                Receive();
                // If parsing throws, the exception handler below skips this call and reading stops
                // until NetConnect starts a new loop.
                _client.GetStream().BeginRead(data, 0, readBuffSize, new AsyncCallback(ReceiveMessage), null);
            }
            catch (System.Exception e)
            {
                // Logs the socket state for diagnosis; this line itself can throw if the client
                // was already disposed.
                var r1 = _client.Connected;
                Debug.LogError(r1.ToString() +_client.Client?.Connected.ToString() +_client.Available.ToString() +  _client.Client);
                Debuger.LogError(e.ToString());
            }
            Debuger.LogError("ReceiveMessage1");
		}
		#endregion

        /// <summary>
        /// Passing true sets the time scale to 0 and passing false sets it to 1; the same flag goes
        /// to gameManager.canPlay.
        /// </summary>
        void bPause(bool b)
        {
            int t = b ? 0 : 1;
            Time.timeScale = t;
            gameManager.GetInstance().canPlay(b);
        }

        /// <summary>
        /// Shows the retry popup and sets isReplay, which stops Update's reconnect handling until a
        /// popup button is pressed.
        /// </summary>
        void  reConnect()
        {
            isReplay = true;
			if (CanConnect != null)
			{
				CanConnect (replay, reTryConnect);
			}
        }

        /// <summary>
        /// Called from Update once the link is back. With a known login mode it starts a relogin
        /// and waits for the RELOGIN event; otherwise it ends the disconnect state right away.
        /// </summary>
        void reTryConnectStart(bool reTry = true)
        {
            if (!reTry)
                return;

            // First clears a stuck send queue left by a write that failed while the link was down.
            TryForceSendMessage();
            if (LoginMgr.Instance.Loginmode != LoginCtrl.LoginMode.empty)
            {
                Debuger.Log("重连开始");
                bReConnect = true;
                NotificationCenter.GetInstance().AddEventListener(EVENT_NetWork.RELOGIN + string.Empty, reLoginSuccess);
                StartCoroutine(ReLoginReq());
            }
            else
            {
                // No login mode to reuse, so there is nothing to log in with; the disconnect state
                // is simply cleared.
                bReConnect = false;
                if (UnShowNetLoading != null)
                {
                    UnShowNetLoading();
                }
                replayTime = 0;
                if(NetWorkReconnect != null)
                {
                    NetWorkReconnect();
                }
            }
        }

        /// <summary>
        /// Handles the RELOGIN notification: removes its own listener so it runs once, clears the
        /// reconnect state, and lets other code resend offline messages.
        /// </summary>
        void reLoginSuccess(Notification obj)
        {
            NotificationCenter.GetInstance().RemoveEventListener(EVENT_NetWork.RELOGIN + string.Empty);
            Debuger.Log("reLoginSuccess");
            bReConnect = false;
            if (UnShowNetLoading != null)
            {
                UnShowNetLoading();
            }
            replayTime = 0;

            if(NetWorkReconnect != null)
            {
                NetWorkReconnect();
            }
            BDCProccesser.Instance.OfflineMsgReSend();
            // Stops any Invoke calls scheduled on this component.
            CancelInvoke();		
        }


        /// <summary>
        /// Sends a login request once per real-time second for as long as the relogin is pending
        /// and no popup is shown. Each pass reads the UserID and Token saved in PlayerPrefs under
        /// keys suffixed with the current login mode.
        /// </summary>
        IEnumerator ReLoginReq()
        {
            Debug.Log("ReLoginReq");
            // The loop ends when reLoginSuccess clears bReConnect or reConnect sets isReplay.
            while (bReConnect && !isReplay)
            {
                yield return new WaitForSecondsRealtime(1);

                Debug.Log("请求重连");
                if (!bReConnect)
                    continue;

                Debuger.Log("UserID" + LoginMgr.Instance.Loginmode);
                Debuger.Log("Token" + LoginMgr.Instance.Loginmode);
                // The stored login is always sent as the QuickGame mode, whatever mode it was
                // saved under.
                if (!string.IsNullOrEmpty(PlayerPrefs.GetString("UserID" + LoginMgr.Instance.Loginmode)))
                {

                    LoginMgr.Instance.Login((int)(LoginCtrl.LoginMode.QuickGame), 
                        long.Parse(PlayerPrefs.GetString("UserID"+LoginMgr.Instance.Loginmode))
                        , PlayerPrefs.GetString("Token"+LoginMgr.Instance.Loginmode));
                }
                else
                {
                    // With no saved credentials a relogin cannot work, so the popup is shown; the
                    // isReplay it sets ends the loop after this yield.
                    UnShowNetLoading();
                    reConnect();
                    yield return 1;
                }
            }


        }

        // Update is called once per frame
        void Update()
        {
            // While the retry popup is up, neither link monitoring nor reply handling runs.
            if (isReplay)
                return;
            //If we are not connected to the server we try to reconnect

            if (_client != null)
            {
                // The drop path runs when the socket fails the Connected test, the device reports
                // no network, or the debug flag forces it.
                if (!Connected
                    || Application.internetReachability == NetworkReachability.NotReachable 
                    || debugRetryConnect)
                {                                                                                                                                                                                
                    // First frame of a drop: records its start, shows the loading indicator and
                    // raises NetWorkDisconnect once.
                    if (replayTime == 0)
                    {
                        replayTime = RealTime.time;
                        if (ShowNetLoading != null)
                        {
                            ShowNetLoading();
                        }

                        if(NetWorkDisconnect != null)
                        {
                            NetWorkDisconnect();
                        }
                    }
                    else if ((RealTime.time - replayTime) > BreakTime)
                    {
                        // After BreakTime seconds without recovery, for example a drop at t=100
                        // still present at t=120.1, the loading indicator is hidden and the retry
                        // popup shown.
                        if (UnShowNetLoading != null)
                        {
                            UnShowNetLoading();
                        }
                        reConnect();
                    }
                    else if (Application.internetReachability != NetworkReachability.NotReachable)
                    {
                        // While the network is reachable the link is rebuilt every
                        // connectIntervalTime seconds; for a drop at t=100 that gives attempts at
                        // 100, 104, 108 and so on until t=120.
                        if (RealTime.time - connectStartTime > connectIntervalTime)
                        {
                            connectStartTime = RealTime.time;
                            CloseConnect();
                            NetConnect();
                        }
                    }






                }
                else if(replayTime != 0 && !bReConnect)
                {
                    // The link is up again after a drop and no relogin is running, so one is
                    // started.
                    reTryConnectStart();
                }
            }

            // Handles one queued reply per frame, taking the oldest one from the end of the list.
            lock (nps)
            if (nps.Count > 0)
            {
                int id = nps[nps.Count - 1].protocolId - 900000;
                bool handled = false;
                if (msg_commndBDC != null)
                {
                    //监听广播状态接连更新
                    handled = msg_commndBDC.read(nps[nps.Count - 1]);
                }

                // msg_commndBDC gets the first chance; only replies it does not handle and that
                // have a registered callback reach the callback, which is then removed.
                if (!handled && CallBackList.ContainsKey(nps[nps.Count - 1].messageId))
                {
                    var b = CallBackList[nps[nps.Count - 1].messageId] (nps[nps.Count - 1]);
                    CallBackList.Remove(nps[nps.Count - 1].messageId);
                    if (UnShowNetLoading != null)
                    {
                        UnShowNetLoading();
                    }
                }
                // The reply leaves the queue whether or not anything handled it.
                nps.RemoveAt(nps.Count - 1);
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is connected.
        /// </summary>
        public bool Connected
        {
            // Checks the real socket state instead of TcpClient.Connected alone: readable with no
            // bytes available means the peer closed, and not writable means the link is unusable.
            // Any exception counts as disconnected.
            get
            {
                if (_client == null)//is something wrong?
                {
                    return false;
                }

                /*Make damn sure its connected*/
                try
                {
                    // Each Poll waits at most BreakTime microseconds, so this check costs at most
                    // two short waits per frame.
                    if ((_client.Client.Poll(BreakTime, SelectMode.SelectRead) && (_client.Client.Available == 0)) || 
                        !_client.Client.Poll(BreakTime, SelectMode.SelectWrite) || 
                        !_client.Client.Connected)

                    {
                        return false;
                    }

                }
                catch
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Retry button of the popup: clearing these three fields makes Update treat the next
        /// failed check as a new drop and restart the cycle.
        /// </summary>
        public void reTryConnect()
        {
            Debuger.Log("reTryConnect");
            replayTime = 0;
            isReplay = false;
            bReConnect = false;
        }
        /// <summary>
        /// Back button of the popup: clears the login mode and chat, then loads the login scene.
        /// </summary>
        public void replay()
        {
            LoginMgr.Instance.Loginmode = LoginCtrl.LoginMode.empty;

            ChatHandler.cleanChat();

            // Once the login scene is in, runtime data is cleared and this manager's GameObject is
            // destroyed, which closes the client through OnDestroy.
            ViewManager.EnterScene("login",()=>
                {
                    ShopMgr.Instance.cleanRenew();
                    RuntimeGameData.ClearRunTimeData();
                    replayTime = 0;
                    isReplay = false;
                    DestroyImmediate(gameObject);
                    GameUtil.cleanViewRetainCount();
                    ViewManager.ClearViewStack();
                    LoadingView.GetInstance().PrpgressEventAdd(100);
                });

        }

        /// <summary>
        /// Decodes one frame starting at the beginning of data: skips the 4-byte header and reads
        /// length payload bytes, decrypting them first when isDes is true. Returns null if the
        /// result is not a NotifyProtocol.
        /// </summary>
        public NotifyProtocol readNet(byte[] data, int length, bool isDes = false)
        {
            System.IO.Stream strm = new System.IO.MemoryStream();
            if (isDes)
            {
                byte[] b = new byte[length];
                // The offset 4 assumes the header is exactly byteLength bytes and that data starts
                // with it.
                Array.Copy(data, 4, b, 0, length);
                var temp = Sky.Privirex.DesUtil.Decrypt(b);
                strm.Write(temp, 0, temp.Length);
            }
            else
                strm.Write(data, 4, length);
			object res = null;
            strm.Seek(0, System.IO.SeekOrigin.Begin);
            Debuger.LogWarning("string = " + strm.ToString());
            // The stream is rewound first, because writing left it positioned at the end.
            res = ser.Deserialize(strm, res, typeof(NotifyProtocol));

            var proto = res as NotifyProtocol;
            return proto;
        }

/// <summary>
/// Rewinds s and deserializes the whole of it as one NotifyProtocol, without any header.
/// </summary>
public NotifyProtocol readNet(System.IO.Stream s)
        {
            Debuger.LogWarning("Length = " + s.Length);
            NotifyProtocol x = null;
            s.Seek(0, System.IO.SeekOrigin.Begin);
            Debuger.LogWarning("string = " + s.ToString());
            var res = ser.Deserialize(s, x, typeof(NotifyProtocol));

            return res as NotifyProtocol;
        }

        /// <summary>
        /// Serializes msg with ser and, when isDes is true, returns a new stream holding the
        /// encrypted bytes instead. In both cases the returned stream is positioned at its end, so
        /// callers must rewind it before reading.
        /// </summary>
        public System.IO.Stream sendNet(object msg, bool isDes = false)
        {
            System.IO.Stream strm = new System.IO.MemoryStream();
            ser.Serialize(strm, msg);
            if (isDes)
            {
                byte[] b = new byte[strm.Length];
                strm.Seek(0, System.IO.SeekOrigin.Begin);
                strm.Read(b, 0, (int)strm.Length);
                var dataTemp = Sky.Privirex.DesUtil.Encrypt(b);

                System.IO.Stream strm1 = new System.IO.MemoryStream();
                strm1.Seek(0, System.IO.SeekOrigin.Begin);
                strm1.Write(dataTemp, 0, dataTemp.Length);

                Debug.Log("dataTemp.Length = " + dataTemp.Length);
                return strm1;

            }
			else
				return strm;
        
		}

		#region OnDestory Functions
		/// <summary>
		/// when game quit
		/// </summary>
		void Exit()
		{
			// Removes the relogin listener and closes the client so no read or write callback
			// keeps the old socket alive.
			NotificationCenter.GetInstance().RemoveEventListener(EVENT_NetWork.RELOGIN + string.Empty);
			CancelInvoke();
			if (_client != null)
			{
				_client.Close();
			}

		}

		/// <summary>
		/// Runs when the GameObject is destroyed, for example in replay.
		/// </summary>
		void OnDestroy()
		{
			Exit();

		}

		#endregion

		/// <summary>
		/// Raised by reTryConnectStart and reLoginSuccess when a reconnect completes.
		/// </summary>
		System.Action netWorkReconnect;
		public System.Action NetWorkReconnect
		{
			get{ return netWorkReconnect;}
			set{ netWorkReconnect = value;}
		}

		/// <summary>
		/// Raised once per drop, on its first detected frame in Update.
		/// </summary>
		System.Action netWorkDisconnect;
		public System.Action NetWorkDisconnect
		{
			get{ return netWorkDisconnect;}
			set{ netWorkDisconnect = value;}
		}

		/// <summary>
		/// Hides the loading indicator; called when a callback reply arrives and when a reconnect
		/// ends either way.
		/// </summary>
		System.Action unShowNetLoading;
		public System.Action UnShowNetLoading
		{
			get{ return unShowNetLoading;}
			set{ unShowNetLoading = value;}
		}

		/// <summary>
		/// Shows the retry popup; the first action is the back choice and the second the retry
		/// choice.
		/// </summary>
		System.Action<Action,Action> canConnect;
		public System.Action<Action,Action> CanConnect
		{
			get{ return canConnect;}
			set{ canConnect = value;}
		}


    }
}
