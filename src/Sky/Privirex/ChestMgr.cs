/*
 * Keeps the client's view of treasure chests: the chests held in the prop inventory, per-chest
 * level, experience and reward tables read from system config, and the server's per-chest info.
 * Requests to get info, open and buy go out through NetWorkManager. Each response handler updates
 * local state where needed, then raises a MgrNotify event for listeners. Inventory changes from
 * PropManager rebuild the chest list first and then the level tables, because the tables are built
 * only from chests in ChestList. The single instance is built on first use of Instance, which also
 * hooks command 232 and the inventory update callback.
 */
using System.Collections.Generic;
using System;
using com.melretra.yangyang.protobuf;
using UnityEngine;
using com.melretra.server.yangyang.client;
using com.melretra.server.yangyang.pub.util.consts;

namespace Sky.Privirex
{
    public class ChestMgr : IMgr
    {

        public static readonly ChestMgr Instance = new ChestMgr();

        const string KEY_CHEST_LEVEL_EXP_INFO = "treasure_level_viewexp_";
        const string KEY_CHEST_REWARDS_LEVEL_INFO = "treasure_rewards_level_view_";

        //key = chestId, value = level info
        public Dictionary<long, List<System.Object>> chestId_levels;
        /// <summary>
        /// Keyed by the string "PropId_level", like the two reward tables below; each value is the
        /// experience for that level.
        /// </summary>
        public Dictionary<string, int> chestId_level_exp;
        /// <summary>
        /// Per "PropId_level", these hold the reward counts and the reward entries, kept as the raw
        /// lists parsed from config.
        /// </summary>
        public Dictionary<string, List<System.Object>> chestId_level_rewardNum;
        public Dictionary<string, List<System.Object>> chestId_level_rewardProps;

        #region data

        //match enter
        public int matchEnterSheepCount = 0;
        /// <summary>
        /// Last chest id passed to BuyChestReq; BuyChestResp reads it to pick which popup item the
        /// "+1" label flies from.
        /// </summary>
        int curChestID = 0;

        //需要在Popup上显示的道具对象
        public Transform chestItem1, chestItem2;

        //key = treasureId
        public List<PropInv> ChestList { get; private set; }
        /// <summary>
        /// Server chest info keyed by treasureTypeId; null until the first successful
        /// ChestInfoResp.
        /// </summary>
        public Dictionary<long, UserTreasure> ChestInfoDic { get; private set; }

        #endregion// data

        private ChestMgr()
        {
            MSG_CommndManager.getInstance().registerCommndType(232, typeof(GetNewTreasureBDC), GetNewChestBDC);
            QFramework.QSingleton<PropManager>.Instance.RegisterUpdateNotify(PropChangeBDC);
            // Order matters: InitChestLevelInfo returns early while ChestList is still null.
            InitChestList();
            InitChestLevelInfo();
        }

        #region methods
        public void ChestInfoReq()
        {
            GetUserTreasureInfoReq req = new GetUserTreasureInfoReq();
            NetWorkManager.GetInstance().SendMessage(req, ChestInfoResp);
        }

        bool ChestInfoResp(System.Object notify)
        {

            NotifyProtocol packet = notify as NotifyProtocol;
            if (packet.result == ProtocolConsts_Fields.SUCCESS)
            {
                var resp = packet.getUserTreasureInfoResp;
                if (ChestInfoDic == null)
                    ChestInfoDic = new Dictionary<long, UserTreasure>();
                // Rebuilt from scratch on every success, so chests missing from the latest
                // response disappear; a repeated treasureTypeId in one response makes Add throw.
                ChestInfoDic.Clear();
                for (int i = 0, imax = resp.userTreasureInfo.Count; i < imax; i++)
                {
                    var ut = resp.userTreasureInfo[i];
                    ChestInfoDic.Add(ut.treasureTypeId, ut);
                }
            }
            // Listeners are notified on failure too and must check the packet result themselves.
            DispachNotify(MgrNotify.ChestMgr_getChestInfo, notify);

            return true;
        }

        public void OpenChestReq(int ChestId)
        {
            Debug.Log("OpenChestReq " + ChestId);
            OpenTreasureBoxReq req = new OpenTreasureBoxReq()
            {
                treasureTypeId = ChestId
            };
            NetWorkManager.GetInstance().SendMessage(req, OpenChestResp);
        }

        bool OpenChestResp(object notify)
        {
            NotifyProtocol packet = notify as NotifyProtocol;
            if (packet.result == ProtocolConsts_Fields.SUCCESS)
            {
                var packetBox = packet.openTreasureBoxResp;
                int ChestId = packetBox.treasureTypeId;
                if (ChestInfoDic != null && ChestInfoDic.ContainsKey(ChestId))
                {
                }
            }

            DispachNotify(MgrNotify.ChestMgr_openChest, notify);
            return true;
        }

