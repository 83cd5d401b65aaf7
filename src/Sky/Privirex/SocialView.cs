/*
 * Builds the social screen as a lazily created singleton that sends button clicks to SocialCtrl
 * and exposes methods the controller uses to update the UI. The left side switches among three tab
 * sub-views (friends, find friend, recent chat), each reached through its own singleton. The
 * tabViewBtn map links each sub-view to its tab button, so the active tab can be shown as
 * selected. The right side shows one of three states: a default icon, player info, or chat. Exit
 * tears down the controller, every sub-view and both right-side handlers, whichever tab was open.
 */
using System.Collections.Generic;

namespace Sky.Privirex {
	public class SocialView : IView {
		private static SocialView instance;
		public static readonly string PrefabName = "Social";
		public static SocialView Instance {
			get {
				if (instance == null) {
					instance = InitInstance<SocialView>(PrefabName);
				}
				return instance;
			}
		}
		private SocialCtrl ctrl {
			get {
				return SocialCtrl.Instance;
			}
		}
		private Social_FriendsView friendView {
			get {
				return Social_FriendsView.Instance;
			}
		}
		private Social_RecentChatView recentChatView {
			get {
				return Social_RecentChatView.Instance;
			}
		}
		private Social_FindFriendView findFriendView {
			get {
				return Social_FindFriendView.Instance;
			}
		}

		private UIButton btn_watchfight;
		private UIButton btn_invite;
		private UILabel lbl_name;
		private UILabel lbl_chatRedPoint;
		private UILabel lbl_fansRedPoint;
		private UISprite defaultIcon;
		private PlayerInfoHandler playerInfo;
		private ChatHandler chat;

		private IView curView;
		/// <summary>
		/// Keyed by the sub-view singletons so SetTabBtnEnable can match entries against curView by
		/// reference.
		/// </summary>
		private Dictionary<IView, UIButton> tabViewBtn;

		protected override void Awake () {
			base.Awake ();
			defaultIcon = transform.Find ("content/right_container/default").GetComponent<UISprite> ();
			btn_invite = transform.Find ("content/right_container/top/btn_invite").GetComponent<UIButton> ();
			lbl_name = transform.Find ("content/right_container/top/lbl_name").GetComponent<UILabel> ();
			lbl_chatRedPoint = transform.Find ("content/LeftTabs/tab_recentchat/lbl_num").GetComponent<UILabel> ();
			lbl_fansRedPoint = transform.Find ("content/LeftTabs/tab_relation/lbl_num").GetComponent<UILabel> ();

			playerInfo = transform.Find ("content/right_container/playerInfo_container").GetComponent<PlayerInfoHandler> ();
			chat = transform.Find ("content/right_container/chat_container").GetComponent<ChatHandler> ();

			// Adds one entry per left tab, each pointing at the button under that tab's root;
			// those roots also hold the "lab" child that SetTabBtnEnable toggles.
			tabViewBtn = new Dictionary<IView, UIButton> ();
			var btn = transform.Find ("content/LeftTabs/tab_relation/btn_").GetComponent<UIButton> ();
			tabViewBtn.Add (friendView, btn);

			btn = transform.Find ("content/LeftTabs/tab_findfriend/btn_").GetComponent<UIButton> ();
			tabViewBtn.Add (findFriendView, btn);

			btn = transform.Find ("content/LeftTabs/tab_recentchat/btn_").GetComponent<UIButton> ();
			tabViewBtn.Add (recentChatView, btn);
		}

		public override void Enter () {
			ctrl.ShowView ();
		}

		public override void Exit () {
			ctrl.OutView ();

			// Exits all three sub-views, not only curView.
			friendView.Exit ();
			recentChatView.Exit ();
			findFriendView.Exit ();

			chat.Exit ();
			playerInfo.Exit ();
		}

		public override void Show () {
			base.Show ();
		}

		public override void Out () {
			base.Out ();
		}

		//--------------------------------UI事件--------------------------------
		public void onClickBtn_Exit () {
			BackView ();
		}
		public void onClickBtn_Relation () {
			ctrl.onCheckedRelationTab ();
		}
		public void onClickBtn_FindFriend () {
			ctrl.onCheckedFindFriendTab ();
		}
		public void onClickBtn_RecentChat () {
			ctrl.onCheckedRecentChatTab ();
		}
		public void onClickBtn_invite () {
			ctrl.InviteFight ();
		}

		//--------------------------------UI操作--------------------------------

		public void setPlayerName (string name) {
			lbl_name.text = name;
		}

		public void setInviteBtn (bool active) {
			btn_invite.gameObject.SetActive (active);
		}

		/// <summary>
		/// Each right-side method sets all three areas, so only the chosen one stays visible.
		/// </summary>
		public void showDefaultIcon () {
			playerInfo.Exit ();
			chat.gameObject.SetActive (false);
			defaultIcon.gameObject.SetActive (true);
		}
		public void showPlayerInfo () {
			playerInfo.Enter ();
			chat.gameObject.SetActive (false);
			defaultIcon.gameObject.SetActive (false);
		}
		public void showChat () {
			playerInfo.Exit ();
			defaultIcon.gameObject.SetActive (false);
			// Chat is shown through its handler, which is left to enable the chat object.
			chat.showChat ();

		}
		public void showFriendTabView () {
			// Exits the previous tab view before entering the new one, then records it so
			// SetTabBtnEnable marks the right button.
			if (curView != null) {
				curView.Exit ();
			}
			friendView.Enter ();
			curView = friendView;
			SetTabBtnEnable ();
		}
		public void showRecentChatTabView () {
			if (curView != null) {
				curView.Exit ();
			}
			recentChatView.Enter ();
			curView = recentChatView;
			SetTabBtnEnable ();
		}
		public void showFindFriendTabView () {
			if (curView != null) {
				curView.Exit ();
			}
			findFriendView.Enter ();
			curView = findFriendView;
			SetTabBtnEnable ();
		}

		public void refreshChatRedPoint (int msgNum) {
			// Counts of zero or less hide the badge; 42 shows "42" and 150 shows "99+".
			if (msgNum > 0) {
				string numStr = msgNum <= 99 ? msgNum.ToString () : "99+";
				lbl_chatRedPoint.text = numStr;
				lbl_chatRedPoint.gameObject.SetActive (true);
			} else {
				lbl_chatRedPoint.gameObject.SetActive (false);
			}
		}

		public void refreshFriendsRedPoint (int fansNum) {
			// Uses the same badge rule as the chat count, applied to the relation tab.
			if (fansNum > 0) {
				string numStr = fansNum <= 99 ? fansNum.ToString () : "99+";
				lbl_fansRedPoint.text = numStr;
				lbl_fansRedPoint.gameObject.SetActive (true);
			} else {
				lbl_fansRedPoint.gameObject.SetActive (false);
			}
		}

		private void SetTabBtnEnable () {
			foreach (var item in tabViewBtn) {
				var v = item.Value;
				// The current tab hides its button and shows its "lab" child instead, while every
				// other tab shows its button and hides its "lab".
				if (item.Key == curView) {
					v.gameObject.SetActive (false);
					v.transform.parent.Find ("lab").gameObject.SetActive (true);
				} else {
					v.gameObject.SetActive (true);
					v.transform.parent.Find ("lab").gameObject.SetActive (false);
				}
			}
		}

	}
}
