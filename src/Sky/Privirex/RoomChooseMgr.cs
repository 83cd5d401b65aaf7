/*
 * Drives room selection for the mode chosen elsewhere. Init sends a room-list request,
 * SignUpRequest sends an entry request and RankRequest sends a leaderboard request. Each response
 * handler updates the shared singleton state (m_Rooms, curRoom) where it applies. It then forwards
 * the raw response to the listener stored in Notify under a matching MgrNotify key, and skips that
 * call when no listener is registered.
 */
using com.melretra.yangyang.protobuf;
using System.Collections.Generic;
using UnityEngine;
using QFramework; 
using XLua;
using com.melretra.server.yangyang.client;
namespace Sky.Privirex
{
    [Hotfix]
    public class RoomChooseMgr : IMgr
    {
        
        /// <summary>
        /// The private constructor stops other code from creating a second instance, so all callers
        /// share one m_Mode, curRoom and m_Rooms.
        /// </summary>
        public static readonly RoomChooseMgr Instance = new RoomChooseMgr();
        //选择的模式
        public ModeInfo m_Mode;

        //current official room，Support sign up of match room and leaderboard of match room
        public RoomInfo curRoom;

        //List of rooms
        public List<RoomInfo> m_Rooms;

        private RoomChooseMgr()
        {
        }

        public RoomInfo CurRoom
        {
            get { return curRoom; }

            set { curRoom = value; }
        }
        public  void Init()
        {
            ModeInfo mode = ModelChooseCtrl.Instance.getCurrentMode();
            // With no mode chosen, no request is sent. The view listener instead gets a locally
            // built NotifyProtocol with result 9999 and a prompt, through the same callback path
            // as a server reply.
            if(mode == null)
            {
                NotifyProtocol notify = new NotifyProtocol();
                notify.result = 9999;
                notify.msg = "请先选择对战模式";
                if (Notify.ContainsKey(MgrNotify.RoomChooseMgr_ShowView))
                {
                    Notify[MgrNotify.RoomChooseMgr_ShowView](notify);
                }
                return;
            }

            RoomRequest(mode);
        }

        private  void RoomRequest(ModeInfo mode)
        {
            RoomReq req = new RoomReq();
            req.modeId = mode.id;
            m_Mode = mode;
            NetWorkManager.GetInstance().SendMessage(req, RoomResp);
        }
        /// <summary>
        /// 报名
        /// </summary>
        /// <param name="room"></param>
        public  void SignUpRequest(RoomInfo room)
        {
            // Both room and its matchRoomInfo must be non-null here. Once sign-up has closed, a
            // floating label is shown and no request goes out.
            if (room.matchRoomInfo.isSignUpOver)
            {
                FlyLblCtrl.Show("报名已截至", IView.Root);
                return;
            }

            EntryReq req = new EntryReq();
            req.roomId = room.id;
            NetWorkManager.GetInstance().SendMessage(req, EntryResp);
        }
        /// <summary>
        /// Request the match room ranking list
        /// </summary>
        /// <param name="room"></param>
        public  void RankRequest(RoomInfo room)
        {
            MatchLeaderboardReq req = new MatchLeaderboardReq();
            req.roomId = room.id;
            // Set before sending, so curRoom already points at this room when MatchLeaderboardResp
            // or a later EntryResp runs.
            curRoom = room;
            NetWorkManager.GetInstance().SendMessage(req, MatchLeaderboardResp);
        }

        /// <summary>
        /// Ticket room agreement return
        /// </summary>

        private bool RoomResp(object notifyPro)
        {
            NotifyProtocol resp = notifyPro as NotifyProtocol;
            // m_Rooms is replaced only on success. After a failed reply the previous list stays,
            // yet the listener still receives the response.
            if (resp.result == ProtocolConsts_Fields.SUCCESS)
                m_Rooms = resp.roomResp.roomInfo;

            if (Notify.ContainsKey(MgrNotify.RoomChooseMgr_ShowView))
            {
                Notify[MgrNotify.RoomChooseMgr_ShowView](notifyPro);
            }

            return true;
        }

        /// <summary>
        /// Registration Protocol
        /// </summary>
        private  bool EntryResp(object notifyPro)
        {
            NotifyProtocol resp = notifyPro as NotifyProtocol;
            if (resp.result == ProtocolConsts_Fields.SUCCESS)
            {
                // The room flagged is whatever curRoom holds when the reply arrives, as set by
                // RankRequest or the CurRoom setter, not the room passed to SignUpRequest. Rooms
                // whose isMatchRoom is not 1 stay unchanged.
                if (curRoom != null && curRoom.isMatchRoom == 1)
                {
                    curRoom.matchRoomInfo.isEntry = true;
                }

                FlyLblCtrl.Show(localization.getValue(9101), IView.Root);
            }
            else
            {
                if (notifyPro != null)
                {
                    int code = ((NotifyProtocol)notifyPro).result;
                    // A positive result code is used as the localization key for the error text.
                    // Zero or negative codes show nothing.
                    if (code > 0)
                    {
                        FlyLblCtrl.Show(localization.getValue(code), IView.Root);
                    }
                }
            }

            if (Notify.ContainsKey(MgrNotify.RoomChooseMgr_SignUp))
            {
                Notify[MgrNotify.RoomChooseMgr_SignUp](notifyPro);
            }
            return true;
        }

        /// <summary>
        /// Rank list for match room
        /// </summary>
        private bool MatchLeaderboardResp(object notifyPro)
        {
            NotifyProtocol resp = notifyPro as NotifyProtocol;

            // A leaderboard reply may lack roomResp, so the count is logged only when it is
            // present.
            if (resp.roomResp != null)
                Debug.Log(resp.roomResp.roomInfo.Count + " RoomCount");
 
            if (Notify.ContainsKey(MgrNotify.RoomChooseMgr_MatchRank))
            {
                Notify[MgrNotify.RoomChooseMgr_MatchRank](notifyPro);
            }
            return true;
        }
    
    }
}
