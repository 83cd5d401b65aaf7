/*
 * Drives the game's main menu screen, a lazily created singleton view whose Bottom, Left and Right
 * panels slide in and out through TweenPosition components. Awake caches every menu button from
 * the three panels' Menu containers into a dictionary keyed by child name, and all red-point and
 * bubble handlers look buttons up there. Show registers notification listeners and then calls each
 * handler once with null to apply the current state, and Out removes those listeners. The resting
 * panel positions are captured on the first ShowAnim, and the reSet and setPosition flags let
 * FixedUpdate replay the tweens back to them. Two timer loops run through Invoke: a heart effect
 * every half second and a flower effect every second while this view is current.
 */
using UnityEngine;
using System;
using Sky.Privirex;
using QFramework;
using System.Collections.Generic;
using com.melretra.yangyang.protobuf;

namespace Sky.Privirex
{
    public class MainMenuView : IView
    {
        /// <summary>
        /// The same name appears as the literal "MainMenu" in Enter and ShowFlowers, so a rename
        /// must change those too.
        /// </summary>
        public static readonly string PrefabName = "MainMenu";
        static MainMenuView instance;
        public static MainMenuView Instance
        {
            get
            {
                // Unity's overloaded == also treats a destroyed view as null, so such a view is
                // created again on the next access.
                if (instance == null)
                {
                    instance = IView.InitInstance<MainMenuView>(PrefabName);
                }
            
                return instance;
            }
        }


        /// <summary>
        /// Guards the one-time offset of the Left and Right tween start points in InitTween.
        /// </summary>
        bool tweenInited;
        TweenPosition tp_bottom;
        TweenPosition tp_left;
        TweenPosition tp_right;
        /// <summary>
        /// Resting positions, recorded on the first ShowAnim and used as tween targets by
        /// reSetPosition.
        /// </summary>
        Vector3 tp_bottomPosition;
        Vector3 tp_leftPosition;
        Vector3 tp_rightPosition;
        /// <summary>
        /// Request to replay the tweens to the stored positions. Enter and InitTween set it, and
        /// FixedUpdate consumes it only after setPosition has turned false.
        /// </summary>
        bool reSet;
        /// <summary>
        /// Stays true from Awake until the first ShowAnim records the resting positions.
        /// </summary>
        bool setPosition;

        /// <summary>
        /// While heart is non-null, ShowEffect keeps rescheduling itself. reSetPosition reassigns
        /// social from the hierarchy.
        /// </summary>
        public GameObject heart;
        public GameObject flower;
        public GameObject social;

        TitleHandler title
        {
            get
            {
                return TitleHandler.Instance;
            }
        }

        /// <summary>
        /// Keys are child GameObject names such as "menu_social". Handlers index it directly, so a
        /// missing child throws KeyNotFoundException.
        /// </summary>
        Dictionary<string, IMenu> Menus;

        void Start()
        {
            //如果还没打过游戏，进行步骤引导提示
            if (PlayerPrefsManager.getVal<int>("FirstGuide", 1) == 1 && NetworkGameData.Users.fightCount == 0)
            {
                 // Reached only when "FirstGuide" is 1 (the default when unset) and the user has
                 // no recorded fights.
                 Guide.bGuideLevel = true ;
                 IngameGuide.enterGuideMode();
            }
        }

        protected override void Awake()
        {
            base.Awake();

            // A fresh view starts untweened, so InitTween applies its offset again for a newly
            // created instance.
            tweenInited = false;

            tp_bottom = transform.Find("Bottom").GetComponent<TweenPosition>();
            tp_left = transform.Find("Left").GetComponent<TweenPosition>();
            tp_right = transform.Find("Right").GetComponent<TweenPosition>();

            // Must run before ShowEffect and before any Show, because the handlers read Menus.
            CacheMenu();

            ModelChooseCtrl.Instance.sendModeReqInEnter(null);

            // Makes the first ShowAnim capture the resting panel positions.
            setPosition = true;

            ShowEffect();
        }

