/*
 * Keeps an editable copy of the player's props and battle slots, so items can be moved between the
 * bag and the slots before the layout is saved. A request from InitData or OpenSlotReq ends in a
 * reply handler. The handler rebuilds the slots first and then the props, because each prop's
 * count subtracts what the slots already hold. AddProp2Slot and ReducePropFromSlot move counts
 * between one m_Props entry and one slot, and SaveSlotReq sends the unlocked slots back. Buy and
 * unlock requests store the prop id in curPropId for their replies, and each reply passes the
 * protocol object to any listener registered in Notify under its own key.
 */
using System.Collections.Generic;
using UnityEngine;
using com.melretra.yangyang.protobuf;
using QFramework;
using System;
using UniEventDispatcher;
using com.melretra.server.yangyang.client;
/**
 *道具装配管理
 * 保存临时装配在战斗道具槽内数据
 * 
 * */
namespace Sky.Privirex{
	public class PropReadyMgr : IMgr {
		//道具
		public List<PropInv> m_Props = new List<PropInv>();
		//道具槽
		public List<PropHole> m_slots;
		/// <summary>
		/// After InitProps this refers to PropManager's bag dictionary itself, not a copy.
		/// </summary>
		public Dictionary<int, PropInv> Props;
		//战斗槽解锁数量
		public int unLockSlots;
		//每个槽上限数量
		public int slots_limit = 3;

		/// <summary>
		/// Id of the latest buy or unlock request. The reply handlers find the prop through this
		/// field, not through anything in the reply.
		/// </summary>
		private int? curPropId = null;

		/// <summary>
		/// The constructor is private, so Instance is the only object. Purchase amounts are bounded
		/// to 1..99 here.
		/// </summary>
		private PropReadyMgr() {
			limit_down = 1;
			limit_up = 99;
		}
		public static readonly PropReadyMgr Instance = new PropReadyMgr();

		//购买限制
		public int limit_down { get ; private set;}
		public int limit_up { get; private set;}

		/// <summary>
		/// 初始化道具列表
		/// </summary>
		private void InitProps() {
			if (m_Props == null) {
				m_Props = new List<PropInv> ();
			}
			m_Props.Clear ();
			Props = PropManager.Instance.myPropBag;
			foreach (var prop in Props) {
				PropInv clon_prop = new PropInv ();
				clon_prop.Instruction = prop.Value.Instruction;
				clon_prop.isLock = prop.Value.isLock;
				clon_prop.Name = prop.Value.Name;
				clon_prop.PropId = prop.Value.PropId;
				// Bag count minus what is already in the slots, so an item is never counted both in
				// the list and in a slot. Example: 5 owned, 2 in a slot, 3 shown.
				clon_prop.Propnum = prop.Value.Propnum - SlottedNum (clon_prop.PropId);
				clon_prop.PropPrice = prop.Value.PropPrice;
				clon_prop.UnlockPrice = prop.Value.UnlockPrice;
				m_Props.Add (clon_prop);
			}
		}
		/// <summary>
		/// Adds up the counts of every slot, locked or not, that holds this prop. The result is 0
		/// when no slot matches.
		/// </summary>
		private int SlottedNum(int propId) {
			int sum = 0;
			foreach (var s in m_slots) {
				if (s.propId == propId) {
					sum += s.propnum;
				}
			}
			return sum;
		}
		/// <summary>
		/// 初始化道具槽
		/// </summary>
		private void InitSlots() {
			if (m_slots == null) {
				m_slots = new List<PropHole> ();
			}
			m_slots.Clear ();
			unLockSlots = 0;
			List<PropHole> myProps = PropManager.Instance.myPropHole;
			for (int i = 0, limit = myProps.Count; i < limit; i++) {
				PropHole newProp = new PropHole ();
				PropHole prop = myProps [i];
				newProp.id = prop.id;
				newProp.isLock = prop.isLock;
				if (prop.propnum > 0) {
					PropInv bag_prop = PropManager.Instance.myPropBag [prop.propId];
					newProp.propnum = prop.propnum <= bag_prop.Propnum ? prop.propnum : bag_prop.Propnum;
					newProp.propId = prop.propId;
				}
				newProp.unlockPrice = prop.unlockPrice;
				m_slots.Add (newProp);
				// Counts unlocked slots whether or not they hold anything.
				if (!prop.isLock) {
					unLockSlots++;
				}
			}
		}
		/// <summary>
		/// 向slot中添加装备
		/// </summary>
		/// <param name="slotIndex">Index of slot.</param>
		/// <param name="propID">prop ID.</param>
		public void AddProp2Slot(int slotIndex, int propID,int num) {
			// Nothing changes if the slot is locked or full, if it holds a different prop, or if
			// propID has no entry in m_Props.
			PropHole slot = m_slots [slotIndex];
			//限制3个
			if (!slot.isLock && slot.propnum < slots_limit) {
				//已装备其他道具
				if (slot.propnum > 0 && slot.propId != propID) {
					return;
				}
				PropInv prop = m_Props.Find (c => c.PropId == propID);
				if (prop != null) {
					num = num <= prop.Propnum ? num : prop.Propnum;
					// num is clamped first to the free count and then to the room left. Example:
					// the slot holds 1, the limit is 3, 5 are free and 4 are asked for; num stays
					// 4, then 1+4 > 3 makes it 2, so the slot ends with 3 and the free count with
					// 3.
					num = slot.propnum + num <= slots_limit ? num : slots_limit - slot.propnum;
					slot.propId = propID;
					slot.propnum += num;
                    prop.Propnum -= num;
				}
			}
		}

