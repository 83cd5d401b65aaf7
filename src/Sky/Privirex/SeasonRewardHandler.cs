/*
 * Lists the season reward for every rank as a horizontal NGUI grid, then scrolls to and animates
 * around the player's own rank. RefreshData runs once from Awake. It reuses existing grid
 * children, clones the first child for any extra ranks, and fills each cell's icon, name and gold
 * and diamond rewards. Show schedules CheckLocalMark shortly afterwards. CheckLocalMark highlights
 * the cell matching the player's experience, shifts the scroll view so that cell comes first, then
 * calls PlayAnimation. PlayAnimation starts staggered tweens on the cells in view. The children,
 * tweenList and RankList lists share indices with one another, and curLvelIndex holds the
 * highlighted cell.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using com.melretra.server.yangyang.pub.util.consts;

namespace Sky.Privirex
{
    public class SeasonRewardHandler : IView
    {
        private static SeasonRewardHandler instance;

        private UIGrid Grid;
        private UIScrollView scroll;
        private UIPanel panel;
        private UILabel lbl_time;

        /// <summary>
        /// Index into children of the highlighted cell. It starts at 0, and CheckLocalMark clears
        /// that cell before choosing a new one.
        /// </summary>
        private int curLvelIndex;

        private List<Transform> children;
        private List<UITweener> tweenList;
        private List<System.Object> RankList;
        /// <summary>
        /// The container height rises linearly from minHeight for the first rank toward maxHeight.
        /// </summary>
        public float minHeight = 510f;
        public float maxHeight = 552f;

        /// <summary>
        /// Start-time delay between consecutive animated cells, in seconds.
        /// </summary>
        public float secWait = 0.05f;

        public static readonly string PrefabName = "SeasonReward";
        public static SeasonRewardHandler Instance
        {
            get
            {

                if (instance == null)
                {
                    instance = IView.InitInstance<SeasonRewardHandler>(PrefabName);
                }
                return instance;
            }
        }




        protected override void Awake()
        {
            base.Awake();
            Grid = transform.Find("content/Scroll View/grid").GetComponent<UIGrid>();
            scroll = transform.Find("content/Scroll View").GetComponent<UIScrollView>();
            panel = scroll.GetComponent<UIPanel>();
            lbl_time = transform.Find("content/lbl_time/lbl_time").GetComponent<UILabel>();
            RefreshData();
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
            Invoke("CheckLocalMark", 0.01f);
        }

        public void onClickBtn_Exit()
        {
            BackView(); 
        }

        public void RefreshData()
        {  
            // Shows the days left in the month. A 31-day month on day 10 shows "21", and the last
            // day shows "0".
            lbl_time.text = (DateTime.DaysInMonth(GameUtil.GetNowDateTime().Year,GameUtil.GetNowDateTime().Month) - GameUtil.GetNowDateTime().Day) + "";
            children = new List<Transform>();
            tweenList = new List<UITweener>();
            RankList = PlayRankHelper.Instance.GetRankList();


            // The first grid child is the template that is cloned for any ranks beyond the
            // existing children.
            Transform baseTransform = Grid.transform.GetChild(0);//basePanel
            int childrenCount = Grid.transform.childCount;

            for (int i = 0, length = RankList.Count; i < length; i++)
            {
                Transform panel;
                if (i >= childrenCount)
                {
                    panel = NGUITools.AddChild(Grid.gameObject, baseTransform.gameObject).transform;
                }
                else
                {
                    panel = Grid.GetChild(i);
                }

                children.Add(panel);
                tweenList.Add(panel.GetComponent<UITweener>());

                Dictionary<string, System.Object> rank = RankList[i] as Dictionary<string, System.Object>;


                // Every mark starts hidden. CheckLocalMark turns on only the player's own cell.
                panel.Find("mark").gameObject.SetActive(false);

                UISprite bgSp = panel.Find("bg").GetComponent<UISprite>();
                UISprite iconSp = panel.Find("Container/rank_icon").GetComponent<UISprite>();
                UILabel lbl_ranName = panel.Find("Container/lbl_rankName").GetComponent<UILabel>();
                UISprite reward1Sp = panel.Find("Container/reward1/icon").GetComponent<UISprite>();
                UILabel lbl_reward1 = panel.Find("Container/reward1/Label").GetComponent<UILabel>();
                UISprite reward2Sp = panel.Find("Container/reward2/icon").GetComponent<UISprite>();
                UILabel lbl_reward2 = panel.Find("Container/reward2/Label").GetComponent<UILabel>();
                UIWidget widget = panel.Find("Container").GetComponent<UIWidget>();


                bgSp.spriteName = "rank_bg";
                iconSp.spriteName = rank["image"] as string;
                lbl_ranName.text = (rank["name"] as string) + (rank["lv"] as string);
                reward1Sp.spriteName = SkyTools.getPropIcon(Consts_Fields.GOLD);
                reward2Sp.spriteName = SkyTools.getPropIcon(Consts_Fields.DIAMOND);
                lbl_reward1.text = "x" + rank["gold"].ToString();
                lbl_reward2.text = "x" + rank["diamond"].ToString();
                // Uses i/length, so the last cell stays just below maxHeight. With 10 ranks, i=5
                // gives 531 and i=9 gives 547.8, rounded to 548.
                widget.height = Mathf.RoundToInt(Mathf.Lerp(minHeight, maxHeight, (float)i / (float)length));
            }

            // Removes children beyond the rank count, but never child 0, so the template survives
            // even with an empty rank list.
            for (int i = childrenCount - 1, length = RankList.Count; i >= length && i > 0; i--)
            {
                Destroy(Grid.transform.GetChild(i).gameObject);
            }

            Grid.Reposition();
        }

        /// <summary>
        /// Unmarks the previously highlighted cell first, so at most one cell shows the player
        /// marker.
        /// </summary>
        private void CheckLocalMark()
        {
            children[curLvelIndex].Find("bg").GetComponent<UISprite>().spriteName = "rank_bg";
            children[curLvelIndex].Find("mark").gameObject.SetActive(false);

            Dictionary<string, System.Object> rank = SkyTools.GetRankInfo(NetworkGameData.Users.exp);

            // Matches by reference, like the data view. If no rank is found, nothing is
            // highlighted and the animation still starts from the old curLvelIndex.
            int rankIndex = RankList.FindIndex(c => c == rank);
            if (rankIndex >= 0)
            {
                curLvelIndex = rankIndex;

                children[curLvelIndex].Find("bg").GetComponent<UISprite>().spriteName = "rank_bg_self";
                children[curLvelIndex].Find("mark").gameObject.SetActive(true);
                children[curLvelIndex].Find("mark/head_icon").GetComponent<UISprite>().spriteName = SkyTools.getPropIcon(NetworkGameData.Users.headId);

                scroll.ResetPosition();
                Vector3 pos = scroll.transform.localPosition;
                // Moves the panel left by the cell's x, then clamps to scrollX so the view never
                // passes the last cell. For example, cellWidth 200, 10 cells and view width 800
                // give scrollX -1200, so a cell at x=1600 is clamped to -1200.
                pos.x -= children[curLvelIndex].transform.localPosition.x;
                float scrollX = -(Grid.cellWidth * children.Count - panel.GetViewSize().x);
                pos.x = pos.x < scrollX ? scrollX : pos.x;
                scroll.transform.localPosition = pos;
                // Offsets the clip region opposite to the panel move, so the visible window
                // follows the new content position.
                panel.clipOffset = new Vector2(-pos.x, 0);
            }

            PlayAnimation();

        }
        private void PlayAnimation()
        {
            int viewCellCount = Mathf.CeilToInt(panel.GetViewSize().x / Grid.cellWidth);
            int firstIndex = curLvelIndex;
            // Starts at the highlighted cell unless the window would run past the end; it then
            // starts viewCellCount from the end, never below 0. For example, a view of 800, a cell
            // width of 200, 10 cells and curLvelIndex 8 give 4 cells per view and a first index of
            // 6.
            firstIndex = Mathf.Max(0, firstIndex + viewCellCount - 1 < children.Count ? firstIndex : children.Count - viewCellCount);
            int lastIndex = firstIndex + viewCellCount;
            // The bound i <= lastIndex allows up to viewCellCount+1 cells, still capped by the
            // number of children.
            for (int i = firstIndex, length = children.Count; i < length && i <= lastIndex; i++)
            {
                // Each cell's UITweener must be a TweenPosition, or the cast yields null.
                TweenPosition tp = tweenList[i] as TweenPosition;
                // Pinning from.x and to.x to the current x keeps grid placement intact, so only
                // the other axes animate.
                tp.from.x = tp.transform.localPosition.x;
                tp.to.x = tp.transform.localPosition.x;
                // Staggers the starts: 0, 0.05 and 0.10 seconds for the first three cells at the
                // default secWait.
                tp.delay = (i - firstIndex) * secWait;
                tp.ResetToBeginning();
                tp.PlayForward();
            }
        }

    }
}
