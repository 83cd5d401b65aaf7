/*
 * Drives the room-matching screen by keeping a local MatchStateEnum, sending enter, exit and ready
 * requests through MatchMgr, and reacting to MatchMgr notifications by updating MatchView or
 * navigating back. The single Instance registers its handlers when it is constructed, so they are
 * wired before any request goes out. ShowView resets the state to Free and immediately asks to
 * enter a table. A successful enter notification moves the state to InTable, or a failure moves it
 * back to Free. GetReadyReq only sends while InTable, a confirmed ready notification sets Ready,
 * and a successful exit returns to Free and leaves the screen.
 */
using com.melretra.yangyang.protobuf;
using com.melretra.server.yangyang.client;
using System;
using UnityEngine;

namespace Sky.Privirex
{
    /// <summary>
    /// 匹配（开房间）界面 
    /// </summary>
    public class MatchCtrl
    {
        /// <summary>
        /// Local match progress: the request methods check it before sending and the notification
        /// handlers advance it.
        /// </summary>
        public enum MatchStateEnum
        {
            Free,
            EntingTable,
            InTable,
            Ready
        }

        /// <summary>
        /// Both properties read their singleton's Instance on every access; nothing is cached in
        /// this class.
        /// </summary>
        MatchMgr mgr { get { return MatchMgr.Instance; } }//数据管理器
        MatchView view { get { return MatchView.Instance; } }//界面管理器

        public MatchStateEnum MatchState { get { return matchState; } }
        MatchStateEnum matchState;

        #region init

        /// <summary>
        /// Eagerly created static instance with a private constructor, so Init and its handler
        /// registration run only once.
        /// </summary>
        public static readonly MatchCtrl Instance = new MatchCtrl();
        MatchCtrl()
        {
            Init();
        }

        /// <summary>
        /// 注册事件
        /// </summary>
        void Init()
        {
            // Each notify id maps to one handler; MatChMgr_ResourceLoadBDC goes to
            // ResourceLoadStart.
            mgr.RegisterForNotify(IMgr.MgrNotify.MatChMgr_EnterTableBDC, EnterTableBDC);
            mgr.RegisterForNotify(IMgr.MgrNotify.MatChMgr_EnterTableNotify, EnterTableNotify);
            mgr.RegisterForNotify(IMgr.MgrNotify.MatChMgr_ExitTableNotify, ExitTableNotify);
            mgr.RegisterForNotify(IMgr.MgrNotify.MatChMgr_ResourceLoadBDC, ResourceLoadStart);
            mgr.RegisterForNotify(IMgr.MgrNotify.MatChMgr_PropPrepareBDC, PropPrepareBDC);
            mgr.RegisterForNotify(IMgr.MgrNotify.MatChMgr_PlayerGetReadyBDC, PlayerGetReadyBDC);
            mgr.RegisterForNotify(IMgr.MgrNotify.MatChMgr_PlayerGetReadyNotify, PlayerGetReadyNotify);
        }
        #endregion
        #region View
        /// <summary>
        /// 显示界面
        /// </summary>
        public void ShowView()
        {
            // Resetting to Free first lets the EnterTableReq call below pass its Free check, even
            // if an earlier session left another state.
            setMatchState(MatchStateEnum.Free);
            view.Show();
            view.ShowMatching();
            EnterTableReq();
        }
        /// <summary>
        /// 退出界面
        /// </summary>
        public void OutView()
        {
            // Clears the displayed other player before hiding the view.
            view.Refresh(null);
            view.Out();
        }
        #endregion

        #region req

