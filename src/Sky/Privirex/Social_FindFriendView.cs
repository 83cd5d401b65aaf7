/*
 * Runs the find-friend panel. Awake caches its NGUI widgets by child path. Entering, leaving,
 * search input and copy clicks go to the Social_FindFriendCtrl singleton. The controller calls
 * back through the public setters to fill the own-id label, the list bounds and the follow tip.
 * Result rows live in a recycled UIWrapContent, and the controller fills each one by realIndex.
 */
using UnityEngine;

namespace Sky.Privirex {
	public class Social_FindFriendView : IView {
		UIScrollView find_scroll;
		UIWrapContent find_wrap;
		UILabel lbl_id;
		UIInput input;
		UIButton btn_seach;
		UIButton btn_clear;
		UIButton btn_copy;
		UILabel lbl_tip_follow;

		private static Social_FindFriendView _instance;
		public static Social_FindFriendView Instance {
			get { return _instance;  }
			private set { _instance = value; }
		}
		Social_FindFriendCtrl ctrl { get {return Social_FindFriendCtrl.Instance;} }

		/// <summary>
		/// The constructor publishes itself as Instance, so the controller reaches whichever
		/// instance was constructed last.
		/// </summary>
		Social_FindFriendView() {
			Instance = this;
		}

		protected override void Awake () {
			base.Awake ();
			find_scroll = transform.GetComponentInChildren<UIScrollView> (true);
			find_wrap = find_scroll.transform.GetComponentInChildren<UIWrapContent> (true);
			input = transform.Find ("seach_/input").GetComponentInChildren<UIInput> ();
			btn_seach = transform.Find ("seach_/btn_seach").GetComponent<UIButton> ();
			btn_clear = transform.Find ("seach_/btn_clear").GetComponent<UIButton> ();
			lbl_id = transform.Find ("clipboard/myId/lbl_val").GetComponent<UILabel> ();
			btn_copy = transform.Find ("clipboard/btn_copy").GetComponent<UIButton> ();
			lbl_tip_follow = transform.Find ("lbl_tip_follow").GetComponent<UILabel> ();

			// Wrap items are recycled, so this callback refills an item each time it is bound to a
			// new list position.
			find_wrap.onInitializeItem = onInitFriendItemImsg;
		}

		public override void Enter() {
			ctrl.ShowView ();
		}

		public override void Exit() {
			ctrl.OutView ();
		}

		public override void Show () {
			base.Show ();

			input.value = string.Empty;

			// Invoke with zero delay runs InitView later rather than inside Show, so the list
			// reset follows the rest of showing.
			Invoke ("InitView", 0f);
		}

		public override void Out() {
			base.Out ();
		}

		public void InitView() {
			ResetScrollView ();
			RefreshWrapChildData ();
		}

		public void onInputValueChange() {
			// Searches on every edit, even when the text becomes empty, unlike the search button.
			string input_id = input.value;
			ctrl.Seach (input_id);

			btn_clear.gameObject.SetActive(!string.IsNullOrEmpty(input.value));
		}

		public void onClickBtn_seach() {
			string input_id = input.value;
			if (!string.IsNullOrEmpty(input_id)) {
				ctrl.Seach (input_id);
			} 
		}

		public void onClickBtn_clear() {
			input.value = string.Empty;
			btn_clear.gameObject.SetActive (false);
		}

		public void onClickBtn_Copy() {
			ctrl.CopyStrToClipBoard (lbl_id.text);
		}

		public void SetId(string id) {
			// The controller may call this before Unity has woken the object, so Awake is run by
			// hand to look up lbl_id first.
			if (!isAwake) {
				Awake ();
			}
			lbl_id.text = id;
		}

		public void ResetScrollView() {
			// Without disabling the spring, the panel could keep animating back to its old offset
			// after the position and clip offset are zeroed.
			find_scroll.DisableSpring ();
			find_scroll.transform.localPosition = Vector3.zero;
			find_scroll.panel.clipOffset = Vector3.zero;
			find_wrap.ResetChildPositions ();
		}

		public void SetWrapLimit(int min, int max) {
			find_wrap.minIndex = min;
			find_wrap.maxIndex = max;
		}

		public void RefreshWrapChildData() {
			find_wrap.RefreshChildData ();
		}
			
		void onInitFriendItemImsg(GameObject obj, int index, int realIndex) {
			IMsg imsg = obj.GetComponent<IMsg> ();
			if (imsg == null) {
				imsg = obj.AddComponent<FriendItemMsg> ();
			}
			ctrl.setFriendItemMsg (imsg, realIndex);
		}

		public void setFllowTip(bool flag) {
			lbl_tip_follow.gameObject.SetActive (flag);
		}
	}
}
