/*
 * Drives the surrender panel. The menu button either ends an active replay or shows the panel. The
 * panel's two buttons send a PlayerGiveUpReq: one carries the userId of the first ViceTeam entry,
 * and the other sends no id. SurrendResp handles the server reply and hides the panel whatever the
 * result, first showing the reply text when the result is not a success.
 */
using com.melretra.yangyang.protobuf;
using com.melretra.server.yangyang.client;


namespace Sky.Privirex
{
    public class SurrenderHandler : IView
    {
        UILabel lbl_desc;


        private static SurrenderHandler _instance;
        public static SurrenderHandler Instance
        {
            get
            {
                return _instance;
            }
            private set
            {
                _instance = value;
            }
        }

        /// <summary>
        /// Instance is set here when the object is constructed, so it stays null until a panel
        /// exists, and each new object replaces the previous reference.
        /// </summary>
        private SurrenderHandler()
        {
            Instance = this;
        }
        protected override void Awake()
        {
            base.Awake();

            lbl_desc = transform.Find("content/lbl_desc").GetComponent<UILabel>();

            InitData();
        }

        void InitData()
        {
            lbl_desc.text = localization.getValue(3);
        }

        /// <summary>
        /// 进入
        /// </summary>
        public override void Enter()
        {
            SetActive(true);
        }
        /// <summary>
        /// 退出
        /// </summary>
        public override void Exit()
        {
            SetActive(false);
        }

        #region 按键事件
        /// <summary>
        /// onclick 投降菜单
        /// </summary>
        public void onClickSurrendMenu()
        {
            // While a replay is running, the menu button ends the replay and the panel is not
            // opened.
            if (replay.GetInstance().isreplay)
            {
                replay.GetInstance().endReplay();
            }
            else
            {
                Enter();
            }
        }
        /// <summary>
        /// onclick 投降菜单的胜利
        /// </summary>
        public void onClickSurrendWin()
        {
            // Sends the request with the userId of the first ViceTeam entry, so that list needs at
            // least one entry here.
            SurrendReq(RuntimeGameData.ViceTeam[0].playerInfo.userId);
        }
        /// <summary>
        /// onclick 投降
        /// </summary>
        public void onClickSurrend()
        {
            SurrendReq();
        }
        /// <summary>
        /// onclick 投降的退出
        /// </summary>
        public void onClickExit()
        {
            Exit();
        }
        #endregion

        private void SurrendReq(long userID = 0)
        {
            PlayerGiveUpReq req = new PlayerGiveUpReq();

            // Only a positive id is written. The default 0 passed by onClickSurrend, or any
            // negative value, leaves userId unset on the request.
            if (userID > 0)
                req.userId = userID;

            NetWorkManager.GetInstance().SendMessage<PlayerGiveUpReq>(req, SurrendResp, true);
        }

        private bool SurrendResp(object notifyPro)
        {
            NotifyProtocol respMsg = notifyPro as NotifyProtocol;

            // The panel closes on both outcomes. On failure the reply message is first shown over
            // the parent object, and concatenating with string.Empty turns a null msg into an
            // empty string. The callback always returns true.
            if (respMsg.result == ProtocolConsts_Fields.SUCCESS)
            {
                Exit();
            }
            else
            {
                FlyLblCtrl.Show(respMsg.msg + string.Empty, transform.parent.gameObject);
                Exit();
            }

            return true;
        }

    }
}
