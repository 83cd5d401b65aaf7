/*
 * Shows the rules screen, which lists each sheep's stats and lets the player switch the in-game
 * guide on or off. The single instance is built from the "Rule" prefab the first time Instance is
 * read. Awake walks the rows under content/sheeps once and keeps each row's widgets in parallel
 * lists that share the row index. RefreshData then fills row i from the entry "sheep{i+1}" in
 * sheepInfo.json. Every Show fills the rows again and replays the staggered icon tweens, and the
 * guide slider's tween direction follows the stored guide state.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using XLua;

namespace Sky.Privirex
{
    [Hotfix]
    public class RuleHandler : IView
    {
        private static RuleHandler instance;

        public static readonly string PrefabName = "Rule";

        public static RuleHandler Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = InitInstance<RuleHandler>(PrefabName);
                }
                return instance;
            }
        }

        UIGrid Grid;

        /// <summary>
        /// These lists are filled in Awake. Index i in every list refers to the same child of Grid,
        /// so all the lists have the same length.
        /// </summary>
        List<UIGrid> starGrids;
        List<UISprite>sheepIcons;
        List<UILabel> lbl_names, lbl_powers,lbl_volecitys, lbl_scores;
        List<UITweener> tweens;
        TweenPosition btn_moveBtn;

        private RuleHandler() { }

        protected override void Awake()
        {
            base.Awake();

            Grid = transform.Find("content/sheeps").GetComponent<UIGrid>();
            btn_moveBtn = transform.Find("content/btn_guideSwitch/moveBtn").GetComponent<TweenPosition>();
            starGrids = new List<UIGrid>();
            sheepIcons = new List<UISprite>();
            lbl_names = new List<UILabel>();
            lbl_powers = new List<UILabel>();
            lbl_volecitys = new List<UILabel>();
            lbl_scores = new List<UILabel>();
            tweens = new List<UITweener>();
            for (int i = 0, count = Grid.transform.childCount; i < count; i++)
            {
                Transform child = Grid.transform.GetChild(i);
                UIGrid starGrid = child.Find("stars").GetComponent<UIGrid>();
                UISprite sheepIcon = child.Find("sheep_icon").GetComponent<UISprite>();
                UILabel lbl_name = child.Find("lbl_name").GetComponent<UILabel>();
                UILabel lbl_power = child.Find("desc_power/lbl_Val").GetComponent<UILabel>();
                UILabel lbl_volecity = child.Find("desc_volecity/lbl_Val").GetComponent<UILabel>();
                UILabel lbl_score = child.Find("desc_score/lbl_Val").GetComponent<UILabel>();

                starGrids.Add(starGrid);
                sheepIcons.Add(sheepIcon);
                lbl_names.Add(lbl_name);
                lbl_powers.Add(lbl_power);
                lbl_volecitys.Add(lbl_volecity);
                lbl_scores.Add(lbl_score);
                // ShowSheepAnim replays this tween, so each sheep_icon object carries the tweener
                // that animates its row.
                tweens.Add(sheepIcon.GetComponent<UITweener>());
            }
            // The rows are filled once when the view is created, and Show fills them again each
            // time the view opens.
            RefreshData();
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
            base.Show();
            RefreshData();
            StartCoroutine(ShowSheepAnim());
        }

        public override void Out()
        {
            base.Out();
        }

        public void OnClickExit()
        {
            BackView();
        }
        public void OnClickTeachLevel()
        {
            // Records the tutorial entry, sets the guide-level flag and starts guide mode before
            // closing this view.
            UmengHelper.TutorialEnter();
            Guide.bGuideLevel = true;
            IngameGuide.enterGuideMode();
            Out();
        }

        public void OnClickOpenGuide(Vector3 from, Vector3 to, Vector3 movePos)
        {
            // The slider's x shows which end it was dropped at. At from, the guide state becomes 0
            // and the tween plays forward. At to, the state becomes 1 and the tween plays in
            // reverse, which matches the mapping RefreshData uses. If from.x equals to.x, both
            // branches run and state 1 wins.
            if(movePos.x == from.x)
            {
                Guide.setGuideUIActive(0);
                btn_moveBtn.Play(true);
            }
            if (movePos.x == to.x)
            {
                Guide.setGuideUIActive(1);
                btn_moveBtn.Play(false);
            }
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        private void RefreshData()
        {
            // Rows are matched to the keys "sheep1", "sheep2" and so on by position. The JSON must
            // hold consecutive keys starting at sheep1 and no more entries than Grid has rows, or
            // the key lookup or starGrids[i] throws.
            Dictionary<string, object> json = GameUtil.getJson("sheepInfo.json");
            int count = json.Count;

            for (int i = 0; i < count; i++)
            {
                Dictionary<string, object> data = json["sheep" + (i + 1)] as Dictionary<string, object>;
                // The parsed numbers come back boxed as Int64, so they are unboxed as long.
                long star = (System.Int64)data["star"];
                string name = data["name"] as string;
                string iconName = "sheep_" + (i + 1);
                long weight = (System.Int64)data["kg"];
                long velocity = (System.Int64)data["velocity"];
                long input = (System.Int64)data["score"];

                UIGrid starGrid = starGrids[i];
                // The first star is the template for the clones. The two loops make the child
                // count equal to star. With 3 stars present and star 5, j takes the values 3 and 4
                // and adds two clones. With star 1, j takes 3 then 2 and destroys the last two
                // children.
                GameObject starObj = starGrid.transform.GetChild(0).gameObject;
                for (int j = starGrid.transform.childCount; j < star; j++)
                {
                    NGUITools.AddChild(starGrid.gameObject, starObj);
                }

                for (int j = starGrid.transform.childCount; j > star; j--)
                {
                    Destroy(starGrid.transform.GetChild(j - 1).gameObject);
                }

                // Destroy only takes effect at the end of the frame, so the layout runs a moment
                // later, after the removed stars are gone.
                starGrid.Invoke("Reposition", 0.01f);
                lbl_names[i].text = name;
                sheepIcons[i].spriteName = iconName;
                lbl_powers[i].text = weight.ToString();
                lbl_volecitys[i].text = velocity.ToString();
                lbl_scores[i].text = input.ToString();
            }
            // The tween plays forward when the guide state is anything other than 1 and in reverse
            // when it is 1, so the slider shows the stored setting.
            btn_moveBtn.Play(Guide.getGuideUIActive() != 1);
        }

        private IEnumerator ShowSheepAnim()
        {
            // Every icon is rewound first. After 0.2 s they start one by one, 0.05 s apart, so
            // with four rows the last one starts at 0.35 s.
            for (int i = 0,count = tweens.Count; i < count; i++)
            {
                tweens[i].ResetToBeginning();
            }

            yield return new WaitForSeconds(0.2f);

            for (int i = 0, count = tweens.Count; i < count; i++)
            {
                tweens[i].PlayForward();
                yield return new WaitForSeconds(0.05f);
            }
        }
    }
}
