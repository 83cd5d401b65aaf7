/*
 * Shows a player info card, either for the local user or for the first member of the opposing
 * team. Each click handler picks the PlayerInfo, shows the card and calls RefreshData, which fills
 * the head icon, name, rank, win rate and win count. RefreshData also sets up the follow button
 * for that user. The follow toggle uses whichever Info was last loaded.
 */
using UnityEngine;
using com.melretra.yangyang.protobuf;

namespace Sky.Privirex
{
    /// <summary>
    /// 显示玩家讯息的窗口
    /// </summary>
    public class InfoCardHandler : IView
    {
        /// <summary>
        /// Holds the last player shown and is never cleared, so it stays set after the card is
        /// hidden.
        /// </summary>
        PlayerInfo Info;

        public UISprite icon_head;
        public UILabel lbl_name, lbl_level;
        public UILabel lbl_winrate, lbl_wins; //胜率

        private static InfoCardHandler instance;

        public static InfoCardHandler Instance
        {
            get { return InfoCardHandler.instance; }
            private set { InfoCardHandler.instance = value; }
        }

        protected override void Awake()
        {
            base.Awake();
        }
        public override void Enter()
        {
            SetActive(true);
        }

        public override void Exit()
        {
            SetActive(false);
        }
        public void onClickfollow()
        {
            // Toggles the follow state by checking membership in FriendSys follower.
            if (FriendSys.getInstance().follower.Contains(Info.userId))
            {
                FriendSys.getInstance().sendCancelFollowReq(Info.userId);
            }
            else
            {
                FriendSys.getInstance().sendFollowReq(Info.userId);
            }
        }
        /// <summary>
        /// Records the created instance in the static Instance property.
        /// </summary>
        private InfoCardHandler()
        {
            Instance = this;
        }
        public void onClickSelf()
        {
            // Replays block the card entirely.
            if (replay.GetInstance().isreplay) return;
            Enter();
            Info = NetworkGameData.Users;
            RefreshData();
        }

        public void onClickOpp()
        {
            if (replay.GetInstance().isreplay) return;
            // With no opponent, the card still opens but shows whatever Info was loaded before.
            if (RuntimeGameData.ViceTeam != null && RuntimeGameData.ViceTeam.Count > 0)
            {
                Info = RuntimeGameData.ViceTeam[0].playerInfo;
                RefreshData();
            }
            Enter();
        }

        public void onClickExit()
        {
            Exit();
        }
        public void RefreshData()
        {
            icon_head.spriteName = SkyTools.getPropIcon(Info.headId);
            lbl_name.text = Info.nickName;
            lbl_level.text = SkyTools.GetRankName(Info.exp);

            // Guards against division by zero: 3 wins in 4 fights gives 0.75, shown as "75.00%",
            // while 0 fights shows "0.00%".
            lbl_winrate.text = string.Format("{0:0.00%}", Info.fightCount != 0 ? ((float)Info.winCount / (float)Info.fightCount) : 0);

            lbl_wins.text = Info.winCount + "";
            // Depends on the child path Content/follow_btn/Label existing under this object.
            GameObject followerButton = transform.FindChild("Content").transform.FindChild("follow_btn").gameObject;
            followerButton.GetComponent<followBtn>().init(followerButton.transform.FindChild("Label").GetComponent<UILabel>(),Info.userId);
        }
        public void SetActive(bool active)
        {
            gameObject.SetActive(active);
        }

    }

}
