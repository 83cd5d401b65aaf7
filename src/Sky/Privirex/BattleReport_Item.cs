/*
 * Displays a single BattleReport as a list row and carries the row's follow, share and watch
 * actions. Assigning Data fills every widget: the user's own head and name, the first enemy's head
 * and name, the end-state sprite, the mode label, the rank change, the score and the KO badges.
 * The watch button shows only when a video was saved, and share shows otherwise. Watching goes
 * through BattleReportMgr.sendGetGameRecordVideoReq, and following goes through FriendSys. The
 * follow result comes back as notifications that this row subscribes to in Start and releases in
 * OnDestroy.
 */
using QFramework;
using UnityEngine;
using UniEventDispatcher;
using com.melretra.server.yangyang.pub.util.consts;
namespace Sky.Privirex
{
    public class BattleReport_Item : MonoBehaviour
    {
        public UISprite myIcon;
        public UISprite ememyIcon;
        public UISprite battleEndState;
        /// <summary>
        /// Indexed by (int)endState, so this order has to follow BattleEndState's numeric values.
        /// </summary>
        public readonly string[] battleEndStateText = new string[] { "battleReport_lose", "battleReport_giveup", "battleReport_victory", "battleReport_straightVictory" };
        /// <summary>
        /// Index 0 is empty. Room types that the switch in Data does not handle read this array
        /// directly by gameMode.
        /// </summary>
        public readonly string[] gamemodeText = new string[] { "", "经典模式", "吃货模式", "道具模式" };
        public UILabel gamemode;

        public UILabel rank;
        public GameObject isko;
        public GameObject isbko;
        public UILabel score;

        public GameObject share;
        public GameObject watch;
        public UILabel enemyName;

        public BattleReport data;
        /// <summary>
        /// The setter assumes data.ememy has at least one entry, since enemyName reads ememy[0]
        /// without a check.
        /// </summary>
        public BattleReport Data
        {
            set {
                data = value;
                myIcon.spriteName = SkyTools.getPropIcon(NetworkGameData.Users.headId);
                myIcon.gameObject.transform.parent.FindChild("name").GetComponent<UILabel>().text = NetworkGameData.Users.nickName;

                // Only the first iteration does anything, so the icon and name are set from
                // ememy[0] when the list is not empty.
                for (int i = 0; i < data.ememy.Count;++i )
                {
                    if (i == 0)
                    {
                        Debuger.Log("ememy head id = " + data.ememy[0].headId);
                        ememyIcon.spriteName = SkyTools.getPropIcon(data.ememy[0].headId);
                        Debuger.Log("ememyIcon.spriteName =  " + ememyIcon.spriteName);
                      ememyIcon.gameObject.transform.parent.FindChild("name").GetComponent<UILabel>().text =  data.ememy[0].nickName;
                    }
                }

                battleEndState.spriteName = battleEndStateText[(int)data.endState];
                switch (data.gameMode)
                {
                    case Consts_Fields.ROOM_TYPE_GUIDE:
                        gamemode.text = localization.getValue(23);
                        break;
                    case Consts_Fields.ROOM_TYPE_CHALLENGE:
                        gamemode.text = localization.getValue(21);
                        break;
                    case Consts_Fields.ROOM_TYPE_INVITE:
                        gamemode.text = localization.getValue(22);
                        break;
                    default:
                        gamemode.text = gamemodeText[data.gameMode];
                        break;

                }

                // Positive values get a leading plus sign, while zero and negatives print as they
                // are: 5 gives "+5", 0 gives "0", -3 gives "-3".
                rank.text = data.rank <= 0 ? string.Empty + data.rank : "+" + data.rank;
                score.text = data.myTeamScore + ":" + data.enemyTeamScore;
                // The badges are changed only for KO rounds. A KO is shown as the user's when
                // myTeamScore is strictly greater, so 3:3 shows isbko.
                if (data.isko)
                {
                    bool myWin = data.myTeamScore > data.enemyTeamScore ? true : false;
                    isko.SetActive(myWin);
                    isbko.SetActive(!myWin);
                }
                enemyName.text = data.ememy[0].nickName;
                watch.SetActive(data.saveVideo);
                share.SetActive(!data.saveVideo);
            }
            get { return data;}
        }
        /// <summary>
        /// Sends a follow request for the first enemy of this row when there is one.
        /// </summary>
        public void onClick_follow()
        {
            long tmp = BattleReportMgr.Instance.BattleReportList.Find(c => c.roomid == data.roomid).ememy[0].userId;
            Debug.LogError("onClick_follow" + tmp);
            if (data.ememy.Count > 0)
            {
                FriendSys.getInstance().sendFollowReq(data.ememy[0].userId);
            }
            
        }
        /// <summary>
        /// The share view is opened first, and its singleton Instance then receives this row's
        /// report.
        /// </summary>
        public void onClick_share()
        {
            ViewManager.JumpTo(BattleReport_share_View.PrefabName, ViewType.levitate);
            BattleReport_share_View.Instance.Data = Data;
        }
        public void onClick_watch()
        {
            BattleReportMgr.Instance.sendGetGameRecordVideoReq(data.roomid);
        }
        
        void Start()
        {
            NotificationCenter.GetInstance().AddEventListener(UiMsgType.FollowRefresh.ToString(), FollowRefresh);
            NotificationCenter.GetInstance().AddEventListener(UiMsgType.FollowRefresh_Fail.ToString(), FollowRefresh_Fail);
        }
        private void FollowRefresh_Fail(Notification notific)
        {
            // Pushes a localized failure label onto the floating-label stack.
            Singleton2Mono<FlyLblStack>.GetInstance().StackPush(localization.getValue(121), 0f, 1f, 50f, new UnityEngine.Vector3(0f, 0f, 0f), new UnityEngine.Vector3(2f, 2f, 2f), IView.Root);   
        }

        private void FollowRefresh(Notification notific)
        {
            // Clears any stacked labels first, so the success message is shown on its own.
            FlyLblStack.PopAll();
            Singleton2Mono<FlyLblStack>.GetInstance().StackPush("关注成功", 0f, 1f, 50f, new UnityEngine.Vector3(0f, 0f, 0f), new UnityEngine.Vector3(2f, 2f, 2f), IView.Root);
           
        }
        void OnDestroy()
        {
            NotificationCenter.GetInstance().RemoveEventListener(UiMsgType.FollowRefresh.ToString(), FollowRefresh);
            NotificationCenter.GetInstance().RemoveEventListener(UiMsgType.FollowRefresh_Fail.ToString(), FollowRefresh_Fail);
        }
        private void Refresh()
        {
          
        }
   

        // Update is called once per frame
        void Update()
        {

        }
    }

}
