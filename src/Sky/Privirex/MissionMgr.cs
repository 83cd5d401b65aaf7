/*
 * Loads the mission table from bundled JSON into one shared instance, then keeps each record's
 * progress and state in step with the server. The constructor parses every record and its award
 * list, and scales require for types 3 and 6. sendMyMissionStatusReq asks for progress.
 * receiveMyMissionStatusResp writes myrequire and state onto those same record objects, sets
 * RedPoint and dispatches red-point and refresh events. sendTakeMissionRewardsReq claims a reward;
 * its handler dispatches a get-awards event and then requests status again, so each successful
 * claim is followed by a full refresh.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using QFramework;
using UniEventDispatcher;
using com.melretra.yangyang.protobuf;
using com.melretra.server.yangyang.client;
using com.melretra.server.yangyang.pub.util.consts;

namespace Sky.Privirex
{
    /// <summary>
    /// 任务/成就 数据管理.
    /// </summary>
    public class MissionMgr : QSingleton<MissionMgr>
    {
        /// <summary>
        /// Backing field for RedPoint; it ends true after a status response only if some claimable
        /// (state 2) mission was type 1, forever or daily.
        /// </summary>
        private bool redPoint;

        /// <summary>
        /// Replaced wholesale by the JSON parse in the constructor; later the status handler
        /// changes its records in place rather than replacing them.
        /// </summary>
        private tbl_mission_info missionList = new tbl_mission_info();

        /// <summary>
        /// Overwritten by each type-1 record in turn, so it holds the value from the last such
        /// record processed.
        /// </summary>
        private int user_alive_score;

        /// <summary>
        /// 活跃度宝箱所需分数(升序).
        /// </summary>
        public List<int> aliveMission_score = new List<int>();

        /// <summary>
        /// Largest require among type-1 records, starting from 0; requires 30, 60 and 100 give 100.
        /// </summary>
        public int user_alive_score_Max;

        /// <summary>
        /// Two passes: the first parses awards and scales require, the second collects alive-box
        /// thresholds from type-1 records.
        /// </summary>
        private MissionMgr()
        {
            Debuger.Log("MissionMgr");
            // JsonUtility needs a top-level object, which is why the table type wraps its list in
            // a RECORDS field.
            string json = SheepJsonDate.getDate("tbl_mission_info");
            missionList = JsonUtility.FromJson<tbl_mission_info>(json);
            for (int i = 0; i < missionList.RECORDS.Count; i++)
            {
                tbl_mission_info_Item record = missionList.RECORDS[i];
                // awards arrives as a string and is passed through getJsonArray before being
                // parsed into Propawards, the list Mission_Item shows as reward icons.
                record.Propawards = JsonUtility.FromJson<awards_Props>(SheepJsonDate.getJsonArray(record.awards));
                if (record.mission_type == 3)
                {
                    // Integer division truncates, e.g. 150 becomes 2; the status handler divides
                    // myrequire by the same divisor so both compare on one scale.
                    record.require = record.require / 60;
                }
                else if (record.mission_type == 6)
                {
                    record.require = record.require / 100;
                }
            }

            for (int i = 0; i < missionList.RECORDS.Count; i++)
            {
                tbl_mission_info_Item record = missionList.RECORDS[i];
                if (record.mission_type == 1)
                {
                    // Every type-1 record overwrites the score, leaving the last record's table
                    // value.
                    User_alive_score = record.myrequire;
                    aliveMission_score.Add(record.require);
                    // Sorting after each add keeps the list ascending; adding 60 then 30 gives
                    // [30, 60].
                    aliveMission_score.Sort(CompareScore);
                    user_alive_score_Max = Math.Max(record.require, user_alive_score_Max);
                }
            }
        }

        /// <summary>
        /// 是否有可领取的奖励.
        /// </summary>
        public bool RedPoint
        {
            get { return redPoint; }
            // Logs and dispatches the total red-point event on every assignment, even when the
            // value is unchanged; Mission_tab listens to hide its dot.
            set
            {
                Debuger.Log("MissionMgr RedPoint = " + value);
                redPoint = value;
                NotificationCenter.GetInstance().DispatchEvent(MissionEvent.missonEvent_RedPoint_Total.ToString(), null);
            }
        }

        /// <summary>
        /// 领取任务奖励.
        /// </summary>
        public void sendTakeMissionRewardsReq(int finshMissionId)
        {
            TakeMissionRewardsReq req = new TakeMissionRewardsReq();
            req.missionId = finshMissionId;
            // The response is handled by receiveTakeMissionRewardsResp.
            NetWorkManager.GetInstance().SendMessage<TakeMissionRewardsReq>(req, new NetWorkManager.ReceiveFun(receiveTakeMissionRewardsResp), true);
        }

        /// <summary>
        /// Returns true when the server reports SUCCESS, otherwise logs result and message and
        /// returns false without refreshing.
        /// </summary>
        public bool receiveTakeMissionRewardsResp(object resp)
        {
            NotifyProtocol notify = resp as NotifyProtocol;
            if (notify.result == ProtocolConsts_Fields.SUCCESS)
            {
                TakeMissionRewardsResp result = notify.takeMissionRewardsResp;
                // Alive-box missions (type 1), and ids missing from the table, send the reward
                // list with the event; other missions send only their id.
                tbl_mission_info_Item mission = QSingleton<MissionMgr>.Instance.MissionList.RECORDS.Find(c => c.id == result.missionId);
                if (mission != null)
                {
                    if (mission.mission_type == 1)
                    {
                        NotificationCenter.GetInstance().DispatchEvent(MissionEvent.missonEvent_GetAwards.ToString(), result.rewards);
                    }
                    else
                    {
                        NotificationCenter.GetInstance().DispatchEvent(MissionEvent.missonEvent_GetAwards.ToString(), result.missionId);
                    }
                }
                else
                {
                    NotificationCenter.GetInstance().DispatchEvent(MissionEvent.missonEvent_GetAwards.ToString(), result.rewards);
                }
                // Re-requesting status after a successful claim moves the claimed record from
                // state 2 to 0 in the local table.
                sendMyMissionStatusReq();
            }
            else
            {
                Debuger.LogError("receiveTakeMissionRewardsResp result" + notify.result);
                Debuger.LogError("receiveTakeMissionRewardsResp msg" + notify.msg);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 请求任务状态.
        /// </summary>
        public void sendMyMissionStatusReq()
        {
            MyMissionStatusReq req = new MyMissionStatusReq();
            NetWorkManager.GetInstance().SendMessage<MyMissionStatusReq>(req, new NetWorkManager.ReceiveFun(receiveMyMissionStatusResp), true);
        }

        public bool receiveMyMissionStatusResp(object resp)
        {
            // Cleared first so the flag reflects only this response; the assignment already
            // dispatches the total event, turning tab dots off before claimable missions light
            // them again.
            RedPoint = false;
            NotifyProtocol notify = resp as NotifyProtocol;
            if (notify.result == ProtocolConsts_Fields.SUCCESS)
            {
                MyMissionStatusResp result = notify.myMissionStatusResp;
                for (int i = 0; i < result.missionStatus.Count; i++)
                {
                    var status = result.missionStatus[i];
                    // Linear search by id; ids the table lacks are logged and skipped.
                    tbl_mission_info_Item mission = MissionList.RECORDS.Find(c => c.id == status.missionId);
                    if (mission == null)
                    {
                        Debuger.LogError("mission id not found " + status.missionId);
                        continue;
                    }

                    // Server progress gets the same divisors as require did; require 120 and
                    // progress 130 for type 3 both become 2, so 2 >= 2 marks it claimable.
                    mission.myrequire = status.myProgress;
                    if (mission.mission_type == 3)
                    {
                        mission.myrequire = mission.myrequire / 60;
                    }
                    else if (mission.mission_type == 6)
                    {
                        mission.myrequire = mission.myrequire / 100;
                    }

                    // 0 已领取, 2 可领取, 1 未完成
                    if (status.completed)
                    {
                        mission.state = 0;
                    }
                    else if (mission.myrequire >= mission.require)
                    {
                        mission.state = 2;
                    }
                    else
                    {
                        mission.state = 1;
                    }

                    if (mission.mission_type == 1)
                    {
                        // Type-1 progress becomes the current alive score shown against the box
                        // thresholds.
                        User_alive_score = mission.myrequire;
                        if (mission.state == 2)
                        {
                            RedPoint = true;
                            NotificationCenter.GetInstance().DispatchEvent(MissionEvent.missonEvent_RedPoint_Box.ToString(), null);
                        }
                    }

                    // One claimable type-1 mission can raise both the box event and a tab event,
                    // and each RedPoint assignment dispatches the total event again.
                    if (mission.effec_type == Consts_Fields.MISSION_EFFECT_TYPE_FOREVER && mission.state == 2)
                    {
                        RedPoint = true;
                        NotificationCenter.GetInstance().DispatchEvent(MissionEvent.missonEvent_RedPoint_FOREVER.ToString(), null);
                    }
                    else if (mission.effec_type == Consts_Fields.MISSION_EFFECT_TYPE_DAILY && mission.state == 2)
                    {
                        RedPoint = true;
                        NotificationCenter.GetInstance().DispatchEvent(MissionEvent.missonEvent_RedPoint_EVERYDAY.ToString(), null);
                    }
                }
                // Dispatched once after all records are updated, and only on success.
                NotificationCenter.GetInstance().DispatchEvent(MissionEvent.missonEvent_Refresh.ToString(), null);
            }
            else
            {
                Debuger.LogError("receiveMyMissionStatusResp result" + notify.result);
                Debuger.LogError("receiveMyMissionStatusResp msg" + notify.msg);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 当前活跃度.
        /// </summary>
        public int User_alive_score
        {
            get { return user_alive_score; }
            set { user_alive_score = value; }
        }

        /// <summary>
        /// Setter swaps the whole table; UI code reads records through this property.
        /// </summary>
        public tbl_mission_info MissionList
        {
            get { return missionList; }
            set { missionList = value; }
        }

        /// <summary>
        /// Ascending comparer: -1, 0 or 1 as left is less than, equal to or greater than right.
        /// </summary>
        private static int CompareScore(int left, int right)
        {
            if (left < right)
            {
                return -1;
            }
            if (left == right)
            {
                return 0;
            }
            return 1;
        }
    }

    /// <summary>
    /// Serializable so JsonUtility fills its public fields; the shape matches the table JSON's
    /// RECORDS array.
    /// </summary>
    [Serializable]
    public class tbl_mission_info
    {
        public List<tbl_mission_info_Item> RECORDS;
    }

    [Serializable]
    public class awards_Props
    {
        public List<awards_Prop> array;
    }

    /// <summary>
    /// id through awards come from the table; Propawards is filled by the constructor, state and
    /// myrequire by the status handler.
    /// </summary>
    [Serializable]
    public class tbl_mission_info_Item
    {
        public int id;
        public int effec_type;
        public int mission_type;
        public string title;
        public string desc;
        public int require;
        public int alive_score;
        public string awards;
        public awards_Props Propawards;
        public int state;
        public int myrequire;
    }

    /// <summary>
    /// Each entry is shown as a prop icon with "+count".
    /// </summary>
    [Serializable]
    public class awards_Prop
    {
        public int propId;
        public int count;
    }
}
