#if USE_UNI_LUA
using LuaAPI = UniLua.Lua;
using RealStatePtr = UniLua.ILuaState;
using LuaCSFunction = UniLua.CSharpFunctionDelegate;
#else
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
#endif

using XLua;
using System.Collections.Generic;
using com.melretra.server.yangyang.client;
using com.melretra.server.yangyang.pub.util.consts;

namespace Sky.Privirex
{
    public class MatchView : IView
    {
        private static MatchView instance;
        public UILabel lbl_name;
        public UILabel new_lbl_name;
        public UISprite new_sp_head;
        public UIButton ExitBtn;
        public Slot slot;
        public com.melretra.yangyang.protobuf.PlayerInfo playInfo;
        private string findWord = "匹配中";
        public static bool bShowFindWord;

        private static __Gen_Hotfix_Delegate1 _c__Hotfix0_ctor;
        private static __Gen_Hotfix_Delegate171 __Hotfix0_get_Instance;
        private static __Gen_Hotfix_Delegate172 __Hotfix0_get_ctrl;
        private static __Gen_Hotfix_Delegate1 __Hotfix0_Awake;
        private static __Gen_Hotfix_Delegate1 __Hotfix0_BackView;
        private static __Gen_Hotfix_Delegate1 __Hotfix0_onClickExitRoomBtn;
        private static __Gen_Hotfix_Delegate1 __Hotfix0_onClickReadyBtn;
        private static __Gen_Hotfix_Delegate1 __Hotfix0_Enter;
        private static __Gen_Hotfix_Delegate1 __Hotfix0_Exit;
        private static __Gen_Hotfix_Delegate4 __Hotfix0_ResourceLoadStart;
        private static __Gen_Hotfix_Delegate4 __Hotfix0_loginCall;
        private static __Gen_Hotfix_Delegate1 __Hotfix0_Show;
        private static __Gen_Hotfix_Delegate1 __Hotfix0_Out;
        private static __Gen_Hotfix_Delegate1 __Hotfix0_InitView;
        private static __Gen_Hotfix_Delegate1 __Hotfix0_ShowMatching;
        private static __Gen_Hotfix_Delegate151 __Hotfix0_EnterRoom;
        private static __Gen_Hotfix_Delegate27 __Hotfix0_SetExitBtnEnable;
        private static __Gen_Hotfix_Delegate1 __Hotfix1_ResourceLoadStart;
        private static __Gen_Hotfix_Delegate1 __Hotfix0_PropPrepareBDC;
        private static __Gen_Hotfix_Delegate1 __Hotfix0_GetReady;
        private static __Gen_Hotfix_Delegate4 __Hotfix0_Refresh;
        private static __Gen_Hotfix_Delegate1 __Hotfix0_onSlotEnd;
        private static __Gen_Hotfix_Delegate1 __Hotfix0_findLablePointMove;
        private static __Gen_Hotfix_Delegate20 __Hotfix0_onResumeGameConfirm;
        private static __Gen_Hotfix_Delegate20 __Hotfix0_onMatchFailConfirm;

        public static readonly string PrefabName = "Match";

