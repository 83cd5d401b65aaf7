/*
 * Tracks the local client's table. It sends enter, exit and ready requests and handles both direct
 * replies and server broadcasts, which the constructor registers with MSG_CommndManager. Handlers
 * update RuntimeGameData.Room, including its team1 and team2 lists, and
 * NetworkGameData.userStatus. Each then forwards the NotifyProtocol to a listener stored in the
 * Notify dictionary under a MgrNotify key, if one is present. Broadcast handlers that edit the
 * team lists rely on Room having been set by a successful enter-table reply.
 */
using com.melretra.yangyang.protobuf;
using System.Collections.Generic;
using XLua;
using com.melretra.server.yangyang.client;

namespace Sky.Privirex
{
    [Hotfix]
    public class MatchMgr : IMgr
    {
        /// <summary>
        /// Registration runs once, when the static Instance is created; each command type id is
        /// paired with the message type it decodes to and the handler that receives it. Id 501
        /// (GamePrepareBDC) is handled by PlayerGetReadyBDC.
        /// </summary>
        private MatchMgr() {
            MSG_CommndManager.getInstance().registerCommndType(304, typeof(EnterTableBDC), EnterTableBDC);
            MSG_CommndManager.getInstance().registerCommndType(503, typeof(ResourceLoadBDC), ResourceLoadBDC);
            MSG_CommndManager.getInstance().registerCommndType(501, typeof(GamePrepareBDC), PlayerGetReadyBDC);
            MSG_CommndManager.getInstance().registerCommndType(306, typeof(ExitTableBDC), ExitTableBDC);
            
        }
        public static readonly MatchMgr Instance = new MatchMgr();
        #region Response


        /// <summary>
        /// Handles the reply to either EnterTableReq overload that passes a callback. Success
        /// stores enterTableResp as the current Room; failure puts userStatus back to free, undoing
        /// the matching state set by the two-argument overload.
        /// </summary>
        bool EnterTableResponse(object notifyPro)
        {
            
            NotifyProtocol notify = notifyPro as NotifyProtocol;
            if(notify.result == ProtocolConsts_Fields.SUCCESS)
            {
                RuntimeGameData.Room = notify.enterTableResp;
            }
            else
            {
                NetworkGameData.userStatus = UserStatus.free;
            }
            // Listeners are optional; checking the key first avoids the KeyNotFoundException the
            // indexer would throw.
            if (Notify.ContainsKey(MgrNotify.MatChMgr_EnterTableNotify))
            {
                Notify[MgrNotify.MatChMgr_EnterTableNotify](notifyPro);
            }
            return true;
        }
        bool ExitTableBDC(NotifyProtocol notifyPro)
        {
            NotifyProtocol notify = notifyPro;
            List<PlayerInGame> lst;
            // Runs for any player leaving: if it is the local user the room is dropped, otherwise
            // that player is taken out of the team lists.
            if (notify.exitTableBDC.playerId == NetworkGameData.Users.userId)
            {
                if(notify.result == ProtocolConsts_Fields.SUCCESS)
                {
                    RuntimeGameData.Room = null;
                }
            }
            else
            {
                if(notify.result == ProtocolConsts_Fields.SUCCESS)
                {
                    // The broadcast gives no team, so removal is tried on both lists; when Find
                    // misses it returns null, and List.Remove(null) returns false without changing
                    // the list.
                    lst = RuntimeGameData.Room.team2;
                    RuntimeGameData.Room.team2.Remove(lst.Find(c => c.playerInfo.userId == notify.exitTableBDC.playerId));
                    lst = RuntimeGameData.Room.team1;
                    RuntimeGameData.Room.team1.Remove(lst.Find(c => c.playerInfo.userId == notify.exitTableBDC.playerId));
                }
            }
            // ExitTableBDC and ExitTableResponse use the same listener key, so one listener
            // receives both the broadcast and the direct reply.
            if (Notify.ContainsKey(MgrNotify.MatChMgr_ExitTableNotify))
            {
                Notify[MgrNotify.MatChMgr_ExitTableNotify](notifyPro);
            }
            return true;
        }
        bool ExitTableResponse(object notifyPro)
        {
            NotifyProtocol notify = notifyPro as NotifyProtocol;
            if( notify.result == ProtocolConsts_Fields.SUCCESS )
            {
                RuntimeGameData.Room = null;
            }
            if (Notify.ContainsKey(MgrNotify.MatChMgr_ExitTableNotify))
            {
                Notify[MgrNotify.MatChMgr_ExitTableNotify](notifyPro);
            }
            return true;
        }
        bool EnterTableBDC(NotifyProtocol notifyPro)
        {
            NotifyProtocol notify = notifyPro;
            if(notify.result == ProtocolConsts_Fields.SUCCESS)
            {
                EnterTableBDC table = notify.enterTableBDC;
                PlayerInGame newPlayer = table.newPlayer;
                // teamId 1 or 2 picks the list; any other value changes nothing. The userId check
                // makes repeated broadcasts harmless: a second broadcast for user 42 leaves the
                // list unchanged.
                if (table.teamId == 1)
                {
                    List<PlayerInGame> lst = RuntimeGameData.Room.team1;
                    if (lst.Find(c=>c.playerInfo.userId == newPlayer.playerInfo.userId) == null)
                    {
                        RuntimeGameData.Room.team1.Add(newPlayer);
                    }
                }
                else if(table.teamId == 2)
                {
                    List<PlayerInGame> lst = RuntimeGameData.Room.team2;
                    if (lst.Find(c => c.playerInfo.userId == newPlayer.playerInfo.userId) == null)
                    {
                        RuntimeGameData.Room.team2.Add(newPlayer);
                    }
                }
            }
            if (Notify.ContainsKey(MgrNotify.MatChMgr_EnterTableBDC))
            {
                Notify[MgrNotify.MatChMgr_EnterTableBDC](notifyPro);
            }
            return true;
        }
        bool PlayerGetReadyResponse(object notifyPro)
        {
            // Only forwards the reply; the local ready state is set when the broadcast reaches
            // PlayerGetReadyBDC.
            if (Notify.ContainsKey(MgrNotify.MatChMgr_PlayerGetReadyNotify))
            {
                Notify[MgrNotify.MatChMgr_PlayerGetReadyNotify](notifyPro);
            }
            return true;
        }
        bool PlayerGetReadyBDC(NotifyProtocol notifyPro)
        {
            NotifyProtocol notify = notifyPro;
            // The Room null check means a ready broadcast that arrives before a table is entered
            // only reaches the listener.
            if ((notify.result == ProtocolConsts_Fields.SUCCESS) && RuntimeGameData.Room != null) {
                long userId = notifyPro.gamePrepareBDC.userId;
                List<PlayerInGame> lst1 = RuntimeGameData.Room.team1;
                List<PlayerInGame> lst2 = RuntimeGameData.Room.team2;
                // team1 is searched first and team2 only when team1 has no match; the player found
                // gets gameStatus 2.
                PlayerInGame target = lst1.Find(c => c.playerInfo.userId == userId);
                if(target != null)
                {
                    target.gameStatus = 2;
                }
                else
                {
                    target = lst2.Find(c => c.playerInfo.userId == userId);
                    target.gameStatus = 2;
                }
            }
            if (Notify.ContainsKey(MgrNotify.MatChMgr_PlayerGetReadyBDC))
            {
                Notify[MgrNotify.MatChMgr_PlayerGetReadyBDC](notifyPro);
            }
            return true;
        }
        bool ResourceLoadBDC(NotifyProtocol notifyPro)
        {
            // A successful broadcast moves userStatus to fighting.
            if (notifyPro.result == ProtocolConsts_Fields.SUCCESS)
            {
                NetworkGameData.userStatus = UserStatus.fighting;
            }
            if (Notify.ContainsKey(MgrNotify.MatChMgr_ResourceLoadBDC))
            {
                Notify[MgrNotify.MatChMgr_ResourceLoadBDC](notifyPro);
            }
            return true;
        }
       
