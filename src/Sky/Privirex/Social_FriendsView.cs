/*
 * Runs the friends panel, with follow and fans tabs, a two-way toggle, a search box and a paged
 * list. Widget events go to the Social_FriendsCtrl singleton, which calls back through the public
 * setters to switch tabs, set counts, tips and the red point, and bound the list. While the panel
 * is shown, it also listens for login success so that an unfinished game can be resumed. The
 * controller fills the recycled list items by realIndex. A momentum drag that reaches the bottom
 * requests more, and PlayAnimation replays item tweens cached on Awake.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

namespace Sky.Privirex {
	public class Social_FriendsView : IView {
		/// <summary>
		/// Stagger between list item tweens, in seconds: item i starts i * waitSec after play, so
		/// the fourth item (i = 3) waits 0.15 s.
		/// </summary>
		private float waitSec = 0.05f;
		private float duration = 0.6f;
		UIScrollView relation_scroll;
		UIWrapContent relation_wrap;
		UIButton btn_follow;
		UIButton btn_fans;
		UIToggle tog_show2way;
		UIInput input;
		UIButton btn_seach;
		UIButton btn_clearword;
		UILabel lbl_followNumTip;
		UILabel lbl_fansNumTip;
		UISprite icon_fansRedPoint;
		UILabel lbl_tip_follow;
		UILabel lbl_tip_fans;

		List<TweenPosition> tp_list;//cache for tween

		private static Social_FriendsView _instance;
		public static Social_FriendsView Instance {
			get { return _instance;  }
			private set { _instance = value; }
		}
		Social_FriendsCtrl ctrl { get {return Social_FriendsCtrl.Instance;} }

		Social_FriendsView() {
			Instance = this;
		}

		private void loginCall(com.melretra.yangyang.protobuf.NotifyProtocol resp) {
			Debuger.Log ("loginCall");
			// Only a login response that carries room info raises the prompt. The prompt asks the
			// player to confirm entering an unfinished game. On confirm, the current room becomes
			// the retry room and the view jumps to the match view as a view that cannot be backed
			// out of.
			if (resp.loginResp.roomInfo != null) {
				PopupTip.Show(IView.Root.gameObject, string.Empty, "您有一盘游戏尚未结束，请确认进入游戏", "确定", null, ()=> {
					RoomChooseMgr.Instance.CurRoom = RuntimeGameData.RetryRoom;
					ViewManager.JumpTo(MatchView.PrefabName, ViewType.cantBack);
				});
			}
		}

		protected override void Awake () {
			base.Awake ();
			relation_scroll = transform.Find("follows").GetComponent<UIScrollView> ();
			relation_wrap = relation_scroll.GetComponentInChildren<UIWrapContent> ();
			btn_follow = transform.Find ("top/tab_follow").GetComponent<UIButton> ();
			btn_fans = transform.Find ("top/tab_fans").GetComponent<UIButton> ();
			tog_show2way = transform.Find ("seach_/Toggle").GetComponent<UIToggle> ();
			input = transform.Find ("seach_/input").GetComponent<UIInput> ();
			btn_seach = transform.Find ("seach_/btn_seach").GetComponent<UIButton> ();
			btn_clearword = transform.Find ("seach_/btn_clear").GetComponent<UIButton> ();
			lbl_followNumTip = transform.Find ("top/tab_follow/lbl_numtip").GetComponent<UILabel> ();
			lbl_fansNumTip = transform.Find ("top/tab_fans/lbl_numtip").GetComponent<UILabel> ();
			icon_fansRedPoint = transform.Find ("top/tab_fans/readPoint").GetComponent<UISprite> ();
			lbl_tip_follow = transform.Find ("lbl_tip_follow").GetComponent<UILabel> ();
			lbl_tip_fans = transform.Find ("lbl_tip_fans").GetComponent<UILabel> ();

			relation_wrap.onInitializeItem = onInitFriendItemMsg;
			// Paging is driven by the scroll view's momentum movement, not by the wrap callback.
			relation_scroll.onMomentumMove = OnDragging;

			CacheTween ();
		}

		private void CacheTween() {
			tp_list = new List<TweenPosition> ();

			for (int i = 0, length = relation_wrap.transform.childCount; i < length; i++) {
				TweenPosition t = relation_wrap.transform.GetChild (i).GetComponent<TweenPosition> ();
				// Pinning from.y and to.y to the child's present y keeps its vertical placement,
				// so only the other axes move between the prefab's from and to.
				t.to.y = t.from.y = t.transform.localPosition.y;
				t.duration = duration;
				t.delay = i * waitSec;

				tp_list.Add (t);
			}
		}

		public override void Enter() {
			ctrl.ShowView ();
		}

		public override void Exit() {
			ctrl.OutView ();
		}

		public override void Show () {
			// The login handler is attached only while the panel is shown and removed in Out; a
			// second Show without an Out would attach it twice.
			LoginMgr.Instance.SuccessNotify += loginCall;
			base.Show ();
		}

		public override void Out() {
			LoginMgr.Instance.SuccessNotify -= loginCall;
			base.Out ();
		}

		void InitView() {
			ResetScrollView ();
			RefreshWrapChildData ();
		}

		public void onClickBtn_follow() {
			ctrl.onCheckedFollowTab ();
		}

		public void onClickBtn_fans() {
			ctrl.onCheckedFansTab ();
		}

		public void onTogChange_show2way() {
			ctrl.onChecked2wayTab (tog_show2way.value);
		}

		public void onClickBtn_seach() {
			if (!string.IsNullOrEmpty (input.value)) {
				ctrl.SeachFriend (input.value);
			}
		}

		public void onClickBtn_clearword() {
			input.value = string.Empty;
			btn_clearword.gameObject.SetActive (false);
		}

		public void onInputValueChanged() {
			btn_clearword.gameObject.SetActive (!string.IsNullOrEmpty (input.value));
			// Searches on every edit, even an empty string, whereas the search button skips empty
			// input.
			ctrl.SeachFriend (input.value);
		}

		public void selectFollowBtn() {
			// Disabling the selected tab's button stops it being clicked again while its select
			// icon shows; selectFansBtn mirrors this.
			btn_follow.enabled = false;
			btn_follow.transform.Find ("icon_select").gameObject.SetActive (true);
			btn_fans.enabled = true;
			btn_fans.transform.Find ("icon_select").gameObject.SetActive (false);
		}

		public void selectFansBtn() {
			btn_fans.enabled = false;
			btn_fans.transform.Find ("icon_select").gameObject.SetActive (true);
			btn_follow.enabled = true;
			btn_follow.transform.Find ("icon_select").gameObject.SetActive (false);
		}

		public void setShow2WayTog(bool flag) {
			tog_show2way.value = flag;
		}

		public void setInputValue(string str) {
			input.value = str;
		}

		public void setFollowNumTip(string tip) {
			lbl_followNumTip.text = tip;
		}

		public void setFansNumTip(string tip) {
			lbl_fansNumTip.text = tip;
		}

		public void setFansRedPoint(int num) {
			// Any positive count shows the red point; zero or a negative count hides it.
			icon_fansRedPoint.gameObject.SetActive (num > 0);
		}

		public void setFllowTip(bool flag) {
			lbl_tip_follow.gameObject.SetActive (flag);
		}
		public void setFansTip(bool flag) {
			lbl_tip_fans.gameObject.SetActive (flag);
		}

		public void SetWrapLimit(int min, int max) {
			relation_wrap.minIndex = min;
			relation_wrap.maxIndex = max;
		}

		public void ResetScrollView() {
			relation_scroll.DisableSpring ();
			relation_scroll.transform.localPosition = Vector3.zero;
			relation_scroll.panel.clipOffset = Vector3.zero;
			relation_wrap.ResetChildPositions ();
		}

		public void RefreshWrapChildData() {
			relation_wrap.RefreshChildData ();
		}

		void onInitFriendItemMsg(GameObject obj, int index, int realIndex) {
			IMsg imsg = obj.GetComponent<IMsg> ();
			if (imsg == null) {
				imsg = obj.AddComponent<FriendItemMsg> ();
			}
			ctrl.setFriendItemMsg (imsg, realIndex);
		}

		private void OnDragging() {
			// Every momentum move that finds the list at its bottom asks the controller for the
			// next page.
			if(relation_wrap.isInBottom()) {
				ctrl.RequestNextPage ();
			}
		}

		public override void SetActive(bool active) {
			base.gameObject.SetActive (active);
		}

		public void PlayAnimation() {
			for (int i = 0, length = tp_list.Count; i < length; i++) {
				// Resetting first makes a finished tween start again from its from position; the
				// delays set in CacheTween then stagger the items.
				tp_list [i].ResetToBeginning ();
				tp_list [i].PlayForward ();
			}
		}
	}
}
