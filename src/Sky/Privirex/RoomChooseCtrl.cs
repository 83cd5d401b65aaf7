/*
 * Controls the room list shown after a game mode is chosen, and routes the player into a room.
 * ShowView asks RoomChooseMgr to initialise, and the resulting notification either enters the
 * first room through QuickStartGame or shows the error. Room items are bound by SetFieldItemMsg.
 * Entering a room stores it as mgr.CurRoom, then jumps to PropReadyView when the current mode id
 * is 4, or to MatchView otherwise. Sign-up and rank requests remember the clicked item in curMim
 * so the sign-up reply can refresh it.
 */
namespace Sky.Privirex {
    using com.melretra.yangyang.protobuf;
    using QFramework;
    using Sky;
    using System;
    using UnityEngine;
    using XLua;
    using com.melretra.server.yangyang.client;

    public class RoomChooseCtrl : ICtrl
    {
        /// <summary>
        /// The list item from the latest CheckRank, JoinFight or SignUp call; SignUpNotify
        /// refreshes it. It stays set after use and is replaced by the next of these calls.
        /// </summary>
        private IMsg curMim;
        /// <summary>
        /// The single shared instance. The private constructor registers the three notification
        /// handlers once.
        /// </summary>
        public static readonly RoomChooseCtrl Instance = new RoomChooseCtrl();

        private static XLua.__Gen_Hotfix_Delegate1 _c__Hotfix0_ctor;
        private static __Gen_Hotfix_Delegate200 __Hotfix0_get_mgr;
        private static __Gen_Hotfix_Delegate201 __Hotfix0_get_view;
        private static XLua.__Gen_Hotfix_Delegate1 __Hotfix0_OutView;
        private static XLua.__Gen_Hotfix_Delegate1 __Hotfix0_OpenPropPack;
        private static XLua.__Gen_Hotfix_Delegate1 __Hotfix0_ReadyFight;
        private static XLua.__Gen_Hotfix_Delegate1 __Hotfix0_QuickStartGame;
        private static XLua.__Gen_Hotfix_Delegate1 __Hotfix0_ShowView;
        private static XLua.__Gen_Hotfix_Delegate1 __Hotfix0_InitView;
        private static XLua.__Gen_Hotfix_Delegate1 __Hotfix0_ShowRuleDesc;
        private static XLua.__Gen_Hotfix_Delegate4 __Hotfix0_ShowViewNotify;
        private static XLua.__Gen_Hotfix_Delegate4 __Hotfix0_SignUpNotify;
        private static XLua.__Gen_Hotfix_Delegate4 __Hotfix0_RankNotify;
        private static XLua.__Gen_Hotfix_Delegate4 __Hotfix0_EnterField;
        private static XLua.__Gen_Hotfix_Delegate4 __Hotfix0_SignUp;
        private static XLua.__Gen_Hotfix_Delegate4 __Hotfix0_JoinFight;
        private static XLua.__Gen_Hotfix_Delegate4 __Hotfix0_CheckRank;
        private static XLua.__Gen_Hotfix_Delegate19 __Hotfix0_SetFieldItemMsg;

