/*
 * Handles friend-battle invitations over the network: it sends invite, cancel and accept/refuse
 * requests, handles their responses and a server-pushed invite broadcast, and turns each outcome
 * into a NotificationCenter event for the view layer. Two pieces of state are shared across the
 * handlers. The _InviteWait flag marks an outgoing invite as pending, and the inviteUserID list
 * tracks the ids involved. Start registers the broadcast handler and OnDestroy removes it.
 * Failures and locally rejected calls all go through _InviteRespCallBack.
 */
using UnityEngine;
using com.melretra.yangyang.protobuf;
using com.melretra.server.yangyang.client;
using System;
using System.Collections.Generic;
using yangyang.Type;
using UniEventDispatcher;

namespace Sky.Privirex
{
	public class InviteSys:MonoBehaviour
	{
		/// <summary>
		/// Scene instance, filled lazily by getInstance.
		/// </summary>
		private static InviteSys instance;
		/// <summary>
		/// Set only by a successful invite response. Cleared by a cancel response, a refusal
		/// broadcast from another player, or Accept. While set, a new invite is rejected and a
		/// cancel is allowed.
		/// </summary>
		private bool _InviteWait = false;
		/// <summary>
		/// Optional outside listener that receives the result code and message of failed or
		/// rejected calls.
		/// </summary>
		private Action<int, string> inviteRespCallBack = null;
		public Action<int, string> InviteRespCallBack
		{
			get { return inviteRespCallBack; }
			set { inviteRespCallBack = value; }
		}

		/// <summary>
		/// The floating label appears only for a non-empty message, so the local rejections (code
		/// 1, empty string) are only logged and forwarded.
		/// </summary>
		private void _InviteRespCallBack(int result, string msg)
		{
			Debuger.Log(msg);
			if(!string.IsNullOrEmpty(msg))
				FlyLblCtrl.Show(msg, IView.Root);
			if(InviteRespCallBack != null)
			{
				InviteRespCallBack(result, msg);
			}
		}

		/// <summary>
		/// Unity's bool test on Object also treats a destroyed component as missing, which triggers
		/// a new search. Returns null after logging an error if no active instance exists.
		/// </summary>
		public static InviteSys getInstance()
		{
			if (!instance)
			{
				instance = FindObjectOfType(typeof(InviteSys)) as InviteSys;
				if (!instance)
					Debuger.LogError("There needs to be one active InviteSys script on a GameObject in your scene");
			}
			return instance;
		}
		
		// Use this for initialization
		void Start () {
			inviteUserID.Clear();
			// The message type lets the command manager decode the broadcast before calling
			// receiveInvitemessageBDC. It is paired with the unregister in OnDestroy.
			MSG_CommndManager.getInstance().registerCommndType(ProtocolConsts_Fields.PROTOCOL_GAME_INVITE_FIGHT_BDC, typeof(InvitemessageBDC), receiveInvitemessageBDC);
		}

		void OnDestroy()
		{
			MSG_CommndManager.getInstance().unRegisterCommndType(ProtocolConsts_Fields.PROTOCOL_GAME_INVITE_FIGHT_BDC);
		}

		// Update is called once per frame
		void Update () {
		
		}

		public void sendInvitemessageReq(long userid)
		{
			// While an invite is pending, a second one is rejected locally with code 1 and nothing
			// is sent.
			if(_InviteWait)
			{
				_InviteRespCallBack(1, string.Empty);
				return;
			}

			var Req = new InvitemessageReq
			{
				taguserid = userid
			};

			NetWorkManager.GetInstance().SendMessage(Req, receiveInvitemessageResp, false);
		}

		/// <summary>
		/// The ids stored here are the local user's id for an outgoing invite and the inviters' ids
		/// for incoming ones.
		/// </summary>
		private List<long> inviteUserID = new List<long>();

		private bool receiveInvitemessageResp(object resp)
		{
			var _resp = resp as NotifyProtocol;
			if(_resp.result == ProtocolConsts_Fields.SUCCESS)
			{
				var Resq = _resp.invitemessageResq;
				// The local user's id is recorded, not the target's, and the cancel response
				// removes that same id.
				inviteUserID.Add(NetworkGameData.Users.userId);
				// The flag is set only once the server confirms. Until then a repeated send is not
				// blocked.
				_InviteWait = true;
				// The event parameter is the target id; InviteView.show_Invite casts it back to
				// long.
				NotificationCenter.GetInstance().DispatchEvent(INVITETYPE.ENTER_INVITE + string.Empty, Resq.taguserid);
			}
			else
			{
				_InviteRespCallBack(_resp.result, _resp.msg);
			}
			return true;
		}

