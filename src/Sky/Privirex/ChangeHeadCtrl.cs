/*
 * Controls the head-picture chooser, whose list items are bound by index to the entries of
 * hav_heads. ShowView subscribes ChangeHeadResp to the manager's change-head notification, and
 * OutView removes it and closes the view, so the two must be called as a pair. SetHeadItemMsg
 * fills each item and wires clicks to SelectHeadItem, which keeps exactly one item highlighted in
 * curHead. ChangeHead sends the selected entry's PropId, and the server's answer comes back
 * through ChangeHeadResp. In every method, a non-null XLua hotfix delegate replaces the whole
 * body.
 */
using System;
using System.Collections.Generic;
using com.melretra.server.yangyang.client;

namespace Sky.Privirex
{
	public class ChangeHeadCtrl
	{
		/// <summary>
		/// Eagerly created singleton; the private constructor leaves this as the only instance.
		/// </summary>
		public static readonly ChangeHeadCtrl Instance = new ChangeHeadCtrl();

		/// <summary>
		/// Item currently highlighted, or null before any selection; its index points into
		/// hav_heads, so the list and the item indices must stay in the same order.
		/// </summary>
		private IMsg curHead;

		/// <summary>
		/// Head entries backing the list; item index i shows hav_heads[i].
		/// </summary>
		private List<PropInv> hav_heads;

		private static XLua.__Gen_Hotfix_Delegate1 _c__Hotfix0_ctor;

		private static XLua.__Gen_Hotfix_Delegate176 __Hotfix0_get_mgr;

		private static XLua.__Gen_Hotfix_Delegate177 __Hotfix0_get_view;

		private static XLua.__Gen_Hotfix_Delegate1 __Hotfix0_ShowView;

		private static XLua.__Gen_Hotfix_Delegate1 __Hotfix0_OutView;

		private static XLua.__Gen_Hotfix_Delegate1 __Hotfix0_RegisterNotify;

		private static XLua.__Gen_Hotfix_Delegate1 __Hotfix0_RemoveNotify;

		private static XLua.__Gen_Hotfix_Delegate2 __Hotfix0_ChangeHeadReq;

		private static XLua.__Gen_Hotfix_Delegate4 __Hotfix0_ChangeHeadResp;

		private static XLua.__Gen_Hotfix_Delegate1 __Hotfix0_BackView;

		private static XLua.__Gen_Hotfix_Delegate4 __Hotfix0_BuyHeadResp;

		private static XLua.__Gen_Hotfix_Delegate4 __Hotfix0_SelectHeadItem;

		private static XLua.__Gen_Hotfix_Delegate1 __Hotfix0_ChangeHead;

		private static XLua.__Gen_Hotfix_Delegate19 __Hotfix0_SetHeadItemMsg;

		private ChangeHeadCtrl()
		{
			if (ChangeHeadCtrl._c__Hotfix0_ctor != null)
			{
				ChangeHeadCtrl._c__Hotfix0_ctor(this);
			}
		}

		/// <summary>
		/// Resolved on every access, so a hotfix can swap the manager without touching callers.
		/// </summary>
		private ChangeHeadMgr mgr
		{
			get
			{
				ChangeHeadMgr result;
				if (ChangeHeadCtrl.__Hotfix0_get_mgr != null)
				{
					result = ChangeHeadCtrl.__Hotfix0_get_mgr(this);
				}
				else
				{
					result = ChangeHeadMgr.Instance;
				}
				return result;
			}
		}

		private ChangeHeadView view
		{
			get
			{
				ChangeHeadView result;
				if (ChangeHeadCtrl.__Hotfix0_get_view != null)
				{
					result = ChangeHeadCtrl.__Hotfix0_get_view(this);
				}
				else
				{
					result = ChangeHeadView.Instance;
				}
				return result;
			}
		}

		public void ShowView()
		{
			if (ChangeHeadCtrl.__Hotfix0_ShowView != null)
			{
				ChangeHeadCtrl.__Hotfix0_ShowView(this);
			}
			else
			{
				this.RegisterNotify();
			}
		}

		public void OutView()
		{
			if (ChangeHeadCtrl.__Hotfix0_OutView != null)
			{
				ChangeHeadCtrl.__Hotfix0_OutView(this);
			}
			else
			{
				this.RemoveNotify();
				this.view.Out();
			}
		}

		private void RegisterNotify()
		{
			if (ChangeHeadCtrl.__Hotfix0_RegisterNotify != null)
			{
				ChangeHeadCtrl.__Hotfix0_RegisterNotify(this);
			}
			else
			{
				this.mgr.RegisterForNotify(IMgr.MgrNotify.ChangeHeadMgr_ChangeHead, new Action<object>(this.ChangeHeadResp));
			}
		}

		private void RemoveNotify()
		{
			if (ChangeHeadCtrl.__Hotfix0_RemoveNotify != null)
			{
				ChangeHeadCtrl.__Hotfix0_RemoveNotify(this);
			}
			else
			{
				// A fresh Action over the same method and instance compares equal to the one
				// registered in RegisterNotify, which is what lets it be matched for removal.
				this.mgr.RemoveNotify(IMgr.MgrNotify.ChangeHeadMgr_ChangeHead, new Action<object>(this.ChangeHeadResp));
			}
		}

