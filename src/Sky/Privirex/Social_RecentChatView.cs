/*
 * Drives the recent-chat list panel. Awake finds the scroll view, wrap content, search input and
 * buttons, hooks row initialisation and caches the row tweens. Enter, Exit, searching, deleting
 * and row filling are handed to Social_RecentChatCtrl, which calls back into the public setters
 * here. The scroll helpers move the scroll transform and set the panel clipOffset to its mirror (y
 * negated) together, and fall back to ResetScrollView when the target y is 0.
 */
namespace Sky.Privirex
{
	using System.Collections.Generic;
	using UnityEngine;
	using XLua;
	[Hotfix]
	public class Social_RecentChatView : IView
	{
		private float waitSec = 0.05f;
		private float duration = 0.6f;
		private UIScrollView recent_scroll;
		private UIWrapContent recent_wrap;
		private UIPanel recent_panel;
		private UIInput input;
		private UIButton btn_seach;
		private UIButton btn_clearword;
		private UIButton btn_removeChat;
		private UILabel lbl_tip_chat;
		private List<TweenPosition> tp_list;

		private static Social_RecentChatView handle;

		public static Social_RecentChatView Instance
		{
			get{ return Social_RecentChatView.handle; } private set{ Social_RecentChatView.handle = value; }
		}


		private Social_RecentChatView()
		{
			// Each construction overwrites the static Instance, so it points at the most recently
			// created view.
			Instance = this;
		}

		private Social_RecentChatCtrl ctrl
		{
			get{ return Social_RecentChatCtrl.Instance; }
		}

		protected override void Awake ()
		{
			base.Awake ();
			recent_scroll = this.transform.GetComponentInChildren<UIScrollView> ();
			recent_wrap = recent_scroll.GetComponentInChildren<UIWrapContent> ();
			recent_panel = recent_scroll.GetComponent<UIPanel> ();

			input = this.transform.Find ("seach_/input").GetComponent<UIInput> ();
			btn_seach = this.transform.Find ("seach_/btn_seach").GetComponent<UIButton> ();
			btn_clearword = this.transform.Find ("seach_/btn_clear").GetComponent<UIButton> ();
			btn_removeChat = this.transform.Find ("btn_removeChat").GetComponent<UIButton> ();
			lbl_tip_chat = this.transform.Find ("lbl_tip_chat").GetComponent<UILabel> ();


			recent_wrap.onInitializeItem = this.onInitFriendItemMsg;
			CacheTween ();
		}

		private void CacheTween ()
		{
			tp_list = new List<TweenPosition> ();
			int count = recent_wrap.transform.childCount;
			for (int i = 0; i < count; ++i) {
				TweenPosition tp = recent_wrap.transform.GetChild (i).GetComponent<TweenPosition> ();
				// Pinning from.y and to.y to the current y leaves y fixed. Delays grow by 0.05 s
				// per child, so child 2 starts after 0.1 s, and each tween runs 0.6 s.
				tp.to.y = tp.from.y = tp.transform.localPosition.y;
				tp.duration = duration;
				tp.delay = i * waitSec;
				tp_list.Add (tp);
			}
		}

		public override void Enter ()
		{
			ctrl.ShowView ();
		}

		public override void Exit ()
		{
			ctrl.OutView ();
		}

		public override void Show ()
		{
			base.Show ();
			InitView ();
		}

		public override void Out ()
		{
			base.Out ();
		}

		public void InitView ()
		{
			// Collapses the wrap range to 0..0, returns the list to the top and hides the remove
			// button.
			SetWrapLimit (0, 0);
			ResetScrollView ();
			SetBtnStatu_RemoveChat (false);
		}

		public void onInputValueChange ()
		{
			// The clear button shows only while there is text, and every edit runs the search
			// again.
			btn_clearword.gameObject.SetActive (!string.IsNullOrEmpty (input.value));
			ctrl.Seach (input.value);
		}

		public void onClickBtn_Seach ()
		{
			ctrl.Seach (input.value);
		}

		public void onClickBtn_ClearWord ()
		{
			input.value = string.Empty;
			btn_clearword.gameObject.SetActive (false);
		}

		public void onClickBtn_RemoveChatItem ()
		{
			ctrl.DeleteItem ();
		}

		public void SetSeachKey (string key)
		{
			input.value = key;
		}


		public void SetBtnStatu_RemoveChat (bool flag)
		{
			btn_removeChat.gameObject.SetActive (flag);	
		}

		public void RoundScrollPos ()
		{
			Vector3 pos = recent_scroll.transform.localPosition;
			Vector3 tempPos = pos;
			recent_wrap.RoundSpringLimit (ref tempPos);
			// Acts only when RoundSpringLimit changed the position; the child data is refreshed
			// after either branch.
			if (tempPos != pos) {
				if (tempPos.y == 0) {
					ResetScrollView ();
				} else {
					recent_scroll.transform.localPosition = tempPos;
					tempPos.y = -tempPos.y;
					recent_panel.clipOffset = tempPos;
				}
				recent_wrap.RefreshChildData ();
			}
		}

		public void SpringToIndex (int index, bool select = false)
		{
			Vector3 pos = recent_wrap.getRealIndexShouldSpringPOS (index);
			if (pos.y == 0) {
				ResetScrollView ();
			} else {
				recent_scroll.transform.localPosition = pos;
				pos.y = -pos.y;
				recent_panel.clipOffset = pos;
			}
			// The children are placed again around the index after the move. With select, the
			// first child whose IMsg index matches gets its click, and nothing happens if none
			// matches.
			recent_wrap.WrapChildPosWithRealIndex (index);

			if (select) {
				int count = recent_wrap.transform.childCount;
				for (int i = 0; i < count; ++i) {
					IMsg imsg = recent_wrap.transform.GetChild (i).GetComponent<IMsg> ();
					if (imsg.index == index) {
						imsg.onClickBtn ();
						break;
					}
				}
			}
		}

		public void ResetScrollView ()
		{
			// The spring is disabled before position and clipOffset are zeroed, and the children
			// go back to their start positions.
			recent_scroll.DisableSpring ();
			recent_scroll.transform.localPosition = Vector3.zero;
			recent_panel.clipOffset = Vector3.zero;
			recent_wrap.ResetChildPositions ();
		}

		public void SetWrapLimit (int min, int max)
		{
			recent_wrap.minIndex = min;
			recent_wrap.maxIndex = max;
		}

		public void RefreshWrapChildData ()
		{
			recent_wrap.RefreshChildData ();
		}

		private void onInitFriendItemMsg (GameObject obj, int index, int realIndex)
		{
			IMsg item_msg = obj.GetComponent<IMsg> ();
			if (item_msg == null) {
				// A row without an IMsg gets a RecentChatItemMsg once; the ctrl fills it by
				// realIndex, the data index, not by its child slot.
				item_msg = obj.AddComponent<RecentChatItemMsg> ();
			}
			ctrl.setFriendItemMsg (item_msg, realIndex);
		}

		public void setChatTip (bool flag)
		{
			lbl_tip_chat.gameObject.SetActive (flag);
		}

		public void PlayAnimation ()
		{
			int count = tp_list.Count;
			for (int i = 0; i < count; ++i) {
				// Rewinding before PlayForward replays the staggered slide-in from the start on
				// every call.
				tp_list [i].ResetToBeginning ();
				tp_list [i].PlayForward ();
			}
		}

	}
}
