
/*
 * Tracks season changes and queues the season-change screen. Two sources feed it: a
 * "SEASON_CHANGE" refresh event from BDCProccesser and a new-bonus protocol message, both
 * registered once when the singleton is built. Both end in SeasonChangeAlarm, which stores the
 * new-season flag and bonus data. When the flag is set, it queues an alarm action that enters
 * SeasonChangeHandler and expires the season change.
 */
using com.melretra.yangyang.protobuf;
using QFramework;
using com.melretra.server.yangyang.client;
using XLua;

namespace Sky.Privirex
{
    [Hotfix]
    public class SeasonMgr : IMgr
    {
        public static readonly SeasonMgr Instance = new SeasonMgr();
        public bool isNew;
        public NewPlayerMatchSeasonBonusBDC SeasonInfo { get; private set; }
        private SeasonMgr()
        {
            BDCProccesser.Instance.RegisterRefreshListener("SEASON_CHANGE", SeasonChangeAlarm);

            MSG_CommndManager.getInstance().registerCommndType(ProtocolConsts_Fields.PROTOCOL_MATCH_NEW_BONUS_BDC, typeof(NewPlayerMatchSeasonBonusBDC), this.NewSeasonBDC);
        }
        private bool NewSeasonBDC(object notify)
        {
            NotifyProtocol _notify = notify as NotifyProtocol;
            if (_notify.result == ProtocolConsts_Fields.SUCCESS)
            {
                NewPlayerMatchSeasonBonusBDC data = _notify.newPlayerMatchSeasonBonusBDC;
                isNew = true;
                SeasonInfo = data;
                // Reuses the refresh-event handler by packing the values as object[] {bool,
                // bonus}, the layout SeasonChangeAlarm casts back. The data is then also
                // dispatched to seasonChange listeners.
                SeasonChangeAlarm(new UniEventDispatcher.Notification(new object[] {
                    isNew,SeasonInfo
                }));

                DispachNotify(MgrNotify.SeasonMgr_seasonChange, data);
            } 
            return true;
        }
        /// <summary>
        /// 赛季转向
        /// </summary>
        /// <param name="notify"></param>
        private void SeasonChangeAlarm(UniEventDispatcher.Notification notify)
        {
            object[] param = notify.param as object[];
            // param must be an object[] with at least two entries and a boxed bool first, or these
            // casts throw.
            isNew = (bool)param[0];
            SeasonInfo = param[1] as NewPlayerMatchSeasonBonusBDC;
            if (isNew)
            {
                Alarm.SetAlarmAction(delegate
                {
                    SeasonChangeHandler.Instance.Enter();
                    BDCProccesser.Instance.ExpireSeasonChange();
                }, delegate
                {
                    bool _bool;
                    // The second delegate returns true only when user status is 0 on the "start"
                    // scene and the FirstGuide preference (default 1) is no longer 1.
                    if ((int)NetworkGameData.userStatus == 0 && ViewManager.GetCurView().scene.Equals("start"))
                        _bool = PlayerPrefsManager.getVal<int>("FirstGuide", 1) != 1;
                    else
                        _bool = false;

                    return _bool;
                });
            }
        }
        /// <summary>
        /// 赛季名称
        /// </summary>
        public string SeasonName
        {
            get
            {
                // Month number plus a fixed suffix, so a date in March gives "3赛季".
                return GameUtil.GetNowDateTime().Month + "赛季";
            }
        }
    }
}
