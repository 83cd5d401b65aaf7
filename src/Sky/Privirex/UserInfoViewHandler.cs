/*
 * Drives the user profile panel, which has a profile tab, a saved-video tab and a battle-report
 * tab. Each tab owns a button in tabs and a content object in root, both indexed by the
 * Userinfo_type value. Awake caches the labels and rank icons from fixed child paths and
 * subscribes to two NotificationCenter events. OnDestroy removes those subscriptions. Whenever the
 * view is enabled or entered, or one of those events fires, the profile fields or the list for the
 * active tab are rebuilt from NetworkGameData.Users and BattleReportMgr. The selected tab is kept
 * in the static tagId, so a reopened panel shows the last tab again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Sky.Privirex
{
    public class UserInfoViewHandler : IView
    {
        public static readonly string PrefabName = "UserInfo";
        /// <summary>
        /// Static, so the last selected tab outlives a single instance. Show reads it to restore
        /// the tab.
        /// </summary>
        public static Userinfo_type tagId;
        public Userinfo_type type;
        public GameObject[] root;
        public GameObject[] tabs;
        /// <summary>
        /// Capacity shown after the slash in the video counter, e.g. "3/5".
        /// </summary>
        const int videoNumMax = 5;
        public UILabel videoNums;
        public BattleReport_Item item;

        private static UserInfoViewHandler instance;
        /// <summary>
        /// Created lazily from the UserInfo prefab on first access, then reused.
        /// </summary>
        public static UserInfoViewHandler Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = InitInstance<UserInfoViewHandler>(PrefabName);
                }
                return instance;
            }
        }
        public int VideoNumMax {
            get {
                return videoNumMax;
            }
        }

        private UIButton icon_head;
        private UILabel lbl_nickname;
        private UILabel lbl_id;
        private UILabel lbl_follow;
        private UILabel lbl_fans;
        private UILabel lbl_wins;
        private UILabel lbl_winrate;
        private UILabel lbl_secScore;
        private UILabel lbl_subsection;

        private Transform scoreGrid;
        /// <summary>
        /// Position in icon_subsection where the icon for the player's own rank is placed. The
        /// other icons follow it cyclically.
        /// </summary>
        private int selectIndex = 2;
        /// <summary>
        /// Sprite names in rank order. RefreshSubSection matches the rank's "image" value against
        /// this array to get an index.
        /// </summary>
        private string[] subsecName = {"tbl_rank_info_img_bronze",
                                        "tbl_rank_info_img_silver",
                                        "tbl_rank_info_img_gold",
                                       "tbl_rank_info_img_platnum",
                                       "tbl_rank_info_img_diamond",
                                       "tbl_rank_info_img_challenger"};
        /// <summary>
        /// Filled by CatcheSubSectionObj with the "icon" sprite of each child of scoreGrid, in
        /// child order.
        /// </summary>
        private List<UISprite> icon_subsection;


        /// <summary>
        /// Shows only the chosen tab. It records the tab in tagId and type, and for the video and
        /// report tabs it also sets BattleReportMgr's type and shows the "Label" empty tip when the
        /// list is empty.
        /// </summary>
        void Refresh(Userinfo_type type)
        {
            tagId = type;
            // The loop assumes the enum values run 0 to n-1 and that tabs and root each hold at
            // least n entries in the same order. Otherwise the indexing throws.
            for (int i = 0; i < Enum.GetNames(typeof(Userinfo_type)).Length; i++)
            {
                if (type == (Userinfo_type)i)
                {
                    tabs[i].transform.FindChild("unSelect").gameObject.SetActive(false);
                    tabs[i].transform.FindChild("Select").gameObject.SetActive(true);
                    root[i].SetActive(true);
                }
                else
                {
                    tabs[i].transform.FindChild("unSelect").gameObject.SetActive(true);
                    tabs[i].transform.FindChild("Select").gameObject.SetActive(false);
                    root[i].SetActive(false);
                }
            }
            this.type = type;
            if (type == Userinfo_type.userInfo_video)
            {
                if (videoNums != null)
                {
                    // The counter is reset to 0 here. RefreshVideo writes the real count once the
                    // list is rebuilt.
                    videoNums.text = 0 + "/" + videoNumMax;
                }
                BattleReportMgr.Instance.Type = BattleReportType.BattleReportType_Video;
                GameObject nullTips = root[(int)type].transform.FindChild("Label").gameObject;
                if (BattleReportMgr.Instance.BattleReportList.Count > 0)
                {
                    nullTips.SetActive(false);
                }
                else
                {
                    nullTips.SetActive(true);
                }
            }
            else if (type == Userinfo_type.userInfo_report)
            {
                BattleReportMgr.Instance.Type = BattleReportType.BattleReportType_Normal;
                GameObject nullTips = root[(int)type].transform.FindChild("Label").gameObject;
                if (BattleReportMgr.Instance.BattleReportList.Count > 0)
                {
                    nullTips.SetActive(false);
                }
                else
                {
                    nullTips.SetActive(true);
                }
            }
        }

        /// <summary>
        /// Runs only while BattleReportMgr is in video mode. It clears the grid, adds one
        /// BattleReport_Item clone per report, updates the "k/5" counter and toggles the empty tip
        /// by k.
        /// </summary>
        public void RefreshVideo()
        {
            if (BattleReportMgr.Instance.Type == BattleReportType.BattleReportType_Video)
            {

                int k = 0;
                UIGrid temp = root[(int)type].transform.FindChild("Scroll View/Grid").GetComponent<UIGrid>();
                // Old rows are destroyed first so repeated refreshes do not stack duplicates.
                NGUITools.DestroyChildren(temp.transform);
                for (int i = 0; i < BattleReportMgr.Instance.BattleReportList.Count; i++)
                {
                    BattleReportMgr.Instance.BattleReportList[i].saveVideo = true;
                    if (BattleReportMgr.Instance.BattleReportList[i].saveVideo)
                    {
                        k++;
                        GameObject temp_Item = NGUITools.AddChild(temp.gameObject, item.gameObject);
                        temp_Item.GetComponent<BattleReport_Item>().Data = BattleReportMgr.Instance.BattleReportList[i];
                    }
                }
                if (videoNums != null)
                {
                    videoNums.text = k + "/" + videoNumMax;
                }

                // The grid is laid out again after children change, so the new rows are
                // positioned.
                temp.Reposition();

                GameObject nullTips = root[(int)type].transform.FindChild("Label").gameObject;
                if (k > 0)
                {
                    nullTips.SetActive(false);
                }
                else
                {
                    nullTips.SetActive(true);
                }
            }
        }

        /// <summary>
        /// Works like RefreshVideo for normal reports, without a counter. It runs only in normal
        /// mode and adds one row per report.
        /// </summary>
        public void RefreshReport()
        {
            if (BattleReportMgr.Instance.Type == BattleReportType.BattleReportType_Normal)
            {
                UIGrid temp = root[(int)type].transform.FindChild("Scroll View/Grid").GetComponent<UIGrid>();
                NGUITools.DestroyChildren(temp.transform);
                for (int i = 0; i < BattleReportMgr.Instance.BattleReportList.Count; i++)
                {
                    GameObject temp_Item = NGUITools.AddChild(temp.gameObject, item.gameObject);
                    temp_Item.GetComponent<BattleReport_Item>().Data = BattleReportMgr.Instance.BattleReportList[i];
                }

                temp.Reposition();

                GameObject nullTips = root[(int)type].transform.FindChild("Label").gameObject;
                if (BattleReportMgr.Instance.BattleReportList.Count > 0)
                {
                    nullTips.SetActive(false);
                }
                else
                {
                    nullTips.SetActive(true);
                }
            }
        }

        /// <summary>
        /// The Find paths must match the prefab hierarchy. A missing child makes GetComponent throw
        /// here.
        /// </summary>
        protected override void Awake()
        {
            Debuger.Log("UserInfoViewHandler Awake = " + icon_head);
            base.Awake();

            icon_head = transform.Find("content/Container/head").GetComponent<UIButton>();
            Debuger.Log("icon_head = " + icon_head);
            lbl_nickname = transform.Find("content/Container/nick/lbl_name").GetComponent<UILabel>();
            lbl_id = transform.Find("content/Container/lbl_id/value").GetComponent<UILabel>();
            lbl_follow = transform.Find("content/Container/property/follows/value").GetComponent<UILabel>();
            lbl_wins = transform.Find("content/Container/property/wins/value").GetComponent<UILabel>();
            lbl_fans = transform.Find("content/Container/property/fans/value").GetComponent<UILabel>();
            lbl_winrate = transform.Find("content/Container/property/winrate/value").GetComponent<UILabel>();


            lbl_subsection = transform.Find("content/Container/bottom/podium/lbl_level").GetComponent<UILabel>();
            lbl_secScore = transform.Find("content/Container/bottom/podium/lbl_score").GetComponent<UILabel>();
            scoreGrid = transform.Find("content/Container/bottom/Grid");
            // Must come after scoreGrid is assigned, because it reads scoreGrid's children.
            CatcheSubSectionObj();

            // Subscribes once per instance. OnDestroy removes the same two listeners.
            RegisterBDC();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            UniEventDispatcher.NotificationCenter.GetInstance().RemoveEventListener("EVENT_USERINFO_REFRESH", RefreshDate);
            UniEventDispatcher.NotificationCenter.GetInstance().RemoveEventListener(RefreshBattleReport_TYPE.BattleReport_Refresh.ToString(), RefreshDate);
        }

        /// <summary>
        /// Every activation reloads the profile fields, so values changed while the panel was
        /// hidden show up.
        /// </summary>
        protected override void OnEnable()
        {
            base.OnEnable();
            RefreshDate();
        }

        private void RegisterBDC()
        {
            UniEventDispatcher.NotificationCenter.GetInstance().AddEventListener("EVENT_USERINFO_REFRESH", RefreshDate);
            UniEventDispatcher.NotificationCenter.GetInstance().AddEventListener(RefreshBattleReport_TYPE.BattleReport_Refresh.ToString(), RefreshDate);
        }
        /// <summary>
        /// Fills the data before Show, so Show's tab switch runs on current values.
        /// </summary>
        public override void Enter()
        {
            RefreshDate();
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
            // Restores the tab last chosen, even one chosen on an earlier instance.
            Refresh(tagId);
        }
        public override void Out()
        {
            base.Out();
        }


        public void onClickTabs(GameObject temp)
        {
            // The tag of the clicked object must exactly equal a Userinfo_type name. Enum.Parse
            // throws otherwise.
            Refresh((Userinfo_type)Enum.Parse(typeof(Userinfo_type), temp.tag));
        }
        public void onClickExit()
        {
            BackView();
        }
        public void onClickChangeNickname()
        {
            ViewManager.JumpTo(ChangeNameViewHandler.PrefabName, ViewType.levitate);
            UmengHelper.ChangeNameEnter();
        }

        public void onClickChangeHead()
        {
            // Preselects the head category in the shop before jumping to it.
            ShopCtrl.Instance.SetTargetTab(ShopMgr.ProductEnum.head, false, ShopMgr.PopEnum.all);
            ViewManager.JumpTo(ShopView.PrefabName, ViewType.levitate);
        }

        public void onClickSeasonRule()
        {
            ViewManager.JumpTo(SeasonRuleHandler.PrefabName, ViewType.levitate);
        }
        public void onClickSeasonReward()
        {
            ViewManager.JumpTo(SeasonRewardHandler.PrefabName, ViewType.levitate);
        }


        /// <summary>
        /// Event handler. It refreshes only what the active tab shows: profile fields, the video
        /// list or the report list.
        /// </summary>
        private void RefreshDate(UniEventDispatcher.Notification notific)
        {
            switch (type)
            {
                case Userinfo_type.userInfo_info:
                    RefreshDate();
                    break;
                case Userinfo_type.userInfo_video:
                    RefreshVideo();
                    break;
                case Userinfo_type.userInfo_report:
                    RefreshReport();
                    break;
            }
        }

        /// <summary>
        /// Does nothing until NetworkGameData.Users exists. Then it writes the profile labels and
        /// the rank section.
        /// </summary>
        public void RefreshDate()
        {
            if (NetworkGameData.Users == null)
            {
                return;
            }
            var userInfo = NetworkGameData.Users;
            Debuger.Log("icon_head = " + icon_head);
            Debuger.Log("icon_head = " + SkyTools.getPropImg(userInfo.headId));
            icon_head.normalSprite = SkyTools.getPropImg(userInfo.headId);
            lbl_nickname.text = userInfo.nickName;
            lbl_id.text = userInfo.userId.ToString();
            lbl_follow.text = userInfo.followNum.ToString();
            lbl_wins.text = userInfo.winCount.ToString();
            lbl_fans.text = userInfo.fansNum.ToString();
            // Win rate as a percent with two decimals. For example, 3 wins in 4 fights gives
            // "75.00%", and zero fights gives "0.00%" so there is no division by zero.
            lbl_winrate.text = string.Format("{0:0.00%}", userInfo.fightCount != 0? (float)userInfo.winCount / userInfo.fightCount : 0f);

            RefreshSubSection();
        }

        /// <summary>
        /// Shows the rank name, level, progress text and icon row derived from the user's exp.
        /// </summary>
        public void RefreshSubSection()
        {
            // Covers a call made before Awake has cached the icons.
            if (icon_subsection == null)
            {
                CatcheSubSectionObj();
            }
            var rankInfo = SkyTools.GetRankInfo(NetworkGameData.Users.exp);
            lbl_subsection.text = (rankInfo["name"] as string) + rankInfo["lv"];
            int imageIndex = Array.FindIndex(subsecName, (c) => c.Equals(rankInfo["image"] as string));
            // A rank image that is not in subsecName falls back to index 0.
            imageIndex = imageIndex >= 0 ? imageIndex : 0;
            var rankList = PlayRankHelper.Instance.GetRankList();
            // Compares each list entry with rankInfo by reference, so a match needs GetRankInfo to
            // return the same dictionary object the list holds.
            var rankId = rankList.FindIndex(c => c == rankInfo);
            // A found rank that is not the last shows "exp/score" using that entry's score. Not
            // found, or the last rank, shows the fixed label instead.
            if (rankId >= 0 && rankId < rankList.Count - 1)
            {
                lbl_secScore.text = NetworkGameData.Users.exp + "/" + (rankList[rankId] as Dictionary<string, object>)["score"];
            }
            else
            {
                lbl_secScore.text = "最强王者";
            }
            int iconCount = icon_subsection.Count;
            for (int i = 0, count = iconCount; i < count; i++)
            {
                // Rotates the sprites so the icon at selectIndex shows the current rank. For
                // example, with 6 icons and imageIndex 3, icon 2 gets subsecName[3], icon 3 gets
                // [4], and so on, until icon 1 gets [2].
                var iconIndex = (selectIndex + i) % count;
                var subIndex = (imageIndex + i) % count;
                icon_subsection[iconIndex].spriteName = subsecName[subIndex];
            }
        }

        /// <summary>
        /// Rebuilds the icon cache from scoreGrid's current children. Clearing first keeps a repeat
        /// call from doubling the list.
        /// </summary>
        void CatcheSubSectionObj()
        {
            if (icon_subsection == null)
            {
                icon_subsection = new List<UISprite>();
            }
            icon_subsection.Clear();
            int childCount = scoreGrid.childCount;
            for (int i = 0; i < childCount; i++)
            {
                UISprite itemIcon = scoreGrid.GetChild(i).FindChild("icon").GetComponent<UISprite>();
                icon_subsection.Add(itemIcon);
            }
        }

        /// <summary>
        /// Sets the grid cell width from the camera aspect ratio. For example, aspect 16/9 gives
        /// sizey 1920 and a width of 200/960*1920-100 = 300.
        /// </summary>
        void AdjustSortWidth()
        {
            float sizex = Camera.main.aspect;
            float sizey = 1080 * sizex;
            float cellWith = 200.0f / 960 * sizey - 100;
            UIGrid itemGrid = scoreGrid.GetComponent<UIGrid>();
            itemGrid.cellWidth = cellWith;
            itemGrid.Reposition();
        }
    }
}