        public MatchView()
        {
            if (null != _c__Hotfix0_ctor) {
                _c__Hotfix0_ctor(this);
            }
        }
        public static Sky.Privirex.MatchView Instance {
            get {
                if (null != __Hotfix0_get_Instance) {
                    return __Hotfix0_get_Instance();
                }
                if (instance == null) {
                    instance = IView.InitInstance<MatchView>(PrefabName, null);
                }
                return instance;
            }
        }
        private Sky.Privirex.MatchCtrl ctrl {
            get {
                if (null != __Hotfix0_get_ctrl) {
                    return __Hotfix0_get_ctrl(this);
                }
                return MatchCtrl.Instance;
            }
        }
        protected override void Awake() {
            if (null != __Hotfix0_Awake) {
                __Hotfix0_Awake(this);
            } else {
                base.Awake();
                matchRound.GetInstance().onRoundEnd = new global::System.Action(onSlotEnd);
            }
        }
        public override void BackView() {
            if (null != __Hotfix0_BackView) {
                __Hotfix0_BackView(this);
            } else {
                ctrl.ExitTableReq();
            }
        }
        public void onClickExitRoomBtn() {
            if (null != __Hotfix0_onClickExitRoomBtn) {
                __Hotfix0_onClickExitRoomBtn(this);
            } else {
                ctrl.ExitTableReq();
            }
        }
        public void onClickReadyBtn() {
            if (null != __Hotfix0_onClickReadyBtn) {
                __Hotfix0_onClickReadyBtn(this);
            } else {
                GetReady();
            }
        }
        public override void Enter() {
            if (null != __Hotfix0_Enter) {
                __Hotfix0_Enter(this);
            } else {
                base.Enter();
                ctrl.ShowView();
            }
        }
        public override void Exit() {
            if (null != __Hotfix0_Exit) {
                __Hotfix0_Exit(this);
            } else {
                base.Exit();
                ctrl.OutView();
            }
        }
        private void ResourceLoadStart(object notifyPro) {
            if (null != __Hotfix0_ResourceLoadStart) {
                __Hotfix0_ResourceLoadStart(this, notifyPro);
                return;
            }
            Debuger.Log("ResourceLoadStart = " + ViewManager.GetCurView().scene);
            if (ViewManager.GetCurView().scene.Equals("level")) {
                return;
            }
            com.melretra.yangyang.protobuf.NotifyProtocol notify = notifyPro as com.melretra.yangyang.protobuf.NotifyProtocol;
            if (notify.result == ProtocolConsts_Fields.SUCCESS) {
                ResourceLoadStart();
            } else {
                PopupTips(string.Empty, notify.msg, null, null, null, null);
            }
        }
        private void loginCall(com.melretra.yangyang.protobuf.NotifyProtocol resp) {
            if (null != __Hotfix0_loginCall) {
                __Hotfix0_loginCall(this, resp);
                return;
            }
            Debuger.Log("loginCall");
            if (resp.loginResp.roomInfo != null) {
                PopupTip.Show(IView.Root.gameObject, string.Empty, "您有一盘游戏尚未结束，请确认进入游戏", "确定", null, onResumeGameConfirm, null, false, null);
            } else {
                PopupTip.Show(IView.Root.gameObject, string.Empty, "匹配失败,请检查您的网络", "确定", null, onMatchFailConfirm, null, false, null);
            }
        }
        public void Show()
        {
            if (null != __Hotfix0_Show) {
                __Hotfix0_Show(this);
                return;
            }
            MatchMgr.Instance.RegisterForNotify(IMgr.MgrNotify.MatChMgr_ResourceLoadBDC, new global::System.Action<object>(ResourceLoadStart));
            SetActive(true);
            InitView();
            ShowMatching();
            LoginMgr.Instance.SuccessNotify += new global::System.Action<com.melretra.yangyang.protobuf.NotifyProtocol>(loginCall);
        }
        public void Out()
        {
            if (null != __Hotfix0_Out) {
                __Hotfix0_Out(this);
                return;
            }
            MatchMgr.Instance.RemoveNotify(IMgr.MgrNotify.MatChMgr_ResourceLoadBDC, new global::System.Action<object>(ResourceLoadStart));
            SetActive(false);
            LoginMgr.Instance.SuccessNotify -= new global::System.Action<com.melretra.yangyang.protobuf.NotifyProtocol>(loginCall);
        }
        private void InitView()
        {
            if (null != __Hotfix0_InitView) {
                __Hotfix0_InitView(this);
                return;
            }
            playInfo = null;
            bShowFindWord = true;
            findLablePointMove();
        }
        public void ShowMatching()
        {
            if (null != __Hotfix0_ShowMatching) {
                __Hotfix0_ShowMatching(this);
            }
        }
        public void EnterRoom(List<com.melretra.yangyang.protobuf.PlayerInGame> team1, List<com.melretra.yangyang.protobuf.PlayerInGame> team2)
        {
            if (null != __Hotfix0_EnterRoom) {
                __Hotfix0_EnterRoom(this, team1, team2);
                return;
            }
            Debuger.Log("EnterRoom RuntimeGameData.Room.roomType = " + RuntimeGameData.Room.roomType);
            if (RuntimeGameData.Room.roomType == Consts_Fields.ROOM_TYPE_GUIDE || RuntimeGameData.Room.roomType == Consts_Fields.ROOM_TYPE_INVITE) {
                SetExitBtnEnable(false);
            }
        }
        public void SetExitBtnEnable(bool flag)
        {
            if (null != __Hotfix0_SetExitBtnEnable) {
                __Hotfix0_SetExitBtnEnable(this, flag);
                return;
            }
            ExitBtn.enabled = flag;
        }
        public void ResourceLoadStart()
        {
            if (null != __Hotfix1_ResourceLoadStart) {
                __Hotfix1_ResourceLoadStart(this);
                return;
            }
            ViewManager.JumpToScene("level");
        }
        public void PropPrepareBDC()
        {
            if (null != __Hotfix0_PropPrepareBDC) {
                __Hotfix0_PropPrepareBDC(this);
                return;
            }
            ViewManager.JumpTo(ReadyFightView.PrefabName, ViewType.cantBack);
        }
        private void GetReady()
        {
            if (null != __Hotfix0_GetReady) {
                __Hotfix0_GetReady(this);
                return;
            }
            ctrl.GetReadyReq();
        }
        public void Refresh(com.melretra.yangyang.protobuf.PlayerInfo playinfo)
        {
            if (null != __Hotfix0_Refresh) {
                __Hotfix0_Refresh(this, playinfo);
                return;
            }
            if (playinfo != null) {
                SetExitBtnEnable(false);
                playInfo = playinfo;
                matchRound.GetInstance().stop();
            } else {
                bShowFindWord = true;
                matchRound.GetInstance().restart();
                findLablePointMove();
                SetExitBtnEnable(true);
            }
        }
        private void onSlotEnd()
        {
            if (null != __Hotfix0_onSlotEnd) {
                __Hotfix0_onSlotEnd(this);
                return;
            }
            Invoke("onClickReadyBtn", 0.5f);
            bShowFindWord = false;
            lbl_name.gameObject.GetComponent<UIWidget>().pivot = UIWidget.Pivot.Center;
            lbl_name.text = "匹配成功";
            ExitBtn.gameObject.SetActive(false);
        }
        private void findLablePointMove()
        {
            if (null != __Hotfix0_findLablePointMove) {
                __Hotfix0_findLablePointMove(this);
                return;
            }
            if (!bShowFindWord) {
                return;
            }
            if (findWord == "匹配中....") {
                findWord = "匹配中";
            }
            lbl_name.text = findWord;
            findWord += ".";
            Invoke("findLablePointMove", 0.3f);
        }
        private static void onResumeGameConfirm()
        {
            if (null != __Hotfix0_onResumeGameConfirm) {
                __Hotfix0_onResumeGameConfirm();
                return;
            }
            RoomChooseMgr.Instance.CurRoom = RuntimeGameData.RetryRoom;
            ViewManager.JumpTo(PrefabName, ViewType.cantBack);
        }
        private static void onMatchFailConfirm()
        {
            if (null != __Hotfix0_onMatchFailConfirm) {
                __Hotfix0_onMatchFailConfirm();
                return;
            }
            RoomChooseMgr.Instance.CurRoom = null;
            RuntimeGameData.ClearRunTimeData();
            ViewManager.BackView();
        }
    }
}