		/// <summary>
		/// Returns at most the slot's count to the free count. Example: the slot holds 2 and num is
		/// 5, so num becomes 2, the slot drops to 0 and is marked empty with propId -1. If the
		/// slot's prop is not in m_Props, nothing changes.
		/// </summary>
		public void ReducePropFromSlot(int slotIndex,int num){
			PropHole slot = m_slots [slotIndex];
			PropInv prop = m_Props.Find (c => c.PropId == slot.propId);
			if (prop != null) {
				num = num <= slot.propnum ? num : slot.propnum;
				slot.propnum -= num;
                if (slot.propnum <= 0)
                    slot.propId = -1;
                prop.Propnum += num;
			}
		}

		/// <summary>
		/// 请求装备栏数据
		/// </summary>
		public void InitData() {
			// The reply is handled by sendPropHoleResp.
			PropManager.Instance.sendPropHoleReq (new NetWorkManager.ReceiveFun (sendPropHoleResp));
		}
		/// <summary>
		/// 购买栏位 wantNum:想要解锁的目标槽位
		/// </summary>
		/// <param name="wantNum">Wanted slot number.</param>
		public void OpenSlotReq(int wantNum){
			PropManager.Instance.sendBuyPropHoleReq (wantNum,new NetWorkManager.ReceiveFun(OpenSlotResp));
		}
		/// <summary>
		/// 向服务器反馈装备栏数据 
		/// </summary>
		public void SaveSlotReq(){
			// Each unlocked slot becomes (propId, propnum) in slot order, and locked slots are
			// left out. An empty slot still sends its propId, which may be -1.
			List<Vector2> list = new List<Vector2> ();
			for (int i = 0, limit = m_slots.Count; i < limit; i++) {
				if (!m_slots [i].isLock) {
					Vector2 value = new Vector2 (m_slots [i].propId,m_slots [i].propnum);
					list.Add (value);
				}
			}
			PropManager.Instance.sendSavePropHoleReq (list.Count, new NetWorkManager.ReceiveFun (SaveSlotResp),list.ToArray());
		}
		/// <summary>
		/// 购买道具
		/// </summary>
		/// <param name="propId">Prop identifier.</param>
		/// <param name="buyNum">Buy number.</param>
		public void BuyPropReq(int propId,int buyNum){
			curPropId = propId;
			// The id and the amount travel together as one Vector2 (propId, buyNum).
			PropManager.Instance.sendBuyPropReq (new NetWorkManager.ReceiveFun(BuyPropResp),new Vector2(propId,buyNum));
		}
		/// <summary>
		/// 解锁道具
		/// </summary>
		/// <param name="propId">Prop identifier.</param>
		public void UnLockPropReq(int propId){
			curPropId = propId;
			PropManager.Instance.sendUnLockSkillReq (new NetWorkManager.ReceiveFun (UnlockPropResp),propId);
		}
		/// <summary>
		/// 向服务器请求装备栏返回
		/// </summary>
		/// <param name="notifyPro">Notify pro.</param>
		public bool sendPropHoleResp(object notifyPro){
			NotifyProtocol notify = notifyPro as NotifyProtocol;
			// Rebuilds regardless of the reply's result. Slots must come before props so the free
			// counts see the new slot contents.
			InitSlots ();
			InitProps ();
			if (Notify.ContainsKey (MgrNotify.PropReadyMgr_InitData)) {
				Notify [MgrNotify.PropReadyMgr_InitData] (notifyPro);
			}
			return true;
		}
		private bool ReadyFinshedResp(object notifyPro){
			if (Notify.ContainsKey(MgrNotify.PropReadyMgr_ReadyFinshed)) {
				Notify [MgrNotify.PropReadyMgr_ReadyFinshed](notifyPro);
			}
			return true;
		}
		/// <summary>
		/// 开启解锁槽返回
		/// </summary>
		/// <param name="notifyPro">Notify pro.</param>
		/// <returns></returns>
		private bool OpenSlotResp(object notifyPro){
			NotifyProtocol notify = notifyPro as NotifyProtocol;
			// Local data is rebuilt only on success, but listeners are notified either way.
			if (notify.result == ProtocolConsts_Fields.SUCCESS) {
				InitSlots ();
				InitProps ();
			}
			if (Notify.ContainsKey(MgrNotify.PropReadyMgr_OpenSlot)) {
				Notify [MgrNotify.PropReadyMgr_OpenSlot](notifyPro);
			}
			return true;
		}
		/// <summary>
		/// 向服务器反馈装备栏数据返回
		/// </summary>
		/// <param name="notifyPro">Notify pro.</param>
		private bool SaveSlotResp(object notifyPro){
			if (Notify.ContainsKey(MgrNotify.PropReadyMgr_SaveSlots)) {
				Notify [MgrNotify.PropReadyMgr_SaveSlots](notifyPro);
			}
			return true;
		}
		/// <summary>
		/// 购买道具返回
		/// </summary>
		/// <param name="notifyPro">Notify pro.</param>
		private bool BuyPropResp(object notifyPro){
			NotifyProtocol notify = notifyPro as NotifyProtocol;
			// Only the bought prop's free count is refreshed, and listeners are notified even on
			// failure.
			if (notify.result == ProtocolConsts_Fields.SUCCESS) {
				PropInv prop;
				PropInv prop_bag;
				if(curPropId != null && PropManager.Instance.myPropBag.TryGetValue(curPropId.Value,out prop)){
					prop_bag = m_Props.Find (c => c.PropId == curPropId);
					// After a buy the free count is recomputed from the updated bag minus what the
					// slots hold, the same rule InitProps uses.
					prop_bag.Propnum = prop.Propnum - SlottedNum (curPropId.Value);
				}
			}
			if (Notify.ContainsKey(MgrNotify.PropReadyMgr_buyProp)) {
				Notify [MgrNotify.PropReadyMgr_buyProp](notifyPro);
			}
			return true;
		}
		/// <summary>
		/// 解锁道具返回
		/// </summary>
		/// <param name="notifyPro">Notify pro.</param>
		private bool UnlockPropResp(object notifyPro){
			NotifyProtocol notify = notifyPro as NotifyProtocol;
			if (notify.result == ProtocolConsts_Fields.SUCCESS) {
				PropInv prop;
				PropInv prop_bag;
				// Besides the count, the lock state is also copied from the bag, so the item
				// appears unlocked in m_Props.
				if(curPropId != null && PropManager.Instance.myPropBag.TryGetValue(curPropId.Value,out prop)){
					prop_bag = m_Props.Find (c => c.PropId == curPropId);
					prop_bag.Propnum = prop.Propnum - SlottedNum (curPropId.Value);
					prop_bag.isLock = prop.isLock;
				}
			}
			if (Notify.ContainsKey(MgrNotify.PropReadyMgr_unLockProp)) {
				Notify [MgrNotify.PropReadyMgr_unLockProp](notifyPro);
			}
			return true;
		}
	}
}