        void CacheMenu()
        {
            if (Menus == null)
            {
                Menus = new Dictionary<string, IMenu>();
            }
            // Clearing prevents a duplicate-key exception if this runs again on the same instance.
            Menus.Clear();

            Transform parent = transform.Find("Bottom/Menu");
            for (int i = 0, count = parent.childCount; i < count; i++)
            {
                Transform child = parent.GetChild(i);
                // Dictionary.Add throws if two panels hold children with the same name. A child
                // without an IMenu component is stored as null.
                Menus.Add(child.name, child.GetComponent<IMenu>());
            }

            parent = transform.Find("Left/Menu");
            for (int i = 0, count = parent.childCount; i < count; i++)
            {
                Transform child = parent.GetChild(i);
                Menus.Add(child.name, child.GetComponent<IMenu>());
            }

            parent = transform.Find("Right/Menu");
            for (int i = 0, count = parent.childCount; i < count; i++)
            {
                Transform child = parent.GetChild(i);
                Menus.Add(child.name, child.GetComponent<IMenu>());
            }

        }

        public override void Enter()
        {
            base.Enter();
            // Show runs before the share check, so RedShare has already set the share red point
            // from ShareMsg state. This block can then force it on from the saved preference.
            Show();
			
			//分享界面红点初始化
			if(PlayerPrefsManager.getVal<int>("shareRedPoint",0) == 1)
			{
			
				// GameObject.Find matches only active objects by name, and the lookup is skipped
				// if none is found.
				GameObject GXRoot = GameObject.Find("MainMenu");
				if (GXRoot != null)
				{
					Transform fz_image = GXRoot.transform.Find("Left/Menu/menu_share");
					fz_image.GetComponent<IMenu>().ShowRedPoint();
				}
			
			}

            // Picked up by FixedUpdate, which replays the tweens to the stored positions once they
            // exist.
            reSet = true;
            // Restarts the flower loop after five seconds. ShowFlowers ends it when another view
            // becomes current.
            Invoke("ShowFlowers", 5f);
        }

        public override void Exit()
        {
            base.Exit();

            Out();
        }


        void FixedUpdate()
        {
            // Waiting for setPosition to be false means the stored positions are never used before
            // ShowAnim fills them.
            if (reSet && !setPosition)
            {
                reSetPosition();
                reSet = false;
            }
        }


        public void Show()
        {
            MissionMgr.Instance.sendMyMissionStatusReq();

            Debuger.LogError("MainMenuView Show");
            base.Show();
            // Listeners only hear future changes, so DealPassedBDCMSG follows right after to sync
            // the buttons with data that arrived while the menu was hidden.
            RegisterBDC();
            SetActive(true);
            DealPassedBDCMSG();

            // A pending unfinished room produces a prompt. Confirming it makes that room current
            // and jumps to the match view with no way back.
            if (RuntimeGameData.RetryRoom != null)
            {
                GameObject Parent = IView.Root.gameObject;
                string titleStr = string.Empty;
                string contentStr = "您有一盘游戏尚未结束，请确认进入游戏";
                string okBtnText = "确定";
                PopupTip.Show(Parent, titleStr, contentStr, okBtnText, null, () =>
                {
                    RoomChooseMgr.Instance.CurRoom = RuntimeGameData.RetryRoom;
                    ViewManager.JumpTo(MatchView.PrefabName, ViewType.cantBack);
                }, null); 
            }
            // Out removes this listener again, so it is active only between Show and Out.
            UniEventDispatcher.NotificationCenter.GetInstance().AddEventListener(MissionEvent.missonEvent_RedPoint_Total.ToString(), RedMission);
        }

        public void ShowEffect()
        {
            // A null heart ends the loop: no effect plays and nothing is rescheduled.
            if (heart == null)
                return;

            TweenTools.PlayHeadEffect(heart, social);
            Invoke("ShowEffect", 0.5f);
        }

        public void ShowFlowers()
        {
            // The flower particles play and reschedule every second only while the current view is
            // named "MainMenu". Otherwise they are stopped and the loop ends.
            if (ViewManager.GetCurView().view.name != "MainMenu")
            {
                flower.transform.GetComponent<ParticleSystem>().Stop();
                return;
            }
                
            flower.transform.GetComponent<ParticleSystem>().Play();
            Invoke("ShowFlowers", 1.0f);
        }