        bool PropPrepareBDC(NotifyProtocol notifyPro)
        {
            if (Notify.ContainsKey(MgrNotify.MatChMgr_PropPrepareBDC))
            {
                Notify[MgrNotify.MatChMgr_PropPrepareBDC](notifyPro);
            }
            return true;
        }
        #endregion
        #region pack message
        /// <summary>
        /// 重新进入游戏  断线重连使用
        /// </summary>
        /// <param name="roomId"></param>
        /// <param name="tableId"></param>
        public void ReEnterTableReq(int roomId,long tableId)
        {
            Debuger.Log("EnterTable " + roomId);
            EnterTableReq req = new EnterTableReq();
            req.roomType = roomId;
            req.tableId = tableId;
            // No response callback is passed, and unlike the two-argument EnterTableReq,
            // userStatus is left unchanged.
            NetWorkManager.GetInstance().SendMessage(req);
        }
        public void EnterTableReq(int roomId, long tableId)
        {
            Debuger.Log("EnterTable " + roomId);
            EnterTableReq req = new EnterTableReq();
            req.roomType = roomId;
            req.tableId = tableId;
            // Status is set to matching before sending; EnterTableResponse sets it back to free if
            // the server rejects the request.
            NetworkGameData.userStatus = UserStatus.matching;
            NetWorkManager.GetInstance().SendMessage(req, EnterTableResponse);
        }
        /// <summary>
        /// Defaults roomId to 1, leaves tableId unset and does not change userStatus, though the
        /// reply still goes to EnterTableResponse.
        /// </summary>
        public void EnterTableReq(int roomId = 1)
        {
            Debuger.Log("EnterTable " + roomId);
            EnterTableReq req = new EnterTableReq();
            req.roomType = roomId;
            NetWorkManager.GetInstance().SendMessage(req, EnterTableResponse);
            

        }
        public void ExitTableReq()
        {
            // The cast gives the null argument a type so the call can resolve; the reply goes to
            // ExitTableResponse.
            NetWorkManager.GetInstance().SendMessage((ExitTableReq)null, ExitTableResponse);
        }
        public void PlayerGetReadyReq()
        {
            GamePrepareReq req = new GamePrepareReq();
            // The reply goes to PlayerGetReadyResponse.
            NetWorkManager.GetInstance().SendMessage(req,PlayerGetReadyResponse);
        }
        #endregion
    }
}