        /// <summary>
        /// 请求匹进入房间
        /// </summary>
        public void EnterTableReq()
        {
            RoomInfo roomInfo = RoomChooseMgr.Instance.curRoom;
            // Without a chosen room nothing is sent and the state stays as it was.
            if (roomInfo == null)
            {
                view.PopupTips(string.Empty, "请先选择一个房间!");
                return;
            }
            // Only acts from Free, so repeated calls while entering or seated send no duplicate
            // enter request.
            if (matchState == MatchStateEnum.Free)
            {
                setMatchState(MatchStateEnum.EntingTable);
                // A nonzero TableId targets a specific table, and the exit button stays disabled
                // until ExitTableNotify re-enables it.
                if (RuntimeGameData.TableId != 0)
                {
                    Debuger.Log("designated RoomId = " + RuntimeGameData.TableId);
                    //看回放进入指定ID的房间
                    mgr.EnterTableReq(roomInfo.id, RuntimeGameData.TableId);
                    view.SetExitBtnEnable(false);
                }
                else
                {
                    mgr.EnterTableReq(roomInfo.id);
                }
            }    
        }

        /// <summary>
        /// 请求退出房间
        /// </summary>
        public void ExitTableReq()
        {
            // Exit is sent from every state except Free, including while the enter request is
            // still pending.
            if (matchState == MatchStateEnum.InTable || MatchState == MatchStateEnum.EntingTable || matchState == MatchStateEnum.Ready)
            {
                mgr.ExitTableReq();
            }
        }
        /// <summary>
        /// 请求玩家准备，准备好就可以开始游戏
        /// </summary>
        public void GetReadyReq()
        {
            // Ready is only requested after entering has succeeded; calls in Free, EntingTable or
            // Ready do nothing.
            if (matchState == MatchStateEnum.InTable)
            {
                mgr.PlayerGetReadyReq();
            }
        }
        #endregion

        #region eventHandle

        /// <summary>
        /// 进入房间通知，返回两队数据
        /// </summary>
        /// <param name="notifyPro"></param>
        void EnterTableNotify(object notifyPro)
        {
            NotifyProtocol notifyProtocol = (NotifyProtocol)notifyPro;
            int result = notifyProtocol.result;
            if (result == ProtocolConsts_Fields.SUCCESS)
            {
                setMatchState(MatchStateEnum.InTable);
                var team1 = notifyProtocol.enterTableResp.team1;
                var team2 = notifyProtocol.enterTableResp.team2;
                view.EnterRoom(team1, team2);
                // Only the first ViceTeam entry's playerInfo is shown; a null or empty list leaves
                // the view unrefreshed.
                if (RuntimeGameData.ViceTeam != null && RuntimeGameData.ViceTeam.Count > 0)
                {
                    PlayerInfo playerInfoRespWithPassport = RuntimeGameData.ViceTeam[0].playerInfo;
                    view.Refresh(playerInfoRespWithPassport);
                }
            }
            else
            {
                // On failure the state returns to Free and runtime data is cleared before leaving,
                // so the next ShowView starts over cleanly.
                setMatchState(MatchStateEnum.Free);
                string msg = notifyProtocol.msg;
                Debuger.LogError(msg);
                RuntimeGameData.ClearRunTimeData();
                view.PopupTips(string.Empty, string.Empty + msg);
                ViewManager.BackView();
            } 
        }
        /// <summary>
        /// 退出房间通知
        /// </summary>
        /// <param name="notifyPro"></param>
        void ExitTableNotify(object notifyPro)
        {
            NotifyProtocol notifyProtocol = notifyPro as NotifyProtocol;
            //开锁
            view.SetExitBtnEnable(true);
            if (notifyProtocol.result == ProtocolConsts_Fields.SUCCESS)
            {
                Debug.Log("protocolId = " + notifyProtocol.protocolId);
                // The broadcast covers any player leaving: if it is this user, the screen is left;
                // otherwise only the other player's display is cleared.
                if (notifyProtocol.protocolId == ProtocolConsts_Fields.PROTOCOL_ROOM_EXIT_ROOM_BDC)
                {
                    if (notifyProtocol.exitTableBDC.playerId == NetworkGameData.Users.userId)
                    {
                        setMatchState(MatchStateEnum.Free);
                        // Cleared before navigating back, in the same way as the exit-response
                        // branch below.
                        MatchView.bShowFindWord = false;
                        ViewManager.BackView();
                    }
                    else
                    {
                        view.Refresh(null);
                    }
                }
                else if (notifyProtocol.protocolId == ProtocolConsts_Fields.PROTOCOL_ROOM_EXIT_ROOM_RESP)
                {
                  
                    // Direct response to this client's own ExitTableReq; it is handled the same
                    // way as seeing its own id in the broadcast.
                    setMatchState(MatchStateEnum.Free);
                    MatchView.bShowFindWord = false;
                    ViewManager.BackView();
                }
            }
            else
            {
                Debuger.LogError("ExitTableNotify" + notifyProtocol.msg);
                view.PopupTips("提示",string.Empty + notifyProtocol.msg);
            }
        }
        /// <summary>
        /// 进入房间广播，有其他玩家进入房间
        /// </summary>
        /// <param name="notifyPro"></param>
        void EnterTableBDC(object notifyPro)
        {
            NotifyProtocol notifyProtocol = notifyPro as NotifyProtocol;
            if (notifyProtocol.result == ProtocolConsts_Fields.SUCCESS)
            {
                // Uses the same refresh as EnterTableNotify, so a newly joined player appears on
                // screen.
                if (RuntimeGameData.ViceTeam != null && RuntimeGameData.ViceTeam.Count > 0)
                {
                    PlayerInfo playerInfoRespWithPassport = RuntimeGameData.ViceTeam[0].playerInfo;
                    view.Refresh(playerInfoRespWithPassport);
                }
            }
            else
            {
                Debuger.LogError("EnterTableBDC" + notifyProtocol.msg);
                view.PopupTips("提示", " " + notifyProtocol.msg);
            }
        }

