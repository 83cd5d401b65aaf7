/*
 * Builds the player's battle-report lists from server game-round records and keeps them in sync
 * with friend data and video playback. Setting Type sends either the normal or the saved-video
 * list request. The matching response handler converts each GameRoundRecord into a BattleReport
 * and then runs Refresh. Refresh swaps enemy placeholders for cached friend PlayerInfo, asks
 * FriendSys for any ids it lacks, and raises BattleReport_Refresh once every enemy is resolved.
 * Separate requests mark a round's video as saved, or fetch a round's recorded protocol stream and
 * start a local replay.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UniEventDispatcher;
using com.melretra.yangyang.protobuf;
using QFramework;
using com.melretra.server.yangyang.client;
namespace Sky.Privirex
{
    public class BattleReportMgr : QSingleton<BattleReportMgr>
    {
        /// <summary>
        /// Both lists exist from construction, so BattleReportList never returns null. Refresh is
        /// subscribed to GetFriendInfo, so each friend-info update re-runs the enemy resolution
        /// pass.
        /// </summary>
        private BattleReportMgr()
        {
            battleReportList = new List<BattleReport>();
            battleVideoList = new List<BattleReport>();
            NotificationCenter.GetInstance().AddEventListener(UiMsgType.GetFriendInfo.ToString(), Refresh);     
        }
        /// <summary>
        /// Walks every enemy of every report in the list that Type selects. When an enemy id is in
        /// FriendSys.MapFriend with a non-null PlayerInfo, that entry replaces the one in the
        /// report. Otherwise the id is collected. With nothing left to resolve, it dispatches
        /// BattleReport_Refresh. Otherwise it only requests the collected ids and leaves the
        /// refresh event to a later GetFriendInfo pass. The notification argument is unused, so the
        /// response handlers call this with null.
        /// </summary>
        private void Refresh(Notification notific)
        {
            Debuger.Log("BattleReportMgr Refresh ");
            List<long> unGetUserInfoList = new List<long>();
            for (int i = 0; i < BattleReportList.Count; i++)
            {
                for (int j = 0; j < BattleReportList[i].ememy.Count;j++)
                {
                    Friend tempfriend = null;
                    if (FriendSys.getInstance().MapFriend.TryGetValue(BattleReportList[i].ememy[j].userId,out tempfriend))
                    {
                        PlayerInfo tempPlayerInfo = tempfriend.friend;
                        if (tempPlayerInfo != null)
                        {
                            BattleReportList[i].ememy[j] = tempPlayerInfo;
                            Debug.LogError(tempPlayerInfo.nickName);
                        }
                        else
                        {
                            unGetUserInfoList.Add(BattleReportList[i].ememy[j].userId);
                        }
                    }
                    else
                    {
                        unGetUserInfoList.Add(BattleReportList[i].ememy[j].userId);
                    }
                }
            }
            
            Debuger.Log("unGetUserInfoList count = " + unGetUserInfoList.Count);
            // An empty report list also lands here, so the refresh event still fires when there
            // are no records.
            if (unGetUserInfoList.Count == 0)
            {
                NotificationCenter.GetInstance().DispatchEvent(RefreshBattleReport_TYPE.BattleReport_Refresh.ToString(), null);
            }
            else
            {
                FriendSys.getInstance().getUserInfo(unGetUserInfoList.ToArray());
            }
        }
        /// <summary>
        /// Locates the local user in team1 or team2 and stores that number in teamRank. If the user
        /// is in neither team, the result is a default BattleReport with empty lists and no fields
        /// copied.
        /// </summary>
        private BattleReport convertGameRoundRecord(GameRoundRecord tempRecord)
        {
            BattleReport br = new BattleReport();
            int teamRank = 0;
            if (tempRecord.team1.FindIndex(c => c == NetworkGameData.Users.userId) != -1)
            {
                teamRank = 1;
            }
            else if (tempRecord.team2.FindIndex(c => c == NetworkGameData.Users.userId) != -1)
            {
                teamRank = 2;
            }
            
            if (teamRank != 0)
            {
                SettleDetail settleDetail = tempRecord.settleDetail.Find(c => c.userId == NetworkGameData.Users.userId);
                br.rank = settleDetail.fightScoreLoot;
                br.isko = tempRecord.ko;
                br.gameMode = (int)tempRecord.roomTypeId;
                br.saveVideo = settleDetail.saveVideo;
                // The checks run in order: a win streak shows StraightVictory ahead of plain
                // Victory, and escape is checked only for rounds the user's team did not win.
                if (settleDetail.winStreak)
                {
                    br.endState = BattleEndState.BattleEndState_StraightVictory;
                }
                else if (teamRank == tempRecord.winTeam)
                {
                    br.endState = BattleEndState.BattleEndState_Victory;
                }
                else if(settleDetail.escape)
                {
                    br.endState = BattleEndState.BattleEndState_GiveUp;
                }
                else
                {
                    br.endState = BattleEndState.BattleEndState_Lose;
                }
                // The two scores are taken from the user's side of the round. With teamRank 1,
                // myTeamScore = team1Score and enemyTeamScore = team2Score. With teamRank 2 they
                // swap.
                br.myTeamScore = (teamRank == 1 ? tempRecord.team1Score : tempRecord.team2Score);
                br.enemyTeamScore = (teamRank == 2 ? tempRecord.team1Score : tempRecord.team2Score);
                br.roomid = tempRecord.roomId;
                
                // Enemies are the opposite team, turned into PlayerInfo by
                // SkyTools.UserIdToPlayerInfo. Refresh later overwrites these entries with cached
                // friend data where it can. The raw team id lists are kept as well, because replay
                // setup reads team1.
                br.ememy.AddRange((teamRank == 1 ? tempRecord.team2.ConvertAll(SkyTools.UserIdToPlayerInfo) : tempRecord.team1.ConvertAll(SkyTools.UserIdToPlayerInfo)));
                br.team1.AddRange(tempRecord.team1);
                br.team2.AddRange(tempRecord.team2);
            }
            return br;
        }
        public List<BattleReport> battleReportList;
        public List<BattleReport> battleVideoList;
        /// <summary>
        /// Returns the normal list only when Type is Normal; any other Type value gets the video
        /// list.
        /// </summary>
        public List<BattleReport> BattleReportList
        {
            get
            {
                if (Type == BattleReportType.BattleReportType_Normal)
                {
                    return battleReportList;
                }
                else
                {
                    return battleVideoList;
                }
            }
        }

        BattleReportType type = BattleReportType.BattleReportType_Normal;
        /// <summary>
        /// Each assignment sends a fresh list request for the new type, even when the value is
        /// unchanged.
        /// </summary>
        public BattleReportType Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value; sendGetGameRoundRecordReq(type);
            }
        }
        /// <summary>
        /// Unsubscribes the GetFriendInfo listener that the constructor added.
        /// </summary>
        ~BattleReportMgr()
        {
            NotificationCenter.GetInstance().RemoveEventListener(UiMsgType.GetFriendInfo.ToString(), Refresh);  
        }

        /// <summary>
        /// Always asks the server to keep the recording for the given room. The request carries no
        /// option to clear it.
        /// </summary>
        public void sendSetSaveGameRecordVideoReq(long roomId)
        {
            SetSaveGameRecordVideoReq req = new SetSaveGameRecordVideoReq();
            req.roomId = roomId;
            req.saveRecordVideo = true;
            NetWorkManager.GetInstance().SendMessage<SetSaveGameRecordVideoReq>(req, receiveSetSaveGameRecordVideoResq, true);
        }
        /// <summary>
        /// Shows a floating label on success. Returns true only when the result is SUCCESS, and
        /// logs the result code and message otherwise.
        /// </summary>
        public bool receiveSetSaveGameRecordVideoResq(object resp)
        {
            NotifyProtocol np = resp as NotifyProtocol;
            SetSaveGameRecordVideoResp result = np.setSaveGameRecordVideoResp;
            if (np.result == ProtocolConsts_Fields.SUCCESS)
            {
                FlyLblCtrl.Show("保存成功", 0f, 1f, 50f, new Vector3(0f, 0f, 0f), new Vector3(2f, 2f, 2f), IView.Root);
            }
            else
            {
                Debuger.LogError("receiveSetSaveGameRecordVideoResq result" + np.result);
                Debuger.LogError("receiveSetSaveGameRecordVideoResq msg" + np.msg);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Types other than Normal and Video send nothing.
        /// </summary>
        void sendGetGameRoundRecordReq(BattleReportType type)
        {

            switch (type)
            {
                case BattleReportType.BattleReportType_Normal:
                    GetGameRoundRecordListReq reqNormal = new GetGameRoundRecordListReq();
                    NetWorkManager.GetInstance().SendMessage<GetGameRoundRecordListReq>(reqNormal, receiveGetGameRoundRecordListResp, true);
                    break;
                case BattleReportType.BattleReportType_Video:
                    GetGameRoundRecordVideoListReq reqVideo = new GetGameRoundRecordVideoListReq();
                    NetWorkManager.GetInstance().SendMessage<GetGameRoundRecordVideoListReq>(reqVideo, receiveGetGameRoundRecordVideoListResp, true);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The response is applied only if Type is still Normal. A reply that arrives after Type
        /// has changed is logged as an error and returns false, and the normal list is left
        /// untouched. On success the list is rebuilt from scratch and Refresh resolves the enemies.
        /// </summary>
        public bool receiveGetGameRoundRecordListResp(object resp)
        {
            NotifyProtocol np = resp as NotifyProtocol;
            if (np.result == ProtocolConsts_Fields.SUCCESS && Type == BattleReportType.BattleReportType_Normal)
            {
                GetGameRoundRecordListResp result = np.getGameRoundRecordListResp;
                Debuger.Log("result.gameRoundRecord.Count =" + result.gameRoundRecord.Count);
                battleReportList.Clear();
                for (int i = 0; i < result.gameRoundRecord.Count; i++)
                {
                    battleReportList.Add( convertGameRoundRecord(result.gameRoundRecord[i]));
                }
                Refresh(null);
            }
            else
            {
                Debuger.LogError("receiveGetGameRoundRecordListResp result" + np.result);
                Debuger.LogError("receiveGetGameRoundRecordListResp msg" + np.msg);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Mirrors the normal-list handler for the video list and requires Type to still be Video.
        /// </summary>
        public bool receiveGetGameRoundRecordVideoListResp(object resp)
        {
            NotifyProtocol np = resp as NotifyProtocol;
            if (np.result == ProtocolConsts_Fields.SUCCESS && Type == BattleReportType.BattleReportType_Video)
            {
                GetGameRoundRecordVideoListResp result = np.getGameRoundRecordVideoListResp;
                battleVideoList.Clear();
                Debuger.Log("receiveGetGameRoundRecordVideoListResp result.gameRoundRecord.Count =" + result.gameRoundRecord.Count);
                for (int i = 0; i < result.gameRoundRecord.Count; i++)
                {
                    battleVideoList.Add(convertGameRoundRecord(result.gameRoundRecord[i]));
                }
                Refresh(null);
            }
            else
            {
                Debuger.LogError("receiveGetGameRoundRecordVideoListResp result" + np.result);
                Debuger.LogError("receiveGetGameRoundRecordVideoListResp msg" + np.msg);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The round is identified by its room id, and the response handler matches it against
        /// battleVideoList.roomid.
        /// </summary>
        public void sendGetGameRecordVideoReq(long tableId)
        {
            GetGameRecordVideoReq req = new GetGameRecordVideoReq() { roomId = tableId };
            NetWorkManager.GetInstance().SendMessage<GetGameRecordVideoReq>(req, receiveGetGameRecordVideoResp,true);
        }
        /// <summary>
        /// Finds the report for the returned room in battleVideoList and builds fresh room state
        /// from its gameMode. It seeds local runtime data with the first id of team1 and the first
        /// enemy. After switching to the "level" scene, it clears the replay buffer and writes
        /// every recorded protocol message in order before setting isreplay.
        /// </summary>
        public bool receiveGetGameRecordVideoResp(object resp)
        {
            NotifyProtocol np = resp as NotifyProtocol;
            if (np.result == ProtocolConsts_Fields.SUCCESS)
            {
                GetGameRecordVideoResp result = np.getGameRecordVideoResp;
                RuntimeGameData.Room = new EnterTableResp();
                RoomChooseMgr.Instance.CurRoom = new RoomInfo();
                BattleReport br = battleVideoList.Find(c => c.roomid == result.roomId);
                RoomChooseMgr.Instance.CurRoom.id = br.gameMode;
                RuntimeGameData.CreatLocalRunTimeData(br.team1[0],battleVideoList.Find(c => c.roomid == result.roomId).ememy[0]);
                RuntimeGameData.Room.roomType = br.gameMode;
                ViewManager.JumpToScene("level");
                replay.GetInstance().cleanRecording();
                for (int i = 0; i < result.notifyProtocol.Count; i++)
                {
                    replay.GetInstance().writeRecording(result.notifyProtocol[i]);
                }
                replay.GetInstance().isreplay = true;

            }
            else
            {
                Debuger.LogError("receiveGetGameRecordVideoResp result" + np.result);
                Debuger.LogError("receiveGetGameRecordVideoResp msg" + np.msg);
                return false;
            }
            return true;
        }
    }
    /// <summary>
    /// One row of a report list. team1 and team2 hold raw user ids; ememy holds the resolved
    /// opponents.
    /// </summary>
    [Serializable]
    public class BattleReport {
        public long roomid;
        public List<PlayerInfo> ememy;
        public bool saveVideo;
        public BattleEndState endState;
        public int gameMode;
        public int rank;
        public bool isko;
        public object gameVideo;
        public int myTeamScore;
        public int enemyTeamScore;
        public List<long> team1;
        public List<long> team2;
        public BattleReport()
        {
            ememy = new List<PlayerInfo>();
            team1 = new List<long>();
            team2 = new List<long>();
        }
    }

}
