/*
 * Singleton controller for the mail list. The constructor subscribes to three notification-center
 * events once, for the controller's lifetime. ShowView only sends the mail request;
 * NotifiEmailResp builds or refreshes the view and shows it when that request succeeds. Claiming
 * goes through sendRemoveEmailReq, and its response resets the wrap range and refreshes the list.
 */
namespace Sky.Privirex
{
	using System;
	using System.Collections.Generic;
	using QFramework;
	using UniEventDispatcher;

	using com.melretra.server.yangyang.client;
	using ProtoBuf;
	using com.melretra.yangyang.protobuf;

	public class EmailCtrl : ICtrl
	{
		// single setting
		public static readonly EmailCtrl Instance = new EmailCtrl();
		private EmailCtrl()
		{
			// Subscribed on first access to Instance; no method here removes these listeners.
			NotificationCenter.GetInstance().AddEventListener("Notifi_EmailResp", NotifiEmailResp);
			NotificationCenter.GetInstance().AddEventListener("Notifi_EmailBDC", NotifiEmailBDC);
			NotificationCenter.GetInstance().AddEventListener("Notifi_RemoveEmailResp", RemoveEmailResp);
		}
		// prop
		private EmailManager mgr { get { return QSingleton<EmailManager>.Instance; } }
		private EmailView view { get { return EmailView.Instance; } }
		// public methods
		// Show
		public void ShowView()
		{
			mgr.sendEmailReq();
		}
		// Out
		public void OutView()
		{
			view.Out();
		}

		// private methods
		private void InitView()
		{
			// The wrap range is set to 0..count before the build or refresh, so every row maps to
			// a valid EmailList index.
			view.setWrapLimit(0, mgr.EmailList.Count);
			// An inactive view gets a full InitView, while an active one only refreshes its rows.
			if (!view.gameObject.activeSelf)
			{
				view.InitView();
			}
			else
			{
				view.refreshEmailList();
			}
			view.Show();
		}
		private void NotifiEmailResp(object notification)
		{
			// The NotifyProtocol travels in Notification.param.
			NotifyProtocol noti = ( notification as Notification ).param as NotifyProtocol;
			if (noti.result == ProtocolConsts_Fields.SUCCESS)
			{
				InitView();
			}
			else
			{
				view.PopupTips(string.Empty, noti.msg, null, null, null, null);
			}
		}
		private void RemoveEmailResp(object notification)
		{
			NotifyProtocol noti = ( notification as Notification ).param as NotifyProtocol;
			if (noti.result == ProtocolConsts_Fields.SUCCESS)
			{
				view.setWrapLimit(0, mgr.EmailList.Count);
				view.refreshEmailList();
			}
			else
			{
				view.PopupTips(string.Empty, noti.msg, null, null, null, null);
			}
		}
		private void NotifiEmailBDC(object notification)
		{
			NotifyProtocol noti = ( notification as Notification ).param as NotifyProtocol;
			if (noti.result == ProtocolConsts_Fields.SUCCESS)
			{
				// Re-requests only when the view is open and the manager flags new mail; otherwise
				// the list waits for the next ShowView.
				if (view!=null&&view.gameObject.activeSelf&&QSingleton<EmailManager>.Instance.newEmail)
				{
					mgr.sendEmailReq();
				}
			}
			else
			{
				view.PopupTips(string.Empty, noti.msg, null, null, null, null);
			}
		}

		public void AllReceive()
		{
			// Collects mails that have at least one prop. For example, mails with 2, 0 and 1 props
			// give two ids. Nothing is sent when none qualify.
			List<Int64> cEmailIDs = new List<Int64>();
			for (Int32 i = 0; i < mgr.EmailList.Count; i++)
			{
				if (mgr.EmailList[i].prop.Count > 0)
				{
					cEmailIDs.Add(mgr.EmailList[i].id);
				}
			}
			if (cEmailIDs.Count > 0)
			{
				mgr.sendRemoveEmailReq(cEmailIDs.ToArray());
			}
		}

		public void ReceiveProp(IMsg im)
		{
			// A null item or an out-of-range index does nothing.
			if (im == null || im.index < 0 || im.index >= mgr.EmailList.Count)
			{
				return;
			}

			mgr.sendRemoveEmailReq(new Int64[] { mgr.EmailList[im.index].id });
		}

		public void setEmailItemMsg(IMsg im, Int32 index)
		{
			if (index < 0 || index >= mgr.EmailList.Count)
			{
				return;
			}

			// Notify is reassigned on every bind, so each row claims its own mail.
			im.Notify = ReceiveProp;
			im.setMsgToView(index, mgr.EmailList[index]);
		}
	}

}