        /// <summary>
        /// 玩家准备通知
        /// </summary>
        /// <param name="notifyPro"></param>
        void PlayerGetReadyNotify(object notifyPro)
        {
            NotifyProtocol notifyProtocol = notifyPro as NotifyProtocol;
            int result = notifyProtocol.result;
            if (result == ProtocolConsts_Fields.SUCCESS)
            {
                // The state becomes Ready only when the server confirms, not when the request is
                // sent.
                setMatchState(MatchStateEnum.Ready);
            }
            else
            {
                string msg = notifyProtocol.msg;
                Debuger.LogError("PlayerGetReadyNotify" + msg);
                // On failure the popup's confirm callback navigates back; its button label comes
                // from localization.
                view.PopupTips("提示", " " + msg, localization.getValue(36), null, () =>
                {
                    ViewManager.BackView();
                });
            }
        }
        /// <summary>
        /// 玩家准备广播
        /// </summary>
        /// <param name="notifyPro"></param>
        void PlayerGetReadyBDC(object notifyPro)
        {
            
        }

        /// <summary>
        /// 资源加载返回匹配成功广播的时候开始加载
        /// </summary>
        /// <param name="notifyPro"></param>
        void ResourceLoadStart(object notifyPro)
        {
            // Ignored while the current view's scene is named "level".
            if (ViewManager.GetCurView().scene.Equals("level"))
                return;
            NotifyProtocol notifyProtocol = notifyPro as NotifyProtocol;
            if (notifyProtocol.result == ProtocolConsts_Fields.SUCCESS)
            {
                //资源加载返回是设定可以重试
                if (RuntimeGameData.RetryRoom!=null)
                {
                    NetWorkManager.GetInstance().isReGet = true; 
                }
            }
        }  
        /// <summary>
        /// 新道具包准备成功的时候关闭界面
        /// </summary>
        /// <param name="notifyPro"></param>
        void PropPrepareBDC(object notifyPro)
        {
            NotifyProtocol notifyProtocol = notifyPro as NotifyProtocol;
            if (notifyProtocol.result == ProtocolConsts_Fields.SUCCESS)
            {
                // Success hands off to the view; a failure only shows the message and leaves the
                // state unchanged.
                view.PropPrepareBDC();
            }
            else
            {
                view.PopupTips(string.Empty, notifyProtocol.msg);
            }
        }
        #endregion 

        #region 其他

        /// <summary>
        /// The only place matchState is written; no event is raised when it changes.
        /// </summary>
        void setMatchState(MatchStateEnum State)
        {
            if (matchState != State)
            {
                matchState = State;
            }
        }
        #endregion
    }
}