        void reSetPosition()
        {
            // Points the tweens back at the positions recorded on the first ShowAnim. It runs from
            // FixedUpdate and half a second after each ShowAnim.
            tp_bottom.to = tp_bottomPosition;
            tp_left.to = tp_leftPosition;
            tp_right.to = tp_rightPosition;

            tp_bottom.PlayForward();
            tp_left.PlayForward();
            tp_right.PlayForward();

            // Fetches the social button again from the hierarchy, so PlayHeadEffect works on the
            // current object.
            social = gameObject.transform.FindChild("Bottom/Menu/menu_social").gameObject;
        }

        public void Out()
        {
            base.Out();
            RemoveBDC();
            UniEventDispatcher.NotificationCenter.GetInstance().RemoveEventListener(MissionEvent.missonEvent_RedPoint_Total.ToString(), RedMission);
        }

        void DealPassedBDCMSG()
        {


            // Each handler is called with null, because they read state from the managers rather
            // than from the notification. Social_NewChatBDC isn't called here, so the chat bubble
            // appears only on a notification.
            Social_NewFriendsBDC(null);
            Shop_ProductExpiredBDC(null);
            Chest_NewChestBDC(null);
            RenewChanged_BDC(null);
            RedMission(null);
			
            RedShare(null);
        }

        #region UI callback

        public void onClickChallenge()
        {
            ViewManager.JumpTo(ChallengeView.PrefabName, ViewType.fortune_back);
        }

        public void onClickStartContent()
        {
            ViewManager.JumpTo(ModelChooseView.PrefabName, ViewType.fortune_back);
        }

        public void onClickEmail()
        {
            PopupTips("提示", "敬请期待", "确认", null, null, null);
        }

        public void onClickShare()
        {
            ViewManager.JumpTo(ShareHandler.PrefabName, ViewType.levitate);
        }

        public void onClickSocial()
        {
            ViewManager.JumpTo(SocialView.PrefabName, ViewType.levitate);
        }

        public void onClickMission()
        {
            // Preselects the everyday tab before MissionView opens.
            MissionView.tagId = Mission_tab_TYPE.MISSION_TAB_TYPE_EVERYDAY;

            ViewManager.JumpTo(MissionView.PrefabName, ViewType.levitate);
        }

        public void onClickRule()
        {
            ViewManager.JumpTo(RuleHandler.PrefabName, ViewType.levitate);
        }

        public void onClickHead()
        {
            ViewManager.JumpTo(ShopView.PrefabName, ViewType.levitate);
        }

        public void onClickShop()
        {
            ViewManager.JumpTo(ShopFashionView.PrefabName, ViewType.hideTitle);
        }

        public void onClickSetting()
        {
            ViewManager.JumpTo(SettingHandler.PrefabName, ViewType.levitate);
        }

        public void onClickChest()
        {
            ViewManager.JumpTo(ChestView.PrefabName, ViewType.levitate);
        }

        public void onClickPhrase()
        {
            ViewManager.JumpTo(PhraseView.PrefabName, ViewType.levitate);
        }

        public void onClickPropBuy()
        {
            ViewManager.JumpTo(PropBuyHandler.PrefabName, ViewType.levitate);
        }

        public void onClickRenew()
        {

            ViewManager.JumpTo(RenewHandler.PrefabName, ViewType.levitate);
        }

        #endregion

        #region BDC

        private void RegisterBDC()
        {
            // 主界面
            BDCProccesser.Instance.RegisterRefreshListener("RP_SOCIAL_NEW_FANS", Social_NewFriendsBDC);
            BDCProccesser.Instance.RegisterRefreshListener("RP_SOCIAL_NEW_CHAT", Social_NewChatBDC);
            UniEventDispatcher.NotificationCenter.GetInstance().AddEventListener(UiMsgType.RefreshFriend.ToString(), Social_NewChatInfoBDC);

            BDCProccesser.Instance.RegisterRefreshListener("CHEST_NEWCHEST", Chest_NewChestBDC);
            ShopMgr.Instance.RegisterForNotify(IMgr.MgrNotify.ShopMgr_renewChangeed, RenewChanged_BDC);

        }

