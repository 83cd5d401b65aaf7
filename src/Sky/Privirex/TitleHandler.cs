/*
 * Runs the title bar: it shows the player's avatar, name, rank sprites, season month, diamonds and
 * gold, and it slides the bar, head block, fortune bar and back button in and out with
 * TweenPosition animations. Instance is created on first access from the Title prefab. Awake
 * caches the child components and subscribes to EVENT_USERINFO_REFRESH, and OnDestroy removes that
 * listener. Both that event and OnEnable run refreshUserData. The first show or hide call runs
 * InitTween, which adjusts the tween paths and records rest positions. Each show method then sets
 * index and reSet so that FixedUpdate plays that tween once more toward its recorded position.
 */
using System.Collections.Generic;
using UnityEngine;
using UniEventDispatcher;

namespace Sky.Privirex
{
    public class TitleHandler : IView
    {
        #region[属性]

        private static TitleHandler instance;
        public static readonly string PrefabName = "Title";
        public static TitleHandler Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = InitInstance<TitleHandler>(PrefabName, null);
                }
                return instance;
            }
        }

        /// <summary>
        /// Target for the title tween. It stays null until the first Show captures the title's
        /// local position.
        /// </summary>
        private Vector3? tp_tilteLocalPosition = null;

        private UIButton backBtn;
        private UILabel lbl_name;
        private UILabel lbl_Dimon;
        private UILabel lbl_Gold;
        //赛季
        private UILabel lbl_time;
        private UISprite icon_lv;
        private UISprite icon_level;
        private UIButton icon_head;
        //tween
        bool tweenInited = false;
        private TweenPosition tp_title;
        private TweenPosition tp_back;
        private TweenPosition tp_head;
        private TweenPosition tp_fortune;
        private Vector3 tp_titlePosition;
        private Vector3 tp_backPosition;
        private Vector3 tp_headPosition;
        private Vector3 tp_fortunePosition;

        /// <summary>
        /// reSet asks FixedUpdate for one reSetPosition pass, but that pass only happens after
        /// InitTween has cleared setPosition by recording the rest positions. index chooses the
        /// tween the pass replays: 1 is the head, 2 the fortune bar, 3 the back button, and any
        /// other value replays none.
        /// </summary>
        private bool reSet;
        private bool setPosition;
        private int index;
        #endregion
        /// <summary>
        /// 销毁
        /// </summary>
        protected override void OnDestroy()
        {
            UniEventDispatcher.NotificationCenter.GetInstance().RemoveEventListener("EVENT_USERINFO_REFRESH", refreshUser);
        }
        /// <summary>
        /// 初始化
        /// </summary>

        protected override void Awake()
        {

            tweenInited = false;
            backBtn = transform.Find("Content/backbtn").GetComponent<UIButton>();
            lbl_Dimon = transform.Find("Content/fortune/diamond/lbl_num").GetComponent<UILabel>();
            lbl_Gold = transform.Find("Content/fortune/gold/lbl_num").GetComponent<UILabel>();
            lbl_name = transform.Find("Content/head/userName").GetComponent<UILabel>();
            icon_head = transform.Find("Content/head").GetComponent<UIButton>();

            tp_title = transform.Find("Content").GetComponent<TweenPosition>();
            tp_fortune = transform.Find("Content/fortune").GetComponent<TweenPosition>();

            //玩家信息
            icon_level = transform.Find("Content/head/level_mark").GetComponent<UISprite>();
            tp_back = backBtn.GetComponent<TweenPosition>();
            tp_head = lbl_name.transform.parent.GetComponent<TweenPosition>();
            lbl_time = transform.Find("Content/head/season/lbl_time").GetComponent<UILabel>();
            icon_lv = transform.Find("Content/head/level_mark/icon_lv").GetComponent<UISprite>();
            // The name stays hidden until the finish listener added in showHead enables it.
            lbl_name.enabled = false;
            NotificationCenter.GetInstance().AddEventListener("EVENT_USERINFO_REFRESH", refreshUser);

            reSet = true;
            setPosition = true;
        }

        //界面下移时添加标志位，防止自动跳下来
        void FixedUpdate()
        {
            if (reSet == true)
            {
                if (setPosition == false)
                    reSetPosition();
            }
        }

        //按照显示顺序赋值
        void reSetPosition()
        {
            // Points the chosen tween at the position InitTween recorded and plays it forward
            // again. reSet is cleared in every case, so the request left by Awake, with index
            // still 0, is used up without moving anything.
            if (index == 1)
            {
                tp_head.to = tp_headPosition;
                tp_head.PlayForward();
            }
            else if (index == 2)
            {
                tp_fortune.to = tp_fortunePosition;
                tp_fortune.PlayForward();
            }
            else if (index == 3)
            {
                tp_back.to = tp_backPosition;
                tp_back.PlayForward();
            }
            reSet = false;

        }

        void refreshUser(UniEventDispatcher.Notification notific)
        {
            refreshUserData();
        }

        protected override void OnEnable()
        {
            refreshUserData();
        }

        /// <summary>
        /// 生命周期-进入
        /// </summary>
        public override void Enter()
        {

        }
        /// <summary>
        /// 生命周期-out
        /// </summary>
        public override void Exit()
        {

        }

        #region[ui按键事件] 
        /// <summary>
        /// onclick 头像按键
        /// </summary>
        public void onClickHeadBtn()
        {
            UserInfoViewHandler.tagId = Userinfo_type.userInfo_info;
            ViewManager.JumpTo(UserInfoViewHandler.PrefabName, ViewType.levitate);
        }

        /// <summary>
        /// onclick 返回按键
        /// </summary>
        public void onClickBackBtn()
        {
            // If the current view entry has no view object yet, one is created from its name
            // before BackView is called on the current view.
            ViewManager.ViewInfo viewInfo = ViewManager.GetCurView();
            if (viewInfo.view == null)
            {
                viewInfo = ViewManager.GetCurView();

                viewInfo.view = InitInstance<IView>(viewInfo.name);
            }

            ViewManager.GetCurView().view.BackView();
        }


        /// <summary>
        /// onclick 钻石购物
        /// </summary>
        public void onClickDimonBtn()
        {
            // The shop is opened first, and then its diamond tab is selected. The gold handler
            // below follows the same order for the gold tab.
            ViewManager.JumpTo(IapShopView.PrefabName, ViewType.levitate);
            IapShopView.Instance.onClickTab_Diamond();

        }
        /// <summary>
        /// onclick 黄金购物
        /// </summary>
        public void onClickGoldBtn()
        {
            ViewManager.JumpTo(IapShopView.PrefabName, ViewType.levitate);
            IapShopView.Instance.onClickTab_Gold();
        }
        /// <summary>
        /// onclick 赛季排名按钮
        /// </summary>
        public void onClickSeasonFlag()
        {
            ViewManager.JumpTo(RankInfoHandler.PrefabName, ViewType.levitate);
        }

        /// <summary>
        /// 界面进
        /// </summary>
        public void Show()
        {
            InitTween();

            // Because the position is captured only once, later Show calls bring the title back to
            // that first recorded position even if it has moved since.
            if (!tp_tilteLocalPosition.HasValue)
            {
                tp_tilteLocalPosition = tp_title.gameObject.transform.localPosition;
            }

            tp_title.to = tp_tilteLocalPosition.Value;

            tp_title.PlayForward();
        }
        /// <summary>
        /// 界面出
        /// </summary>
        public void Out()
        {
            InitTween();

            // Playing in reverse moves the title back toward the tween's from position.
            tp_title.PlayReverse();
        }


        /// <summary>
        /// 动画 显示头像信息
        /// </summary>
        public void showHead()
        {
            InitTween();

            // Clearing the listeners first means repeated showHead calls do not stack up copies of
            // the listener that enables the name.
            tp_head.onFinished.Clear();

            //动画播放完毕后的监听事件
            tp_head.onFinished.Add(new EventDelegate(() =>
            {
                lbl_name.enabled = true;
            }));

            tp_head.PlayForward();

            index = 1;
            reSet = true;
        }

        /// <summary>
        /// 动画 隐藏头像信息
        /// </summary>
        public void hideHead()
        {
            InitTween();

            tp_head.PlayReverse();
        }
        /// <summary>
        /// 动画 显示财富栏
        /// </summary>
        public void showFortune()
        {
            InitTween();

            tp_fortune.PlayForward();
            index = 2;
            reSet = true;
        }
        /// <summary>
        /// 动画 隐藏财富栏
        /// </summary>
        public void hideFortune()
        {

            InitTween();

            tp_fortune.PlayReverse();
        }
        /// <summary>
        /// 动画 显示返回按键
        /// </summary>
        public void showBackBtn()
        {
            InitTween();

            // The back button slides in only when ViewManager reports a view depth above zero. At
            // depth zero it is played out instead.
            if (ViewManager.GetViewDepth() > 0)
            {
                tp_back.PlayForward();
                index = 3;
                reSet = true;
            }
            else
            {
                hideBackBtn();
                return;
            }

        }

        /// <summary>
        /// 动画 隐藏返回按键
        /// </summary>
        public void hideBackBtn()
        {
            InitTween();

            tp_back.PlayReverse();
        }

        /// <summary>
        /// 动画-初始化
        /// </summary>
        void InitTween()
        {
            // This setup runs once. The head and fortune tweens get from.x and to.x equal to their
            // current x, so they move only on the other axes. The back tween's whole path is
            // shifted so that it ends at the button's current position: for example, with to
            // (0,0,0), from (-100,0,0) and a position of (20,5,0), from becomes (-80,5,0) and to
            // becomes (20,5,0).
            if (tweenInited == false)
            {
                tp_fortune.from.x = tp_fortune.to.x = tp_fortune.transform.localPosition.x;
                tp_head.from.x = tp_head.to.x = tp_head.transform.localPosition.x;
                tp_back.from = tp_back.from + (tp_back.transform.localPosition - tp_back.to);
                tp_back.to = tp_back.transform.localPosition;
                tweenInited = true;
            }

            // Rest positions are read after the path changes above, on the first call after Awake.
            // Clearing setPosition also lets FixedUpdate start its reSetPosition passes.
            if (setPosition)
            {
                tp_backPosition = tp_back.gameObject.transform.localPosition;
                tp_headPosition = tp_head.gameObject.transform.localPosition;
                tp_fortunePosition = tp_fortune.gameObject.transform.localPosition;
                setPosition = false;
            }
        }

        #endregion

        #region[基础方法]


        /// <summary>
        /// Each refresh step leaves its widgets unchanged while NetworkGameData.Users is null.
        /// </summary>
        public void refreshUserData()
        {

            refreshHeadIcon();
            refreshUserName();
            refreshDimon();
            refreshGold();
        }

        /// <summary>
        /// 更新头像
        /// </summary>
        public void refreshHeadIcon()
        {

            if (NetworkGameData.Users != null)
            {
                icon_head.normalSprite = SkyTools.getPropIcon(NetworkGameData.Users.headId);
            }
        }

        /// <summary>
        /// 更新名字
        /// </summary>
        public void refreshUserName()
        {
            if (NetworkGameData.Users != null)
            {
                lbl_name.text = NetworkGameData.Users.nickName;

                // The rank sprites come from the "image" and "lv" entries that GetRankInfo returns
                // for the player's exp. The season label shows the current month number followed
                // by 月.
                Dictionary<string, object> FlagInfo = SkyTools.GetRankInfo(NetworkGameData.Users.exp);
                icon_level.spriteName = FlagInfo["image"] as string;
                icon_lv.spriteName = FlagInfo["lv"] as string;

                // 赛季月份 lbl
                lbl_time.text = GameUtil.GetNowDateTime().Month + "月";

            }
        }
        /// <summary>
        /// 更新钻石
        /// </summary>
        public void refreshDimon()
        {
            if (NetworkGameData.Users != null)
                lbl_Dimon.text = NetworkGameData.Users.diamond.ToString();
        }
        /// <summary>
        /// 更新金币
        /// </summary>
        public void refreshGold()
        {
            if (NetworkGameData.Users != null)
                lbl_Gold.text = NetworkGameData.Users.gold.ToString();
        }
        #endregion
    }
}
