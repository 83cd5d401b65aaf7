/*
 * Lists the player's renewable items in a wrapped scroll grid with three per row, and lets the
 * player renew or cancel one item or all of them. Show asks ShopMgr to check renew data and set
 * its red mark, resets the scroll, then copies ShopMgr's renew entries into a list sorted by time.
 * While the view is entered it listens for ShopMgr's renew-changed notice and rebuilds the list
 * when it arrives. The click handlers send propIds taken from the cached list to ShopMgr. Redraws
 * come from Show and from that notice.
 */
namespace Sky.Privirex
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	using UnityEngine;
	using com.melretra.yangyang.protobuf;
	using com.melretra.server.yangyang.client;

	/// <summary>
	/// 续费界面
	/// </summary>
	public class RenewHandler : IView
	{
		public static readonly string PrefabName = "Renew";
		private static RenewHandler instance;

		/// <summary>
		/// 再次获取操作管理器
		/// </summary>
		private ShopMgr mgr { get { return ShopMgr.Instance; } }

		#region  界面成员变量

		private UIPanel panel;
		private UIScrollView scroll;
		private UIWrapContent wrap;
		/// <summary>
		/// Renew entries copied from ShopMgr and sorted by time; wrap rows, item clicks and the
		/// bulk actions all index into this list.
		/// </summary>
		private List<ShopMgr.RenewItem> renews;
		#endregion

		#region 重定义方法

		/// <summary>
		/// 获取当前界面实例
		/// </summary>
		public static RenewHandler Instance
		{
			get
			{
				if (instance == null)
				{
					instance = InitInstance<RenewHandler>(PrefabName);
				}
				return instance;
			}
		}

		protected override void Awake()
		{
			base.Awake();
			panel = transform.Find("content/Scroll View").GetComponent<UIPanel>();
			scroll = transform.Find("content/Scroll View").GetComponent<UIScrollView>();
			wrap = transform.Find("content/Scroll View/grid").GetComponent<UIWrapContent>();
			// Each wrap row is filled by onInitRenewItemMsg whenever the wrap content initializes
			// or refreshes it.
			wrap.onInitializeItem = onInitRenewItemMsg;
		}

		#endregion

		#region 功能接口集合

		public override void Enter()
		{
			// The notice is registered before showing and removed on Exit, so renew-change notices
			// are handled only while the view is entered.
			RegisterNotify();
			base.Enter();
			Show();
		}

		public override void Exit()
		{
			RemoveNotify();
			base.Exit();
			Out();
		}

		public override void Show()
		{
			base.Show();
			mgr.CheckRenewsData();
			mgr.SetRenewsRed();
			// The scroll is reset before RefreshWrapData so the rows refill from index 0.
			ResetScrollView();
			RefreshWrapData();
		}

		public override void Out()
		{
			base.Out();
		}
		#endregion

		#region 注册通知事件
		/// <summary>
		/// 注册续费范围事件
		/// </summary>
		private void RegisterNotify()
		{
			mgr.RegisterForNotify(IMgr.MgrNotify.ShopMgr_renewChangeed, RenewChangeedBDC);
		}

		/// <summary>
		/// 移除续费范围事件
		/// </summary>
		private void RemoveNotify()
		{
			mgr.RemoveNotify(IMgr.MgrNotify.ShopMgr_renewChangeed, RenewChangeedBDC);
		}
		#endregion

		#region  内部逻辑方法
		/// <summary>
		/// 缓存续费数据
		/// </summary>
		private void CacheRenewsData()
		{
			if (renews == null) renews = new List<ShopMgr.RenewItem>();
			renews.Clear();

			foreach (var item in mgr.renews.renews)
			{
				renews.Add(item.Value);
			}

			// The comparator puts larger times first: left < right gives 1, left > right gives -1,
			// and equal gives 0; times 5, 9, 2 sort as 9, 5, 2.
			renews.Sort((left, right) => { return left.time <= right.time ? (left.time >= right.time ? 0 : 1) : -1; });
		}
		#endregion

		#region 触发功能接口集合

		/// <summary>
		/// 续费范围改变的回调方法
		/// </summary>
		private void RenewChangeedBDC(object notify)
		{
			NotifyProtocol protocol = notify as NotifyProtocol;
			// A payload that is not a NotifyProtocol, null included, still triggers a refresh;
			// only a failed result shows the server message instead.
			if (protocol != null)
			{
				if (protocol.result == ProtocolConsts_Fields.SUCCESS)
				{
					RefreshWrapData();
				}
				else
				{
					PopupTips(string.Empty, protocol.msg, "确定");
				}
			}
			else
			{
				RefreshWrapData();
			}

		}

		/// <summary>
		/// 一键续费
		/// </summary>
		public void onClickRenewAll()
		{
			// Sends the propId of every cached item in one request, in sorted list order.
			int count = renews.Count;
			int[] propIds = new int[count];
			for (int i = 0; i < count; ++i)
			{
				propIds[i] = renews[i].propId;
			}
			mgr.RenewProduct(propIds);
		}

		/// <summary>
		/// 取消续费
		/// </summary>
		public void onClickRemoveAll()
		{
			int count = renews.Count;
			int[] propIds = new int[count];
			for (int i = 0; i < count; ++i)
			{
				propIds[i] = renews[i].propId;
			}
			mgr.RemoveRenewItem(propIds);
		}

		/// <summary>
		/// 取消续费
		/// </summary>
		public void onClickRemoveItem(IMsg im)
		{
			// im.index is a position in the sorted list, the same tableIdx that was passed to
			// setMsgToView.
			int propId = renews[im.index].propId;
			mgr.RemoveRenewItem(new int[]{ propId });
		}

		/// <summary>
		/// 续费
		/// </summary>
		public void onClickRenewItem(IMsg im)
		{
			int propId = renews[im.index].propId;
			mgr.RenewProduct(new int[]{ propId });
		}

		/// <summary>
		/// 退出界面
		/// </summary>
		public void onClickExit()
		{
			BackView();
		}
		#endregion

		#region 刷新视图

		/// <summary>
		/// 恢复ScrollView位置
		/// </summary>
		private void ResetScrollView()
		{
			// The position, clip offset and wrap indices are zeroed together so the panel and the
			// rows agree on the top of the list.
			scroll.transform.localPosition = Vector3.zero;
			panel.clipOffset = Vector3.zero;
			wrap.minIndex = wrap.maxIndex = 0;
			wrap.ResetChildPositions();
		}

		/// <summary>
		/// 刷新续费data
		/// </summary>
		private void RefreshWrapData()
		{
			CacheRenewsData();
			wrap.minIndex = 0;
			// Each row holds three items: 7 items give (7-1)/3+1 = 3, and an empty list gives 0.
			// Rows past the data are hidden when they are initialized.
			wrap.maxIndex = renews.Count > 0 ? (renews.Count - 1) / 3 + 1 : 0;
			wrap.RefreshChildData();
			RoundScrollPos();
		}
		/// <summary>
		/// 滚动回安全范围位置
		/// </summary>
		public void RoundScrollPos()
		{
			Vector3 pos = scroll.transform.localPosition;
			Vector3 traget = pos;
			// RoundSpringLimit may adjust the target; the scroll view is moved and the rows
			// refilled only when the target differs.
			wrap.RoundSpringLimit(ref traget);
			if (traget != pos)
			{
				scroll.transform.localPosition = traget;
				// The clip offset takes the new position with y negated, so the clip area follows
				// the moved scroll view.
				traget.y = -traget.y;
				panel.clipOffset = traget;

				wrap.RefreshChildData();
			}
		}
		#endregion

		#region UIWrap方法

		private void onInitRenewItemMsg(GameObject obj, int index, int realIndex)
		{
			// The row index becomes the index of its first item: row 2 covers items 6, 7 and 8;
			// with 7 items only item 6 shows and the other two slots are hidden.
			realIndex = realIndex * 3;
			if (realIndex < 0 || realIndex >= renews.Count)
			{
				obj.SetActive(false);
				return;
			}

			obj.gameObject.SetActive(true);

			for (int i = 0, count = obj.transform.childCount; i < count; ++i)
			{
				Transform ts = obj.transform.GetChild(i);
				var item = ts.GetComponent<RenewItemMsg>();
				if (item == null)
				{
					item = ts.gameObject.AddComponent<RenewItemMsg>();
				}

				// Handlers are set only while they are empty, so reused slots keep their first
				// callbacks instead of getting them again.
				item.Notify = item.Notify ?? onClickRenewItem;
				item.RemoveNotify = item.RemoveNotify ?? onClickRemoveItem;

				int tableIdx = realIndex + i;
				if (tableIdx >= 0 && tableIdx < renews.Count)
				{
					item.gameObject.SetActive(true);
					// An item with no product entry stays active but is not refilled with new
					// data.
					if (!mgr.PropId2Product.ContainsKey(renews[tableIdx].propId))
					{
						continue;
					}

					Dictionary<string, object> prop = mgr.PropId2Product[renews[tableIdx].propId];
					item.setMsgToView(tableIdx, prop);
				}
				else
				{
					item.gameObject.SetActive(false);
				}
			}
		}
		#endregion
	}
}
