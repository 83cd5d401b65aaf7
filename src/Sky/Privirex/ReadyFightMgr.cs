/*
 * Keeps a pre-fight copy of the battle slots and of the usable props. InitData's reply rebuilds
 * slots and then props, and notifies listeners. Unlike the equipment manager, m_Props holds only
 * unlocked props with a positive bag count, slot counts are copied without clamping, and a slot
 * caps at 2. ReadyFinshedReq sends the Prop of every unlocked, non-empty slot in a
 * PropPreparedReq, and its reply goes to listeners under ReadyFightMgr_ReadyFinshed.
 */
using System.Collections.Generic;
using System.Linq;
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
	public class ReadyFightMgr : IMgr {
		//道具
		public List<PropInv> m_Props;
		//道具槽
		public List<PropHole> m_slots;
		//战斗槽解锁数量
		public int unLockSlots;
		//每个槽上限数量
		public int slots_limit = 2;
		public bool bCount =false;
		public int countSec =10;

		private ReadyFightMgr () {
			RegisterForBDC ();
		}
		public static readonly ReadyFightMgr Instance = new ReadyFightMgr ();

		private void RegisterForBDC() {
		}

		/// <summary>
		/// 初始化道具列表
		/// </summary>
		private void InitProps() {
			if (m_Props == null) {
				m_Props = new List<PropInv> ();
			}
			m_Props.Clear ();
			Dictionary<int,PropInv> Props = PropManager.Instance.myPropBag;
			Debuger.Log("InitProps "+Props.Count);
			foreach (var prop in Props) {
				if (!prop.Value.isLock && prop.Value.Propnum > 0) {
					PropInv clon_prop = new PropInv ();
					clon_prop.Instruction = prop.Value.Instruction;
					clon_prop.isLock = prop.Value.isLock;
					clon_prop.Name = prop.Value.Name;
					clon_prop.PropId = prop.Value.PropId;
					// Free count excludes what is already in the slots, matching the slot counts
					// built by InitSlots.
					clon_prop.Propnum = prop.Value.Propnum - m_slots.FindAll (c => c.propId == clon_prop.PropId).Sum (c => c.propnum);
					clon_prop.PropPrice = prop.Value.PropPrice;
					clon_prop.UnlockPrice = prop.Value.UnlockPrice;
					m_Props.Add (clon_prop);
				}
			}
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
					newProp.propId = prop.propId;
					newProp.propnum = prop.propnum;
				}
				newProp.unlockPrice = prop.unlockPrice;
				m_slots.Add (newProp);
				if (!prop.isLock) {
					unLockSlots++;
				}
			}
		}
		/// <summary>
		/// 请求装备栏数据
		/// </summary>
		public void InitData() {
			PropManager.Instance.sendPropHoleReq (new NetWorkManager.ReceiveFun (sendPropHoleResp));
		}

		/// <summary>
		/// 发送装备已就绪信息
		/// </summary>
		public void ReadyFinshedReq(){
			// Only unlocked slots with a positive count contribute, in slot order.
			List<Prop> propList = new List<Prop> ();
			for (int i = 0; i < m_slots.Count; i++) {
				if (!m_slots [i].isLock && m_slots [i].propnum > 0) {
					propList.Add (m_slots [i].prop);
				}
			}
			PropPreparedReq pro = new PropPreparedReq ();
			pro.Props.AddRange (propList);
			NetWorkManager.GetInstance ().SendMessage<PropPreparedReq> (pro, new NetWorkManager.ReceiveFun (ReadyFinshedResp),true);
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
			// Sends (propId, propnum) for each unlocked slot, including empty ones.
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
		/// 向服务器请求装备栏返回
		/// </summary>
		/// <param name="notifyPro">Notify pro.</param>
		public bool sendPropHoleResp(object notifyPro){
			// Always rebuilds, slots before props, whatever the result.
			NotifyProtocol notify = notifyPro as NotifyProtocol;
			InitSlots ();
			InitProps ();
			Debuger.Log ("sendPropResp");
			if(Notify.ContainsKey(MgrNotify.ReadyFightMgr_InitedFinshed)){
				Notify [MgrNotify.ReadyFightMgr_InitedFinshed](notifyPro);
			}
			return true;
		}
		private bool ReadyFinshedResp(object notifyPro){
			if (Notify.ContainsKey(MgrNotify.ReadyFightMgr_ReadyFinshed)) {
				Notify [MgrNotify.ReadyFightMgr_ReadyFinshed](notifyPro);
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
			// Rebuilds only on success, and notifies listeners in both cases.
			if (notify.result == ProtocolConsts_Fields.SUCCESS) {
				InitSlots ();
				InitProps ();
			}
			if (Notify.ContainsKey(MgrNotify.ReadyFightMgr_OpenSlot)) {
				Notify [MgrNotify.ReadyFightMgr_OpenSlot](notifyPro);
			}
			return true;
		}
		/// <summary>
		/// 向服务器反馈装备栏数据返回
		/// </summary>
		/// <param name="notifyPro">Notify pro.</param>
		private bool SaveSlotResp(object notifyPro){
			if (Notify.ContainsKey(MgrNotify.ReadyFightMgr_SaveSlots)) {
				Notify [MgrNotify.ReadyFightMgr_SaveSlots](notifyPro);
			}
			return true;
		}
		/// <summary>
		/// Passes the protocol object unchanged to the ReadyFightMgr_OppoReadyBDC listener, if one
		/// is registered.
		/// </summary>
		private bool OpponenReadyBDC(NotifyProtocol notifyPro){
			if (Notify.ContainsKey(MgrNotify.ReadyFightMgr_OppoReadyBDC)) {
				Notify [MgrNotify.ReadyFightMgr_OppoReadyBDC](notifyPro);
			}
			return true;
		}
	}
}