        private RoomChooseCtrl()
        {
            // Subscribes to the manager's show, sign-up and rank notifications. Each handler casts
            // its payload to NotifyProtocol.
            this.mgr.RegisterForNotify(IMgr.MgrNotify.RoomChooseMgr_ShowView, new Action<object>(this.ShowViewNotify));
            this.mgr.RegisterForNotify(IMgr.MgrNotify.RoomChooseMgr_SignUp, new Action<object>(this.SignUpNotify));
            this.mgr.RegisterForNotify(IMgr.MgrNotify.RoomChooseMgr_MatchRank, new Action<object>(this.RankNotify));
            // The constructor's replacement runs after the registrations above rather than instead
            // of them.
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        /// <summary>
        /// Records the item, then requests the rank data for the room at its index. RankNotify
        /// reports only failures.
        /// </summary>
        public void CheckRank(IMsg mim)
        {
            if (__Hotfix0_CheckRank != null)
            {
                __Hotfix0_CheckRank(this, mim);
            }
            else
            {
                this.curMim = mim;
                this.mgr.RankRequest(this.mgr.m_Rooms[mim.index]);
            }
        }

        /// <summary>
        /// Click handler assigned by SetFieldItemMsg. The chosen room is stored in mgr.CurRoom
        /// before the jump. Mode id 4 goes to PropReadyView; any other id goes to MatchView.
        /// </summary>
        public void EnterField(IMsg im)
        {
            if (__Hotfix0_EnterField != null)
            {
                __Hotfix0_EnterField(this, im);
            }
            else
            {
                this.mgr.CurRoom = this.mgr.m_Rooms[im.index];
                if (ModelChooseCtrl.Instance.getCurrentMode().id == 4)
                {
                    ViewManager.JumpTo(PropReadyView.PrefabName, ViewType.fortune);
                }
                else
                {
                    ViewManager.JumpTo(MatchView.PrefabName, ViewType.fortune);
                }
            }
        }

        /// <summary>
        /// Chooses the list layout from mgr.m_Mode.type: 1 gives the match layout and every other
        /// value the classic one. It then sizes the list to the room count.
        /// </summary>
        private void InitView()
        {
            if (__Hotfix0_InitView != null)
            {
                __Hotfix0_InitView(this);
            }
            else
            {
                Debug.Log(this.mgr.m_Mode.type + " ModelType");
                int type = this.mgr.m_Mode.type;
                if (type != 1)
                {
                    this.view.SwitchSVModel(RoomChooseView.SVModel.classic);
                }
                else
                {
                    this.view.SwitchSVModel(RoomChooseView.SVModel.match);
                }
                this.view.setWrapLimit(0, this.mgr.m_Rooms.Count);
                this.view.InitView();
            }
        }

        /// <summary>
        /// Routes the same way as EnterField, but also records the item in curMim.
        /// </summary>
        public void JoinFight(IMsg im)
        {
            if (__Hotfix0_JoinFight != null)
            {
                __Hotfix0_JoinFight(this, im);
            }
            else
            {
                this.curMim = im;
                this.mgr.CurRoom = this.mgr.m_Rooms[im.index];
                if (ModelChooseCtrl.Instance.getCurrentMode().id == 4)
                {
                    ViewManager.JumpTo(PropReadyView.PrefabName, ViewType.fortune);
                }
                else
                {
                    ViewManager.JumpTo(MatchView.PrefabName, ViewType.fortune);
                }
            }
        }

        public void OpenPropPack()
        {
            if (__Hotfix0_OpenPropPack != null)
            {
                __Hotfix0_OpenPropPack(this);
            }
            else
            {
                // Opens the prop pack view with the fortune_back view type.
                ViewManager.JumpTo(PropPackView.PrefabName, ViewType.fortune_back);
            }
        }

        public void OutView()
        {
            if (__Hotfix0_OutView != null)
            {
                __Hotfix0_OutView(this);
            }
            else
            {
                this.view.Out();
            }
        }

        /// <summary>
        /// Enters the first room without asking the player. m_Rooms[0] is read without a count
        /// check, so the list must hold at least one room when this runs.
        /// </summary>
        public void QuickStartGame()
        {
            if (__Hotfix0_QuickStartGame != null)
            {
                __Hotfix0_QuickStartGame(this);
            }
            else
            {
                int index = 0;
                this.mgr.CurRoom = this.mgr.m_Rooms[index];
                if (ModelChooseCtrl.Instance.getCurrentMode().id == 4)
                {
                    ViewManager.JumpTo(PropReadyView.PrefabName, ViewType.fortune);
                }
                else
                {
                    ViewManager.JumpTo(MatchView.PrefabName, ViewType.fortune);
                }
            }
        }

        /// <summary>
        /// A successful reply needs no action here; a failure shows the server message.
        /// </summary>
        private void RankNotify(object notifyPro)
        {
            if (__Hotfix0_RankNotify != null)
            {
                __Hotfix0_RankNotify(this, notifyPro);
            }
            else
            {
                NotifyProtocol protocol = notifyPro as NotifyProtocol;
                if (protocol.result == ProtocolConsts_Fields.SUCCESS)
                {
                }
                else
                {
                    this.view.PopupTips(string.Empty, protocol.msg, null, null, null, null);
                }
            }
        }

        /// <summary>
        /// Opens the pre-battle view with the fortune_back view type.
        /// </summary>
        public void ReadyFight()
        {
            if (__Hotfix0_ReadyFight != null)
            {
                __Hotfix0_ReadyFight(this);
            }
            else
            {
                ViewManager.JumpTo(ReadyFightView.PrefabName, ViewType.fortune_back);
            }
        }

        /// <summary>
        /// Binds a room list item. An index outside m_Rooms hides the item instead of binding it.
        /// An in-range item is activated again, because the same item may have been hidden on an
        /// earlier binding. Notify is set only when it is empty, so an existing handler is kept.
        /// </summary>
        public void SetFieldItemMsg(int index, IMsg im)
        {
            if (__Hotfix0_SetFieldItemMsg != null)
            {
                __Hotfix0_SetFieldItemMsg(this, index, im);
            }
            else if ((index >= this.mgr.m_Rooms.Count) || (index < 0))
            {
                im.gameObject.SetActive(false);
            }
            else
            {
                im.gameObject.SetActive(true);
                if (im.Notify == null)
                {
                    im.Notify = new Action<IMsg>(this.EnterField);
                }
                RoomInfo info = this.mgr.m_Rooms[index];
                im.setMsgToView(index, info);
            }
        }

        /// <summary>
        /// Shows the current mode's instruction text in a popup titled as the rule description.
        /// </summary>
        public void ShowRuleDesc()
        {
            if (__Hotfix0_ShowRuleDesc != null)
            {
                __Hotfix0_ShowRuleDesc(this);
            }
            else
            {
                this.view.PopupTips("规则说明", this.mgr.m_Mode.instruction, null, null, null, null);
            }
        }

        /// <summary>
        /// Asks the manager to initialise; the screen reacts in ShowViewNotify once the manager
        /// sends its show notification.
        /// </summary>
        public void ShowView()
        {
            if (__Hotfix0_ShowView != null)
            {
                __Hotfix0_ShowView(this);
            }
            else
            {
                Debuger.LogError("ShowView");
                this.mgr.Init();
            }
        }

        /// <summary>
        /// On success, enters the first room right away through QuickStartGame. On failure, shows
        /// the server message under the title Error.
        /// </summary>
        private void ShowViewNotify(object notifyPro)
        {
            if (__Hotfix0_ShowViewNotify != null)
            {
                __Hotfix0_ShowViewNotify(this, notifyPro);
            }
            else
            {
                Debuger.Log("ShowViewNotify");
                NotifyProtocol protocol = notifyPro as NotifyProtocol;
                if (protocol.result == ProtocolConsts_Fields.SUCCESS)
                {
                    Debuger.Log("QuickStart");
                    this.QuickStartGame();
                }
                else
                {
                    string msg = protocol.msg;
                    this.view.PopupTips("Error", msg, null, null, null, null);
                }
            }
        }

        /// <summary>
        /// Records the item, then sends a sign-up request for the room at its index. The reply
        /// arrives through SignUpNotify.
        /// </summary>
        public void SignUp(IMsg im)
        {
            if (__Hotfix0_SignUp != null)
            {
                __Hotfix0_SignUp(this, im);
            }
            else
            {
                this.curMim = im;
                this.mgr.SignUpRequest(this.mgr.m_Rooms[im.index]);
            }
        }

        /// <summary>
        /// On success, refreshes the item saved by the last request, if there is one, and confirms
        /// the sign-up; a failure shows the server message. curMim may come from a later CheckRank
        /// or JoinFight call, since all three overwrite it.
        /// </summary>
        private void SignUpNotify(object notifyPro)
        {
            if (__Hotfix0_SignUpNotify != null)
            {
                __Hotfix0_SignUpNotify(this, notifyPro);
            }
            else
            {
                NotifyProtocol protocol = notifyPro as NotifyProtocol;
                if (protocol.result == ProtocolConsts_Fields.SUCCESS)
                {
                    if (this.curMim != null)
                    {
                        this.curMim.Refresh();
                    }
                    this.view.PopupTips("报名成功", "请准时来参赛哦！", null, null, null, null);
                }
                else
                {
                    string msg = protocol.msg;
                    this.view.PopupTips("报名失败", msg, null, null, null, null);
                }
            }
        }

        /// <summary>
        /// Resolved on every access rather than cached, so a replacement getter applies on the next
        /// use.
        /// </summary>
        private RoomChooseMgr mgr
        {
            get
            {
                if (__Hotfix0_get_mgr != null)
                {
                    return __Hotfix0_get_mgr(this);
                }
                return RoomChooseMgr.Instance;
            }
        }

        /// <summary>
        /// Also resolved on every access; every popup and list call in this class goes through it.
        /// </summary>
        private RoomChooseView view
        {
            get
            {
                if (__Hotfix0_get_view != null)
                {
                    return __Hotfix0_get_view(this);
                }
                return RoomChooseView.Instance;
            }
        }
    }
}
