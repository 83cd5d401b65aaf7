/*
 * Shows the profile of the friend selected in SocialCtrl and lets the user follow, unfollow or
 * open a chat with them. Awake caches the widgets; Enter subscribes to the RefreshFriend UI event
 * and shows the panel, and Exit unsubscribes and hides it. Each refresh re-reads the friend's
 * record from FriendSys. Bit 1 of relationship marks a followed friend and decides both the button
 * label and which request is sent.
 */
using UnityEngine;
using UniEventDispatcher;
using com.melretra.yangyang.protobuf;

namespace Sky.Privirex
{
	public class PlayerInfoHandler : IView
	{
		UISprite head_icon;
		UILabel lbl_id;
		UILabel lbl_wins;
		UILabel lbl_winrate;
		UILabel lbl_follows;
		UILabel lbl_fans;
		UILabel lbl_btnFollow;
		UIButton btn_follow;
		UIButton btn_chat;
		NotificationCenter wacher { get { 
				return NotificationCenter.GetInstance (); } }

		protected override void Awake ()
		{
			base.Awake ();
			head_icon = transform.Find ("head/icon").GetComponent<UISprite>();
			lbl_id = transform.Find ("info_container/id/lbl_val").GetComponent<UILabel>();
			lbl_wins = transform.Find ("info_container/wins/lbl_val").GetComponent<UILabel>();
			lbl_winrate = transform.Find ("info_container/winrate/lbl_val").GetComponent<UILabel>();
			lbl_follows = transform.Find ("lbl_follow/lbl_val").GetComponent<UILabel>();
			lbl_fans = transform.Find ("lbl_fans/lbl_val").GetComponent<UILabel>();
			btn_follow = transform.Find ("bottom_container/btn_follow").GetComponent<UIButton>();
			btn_chat = transform.Find ("bottom_container/btn_chat").GetComponent<UIButton>();
			lbl_btnFollow = btn_follow.transform.Find ("Label").GetComponent<UILabel>();
		}

		public override void Enter ()
		{
			RegisterBDC ();
			Show ();
		}

		public override void Exit ()
		{
			RemoveBDC ();
			Out ();
		}

		public override void Show ()
		{
			SetActive (true);
			RefreshData ();
		}

		public override void Out ()
		{
			SetActive (false);
		}

		void RegisterBDC ()
		{
			wacher.AddEventListener (UiMsgType.RefreshFriend.ToString (), RefreshBDC);
		}

		void RemoveBDC ()
		{
			wacher.RemoveEventListener (UiMsgType.RefreshFriend.ToString (), RefreshBDC);
		}

		public void onClickBtn_Follow ()
		{
			// The record is looked up in FriendSys by the selected user id, so the relationship
			// bits come from its map rather than from curFriendItem.
			Friend friend = FriendSys.getInstance ().MapFriend [SocialCtrl.Instance.curFriendItem.userid];
			Debug.Log ("onClickBtn_Follow");
			if (friend == null) {
				Debug.Log("Friend null");
				return;
			}
			// With the lowest relationship bit set the friend is followed, so the click cancels
			// the follow; otherwise it sends a follow request.
			if ((friend.relationship & 1) > 0) {
				CancelFollowReq ();
			}else {
				FollowReq ();
			}
		}

		public void onClickBtn_Chat()
		{
			ShowChat ();
		}

		void FollowReq ()
		{
			FriendSys.getInstance ().sendFollowReq (SocialCtrl.Instance.curFriendItem.userid);
		}

		void CancelFollowReq ()
		{
			FriendSys.getInstance ().sendCancelFollowReq (SocialCtrl.Instance.curFriendItem.userid);
		}

		void ShowChat ()
		{
			SocialCtrl.Instance.ShowChat ();
		}

		bool FollowResp (object notifyPro)
		{
			return true;
		}

		void RefreshBDC (object notifyPro)
		{
			RefreshData ();
		}

		void RefreshData()
		{
			Friend item = SocialCtrl.Instance.curFriendItem;
			// With no selected item or no profile, no lookup happens and every field and button is
			// hidden.
			bool isEmpty = item == null || item.friend == null;
			if(!isEmpty){
				// The selected item is replaced by FriendSys's record before its fields are read.
				item = FriendSys.getInstance ().MapFriend [item.userid];
				head_icon.spriteName = SkyTools.getPropIcon(item.friend.headId);
				lbl_id.text = item.friend.userId.ToString();
				lbl_wins.text = item.friend.winCount.ToString();
				// Example: 7 wins over 20 fights gives 0.35, shown as 35.00%; zero fights gives 0
				// and 0.00% instead of a division by zero.
				float rate = item.friend.fightCount != 0 ? (float)item.friend.winCount / (float)item.friend.fightCount : 0;
				lbl_winrate.text = string.Format("{0:0.00%}",rate);
				lbl_follows.text = item.friend.followNum.ToString();
				lbl_fans.text = item.friend.fansNum.ToString();
				// The label offers follow when bit 1 is clear and cancel-follow when it is set,
				// matching onClickBtn_Follow.
				lbl_btnFollow.text = (item.relationship & 1) <= 0 ? "关注" : "取消关注";
			}
			head_icon.gameObject.SetActive(!isEmpty);
			lbl_id.gameObject.SetActive(!isEmpty);
			lbl_wins.gameObject.SetActive(!isEmpty);
			lbl_winrate.gameObject.SetActive(!isEmpty);
			lbl_follows.gameObject.SetActive(!isEmpty);
			lbl_fans.gameObject.SetActive(!isEmpty);
			btn_follow.gameObject.SetActive(!isEmpty);
			btn_chat.gameObject.SetActive(!isEmpty);
		}
	}
}