        public void BuyChestReq(params int[] ChestId)
        {
            BuyPropReq req = new BuyPropReq();

            for (int i = 0, imax = ChestId.Length; i < imax; i++)
            {
                req.prop.Add(new Prop()
                {
                    id = ChestId[i],
                    num = 1
                });
                // Overwritten on each pass, so after a multi-id call only the last id is kept;
                // with no ids the previous value stays.
                curChestID = ChestId[i];
            }
            NetWorkManager.GetInstance().SendMessage(req, BuyChestResp);
        }

        bool BuyChestResp(System.Object notify)
        {
            NotifyProtocol packet = notify as NotifyProtocol;
            // Listeners are notified before the success effect below runs.
            DispachNotify(MgrNotify.ChestMgr_buyChest, notify);
            if (packet.result == ProtocolConsts_Fields.SUCCESS)
            {
                Vector3 pos;
                // Any id other than 8001 uses chestItem2; both transforms must be set before a
                // successful reply arrives.
                if (curChestID == 8001) {
                    // Converts the item's world position into IView.Root's local space so the
                    // label appears over that item.
                    pos = IView.Root.transform.InverseTransformPoint(chestItem1.position);
                } else {
                    pos = IView.Root.transform.InverseTransformPoint(chestItem2.position);
                }
                Singleton2Mono<FlyLblStack>.GetInstance().StackPush("+1", 0, 1f, 150,pos,
                              new Vector3(2, 2, 2), IView.Root);
            }

            return true;
        }
        #endregion //methods

        #region BDC
        bool GetNewChestBDC(NotifyProtocol notify)
        {
            if (notify.result == ProtocolConsts_Fields.SUCCESS)
            {
            }

            DispachNotify(MgrNotify.ChestMgr_getNewChestBDC, notify);
            return true;
        }
        #endregion // BDC


        void PropChangeBDC(List<PropInv> props)
        {
            // The chest list is rebuilt before the level tables, which read it.
            InitChestList();
            InitChestLevelInfo();
            DispachNotify(MgrNotify.ChestMgr_chestListChange, props);
        }
        void InitChestList()
        {
            if (ChestList == null)
                ChestList = new List<PropInv>();
            ChestList.Clear();
            foreach (var kv  in QFramework.QSingleton<PropManager>.Instance.PropsDic)
            {
                var prop = kv.Value;
                var prop_info = PropHelper.Instance.GetPropInfoWithPropId(prop.PropId);
                // The config value is unboxed as long before narrowing, so prop_type must be a
                // boxed long or the cast throws.
                if ((int)(long)prop_info["prop_type"] == Consts_Fields.PROP_TYPE_TREASURE)
                    ChestList.Add(prop);
            }
        }
        void InitChestLevelInfo()
        {
            Debug.Log("InitChestLevelInfo");
            if (ChestList == null)
                return;

            // New dictionaries are created on each call, so references taken earlier keep the old
            // data.
            chestId_levels = new Dictionary<long, List<System.Object>>();
            chestId_level_exp = new Dictionary<string, int>();
            chestId_level_rewardNum = new Dictionary<string, List<System.Object>>();
            chestId_level_rewardProps = new Dictionary<string, List<System.Object>>();

            for (int i = 0, imax = ChestList.Count; i < imax; i++)
            {
                var chestProp = ChestList[i];
                if (chestProp == null)
                    continue;
                // The config value is a JSON array of two parallel lists, levels then experience;
                // e.g. PropId 5 with [[1,2],[0,100]] gives chestId_levels[5] = [1,2],
                // chestId_level_exp["5_1"] = 0 and ["5_2"] = 100. Chests with no config entry are
                // skipped.
                var str = SysConfigHelper.Instance.getValue(KEY_CHEST_LEVEL_EXP_INFO + chestProp.PropId);
                if (string.IsNullOrEmpty(str))
                    continue;
                var info = GameUtil.getJsonByString(str) as List<System.Object>;
                var lvs = info[0] as List<System.Object>;
                var exps = info[1] as List<System.Object>;
                // A PropId that appears twice in ChestList makes this Add throw.
                chestId_levels.Add(chestProp.PropId, lvs);

                for (int j = 0; j < lvs.Count; j++)
                {
                    var lv = (int)(long)lvs[j];
                    chestId_level_exp.Add(chestProp.PropId + "_" + lv, (int)(long)exps[j]);

                    // Rewards are looked up per level, e.g. key treasure_rewards_level_view_5_1; a
                    // missing entry skips only that level's rewards, because its experience is
                    // already recorded.
                    var lvStr = SysConfigHelper.Instance.getValue(KEY_CHEST_REWARDS_LEVEL_INFO + chestProp.PropId + "_" + lv);
                    if (string.IsNullOrEmpty(lvStr))
                        continue;
                    var lvInfo = GameUtil.getJsonByString(lvStr) as List<System.Object>;
                    var nums = lvInfo[0] as List<System.Object>;
                    var rewards = lvInfo[1] as List<System.Object>;
                    chestId_level_rewardNum.Add(chestProp.PropId + "_" + lv, nums);
                    chestId_level_rewardProps.Add(chestProp.PropId + "_" + lv, rewards);
                }
            }
        }
    }

}