        private void RemoveBDC()
        {
            BDCProccesser.Instance.RemoveRefreshListener("RP_SOCIAL_NEW_FANS", Social_NewFriendsBDC);
            BDCProccesser.Instance.RemoveRefreshListener("RP_SOCIAL_NEW_CHAT", Social_NewChatBDC);
            UniEventDispatcher.NotificationCenter.GetInstance().RemoveEventListener(UiMsgType.RefreshFriend.ToString(), Social_NewChatInfoBDC);

            BDCProccesser.Instance.RemoveRefreshListener("CHEST_NEWCHEST", Chest_NewChestBDC);
            ShopMgr.Instance.RemoveNotify(IMgr.MgrNotify.ShopMgr_renewChangeed, RenewChanged_BDC);

        }

        void Social_NewFriendsBDC(UniEventDispatcher.Notification notify)
        {
            // The red point shows the count when positive and is hidden on zero or below.
            int redpointData = BDCProccesser.Instance.GetRedPointData("RP_SOCIAL_NEW_FANS");
            if (redpointData > 0)
            {
                Menus["menu_social"].ShowRedPoint(redpointData);
            }
            else
            {
                Menus["menu_social"].HideRedPoint();
            }
        }

        void Social_NewChatBDC(UniEventDispatcher.Notification notify)
        {
            int redpointData = BDCProccesser.Instance.GetRedPointData("RP_SOCIAL_NEW_CHAT");
            string chatID = BDCProccesser.Instance.GetBunbbleData("BUBBLE_SOCIAL_NEW_CHAT");
            // long.Parse throws on non-numeric text, so the chat id must be numeric once it passes
            // this check.
            if (redpointData > 0 && !string.IsNullOrEmpty(chatID))
            {
                long lchatID = long.Parse(chatID);

                // The click handler is attached only once. It reads the chat id again when
                // clicked, so it opens the newest chat rather than the one captured here.
                if (Menus["menu_social"].bubbleNotify == null)
                {
                    Menus["menu_social"].bubbleNotify = () =>
                    {
                        Menus["menu_social"].HideBubbleSelf();
                        string chatID2 = BDCProccesser.Instance.GetBunbbleData("BUBBLE_SOCIAL_NEW_CHAT");
                        if (string.IsNullOrEmpty(chatID2))
                            return;
                        long lchatID2 = long.Parse(chatID2);
                        Social_RecentChatCtrl.Instance.SetJumpToUserId(lchatID2);
                        onClickSocial();
                        SocialView.Instance.onClickBtn_RecentChat ();

                    };
                }
                // If the friend or their profile isn't known yet, user info is requested instead.
                // Social_NewChatInfoBDC, listening for RefreshFriend, repeats the lookup and shows
                // the bubble without requesting again.
                if (FriendSys.getInstance().MapFriend.ContainsKey(lchatID))
                {
                    Friend friend = FriendSys.getInstance().MapFriend[lchatID];
                    if (friend.friend != null)
                    {
                        WordsItemInfo infoo = ChatHandler.Instance.getLastChatItemInfo(lchatID);
                        Menus["menu_social"].ShowBubble(friend.friend.nickName, infoo.Text, null, true);
                    }
                    else
                    {
                        FriendSys.getInstance().getUserInfo(new long[] { lchatID });
                    }
                }
                else
                {
                    FriendSys.getInstance().getUserInfo(new long[] { lchatID });
                }
            }
        }

        void Social_NewChatInfoBDC(UniEventDispatcher.Notification notify)
        {
            int redpointData = BDCProccesser.Instance.GetRedPointData("RP_SOCIAL_NEW_CHAT");
            string chatID = BDCProccesser.Instance.GetBunbbleData("BUBBLE_SOCIAL_NEW_CHAT");
            if (redpointData > 0 && !string.IsNullOrEmpty(chatID))
            {
                long lchatID = long.Parse(chatID);
                if (FriendSys.getInstance().MapFriend.ContainsKey(lchatID))
                {
                    Friend friend = FriendSys.getInstance().MapFriend[lchatID];
                    if (friend.friend != null)
                    {
                        Menus["menu_social"].ShowBubble(friend.friend.nickName, ChatHandler.Instance.getLastChatItemInfo(lchatID).Text, null, true);
                    }
                }
            }
        }

        void Shop_ProductExpiredBDC(UniEventDispatcher.Notification notify)
        {
        }

		/// <summary>
		/// Follows ShareMsg's flag and is reached only through DealPassedBDCMSG.
		/// </summary>
		void RedShare(UniEventDispatcher.Notification obj)
		{
			if (ShareMsg.Instance.isRedPoint) {
				Menus ["menu_share"].ShowRedPoint ();
			} else {
				Menus ["menu_share"].HideRedPoint ();
			}
		}

