/*
 * Shows the season-change popup. It first shows the rank reached last season with its gold and
 * diamond reward, then, after a tap, the rank for the current season. The single instance is built
 * from the "SeasonChange" prefab the first time Instance is read. Show's NotDeletegateViewRetain
 * call is paired with the release in Out. Out also destroys the object, so the next Instance read
 * builds a new one, because Unity treats a destroyed object as equal to null.
 */
using UnityEngine;
using XLua;

namespace Sky.Privirex
{
    [Hotfix]
    public class SeasonChangeHandler : IView
    {
        private static SeasonChangeHandler instance;

        public static readonly string PrefabName = "SeasonChange";

        public new static SeasonChangeHandler Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = InitInstance<SeasonChangeHandler>(PrefabName);
                }
                return instance;
            }
        }

        UILabel lbl_level, lbl_seasonTip,lbl_anywhereTip,goldNum,grassNum;
        UISprite icon;
        UIButton btn;

        /// <summary>
        /// Copied from SeasonMgr on each Show.
        /// </summary>
        com.melretra.yangyang.protobuf.NewPlayerMatchSeasonBonusBDC SeasonChangeInfo ;

        public SeasonChangeHandler() { }

        protected override void Awake()
        {
            base.Awake();

            lbl_level = transform.Find("content/title/lbl_level").GetComponent<UILabel>();
            lbl_seasonTip = transform.Find("content/title/lbl_tip").GetComponent<UILabel>();
            lbl_anywhereTip = transform.Find("content/Label_tip").GetComponent<UILabel>();
            icon = transform.Find("content/title/level_icon").GetComponent<UISprite>();
            btn = transform.Find("content/btn_confirm").GetComponent<UIButton>();
            goldNum = transform.Find("content/Grid/gold/lbl_num").GetComponent<UILabel>();
            grassNum = transform.Find("content/Grid/grass/lbl_num").GetComponent<UILabel>();
        }

        public override void Enter()
        {
            Show();
        }

        public override void Exit()
        {
            Out();
        }

        public override void Show()
        {
            NotDeletegateViewRetain();
            base.Show();

            ShowLastSeasonData();
        }

        public override void Out()
        {
            NotDeletegateViewRelease();
           
            base.Out();

            Destroy(this.gameObject);
        }

        void ShowLastSeasonData()
        {
            SeasonChangeInfo = SeasonMgr.Instance.SeasonInfo;
            // Without season data the widgets keep whatever they already show.
            if (SeasonChangeInfo == null)
                return;
      
            // A negative last score skips straight to the new-season layout.
            if (SeasonChangeInfo.lastMatchFightScore < 0)
            {
                ShowNewSeasonData();
                return;
            }
            // The rank row supplies name, lv, image and the reward amounts, and the title joins
            // name and lv with no separator.
            var level = SkyTools.GetRankInfo(SeasonChangeInfo.lastMatchFightScore);
            lbl_level.text = level["name"].ToString() + level["lv"].ToString();

            lbl_seasonTip.text = "上赛季获得";
            icon.spriteName = level["image"].ToString();
            // In the last-season layout the tap-anywhere tip is shown and the confirm button
            // hidden. Confirm only appears in the new-season layout.
            lbl_anywhereTip.gameObject.SetActive(true);
            btn.gameObject.SetActive(false);
            // The reward values are boxed Int64, so they are unboxed to long before being narrowed
            // to int. Casting the object straight to int would throw.
            var goldCount =(int) (System.Int64)level["gold"];
            var grassCount = (int)(System.Int64)level["diamond"];
            goldNum.text = "x" + goldCount;
            grassNum.text = "x" + grassCount;
            goldNum.transform.parent.gameObject.SetActive(true);
            grassNum.transform.parent.gameObject.SetActive(true);

        }

        void ShowNewSeasonData()
        {
            // The current rank comes from the player's exp rather than from the season data.
            var level = SkyTools.GetRankInfo(NetworkGameData.Users.exp);
            lbl_level.text = level["name"].ToString() + level["lv"].ToString();
            lbl_seasonTip.text = "新赛季开启";
            lbl_anywhereTip.gameObject.SetActive(false);
            icon.spriteName = level["image"].ToString();
            btn.gameObject.SetActive(true);
            goldNum.transform.parent.gameObject.SetActive(false);
            grassNum.transform.parent.gameObject.SetActive(false);
        }

        public void onClickShowNewSeason()
        {
            // Replays tween so that the switch to the new-season layout is animated.
            tween.ResetToBeginning();
            tween.PlayForward();
            ShowNewSeasonData();
        }

        public void onClickConfirm()
        {
            Debug.Log("Confirm");
            // Exit goes through Out, which releases and destroys this view.
            Exit();
         
        }

        public void onClickEnterTest()
        {
            // Calls Enter on the existing instance, which runs Show and its retain call again.
            Enter();
        }
    }
}
