/*
 * Shows the rank change popup after a match. Instance builds the view from the "RankLevelChange"
 * prefab on first use, and Awake caches its child widgets by hierarchy path. Show retains the
 * view, refreshes it from RankLevelChangeMgr's last and current scores, and plays the content
 * tween. RefreshData switches every widget between a promotion look and a demotion look. Exit
 * releases the retain and destroys the object, so the next Instance access builds a fresh copy.
 */
using UnityEngine;
using Sky.Privirex;
using System.Collections.Generic;
using com.melretra.yangyang.protobuf;

namespace Sky.Privirex
{

    public class LevelChangeHandler : IView
    {
        public static readonly string PrefabName = "RankLevelChange";
        private static LevelChangeHandler instance;

        UILabel lastLevel;
        UILabel curLevel;
        UISprite icon_head;
        UISprite icon_bg;
        UISprite icon_level;
        UISprite line;
        UIPlayTween upt;

        UITexture overlight;
        UITexture levelchangebgmasked;
        public Texture textureUp;
        public Texture textureDown;
        GameObject speakerLeft;
        GameObject speakerRight;
        GameObject statuUp;
        GameObject statuDown;
        GameObject lightUp;

        public ParticleSystem[] speakerPat;

        /// <summary>
        /// After Exit destroys the object, Unity's overloaded null check treats the destroyed
        /// instance as null, so the prefab is instantiated again here.
        /// </summary>
        public static LevelChangeHandler Instance
        {
            get
            {
                if (instance == null)
                    instance = InitInstance<LevelChangeHandler>(PrefabName, null);
                return LevelChangeHandler.instance;
            }
        }

        /// <summary>
        /// Each path must exist under the prefab, or GetComponent or gameObject fails on a null
        /// Transform.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
            lastLevel = transform.Find("content/lbl_tips/lastLevel").GetComponent<UILabel>();
            curLevel = transform.Find("content/lbl_tips/curLevel").GetComponent<UILabel>();
            icon_head = transform.Find("content/Sprite/headIcon").GetComponent<UISprite>();
            icon_bg = transform.Find("content/Sprite").GetComponent<UISprite>();
            icon_level = transform.Find("content/Sprite/ranklevel").GetComponent<UISprite>();
            line = transform.Find("content/Sprite/line").GetComponent<UISprite>();
            speakerLeft = transform.Find("content/Sprite/speakerleft").gameObject;
            speakerRight = transform.Find("content/Sprite/speakerright").gameObject;
            statuUp = transform.Find("content/lbl_tips/statuUp").gameObject;
            statuDown = transform.Find("content/lbl_tips/statuDown").gameObject;
            lightUp = transform.Find("content/Sprite/light_up").gameObject;
            levelchangebgmasked = transform.Find("content/Sprite/levelchangebgmasked").GetComponent<UITexture>();
            upt = transform.Find("content").GetComponent<UIPlayTween>();
        }

        public override void Enter()
        {
            Show();
        }

        public override void Exit()
        {
            // Releasing before Destroy pairs with the retain taken in Show.
            NotDeletegateViewRelease();
            Destroy(base.gameObject);
        }

        public override void Show()
        {
            // The retain is taken before showing so that Exit's release balances it.
            NotDeletegateViewRetain();
            base.Show();
            RefreshData();
            upt.Play(true);
        }

        void RefreshData()
        {
            long lscore = RankLevelChangeMgr.Instance.lastScore;
            long cscore = RankLevelChangeMgr.Instance.curScore;
            Dictionary<string, object> lastRank = SkyTools.GetRankInfo(lscore);
            Dictionary<string, object> curRank = SkyTools.GetRankInfo(cscore);
            // The name and level are joined with no separator.
            curLevel.text = curRank["name"].ToString() + curRank["lv"].ToString();

            // Only a strict rise counts as up, so equal scores, such as 1200 to 1200, show the
            // demotion look just like 1250 to 1200 does.
            bool up = cscore > lscore ? true : false;

            // The badge comes from the user's current exp, not from curScore, so it follows
            // NetworkGameData.Users rather than the two scores above.
            Dictionary<string, object> head = SkyTools.GetRankInfo(NetworkGameData.Users.exp);
            icon_bg.spriteName = head["image"] as string;
            icon_level.spriteName = head["lv"] as string;

            // Both branches set all seven widgets, so switching between the looks never leaves
            // stale state.
            if (up)
            {
                line.spriteName = "line_victory";
                levelchangebgmasked.mainTexture = this.textureUp;
                speakerLeft.SetActive(true);
                speakerRight.SetActive(true);
                statuUp.SetActive(true);
                statuDown.SetActive(false);
                lightUp.SetActive(true);
            }
            else
            {
                line.spriteName = "blue_title";
                levelchangebgmasked.mainTexture = this.textureDown;
                speakerLeft.SetActive(false);
                speakerRight.SetActive(false);
                statuUp.SetActive(false);
                statuDown.SetActive(true);
                lightUp.SetActive(false);
            }

        }

        protected override void ShowAnim()
        {
            base.ShowAnim();
        }

        public void onClickExit()
        {
            Exit();
        }

        /// <summary>
        /// Plays every particle system assigned in the inspector array.
        /// </summary>
        public void PlayParticle()
        {
            for (int i = 0; i < speakerPat.Length; i++)
            {
                speakerPat[i].Play();
            }
        }

    }
}
