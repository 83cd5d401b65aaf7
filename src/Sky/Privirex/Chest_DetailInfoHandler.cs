/*
 * A detail view for one chest type, showing one grid page per chest level. Each page holds the
 * icons of that level's reward props. Show rebuilds the pages from ChestMgr's level and reward
 * tables for ChestCtrl's current chest, then centres the page for the user's current treasure
 * level. The arrow buttons and onChildCenter keep curIndex in step with the centred page.
 * onChildCenter refreshes the level, exp bar, lock tip, reward-count text and arrow visibility.
 * Show retains and Exit releases the shared NotDeletegateView count, so the two calls pair up.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.melretra.yangyang.protobuf;
using QFramework;

namespace Sky.Privirex
{
    public class Chest_DetailInfoHandler : IView
    {
        private UIScrollView scroll;
        private UIPanel panel;
        private UIGrid grid;
        private UICenterOnChild centerOnChild;
        private UILabel lbl_chestLevel;
        private UILabel lbl_expVal;
        private UILabel lbl_lockTip;
        private UILabel lbl_awardNum;

        private UISprite exp_processVal;
        private UISprite arrow_left;
        private UISprite arrow_right;
        /// <summary>
        /// These fields describe the chest being shown, the user's progress on it and the position
        /// of the centred level page. RefreshData and onChildCenter fill them in.
        /// </summary>
        private PropInv curChest;
        private UserTreasure curChestInfo;
        private int curIndex;


        private ChestCtrl ctrl { get { return ChestCtrl.Instance; } }

        protected override void Awake()
        {
            base.Awake();
            scroll = transform.Find("content/ScrollView").GetComponent<UIScrollView>();
            panel = scroll.transform.GetComponent<UIPanel>();
            grid = transform.Find("content/ScrollView/Grid").GetComponent<UIGrid>();
            centerOnChild = transform.Find("content/ScrollView/Grid").GetComponent<UICenterOnChild>();

            lbl_chestLevel = transform.Find("content/title/level/lbl_val").GetComponent<UILabel>();
            lbl_expVal = transform.Find("content/title/exp_proccess/lbl_val").GetComponent<UILabel>();
            lbl_lockTip = transform.Find("content/title/lbl_lockTip").GetComponent<UILabel>();
            lbl_awardNum = transform.Find("content/rewardnum").GetComponent<UILabel>();

            exp_processVal = transform.Find("content/title/exp_proccess/process_val").GetComponent<UISprite>();
            arrow_left = transform.Find("content/leftArrow").GetComponent<UISprite>();
            arrow_right = transform.Find("content/rightArrow").GetComponent<UISprite>();
        }

        public override void Enter()
        {
            Show();
        }

        public override void Exit()
        {
            IView.NotDeletegateViewRelease();
            Out();
        }
        public override void Show()
        {
            IView.NotDeletegateViewRetain();
            base.Show();
            RefreshData();

            // The level list holds boxed longs, hence the double cast. If the user's level is not
            // in the list, index is -1 and no page is centred.
            int index = ChestMgr.Instance.chestId_levels[curChest.PropId].FindIndex((c) => { return (int)(long)c == curChestInfo.treasureLevel; });
            if (index >= 0)
            {
                GameObject lvItem = grid.transform.GetChild(index).gameObject;
                CenterItemByIndex(index);
                onChildCenter(lvItem);
            }
        }

        private void RefreshData()
        {
            int id = ctrl.curChestId;
            
			curChest = QSingleton<PropManager>.Instance.PropsDic[id];
            // A chest the user has no record for gets a new UserTreasure carrying only its type
            // id, so later lookups by treasureTypeId still work.
            curChestInfo = ChestMgr.Instance.ChestInfoDic.ContainsKey(id) ? ChestMgr.Instance.ChestInfoDic[id] : new UserTreasure { treasureTypeId = id };
            InitChestLevelItems(curChest);
        }

        public void onClickExit()
        {
            Exit();
        }

        /// <summary>
        /// 初始化 宝箱内部碎片的信息
        /// </summary>
        private void InitChestLevelItems(PropInv chest)
        {

            // Reuses existing grid children and clones child 0 as the template for any extra
            // level. Reward props come from the "typeId_level" key.
            List<object> chestLevels = ChestMgr.Instance.chestId_levels[chest.PropId];
            int level_Count = chestLevels.Count;
            int count = grid.transform.childCount;
            Transform levelItem = grid.transform.GetChild(0);

            for (int i = 0, length = level_Count; i < length; i++)
            {
                Transform rd;
                if (i >= count)
                {
                    rd = NGUITools.AddChild(grid.gameObject, levelItem.gameObject).transform;
                }
                else
                {
                    rd = grid.transform.GetChild(i);
                }

                rd.gameObject.SetActive(true);
                UIGrid chestLevelItems = rd.Find("Grid").GetComponent<UIGrid>();
                List<object> chestLevelRewards = ChestMgr.Instance.chestId_level_rewardProps[curChestInfo.treasureTypeId + "_" + chestLevels[i]];

                InitLevelRewardItems(chestLevelItems, chestLevelRewards);
            }

            // Surplus children are trimmed from the end. Child 0 is only hidden, never destroyed,
            // because it is the template. For example, with 5 children and 3 levels, children 4
            // and 3 are destroyed. With 0 levels, children 4 to 1 are destroyed and child 0 is
            // hidden.
            for (int i = count - 1, length = level_Count; i >= length; i--)
            {
                if (i == 0)
                {
                    levelItem.gameObject.SetActive(false);
                }
                else
                {
                    Destroy(grid.transform.GetChild(i).gameObject);
                }
            }

            grid.Reposition();
        }

        /// <summary>
        /// 初始化 每一个宝箱等级的 碎片图片
        /// </summary>
        private void InitLevelRewardItems(UIGrid grid, List<object> rewardlist)
        {
            Transform reward = grid.transform.GetChild(0);
            int count = grid.transform.childCount;
            for (int i = 0, length = rewardlist.Count; i < length; i++)
            {
                Transform rd;
                if (i >= count)
                {
                    rd = NGUITools.AddChild(grid.gameObject, reward.gameObject).transform;
                }
                else
                {
                    rd = grid.transform.GetChild(i);
                }
                rd.gameObject.SetActive(true);
                int rewardId = (int)(long)rewardlist[i];

                UISprite iconSprite = rd.Find("icon").GetComponent<UISprite>();
                iconSprite.spriteName = SkyTools.getPropIcon(rewardId);
            }

            for (int i = count - 1, length = rewardlist.Count; i >= length; i--)
            {
                if (i == 0)
                {
                    reward.gameObject.SetActive(false);
                }
                else
                {
                    Destroy(grid.transform.GetChild(i).gameObject);
                }
            }

            grid.Reposition();
        }

        /// <summary>
        /// Moves one page left and stops at the first page. The right arrow mirrors this and stops
        /// at the last child.
        /// </summary>
        public void onClickBtn_LeftArrow()
        {
            if (curIndex > 0)
            {
                GameObject centerObj = grid.transform.GetChild(--curIndex).gameObject;
                centerOnChild.CenterOn(centerObj.transform);
                onChildCenter(centerObj);
            }
        }

        public void onClickBtn_RightArrow()
        {
            if (curIndex < grid.transform.childCount - 1)
            {
                GameObject centerObj = grid.transform.GetChild(++curIndex).gameObject;
                centerOnChild.CenterOn(centerObj.transform);
                onChildCenter(centerObj);
            }
        }

        public void onChildCenter(GameObject centerObj)
        {
            // The sibling index becomes curIndex, so the order of grid children must match the
            // order of the level list.
            curIndex = centerObj.transform.GetSiblingIndex();
            int curLevel = (int)(long)ChestMgr.Instance.chestId_levels[curChestInfo.treasureTypeId][curIndex];
            bool isCurrentLevel = curLevel == curChestInfo.treasureLevel;
            int exp;
            int expNextLevel;
            // Only the user's current level shows exp progress. For example, exp 30 and
            // nextLevelExp 120 give fillAmount 0.25. Every other level shows the lock tip instead.
            if (isCurrentLevel)
            {
                exp = curChestInfo.treasureExp;
                expNextLevel = curChestInfo.nextLevelExp;
                lbl_expVal.text = string.Format("{0}/{1}", exp, expNextLevel);
                exp_processVal.fillAmount = (float)exp
                    / expNextLevel;
                exp_processVal.transform.parent.gameObject.SetActive(true);
                lbl_lockTip.gameObject.SetActive(false);
            }
            else
            {
                lbl_lockTip.gameObject.SetActive(true);
                exp_processVal.transform.parent.gameObject.SetActive(false);
            }

            lbl_chestLevel.text = curLevel.ToString();

            List<object> ll = ChestMgr.Instance.chestId_level_rewardNum[curChestInfo.treasureTypeId + "_" + curLevel];
            // The prop description is a template whose X and Y are replaced by the min and max
            // piece counts for this level. If the description is empty, a built-in sentence with
            // the same two numbers is used.
            string tip = (string)PropHelper.Instance.GetPropInfoWithPropId(curChestInfo.treasureTypeId)["prop_desc"];
            if (!string.IsNullOrEmpty(tip))
            {
                tip = tip.Replace("X", ll[0].ToString())
                    .Replace("Y", ll[1].ToString());
            }
            else
            {
                tip = "宝箱内含有" + (int)(long)ll[0] + "~" + (int)(long)ll[1] + "个碎片，碎片内容为上图所示";
            }
            lbl_awardNum.text = tip;

            arrow_left.gameObject.SetActive(curIndex > 0);
            arrow_right.gameObject.SetActive(curIndex < grid.transform.childCount - 1);
        }

        /// <summary>
        /// Shifts the scroll panel left by the item's x and sets clipOffset to the opposite value,
        /// so the clip area stays in place while the item moves under its centre. For example, an
        /// item at x=400 with the panel at 0 after reset gives panel x=-400 and clipOffset.x=400.
        /// </summary>
        private void CenterItemByIndex(int index)
        {
            scroll.ResetPosition();
            Vector3 pos_panel = scroll.transform.localPosition;
            pos_panel.x = pos_panel.x - grid.transform.GetChild(index).localPosition.x;
            scroll.transform.localPosition = pos_panel;

            pos_panel.x = -pos_panel.x;
            panel.clipOffset = pos_panel;
        }
    }
}
