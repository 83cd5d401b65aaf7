/*
 * Lazily builds a singleton registry that maps server protocol ids to protobuf message types and
 * to optional push handler delegates. The first getInstance call fills both tables. Ids with no
 * handler rely on the type table alone, while inline handlers update login, resource, player info
 * and payment state. registerCommndType adds a type only once but chains handlers into a multicast
 * delegate; the unRegister overloads remove a single handler or both entries. CheckBindThirdId and
 * its response callback prompt a guest player to bind an account after a purchase.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using com.melretra.yangyang.protobuf;
using Sky;
using Object = UnityEngine.Object;
using XLua;
using QFramework;
using com.melretra.server.yangyang.client;
namespace Sky.Privirex
{
    public class MSG_CommndManager
    {
        static MSG_CommndManager instance;
        /// <summary>
        /// Protocol id to the protobuf type whose property carries that message's payload.
        /// </summary>
        Dictionary<int, Type> _commndType = new Dictionary<int, Type>();
        /// <summary>
        /// Protocol id to a handler chain; the value is null for ids registered without a handler.
        /// </summary>
        Dictionary<int, PushFun> _commndfun = new Dictionary<int, PushFun>();
        public Dictionary<int, Type> commndType
        {
            get
            {
                return _commndType;
            }
        }
        public Dictionary<int, PushFun> commndfun
        {
            get
            {
                return _commndfun;
            }
        }
        /// <summary>
        /// Returns whether the notification was handled; every inline handler here first requires
        /// the id to be registered.
        /// </summary>
        public delegate bool PushFun(NotifyProtocol msg);
        public static MSG_CommndManager getInstance()
        {

            // Registration runs once, on the first call. Handler lambdas call getInstance() later,
            // and by then instance is set, so they read these same tables.
            if (instance == null)
            {
                instance = new MSG_CommndManager();
                // Registered with no handler, so only the type table entry is stored and the
                // delegate slot gets null.
                instance.registerCommndType(508, typeof(SetDownSheepBDC));
                instance.registerCommndType(506, typeof(AddSheepInQueueBDC));
                instance.registerCommndType(516, typeof(RemoveSheepBDC));
                instance.registerCommndType(513, typeof(UsePropBDC));
                instance.registerCommndType(511, typeof(CollisionPropBDC));
                instance.registerCommndType(509, typeof(SetDownPropBDC));
                instance.registerCommndType(522, typeof(GameModeChangeBDC));
                // ChatMsg.Instance and ShareMsg.Instance are read here, so their singletons are
                // created when this registry is built.
                instance.registerCommndType(609, typeof(SendChatMsgBDC), ChatMsg.Instance.SendChatMsgBDC);
                instance.registerCommndType(224, typeof(ShareRewardInfoRefreshBDC), ShareMsg.Instance.ShareRewardInfoRefreshBDC);
                // On a duplicate login, sets isReplay and shows a tip whose button callback is
                // NetWorkManager's replay. Depth 101 places the panel above lower-depth NGUI
                // panels.
                instance.registerCommndType(209, typeof(UserDupLoginBDC), (_msg) =>
                {
                    if (getInstance().commndType.ContainsKey(_msg.protocolId) && _msg.result == ProtocolConsts_Fields.SUCCESS)
                    {
                        NetWorkManager.GetInstance().isReplay = true;
                        Debuger.LogWarning("UserDupLoginBDC");
                        PopupTip.Show(IView.Root, null, localization.getValue(27), "返回", null, NetWorkManager.GetInstance().replay, null, false, null).GetComponent<UIPanel>().depth = 101;
                        return true;
                    }
                    return false;
                });
                // Applies the resource-load payload only while a room exists; the handler still
                // returns true when Room is null.
                instance.registerCommndType(503, typeof(ResourceLoadBDC), (_msg) =>
                {
                    if (getInstance().commndType.ContainsKey(_msg.protocolId) && _msg.result == ProtocolConsts_Fields.SUCCESS)
                    {
                        if (RuntimeGameData.Room != null)
                        {
                            ResourceLoadBDC result = _msg.resourceLoadBDC;
                            RuntimeGameData.GameGroundRock = result.groundRock;
                            for (int i = 0; i < result.playerInGame.Count; i++)
                            {
                                if (result.playerInGame[i].playerInfo.userId == NetworkGameData.Users.userId)
                                {

                                    // Clears every local prop slot before refilling it from the
                                    // server list, so slots the server omits end up with id 0 and
                                    // count 0.
                                    for (int j = 0; j < QSingleton<PropManager>.Instance.myInGamePropHole.Count; j++)
                                    {
                                        QSingleton<PropManager>.Instance.myInGamePropHole[j].propId = 0;
                                        QSingleton<PropManager>.Instance.myInGamePropHole[j].propnum = 0;
                                    }
                                    // Prop l goes into slot l, and EVENT_GETPROP is dispatched
                                    // with that slot index. For example, two server props fill
                                    // slots 0 and 1.
                                    for (int l = 0; l < result.playerInGame[i].props.Count; l++)
                                    {
                                        QSingleton<PropManager>.Instance.myInGamePropHole[l].propId = result.playerInGame[i].props[l].id;
                                        QSingleton<PropManager>.Instance.myInGamePropHole[l].propnum = result.playerInGame[i].props[l].num;
                                        UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent("EVENT_GETPROP", l);

                                    }
                                }

                                // The player is looked up by userId in both teams and replaced
                                // wherever found; -1 means absent from that team.
                                int mainTeamIndex = RuntimeGameData.MainTeam.FindIndex((PlayerInGame c) =>
                                {
                                    return c.playerInfo.userId == result.playerInGame[i].playerInfo.userId;
                                });
                                int viceTeamIndex = RuntimeGameData.ViceTeam.FindIndex((PlayerInGame c) =>
                                {
                                    return c.playerInfo.userId == result.playerInGame[i].playerInfo.userId;
                                });
                                // Reads element 0 of each of the five equipment lists, so each
                                // list needs at least one entry here.
                                Debuger.Log(string.Format("userid = {0},skinid1 = {1},skinid2 = {2},skinid3 = {3},skinid4 = {4},skinid5 = {5}", result.playerInGame[i].playerInfo.userId, result.playerInGame[i].sheepEquipment.sheepEquipment1[0], result.playerInGame[i].sheepEquipment.sheepEquipment2[0], result.playerInGame[i].sheepEquipment.sheepEquipment3[0], result.playerInGame[i].sheepEquipment.sheepEquipment4[0], result.playerInGame[i].sheepEquipment.sheepEquipment5[0]));
                                // Copies headId onto playerInfo before the entry replaces the team
                                // slot.
                                result.playerInGame[i].playerInfo.headId = result.playerInGame[i].headId;
                                if (mainTeamIndex > -1)
                                {
                                    RuntimeGameData.MainTeam[mainTeamIndex] = result.playerInGame[i];
                                }
                                if (viceTeamIndex > -1)
                                {
                                    RuntimeGameData.ViceTeam[viceTeamIndex] = result.playerInGame[i];
                                }

                            }
                        }
                        return true;
                    }
                    return false;
                });
                // Replaces NetworkGameData.Users with the pushed player only when the payload is
                // present.
                instance.registerCommndType(210, typeof(PlayerInfoChangeBDC), (_msg) =>
                {
                    if (getInstance().commndType.ContainsKey(_msg.protocolId) && _msg.result == ProtocolConsts_Fields.SUCCESS)
                    {
                        PlayerInfoChangeBDC playerInfo = _msg.playerInfoChangeBDC;
                        if (playerInfo != null)
                        {
                            NetworkGameData.Users = playerInfo.player;
                        }
                        return true;
                    }
                    return false;
                });

                instance.registerCommndType(505, typeof(GameStartBDC));
                instance.registerCommndType(517, typeof(SettleRepotBDC));
                instance.registerCommndType(520, typeof(PlayerGiveUpBDC));
                instance.registerCommndType(405, typeof(PayResultBDC), (_msg) =>
                {
                    // Only registration is checked here; success and failure are split below, and
                    // the failure path ends at return false.
                    if (getInstance().commndType.ContainsKey(_msg.protocolId))
                    {
                        if (_msg.result == ProtocolConsts_Fields.SUCCESS)
                        {
                            PayResultBDC info = _msg.payResultBDC;
                            string str = string.Empty;
                            if (info!= null)
                            {
                                // Closes an open popTime view before the result popup is shown.
                                if (AndroidInterFace.popTime != null)
                                {
                                    AndroidInterFace.popTime.Out();
                                }
                                List<Prop> m_props = info.props;
                                // str is overwritten on each pass, so the popup shows the last
                                // prop's count. For props with counts 5 then 10, the text uses
                                // "10"; an empty list leaves str empty.
                                for (int i = 0; i < m_props.Count; i++)
                                {
                                    Prop p = m_props[i];
                                    var iconName = PropHelper.Instance.GetProp(p.id);
                                    str = (p.num).ToString();
                                }

                                // Both the confirm callback and the close callback run
                                // CheckBindThirdId, so the bind check follows however the popup is
                                // dismissed.
                                PopupTip.Show(IView.Root, "购买成功", "获得嫩草" + str +  "棵", "确定", null, () => 
                                {
                                    CheckBindThirdId();
                                }, null, true, ()=> 
                                {
                                    CheckBindThirdId();
                                }).GetComponent<UIPanel>().depth = 101;
                            }
                            return true;
                        }
                        else
                        {
                            // The failure popup shows the server's msg text and also ends in the
                            // bind check.
                            PopupTip.Show(IView.Root, "购买失败", _msg.msg, "确定", null, ()=> 
                            {
                                CheckBindThirdId();
                            }, null, true, () =>
                            {
                                CheckBindThirdId();
                            }).GetComponent<UIPanel>().depth = 101;
                        }
                    }
                    return false;


                });
                // FriendSys adds its own entries while instance is already assigned, so its
                // registerBDC can call getInstance without rebuilding.
                FriendSys.getInstance().registerBDC();
            }
            return instance;
        }

        public static void CheckBindThirdId()
        {
            // Runs only for guest login with a non-empty stored guest id. The key is "UserID" plus
            // the enum name, e.g. "UserIDguest".
            if (!string.IsNullOrEmpty(PlayerPrefs.GetString("UserID" + LoginCtrl.LoginMode.guest)) && Sky.Privirex.LoginMgr.Instance.Loginmode == LoginCtrl.LoginMode.guest)
            {
                // The stored string must parse as an Int32, or Convert.ToInt32 throws.
                int t_userid = Convert.ToInt32(PlayerPrefs.GetString("UserID" + LoginCtrl.LoginMode.guest));
                CheckBindThirdIdReq req = new CheckBindThirdIdReq() { playerId = t_userid };
                Debug.LogError("start check localid " + req.playerId);
                // The response goes to CheckBindThirdIdResp.
                NetWorkManager.GetInstance().SendMessage<CheckBindThirdIdReq>(req, CheckBindThirdIdResp, true);
            }
        }

        static bool CheckBindThirdIdResp(object notify)
        {
            // rel stays false on a failed response, so a failed check also shows the bind prompt.
            bool rel = false;
            var n = (notify as NotifyProtocol);
            if(n.result == ProtocolConsts_Fields.SUCCESS)
            {
                var resp = n.checkBindThirdIdResp;
                rel = resp.binded;
            }
            if(!rel)
            {
                string title = "第三方账户已登录";
                string text = "账户已消费,建议立即绑定账户。\n若有闪失可联系客服找回。";
                string btnLabel2 = "前往绑定";
                // The prompt's button jumps to the settings view as a floating view.
                PopupTip.ShowInRoot(title, text, btnLabel2, null, ()=> 
                {
                    ViewManager.JumpTo(SettingHandler.PrefabName, ViewType.levitate);
                }, null, true, null);
            }
            return rel;
        }
        /// <summary>
        /// 注销指令
        /// <param name="protocol">协议号</param> 
        /// <param name="type">协议类型</param>
        /// </summary>
        public void unRegisterCommndType(int protocolId, PushFun pushFun)
        {
            // Removes one handler from the chain; if it was the last one, the key stays with a
            // null value and the type entry is left in place.
            if (_commndfun.ContainsKey(protocolId) && pushFun != null)
            {
                _commndfun[protocolId] -= pushFun;
            }
        }
        /// <summary>
        /// 注销指令
        /// <param name="protocol">协议号</param>
        /// </summary>
        public void unRegisterCommndType(int protocolId)
        {
            // Drops both the type and the whole handler chain for the id; absent ids are ignored.
            if (commndType.ContainsKey(protocolId))
            {
                commndType.Remove(protocolId);
            }
            if (_commndfun.ContainsKey(protocolId))
            {
                _commndfun.Remove(protocolId);
            }
        }
        /// <summary>
        /// 注册指令
        /// <param name="protocol">协议号</param> 
        /// <param name="type">协议类型</param>
        /// </summary>

        public bool registerCommndType(int protocolId, Type protocolType, PushFun pushFun = null)
        {
            // A type is added only for a new id; a later call with a different type keeps the
            // first one.
            if (!commndType.ContainsKey(protocolId))
            {
                commndType.Add(protocolId, protocolType);
            }

            // Repeat registrations append to the chain, so the same handler added twice runs
            // twice; combining a null handler leaves the chain unchanged.
            if (_commndfun.ContainsKey(protocolId))
            {
                Debuger.LogWarning(protocolId + "is aready register pushFun");
                _commndfun[protocolId] += pushFun;
            }
            else
            {
                _commndfun.Add(protocolId, pushFun);
            }
            // Always returns true.
            return true;
        }


    }
}
