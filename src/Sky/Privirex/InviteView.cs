/*
 * Shows invitation dialogs in response to the events raised by InviteSys. One outgoing "waiting"
 * popup is kept in MineInvite, and one incoming popup per inviter is kept in InvitePopUp, keyed by
 * user id. Popup buttons call the forwarding methods at the bottom, which hand the request back to
 * InviteSys. Start subscribes the five event handlers and OnDestroy removes them.
 */
using UnityEngine;
using com.melretra.yangyang.protobuf;
using System.Collections.Generic;
using System;
using UniEventDispatcher;
using yangyang.Type;

namespace Sky.Privirex
{
	public class InviteView : MonoBehaviour {
		/// <summary>
		/// The outgoing waiting popup. Each show_Invite call overwrites it.
		/// </summary>
		private GameObject MineInvite;
		/// <summary>
		/// Keyed by inviter id, so at most one incoming popup exists per inviter.
		/// </summary>
		private Dictionary<long, GameObject> InvitePopUp = new Dictionary<long, GameObject>();
		
		/// <summary>
		/// The notification is not read, which lets enter_Room call this with null. The popup is
		/// closed through PopupTip.Out only if that component is present.
		/// </summary>
		private void hide_Invite(Notification notific)
		{
			if(MineInvite != null)
			{
				var tip = MineInvite.GetComponent<PopupTip>();
				if(tip)
				{
					tip.Out();
				}
			}
		}
		private void show_Invite(Notification notific)
		{
			// The parameter is the target id from ENTER_INVITE. The nickname is looked up in
			// FriendSys.MapFriend, so the target must be present there.
			long userid = (long)notific.param;
			MineInvite = PopupTip.Show(false, IView.Root,
			                     "约战邀请",
			                     string.Format("等待{0}接受邀请中", FriendSys.getInstance().MapFriend[userid].friend.nickName),
			                     string.Empty,
			                     "取消",
			                     null,
			                     delegate() {
				// The cancel button sends the cancel request for the same target the popup was
				// shown for.
				SendCancelInvitemessageReq(userid);
			}, false, null).gameObject;

		}
		private void popup_Invite(Notification notific)
		{
			var user = (PlayerInfo)notific.param;
			long userid = user.userId;
			Debuger.Log("popup_Invite userid = " + userid);
			// A repeated invite from a user whose popup is still open is ignored.
			if(!InvitePopUp.ContainsKey(userid))
			{
				InvitePopUp.Add(userid, PopupTip.Show(false, IView.Root,
				                     "被约战",
				                     string.Format("{0}向你发起挑战", user.nickName),
				                     "同意",
				                     "拒绝",
				                     delegate() {
					// Accept and refuse both reply to the inviter whose id this popup is keyed by.
					SendAgreeInvitemessageReq(userid, HandleMsg.Accept);
				},
					delegate() {
					SendAgreeInvitemessageReq(userid, HandleMsg.Refuse);
				}, false, null).gameObject);
			}
		}

		private void popdown_Invite(Notification notific)
		{
			long userid = (long)notific.param;
			Debuger.Log("popdown_Invite userid = " + userid);
			// The entry is removed before Out is called, so a later event for the same id finds
			// nothing and does nothing.
			if(InvitePopUp.ContainsKey(userid))
			{
				var tip = InvitePopUp[userid].GetComponent<PopupTip>();
				InvitePopUp.Remove(userid);
				if(tip)
				{
					tip.Out();
				}
			}
		}

		private void enter_Room(Notification notific)
		{
			hide_Invite(null);
			// The keys are copied first because popdown_Invite removes entries, and a Dictionary
			// cannot be changed while it is being enumerated.
			var userids = new List<long>();
			foreach(var user in InvitePopUp)
			{
				userids.Add(user.Key);
			}
			for(int i=0; i<userids.Count; i++)
			{
				// A synthetic notification carrying the id lets each popup close through the same
				// path as REMOVE_INVITT_POPUP.
				popdown_Invite(new Notification((GameObject)null, userids[i]));
			}
			RoomChooseMgr.Instance.CurRoom = new RoomInfo{id = 4};
			// The room choice is set before the jump, and cantBack stops the user from returning
			// to this view.
			ViewManager.JumpTo(MatchView.PrefabName, ViewType.cantBack);
		}
		
		// Use this for initialization
		void Start () {
			NotificationCenter.GetInstance().AddEventListener(INVITETYPE.LEAVE_INVITE + string.Empty, hide_Invite);
			NotificationCenter.GetInstance().AddEventListener(INVITETYPE.ENTER_INVITE + string.Empty, show_Invite);
			NotificationCenter.GetInstance().AddEventListener(INVITETYPE.ADD_INVITT_POPUP + string.Empty, popup_Invite);
			NotificationCenter.GetInstance().AddEventListener(INVITETYPE.REMOVE_INVITT_POPUP + string.Empty, popdown_Invite);
			NotificationCenter.GetInstance().AddEventListener(INVITETYPE.ENTER_ROOM + string.Empty, enter_Room);
		}

		void OnDestroy()
		{
			NotificationCenter.GetInstance().RemoveEventListener(INVITETYPE.LEAVE_INVITE + string.Empty, hide_Invite);
			NotificationCenter.GetInstance().RemoveEventListener(INVITETYPE.ENTER_INVITE + string.Empty, show_Invite);	
			NotificationCenter.GetInstance().RemoveEventListener(INVITETYPE.ADD_INVITT_POPUP + string.Empty, popup_Invite);
			NotificationCenter.GetInstance().RemoveEventListener(INVITETYPE.REMOVE_INVITT_POPUP + string.Empty, popdown_Invite);
			NotificationCenter.GetInstance().RemoveEventListener(INVITETYPE.ENTER_ROOM + string.Empty, enter_Room);
		}

		public void TestsendInvitemessageReq()
		{
			// Range(int, int) excludes its upper bound, so the index stays within CurAllFriend.
			// The list needs at least one entry.
			long userid = FriendSys.getInstance().CurAllFriend[UnityEngine.Random.Range(0, FriendSys.getInstance().CurAllFriend.Count)];
			InviteSys.getInstance().sendInvitemessageReq(userid);
		}

		/// <summary>
		/// These forwarders exist so popup delegates and UI bindings can reach the InviteSys
		/// singleton.
		/// </summary>
		public void sendInvitemessageReq(long userid)
		{
			InviteSys.getInstance().sendInvitemessageReq(userid);
		}
		public void SendCancelInvitemessageReq(long userid)
		{
			InviteSys.getInstance().SendCancelInvitemessageReq(userid);
		}

		public void SendAgreeInvitemessageReq(long userid, HandleMsg type)
		{
			InviteSys.getInstance().SendAgreeInvitemessageReq(userid, type);
		}

		// Update is called once per frame
		void Update () {
		
		}
	}
}
