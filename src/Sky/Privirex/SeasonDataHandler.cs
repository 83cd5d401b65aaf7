/*
 * Shows the player's season statistics and current rank. The view is created once, through a lazy
 * singleton from the "SeasonData" prefab, and Awake caches every label by its path in the prefab.
 * Entering the view calls Show, which refreshes the season title, rank, level and experience from
 * NetworkGameData and PlayRankHelper. The per-match statistics come only from the Info setter:
 * assigning Info writes them into the labels. Info is therefore independent of Show, but it needs
 * Awake to have run first so the labels exist.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using com.melretra.yangyang.protobuf;

namespace Sky.Privirex
{
    public class SeasonDataHandler : IView
    {
        private static SeasonDataHandler instance;

        [SerializeField]
        private long exp;

        [SerializeField]
        private PlayerMatchInfo info;
        /// <summary>
        /// Setting this property immediately repaints every statistics label. Assigning it before
        /// Awake has cached the labels would dereference null labels.
        /// </summary>
        public PlayerMatchInfo Info
        {
            get
            {
                return this.info;
            }
            set
            {
                this.info = value;
                this.RefreshDataInfo();
            }
        }

        private UILabel lbl_fightCount;
        private UILabel lbl_winCount;
        private UILabel lbl_loseCount;
        private UILabel lbl_winRate;
        private UILabel lbl_streakWin;
        private UILabel lbl_KOcount;
        private UILabel lbl_bKOcount;
        private UILabel lbl_EntertSheepCount;
        private UILabel lbl_bEnterSheepCount;
        private UILabel lbl_eatGrassCount;
        private UILabel lbl_eatPropCount;
        private UILabel lbl_UsePropCount;
        private UILabel lbl_bUsePropCount;
        private UILabel lbl_totalScore;

        private UILabel lbl_rank;
        private UILabel lbl_level;
        private UILabel lbl_exp;
        private UILabel timetip;

        public static readonly string PrefabName = "SeasonData";
        public static SeasonDataHandler Instance
        {
            get
            {

                if (instance == null)
                {
                    instance = IView.InitInstance<SeasonDataHandler>(PrefabName);
                }
                return instance;
            }
        }



        /// <summary>
        /// Each path must match the prefab's hierarchy. If a path is missing, transform.Find
        /// returns null and the following GetComponent call throws.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
            lbl_fightCount = transform.Find("content/fieldData/fightCount/lbl_val").GetComponent<UILabel>();
            lbl_winCount = transform.Find("content/fieldData/winCount/lbl_val").GetComponent<UILabel>();
            lbl_loseCount = transform.Find("content/fieldData/loseCount/lbl_val").GetComponent<UILabel>();
            lbl_winRate = transform.Find("content/fieldData/winRate/lbl_val").GetComponent<UILabel>();
            lbl_streakWin = transform.Find("content/fieldData/streakWin/lbl_val").GetComponent<UILabel>();
            lbl_KOcount = transform.Find("content/fieldData/KOCount/lbl_val").GetComponent<UILabel>();
            lbl_bKOcount = transform.Find("content/fieldData/bKOCount/lbl_val").GetComponent<UILabel>();
            lbl_EntertSheepCount = transform.Find("content/detailData/EnterSheep/lbl_val").GetComponent<UILabel>();
            lbl_bEnterSheepCount = transform.Find("content/detailData/bEnterSheep/lbl_val").GetComponent<UILabel>();
            lbl_eatGrassCount = transform.Find("content/detailData/EatGrass/lbl_val").GetComponent<UILabel>();
            lbl_eatPropCount = transform.Find("content/detailData/EatProp/lbl_val").GetComponent<UILabel>();
            lbl_UsePropCount = transform.Find("content/detailData/UseProp/lbl_val").GetComponent<UILabel>();
            lbl_bUsePropCount = transform.Find("content/detailData/bUseProp/lbl_val").GetComponent<UILabel>();
            lbl_totalScore = transform.Find("content/detailData/Score/lbl_val").GetComponent<UILabel>();


            lbl_rank = transform.Find("content/info/rank/lbl_val").GetComponent<UILabel>();
            lbl_level = transform.Find("content/info/level/lbl_val").GetComponent<UILabel>();
            lbl_exp = transform.Find("content/info/score/lbl_val").GetComponent<UILabel>();

            timetip = transform.Find("content/lbl_timeTip").GetComponent<UILabel>();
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
            RefreshData();
        }

        /// <summary>
        /// Reads the experience from the logged-in user, not from Info, so rank and experience can
        /// differ from the match statistics shown.
        /// </summary>
        private void RefreshData()
        {
            // Builds the season title from the current year and month, taken from GameUtil's
            // clock.
            timetip.text = string.Format("{0}年{1}月赛季", GameUtil.GetNowDateTime().Year, GameUtil.GetNowDateTime().Month);
            this.exp = NetworkGameData.Users.exp;
            Dictionary<string, System.Object> rankInfo = SkyTools.GetRankInfo(exp);
            lbl_rank.text = rankInfo["name"] as string;
            lbl_level.text = rankInfo["lv"] as string;

            List<System.Object> rankList = PlayRankHelper.Instance.GetRankList();

            // The == here compares object references. The dictionary returned by GetRankInfo must
            // be the same instance that is stored in the rank list, or the index is -1.
            int rankIndex = rankList.FindIndex(c => c == rankInfo);

            // A rank found anywhere except the last entry shows experience against that rank's
            // "score". For example, exp 1200 at index 2 of 10 with score 1500 displays
            // "1200/1500". The last rank, or a rank not found in the list, displays "1200/99999".
            if (rankIndex >= 0 && rankIndex < rankList.Count - 1)
            {
                lbl_exp.text = string.Format("{0}/{1}", exp, rankInfo["score"].ToString());
            }
            else
            {
                lbl_exp.text = string.Format("{0}/{1}", exp, "99999");
            }
        }
        private void RefreshDataInfo()
        {
            lbl_totalScore.text= Info.matchFightScoreCount.ToString();
            lbl_fightCount.text = Info.matchFightCount.ToString();
            lbl_winCount.text = Info.matchWinFightCount.ToString();
            // Losses are derived as fights minus wins. For example, 20 fights with 7 wins shows
            // 13.
            lbl_loseCount.text =( Info.matchFightCount - Info.matchWinFightCount) + "";
            // Guards against zero fights by showing 0, rendered as "0.00%". The "%" format
            // multiplies by 100, so 7 wins out of 20 gives 0.35, shown as "35.00%".
            lbl_winRate.text =string.Format("{0:0.00%}",(float)Info.matchFightCount > 0 ? (float)Info.matchWinFightCount / (float)Info.matchFightCount : 0);
            lbl_streakWin.text = Info.matchWinStreakCount.ToString ();
            lbl_KOcount.text = Info.matchWinKOCount.ToString ();
            lbl_bKOcount.text =Info.matchFailKOCount.ToString ();
            lbl_EntertSheepCount.text =Info.matchEnterSheepCount.ToString();
            lbl_bEnterSheepCount.text = Info.matchRevEnterSheepCount.ToString();
            lbl_eatGrassCount.text =Info.matchEatGrassCount.ToString();
            lbl_eatPropCount.text = Info.matchEatPropCount.ToString();
            lbl_UsePropCount.text =Info.matchUsePropCount.ToString ();
            lbl_bUsePropCount.text =Info.matchRevUsePropCount.ToString ();
        }

        /// <summary>
        /// Returns to the previous view through BackView.
        /// </summary>
        public void onClickBtn_Exit()
        {
            BackView(); 
        }
    }
}
