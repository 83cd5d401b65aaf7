/*
 * Singleton controller for the chest screen. ShowView registers for ChestMgr responses, a chest
 * icon reset event and the bubble-data refresh, then requests chest info, rebuilds the red-point
 * map and shows the view; OutView hides the view and removes the same listeners. Item callbacks
 * record the clicked item, its index and chest id before sending a request, so the asynchronous
 * response handlers can act on that item. Each response arrives as a NotifyProtocol: success
 * refreshes the view or plays the opening animation, and failure pops a tip with the result code
 * and message.
 */
namespace Sky.Privirex
{
	using System;
	using System.Collections.Generic;
	using UnityEngine;
	using UniEventDispatcher;

	using com.melretra.server.yangyang.client;
	using ProtoBuf;
	using QFramework;
	using com.melretra.yangyang.protobuf;

	public class ChestCtrl : ICtrl
	{
		// single setting
		public static readonly ChestCtrl Instance = new ChestCtrl();
		/// <summary>
		/// Private so that Instance is the only object.
		/// </summary>
		private ChestCtrl() { }
		// properties
		public static ChestView view { get { return ChestView.Instance; } }
		public static ChestMgr mgr { get { return ChestMgr.Instance; } }
		/// <summary>
		/// Keyed by chest PropId and rebuilt by RedPointBDC; it stays null until the first
		/// ShowView, which SetChestItemMsg allows for.
		/// </summary>
		public Dictionary<Int32, Boolean> RedPointDic;
		// variables / keys
		private IMsg curItem;
		private Int32 _curChestIndex;
		private Int32 _curChestId;
		// public methods
		// Show
		public void ShowView()
		{
			// Listeners go in before the request so that the info response reaches ChestInfoResp.
			RegisterNotify();
			view.ResetScrollView();
			ChestInfoReq();
			// The argument is ignored; the bubble data is read directly.
			RedPointBDC(null);

			view.Show();
		}
		// Out
		public void OutView()
		{
			view.Out();
			RemoveNotify();
		}
		// properties setting
		public Int32 curChestIndex { get { return _curChestIndex; } private set { _curChestIndex = value; } }
		public Int32 curChestId { get { return _curChestId; } private set { _curChestId = value; } }
		// private methods
		private void RegisterNotify()
		{
			ChestMgr.Instance.RegisterForNotify(IMgr.MgrNotify.ChestMgr_getChestInfo, ChestInfoResp);
			ChestMgr.Instance.RegisterForNotify(IMgr.MgrNotify.ChestMgr_openChest, OpenChestResp);
			ChestMgr.Instance.RegisterForNotify(IMgr.MgrNotify.ChestMgr_buyChest, BuyChestResp);
			ChestMgr.Instance.RegisterForNotify(IMgr.MgrNotify.ChestMgr_chestListChange, PropChangeBDC);
			NotificationCenter.GetInstance().AddEventListener(IMgr.MgrNotify.ChestMgr_chestIconReSet.ToString(), ReSetShowBDC);

			BDCProccesser.Instance.RegisterRefreshListener("CHEST_NEWCHEST", RedPointBDC);
		}
		// RemoveNotify
		private void RemoveNotify()
		{
			ChestMgr.Instance.RemoveNotify(IMgr.MgrNotify.ChestMgr_getChestInfo, ChestInfoResp);
			ChestMgr.Instance.RemoveNotify(IMgr.MgrNotify.ChestMgr_openChest, OpenChestResp);
			ChestMgr.Instance.RemoveNotify(IMgr.MgrNotify.ChestMgr_buyChest, BuyChestResp);
			ChestMgr.Instance.RemoveNotify(IMgr.MgrNotify.ChestMgr_chestListChange, PropChangeBDC);
			NotificationCenter.GetInstance().RemoveEventListener(IMgr.MgrNotify.ChestMgr_chestIconReSet.ToString(), ReSetShowBDC);

			BDCProccesser.Instance.RemoveRefreshListener("CHEST_NEWCHEST", RedPointBDC);

		}
		private void ChestInfoReq()
		{
			mgr.ChestInfoReq();
		}
		private void ChestInfoResp(object notify)
		{
			NotifyProtocol noti = notify as NotifyProtocol;
			if (noti.result == ProtocolConsts_Fields.SUCCESS)
			{
				// The item count comes from ChestList.Count, the same bound that SetChestItemMsg
				// checks.
				view.InitAndCacheChestItemMsg(mgr.ChestList.Count);
				view.RefreshChestItemData();
			}
			else
			{
				view.PopupTips("错误：" + noti.result, noti.msg, "确定", null, null, null);
			}
		}
		private void OpenChestReq(Int32 ChestId)
		{
			mgr.OpenChestReq(ChestId);
		}
		private void OpenChestResp(object notify)
		{
			NotifyProtocol noti = notify as NotifyProtocol;
			if (noti.result == ProtocolConsts_Fields.SUCCESS)
			{
				// The mask stays up until the animation callback has re-requested chest info.
				view.ShowOpeningMask();
				(curItem as ChestItemMsg).ShowOpeningAnim(() =>
				{
					Debug.Log("OpendCallBack");
					// Totals Propnum over every chest. For example, counts 0 and 0 give 0 and
					// clear the chest bubble data, while 0 and 2 give 2 and keep it.
					Int32 count = mgr.ChestList.Count;
					Int32 nummm = 0;
					for (Int32 i = 0; i < count; i++)
					{
						nummm += mgr.ChestList[i].Propnum;
					}
					if (nummm <= 0)
					{
						BDCProccesser.Instance.ClearChestData();
					}
					OpenTreasureBoxResp otr = noti.openTreasureBoxResp;
					List<awards_Prop> lists = new List<awards_Prop>();
					// Each loot entry becomes an awards_Prop, with id as propId and num as count,
					// for the award popup.
					for (Int32 i = 0, imax = otr.lootProp.Count; i < imax; i++)
					{
						lists.Add(new awards_Prop() { propId = otr.lootProp[i].id, count = otr.lootProp[i].num });
					}
					getAwardsTip_View props = IView.InitInstance<getAwardsTip_View>(getAwardsTip_View.PrefabName);
					// A zero or negative addExp shows "0"; otherwise the label carries the amount.
					props.lbl_tips.text = otr.addExp <= 0 ? "0" : "宝箱经验 +" + otr.addExp;
					props.Props = lists;
					props.Enter();

					// The re-request runs the result through ChestInfoResp, which re-caches the
					// items with the new counts.
					ChestInfoReq();
					view.HideOpeningMask();
				} );

			}
			else
			{
				view.PopupTips("错误:" + noti.result, noti.msg, "确定", null, null, null);
			}
		}
		private void ReSetShowBDC(Notification notific)
		{
			(curItem as ChestItemMsg).reSet();
		}
		private void BuyChestReq(Int32 ChestId)
		{
			mgr.BuyChestReq( new Int32 [] { ChestId } );
		}
		private void BuyChestResp(object notify)
		{
			NotifyProtocol noti = notify as NotifyProtocol;
			if (noti.result == ProtocolConsts_Fields.SUCCESS)
			{
				// On success only a floating label is shown; the list refresh comes from
				// PropChangeBDC when ChestMgr sends chestListChange.
				Singleton2Mono<FlyLblStack>.GetInstance().StackPush("购买成功", 0, 1, 50,
																	localpostion: new Vector3(0f, 0f, 0f),
																	localscale: new Vector3(1.5f, 1.5f, 1.5f),
																	parent: IView.Root);
			}
			else
			{
				view.PopupTips("错误:" + noti.result, noti.msg, "确定", null, null, null);
			}

		}
		private void PropChangeBDC(object obj)
		{
			List<PropInv> pics = obj as List<PropInv>;
			view.RefreshChestItemData();
		}
		private void RedPointBDC(Notification nofity)
		{

			// Expects comma-separated ids. For example, "3,7,3" leaves keys 3 and 7 set to true,
			// because a duplicate overwrites instead of throwing. A non-numeric entry makes
			// Int32.Parse throw.
			string chestBDC = BDCProccesser.Instance.GetBunbbleData("CHEST_NEWCHEST");

			if(RedPointDic == null)RedPointDic = new Dictionary<Int32, Boolean>();

			// Clearing drops ids that are no longer in the data. When the data is empty the map
			// stays empty and the view is not refreshed.
			RedPointDic.Clear();
			if (string.IsNullOrEmpty(chestBDC) == false)
			{
				String [] ss=chestBDC.Split(',');

			
				for(Int32 i=0,imax=ss.Length;i<imax;i++)
				{
					Int32 key = Int32.Parse(ss[i]);


					if (RedPointDic.ContainsKey(key)) RedPointDic[key]=true;
					else RedPointDic.Add(Int32.Parse(ss[i]),true);
				
				}
				view.RefreshChestItemData();
			}
		}
		public void OpenChest(IMsg im)
		{
			curItem = im;
			curChestIndex = im.index;
			// record chest #chestID for NotifyProtocol
			curChestId = mgr.ChestList[im.index].PropId;
			// The request is sent only when the player holds at least one chest of this kind;
			// otherwise a tip is shown.
			if (mgr.ChestList[im.index].Propnum > 0)
			{
				OpenChestReq(curChestId);
			}
			else
			{
				view.PopupTips("", "没有可开启的宝箱哦！", "确定", null, null, null);
			}
		}
		public void BuyChest(IMsg im)
		{
			curItem = im;
			curChestIndex = im.index;
			// record chest #chestID for NotifyProtocol
			curChestId = mgr.ChestList[im.index].PropId;
			Coin price = mgr.ChestList[im.index].PropPrice;
			// On a shortage, the popup depends on the coin type: GOLD offers the shop's gold tab,
			// JEW offers sharing or the shop's diamond tab, and any other type shows a plain
			// message built from price.Name.
			if (GameUtil.CheckCoinEnough(price))
			{
				// buy chest
				BuyChestReq(curChestId);
			}
			else
			{
				if (mgr.ChestList[im.index].PropPrice.Type == yangyang.Type.CoinType.GOLD)
				{
					view.PopupTips("金币不足", "对战结束会获得金币\n也可前往商店直接购买", "前往商城", null, () => { ViewManager.JumpTo(IapShopView.PrefabName, ViewType.levitate); IapShopView.Instance.onClickTab_Gold(); }, null);
				}
				else if (mgr.ChestList[im.index].PropPrice.Type == yangyang.Type.CoinType.JEW)
				{
					view.PopupTips("嫩草不足", "嫩草不足,商城购买\n也可分享获得免费嫩草", "前往分享", "前往商城", 
						() => { ViewManager.JumpTo(ShareHandler.PrefabName, ViewType.levitate); }, 
						() => { ViewManager.JumpTo(IapShopView.PrefabName, ViewType.levitate); IapShopView.Instance.onClickTab_Diamond(); });
				}
				else
				{
					view.PopupTips("", price.Name + "不足,无法购买", "确定", null, null, null);
				}
			}
		}
		public void ShowChestDetail(IMsg im)
		{
			curItem = im;
			curChestIndex = im.index;
			// record chest #chestID for NotifyProtocol
			curChestId = mgr.ChestList[im.index].PropId;
			// Records the same selection state as OpenChest and BuyChest before opening the
			// detail.
			view.ShowChestDetail();
		}
		public void SetChestItemMsg(Int32 index, IMsg im)
		{
			// The range check uses ChestList.Count, matching the lookups; indexes
			// past the count hide the item.
			if (index < 0 || index >= mgr.ChestList.Count)
			{
				im.gameObject.SetActive(false); return;
			}
			// Notify is assigned only once, so a reused item keeps its first handler.
			if (im.Notify == null) im.Notify = OpenChest;
			var propInv = mgr.ChestList[index];
			// The info entry is null when ChestInfoDic has no record for this id.
			var cUserTreasure = mgr.ChestInfoDic.ContainsKey(propInv.PropId) ? mgr.ChestInfoDic[propInv.PropId] : null;
			Boolean isHide = RedPointDic != null && RedPointDic.ContainsKey(propInv.PropId) ? RedPointDic[propInv.PropId] : false;
			// The array order is inventory entry, info or null, then the red-point flag.
			im.setMsgToView(index, new object[]{ propInv, cUserTreasure, isHide });
		}
	}
}
