/*
 * Fills a shareable battle result panel from a BattleReport and lets the player share a screenshot
 * of it or go back. Assigning Data does all the work. It shows the marker for gameMode, writes the
 * score, rank, names and head icons, then uses endState to pick the background and to give the
 * winner and loser sprite sets to the two icon rows. The panel is reached through the lazily
 * created Instance.
 */
using UnityEngine;

namespace Sky.Privirex
{
	public class BattleReport_share_View : IView
	{
        /// <summary>
        /// Filled index by index from the three-entry name tables below, so each row may hold at
        /// most three sprites.
        /// </summary>
        public UISprite[] myIcon;
        public UISprite[] enemyIcon;
        public UISprite myHeadIcon;
        public UISprite enemyHeadIcon;

        public GameObject winBg;
        public GameObject loseBg;
        public GameObject escapeBg;

        public UILabel score;
        public UILabel rank;
        public UILabel myName;
        public UILabel enemyName;
        public GameObject ko;
        public GameObject bko;
        public GameObject mode;

        public GameObject mode1;
        public GameObject mode2;
        public GameObject mode3;
        public GameObject mode4;

        [SerializeField]
        private BattleReport data;
        /// <summary>
        /// Names are matched by position to the entries of myIcon and enemyIcon.
        /// </summary>
        private static readonly string[] winerIconName = {
            "xuanyao_winerBg",
            "xuanyao_winer",
            "xuanyao_winerBg1"
        };
        private static readonly string[] loserIconName = {
            "xuanyao_loserBg",
            "xuanyao_loser",
            "xuanyao_loserBg1"
        };
         private static readonly string[] modeSpriteName = {
            string.Empty,
			"xuanyao_gameMode1",
            "xuanyao_gameMode1",
            "xuanyao_gameMode1",
			string.Empty,
			"xuanyao_gameMode2"
        };
        public BattleReport Data
        {
            get { return data; }
            // Everything is drawn when the value is assigned; the report must be non-null and
            // ememy must have at least one entry, since index 0 is read.
            set
            {
                data = value;
                // All five markers are cleared first so a reused panel never keeps the previous
                // one; a gameMode outside 1 to 5 leaves them all hidden.
                mode.SetActive(false);
                mode1.SetActive(false);
                mode2.SetActive(false);
                mode3.SetActive(false);
                mode4.SetActive(false);
                switch (data.gameMode)
                {
                    case 5:
                        mode.SetActive(true);
                        break;
                    case 4:
                        mode4.SetActive(true);
                        break;
                    case 1:
                        mode1.SetActive(true);
                        break;
                    case 2:
                        mode2.SetActive(true);
                        break;
                    case 3:
                        mode3.SetActive(true);
                        break;
                }

                // Example: scores 3 and 1 give "3VS1".
                score.text = data.myTeamScore + "VS" + data.enemyTeamScore;
                // This player's head and name come from NetworkGameData.Users rather than from the
                // report; the opponent's come from the first ememy entry.
                myHeadIcon.spriteName = SkyTools.getPropIcon(NetworkGameData.Users.headId);
                enemyHeadIcon.spriteName = SkyTools.getPropIcon(data.ememy[0].headId);

                myName.text = NetworkGameData.Users.nickName;
                enemyName.text = data.ememy[0].nickName;
                // A non-negative rank gets an explicit plus sign: 12 shows "+12", 0 shows "+0",
                // and -5 shows "-5".
                rank.text = data.rank >= 0 ? "+" + data.rank : data.rank + string.Empty;

                // Each branch sets all three backgrounds and both ko marks, so none is left over
                // from an earlier report; an endState with no case here leaves them and the icons
                // unchanged.
                switch (data.endState)
                {
                    case BattleEndState.BattleEndState_Victory:
                    case BattleEndState.BattleEndState_StraightVictory:
                        winBg.SetActive(true);
                        loseBg.SetActive(false);
                        escapeBg.SetActive(false);
                        // On a win ko follows isko and bko stays hidden; give-up and loss do the
                        // reverse.
                        ko.SetActive(data.isko);
                        bko.SetActive(false);
                        for (int i = 0; i < myIcon.Length; i++)
                        {
                            myIcon[i].spriteName = winerIconName[i];
                        }

                        for (int i = 0; i < enemyIcon.Length; i++)
                        {
                            enemyIcon[i].spriteName = loserIconName[i];
                        }
                        break;
                    // Give-up differs from a loss only in showing escapeBg instead of loseBg.
                    case BattleEndState.BattleEndState_GiveUp:
                        ko.SetActive(false);
                        bko.SetActive(data.isko);
                        winBg.SetActive(false);
                        loseBg.SetActive(false);
                        escapeBg.SetActive(true);
                        for (int i = 0; i < myIcon.Length; i++)
                        {
                            myIcon[i].spriteName = loserIconName[i];
                        }

                        for (int i = 0; i < enemyIcon.Length; i++)
                        {
                            enemyIcon[i].spriteName = winerIconName[i];
                        }
                        break;
                    case BattleEndState.BattleEndState_Lose:
                        ko.SetActive(false);
                        bko.SetActive(data.isko);
                        winBg.SetActive(false);
                        loseBg.SetActive(true);
                        escapeBg.SetActive(false);
                        for (int i = 0; i < myIcon.Length; i++)
                        {
                            myIcon[i].spriteName = loserIconName[i];
                        }

                        for (int i = 0; i < enemyIcon.Length; i++)
                        {
                            enemyIcon[i].spriteName = winerIconName[i];
                        }
                        break;
                }
            }
        }

        private void Start()
        {
        }

		private void Update () {
		
		}
        /// <summary>
        /// Used by Instance to build the panel; the new modifier hides an inherited PrefabName.
        /// </summary>
        public new static readonly string PrefabName = "Battlefield_share";

        private static BattleReport_share_View instance;
        public static BattleReport_share_View Instance
        {
            get
            {
                // The panel is created on first access and then cached; a destroyed Unity object
                // compares equal to null, so it would be built again.
                if (instance == null)
                {
                    instance = InitInstance<BattleReport_share_View>(PrefabName, null);
                }

                return instance;
            }
        }

        public override void Enter()
        {
            base.Enter();
            Show();
        }
        
        public override void Exit()
        {
            base.Exit();
            Out();
        }

        public override void Show()
        {
            base.Show();
        }

        public override void Out()
        {
            base.Out();
        }

        public void onClickExit()
        {
            BackView();
        }
        /// <summary>
        /// Shares a screenshot through ShareHandler and leaves the panel as it is.
        /// </summary>
        public void onClickShare()
        {
            ShareHandler.ScreenshotShare(string.Empty, null, null);
        }
    }

}