        /// <summary>
        /// Runs both as the mission red-point listener and during the initial sync. Its key
        /// "menu_achive" must match the button's child name.
        /// </summary>
        void RedMission(UniEventDispatcher.Notification obj)
        {
            Debuger.Log("MissionMgr.Instance.redPoint  = " + MissionMgr.Instance.RedPoint);
            if(MissionMgr.Instance.RedPoint)
            {
                Menus["menu_achive"].ShowRedPoint();
            }
            else
            {
                Menus["menu_achive"].HideRedPoint();
            }
        }

        /// <summary>
        /// Takes object rather than a Notification to fit ShopMgr's notify callback.
        /// </summary>
        void RenewChanged_BDC(object notify)
        {
            ShopMgr.Renews ren = ShopMgr.Instance.renews;
            Debug.Log ("RenewChanged_BDC~~~~~~~~~~~~~~~~~~~" + ren.renews.Count);
            // Example: isNew true, two renews, BSendShowRenew true, and the current view isn't the
            // renew view gives one jump. The flag is cleared on every call, so the next call with
            // the same data only sets the red point.
            if (ren.isNew && ren.renews.Count > 0 && ShopMgr.Instance.BSendShowRenew) {
                if (!ViewManager.GetCurView ().name.Equals (RenewHandler.PrefabName)) {
                    ViewManager.JumpTo (RenewHandler.PrefabName, ViewType.levitate);
                }
            }
            ShopMgr.Instance.BSendShowRenew = false;
            if (ren.renews.Count > 0) {
                Menus["menu_renew"].ShowRedPoint();
            } else {
                Menus["menu_renew"].HideRedPoint();
            }
        }

        void Chest_NewChestBDC(UniEventDispatcher.Notification notify)
        {
            string newChestInfo = BDCProccesser.Instance.GetBunbbleData("CHEST_NEWCHEST");
            if (!string.IsNullOrEmpty(newChestInfo))
            {
                // Any non-empty chest bubble data shows the same fixed text, and the data itself
                // isn't displayed.
                Menus["menu_chest"].ShowBubble(string.Empty, "新宝箱开启", null, false);
            }
            else
            {
                Menus["menu_chest"].HideBubbleNew();
            }
        }

        #endregion

        void InitTween()
        {
            if (!tweenInited)
            {
                tweenInited = true;

                // Shifts the start point by as much as the target moves, keeping the slide
                // distance. Example: from (0,-200), to (0,0) and local (0,50) give from (0,-150)
                // and to (0,50). Bottom isn't adjusted.
                tp_left.from += tp_left.transform.localPosition - tp_left.to;
                tp_left.to = tp_left.transform.localPosition;
                tp_right.from += tp_right.transform.localPosition - tp_right.to;
                tp_right.to = tp_right.transform.localPosition;
            }
            // Runs on every call, so each ShowAnim and OutAnim also asks FixedUpdate for a replay.
            reSet = true;
        }

        protected override void ShowAnim()
        {
            base.ShowAnim();
            InitTween();
            if (setPosition)
            {
                tp_bottomPosition = tp_bottom.gameObject.transform.localPosition;
                tp_leftPosition = tp_left.gameObject.transform.localPosition;
                tp_rightPosition = tp_right.gameObject.transform.localPosition;
                setPosition = false;
            }
            // Targets the current positions first. The Invoke half a second later and the
            // FixedUpdate replay both retarget to the stored resting positions.
            tp_bottom.to = tp_bottom.gameObject.transform.localPosition;
            tp_left.to = tp_left.gameObject.transform.localPosition;
            tp_right.to = tp_right.gameObject.transform.localPosition;

            tp_bottom.PlayForward();
            tp_left.PlayForward();
            tp_right.PlayForward();
            Invoke("reSetPosition", 0.5f);

        }

        protected override void OutAnim()
        {
            base.OutAnim();
            InitTween();

            // Reversing sends each panel back toward its from point, sliding it off screen.
            tp_bottom.PlayReverse();
            tp_left.PlayReverse();
            tp_right.PlayReverse();
        }

    }
}