		public void SendCancelInvitemessageReq(long userid)
		{
			// A cancel request goes out only while an invite is pending. Otherwise the call is
			// rejected locally with code 1.
			if(_InviteWait)
			{
				var Req = new CancelInvitemessageReq
				{
					taguserid = userid
				};
				
				NetWorkManager.GetInstance().SendMessage(Req, receiveCancelInvitemessageResp, false);
			}
			else
			{
				_InviteRespCallBack(1, string.Empty);
			}
		}

		//邀请者发起对话挑战取消，返回被邀请者
		private bool receiveCancelInvitemessageResp(object resp)
		{
			var _resp = resp as NotifyProtocol;
			if(_resp.result == ProtocolConsts_Fields.SUCCESS)
			{
				var Resq = _resp.cancelInvitemessageResp;
				inviteUserID.Remove(NetworkGameData.Users.userId);
				_InviteWait = false;
				NotificationCenter.GetInstance().DispatchEvent(INVITETYPE.LEAVE_INVITE + string.Empty, null);
			}else{
				_InviteRespCallBack(_resp.result, _resp.msg);
			}
			return true;
		}

		public void SendAgreeInvitemessageReq(long userid, HandleMsg type)
		{
			var Req = new AgreeInvitemessageReq
			{
				inviterid = userid,
				handleMsg = (int)type
			};

			// The handleMsg value is sent as an int, and the response switches on the value the
			// server echoes back.
			NetWorkManager.GetInstance().SendMessage(Req, receiveAgreeInvitemessageResp, false);
		}

		//被邀请者对邀请确认，返回roominfo，创建对战
		private bool receiveAgreeInvitemessageResp(object resp)
		{
			var _resp = resp as NotifyProtocol;
			if(_resp.result == ProtocolConsts_Fields.SUCCESS)
			{
				var Resq = _resp.agreeInvitemessageResp;
				// HandleMsg values other than Accept and Refuse are ignored here.
				switch((HandleMsg)Resq.handleMsg)
				{
					case HandleMsg.Accept:
						Accept(Resq.roomId);
					break;
					case HandleMsg.Refuse:
						Debuger.Log("receiveAgreeInvitemessageResp Refuse " + Resq.inviterid);
						// After a refusal, the inviter is dropped and the view is told to close
						// that inviter's popup.
						inviteUserID.Remove(Resq.inviterid);
						NotificationCenter.GetInstance().DispatchEvent(INVITETYPE.REMOVE_INVITT_POPUP + string.Empty, Resq.inviterid);
						break;
				}
			}
			else
			{
				_InviteRespCallBack(_resp.result, _resp.msg);
			}
			return true;
		}

		//被邀请者请求好友对战，返回邀请者用户信息，展示确认对话框
		private bool receiveInvitemessageBDC(NotifyProtocol _msg)
		{
			// Handles the message only while the protocol is registered and the result is success;
			// otherwise it returns false.
			if(MSG_CommndManager.getInstance().commndType.ContainsKey(_msg.protocolId) 
			   && _msg.result == ProtocolConsts_Fields.SUCCESS)
			{
				var Resq = _msg.invitemessageBDC;
				switch((HandleMsg)Resq.handleMsg)
				{
					case HandleMsg.Accept:
						Accept(Resq.roomId);
						break;
					case HandleMsg.Refuse:
					{
						// A refusal clears the pending outgoing invite only when the refusing
						// player is someone else. If playerInfo.userId equals the local id,
						// nothing changes.
						if(Resq.playerInfo.userId != NetworkGameData.Users.userId)
						{
							_InviteWait = false;
							inviteUserID.Remove(NetworkGameData.Users.userId);
							NotificationCenter.GetInstance().DispatchEvent(INVITETYPE.LEAVE_INVITE + string.Empty, null);
						}
					}
						break;
					// The inviter withdrew, so its entry and popup are removed.
					case HandleMsg.Cancel:
						inviteUserID.Remove(Resq.playerInfo.userId);
						NotificationCenter.GetInstance().DispatchEvent(INVITETYPE.REMOVE_INVITT_POPUP + string.Empty, Resq.playerInfo.userId);
						break;
					// A new incoming invite. The whole PlayerInfo is passed so the view can show
					// the inviter's nickname.
					case HandleMsg.Wait_For_Accept:
						inviteUserID.Add(Resq.playerInfo.userId);
						NotificationCenter.GetInstance().DispatchEvent(INVITETYPE.ADD_INVITT_POPUP + string.Empty, Resq.playerInfo);
						break;
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Ends every invite state at once. TableId is stored before ENTER_ROOM is dispatched, so
		/// listeners can read the room id.
		/// </summary>
		private void Accept(long roomid)
		{
			inviteUserID.Clear();
			_InviteWait = false;
			Debuger.Log("Invite RoomId = " + roomid);
			RuntimeGameData.TableId = roomid;
			NotificationCenter.GetInstance().DispatchEvent(INVITETYPE.ENTER_ROOM + string.Empty, null);
		}
	}
}