		private void ChangeHeadReq(int headId)
		{
			if (ChangeHeadCtrl.__Hotfix0_ChangeHeadReq != null)
			{
				ChangeHeadCtrl.__Hotfix0_ChangeHeadReq(this, headId);
			}
			else
			{
				this.mgr.ChangeHeadReq(headId);
			}
		}

		private void ChangeHeadResp(object notifyPro)
		{
			if (ChangeHeadCtrl.__Hotfix0_ChangeHeadResp != null)
			{
				ChangeHeadCtrl.__Hotfix0_ChangeHeadResp(this, notifyPro);
			}
			else
			{
				// The payload is expected to be a NotifyProtocol; anything else makes the cast
				// yield null.
				com.melretra.yangyang.protobuf.NotifyProtocol notifyProtocol = notifyPro as com.melretra.yangyang.protobuf.NotifyProtocol;
				if (notifyProtocol.result == ProtocolConsts_Fields.SUCCESS)
				{
					// On success a floating label is shown and the view closes; on failure the
					// server's msg is shown in a popup with an empty title.
					this.view.ShowFlyLbl("更换成功");
					this.view.Exit();
				}
				else
				{
					this.view.PopupTips(string.Empty, notifyProtocol.msg, null, null, null, null);
				}
			}
		}

		private void BackView()
		{
			if (ChangeHeadCtrl.__Hotfix0_BackView != null)
			{
				ChangeHeadCtrl.__Hotfix0_BackView(this);
			}
			else
			{
				this.view.BackView();
			}
		}

		public void BuyHeadResp(object notifyPro)
		{
			if (ChangeHeadCtrl.__Hotfix0_BuyHeadResp != null)
			{
				ChangeHeadCtrl.__Hotfix0_BuyHeadResp(this, notifyPro);
			}
			else
			{
				com.melretra.yangyang.protobuf.NotifyProtocol notifyProtocol = notifyPro as com.melretra.yangyang.protobuf.NotifyProtocol;
				if (notifyProtocol.result == ProtocolConsts_Fields.SUCCESS)
				{
					// A successful purchase only redraws the selected item; the bought state is
					// read from its data on refresh.
					this.curHead.Refresh();
				}
				else
				{
					this.view.PopupTips(string.Empty, notifyProtocol.msg, null, null, null, null);
				}
			}
		}

		public void SelectHeadItem(IMsg im)
		{
			if (ChangeHeadCtrl.__Hotfix0_SelectHeadItem != null)
			{
				ChangeHeadCtrl.__Hotfix0_SelectHeadItem(this, im);
			}
			else
			{
				// The item's index picks its entry; unlocked heads are selected at once, while
				// locked ones ask for confirmation first.
				PropInv prop = this.hav_heads[im.index];
				if (!prop.isLock)
				{
					// The previous highlight is cleared before the new one is set, so at most one
					// item shows as selected.
					if (this.curHead != null)
					{
						((PropItemMsg)this.curHead).setSelect(false);
					}
					((PropItemMsg)im).setSelect(true);
					this.curHead = im;
				}
				else
				{
					// The prompt text is built from the price amount, the currency name and the
					// head name; the confirm callback repeats the highlight swap and the cancel
					// action is null.
					this.view.PopupTips(string.Empty, string.Concat(new object[]
					{
						"是否花费",
						prop.PropPrice.Price,
						prop.PropPrice.Name,
						"购买头像\"",
						prop.Name,
						"\"吗？"
					}), "确定", "取消", delegate
					{
						if (this.curHead != null)
						{
							((PropItemMsg)this.curHead).setSelect(false);
						}
						((PropItemMsg)im).setSelect(true);
						this.curHead = im;
					}, null);
				}
			}
		}

		public void ChangeHead()
		{
			if (ChangeHeadCtrl.__Hotfix0_ChangeHead != null)
			{
				ChangeHeadCtrl.__Hotfix0_ChangeHead(this);
			}
			else
			{
				if (this.curHead != null)
				{
					// The request carries the selected entry's PropId, not the item index.
					this.ChangeHeadReq(this.hav_heads[this.curHead.index].PropId);
				}
				else
				{
					this.view.PopupTips(string.Empty, "请选择一个头像", "确定", null, null, null);
				}
			}
		}

		public void SetHeadItemMsg(int index, IMsg im)
		{
			if (ChangeHeadCtrl.__Hotfix0_SetHeadItemMsg != null)
			{
				ChangeHeadCtrl.__Hotfix0_SetHeadItemMsg(this, index, im);
			}
			else
			{
				// Indices outside the list hide the recycled item; with 5 heads, index 5 or -1 is
				// hidden.
				if (index < 0 || index >= this.hav_heads.Count)
				{
					im.gameObject.SetActive(false);
				}
				else
				{
					im.gameObject.SetActive(true);
					// Notify is wired only once, so rebinding a reused item keeps its existing
					// handler.
					if (im.Notify == null)
					{
						im.Notify = ((IMsg m) => this.SelectHeadItem(m));
					}
					im.setMsgToView(index, this.hav_heads[index]);
					// Until something is selected, the entry matching the user's current headId is
					// selected automatically; after that, a reused item is highlighted only if it
					// is the curHead instance.
					if (this.curHead == null)
					{
						if (this.hav_heads[index].PropId == NetworkGameData.Users.headId)
						{
							this.SelectHeadItem(im);
						}
					}
					else
					{
						((PropItemMsg)im).setSelect(this.curHead == im);
					}
				}
			}
		}
	}
}
