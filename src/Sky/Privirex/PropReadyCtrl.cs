/*
 * Runs the prop preparation screen shown before a match, as one shared controller between a view
 * and a manager. ShowView subscribes five handlers to the manager's notifications and then asks it
 * to load data. Each handler turns a server reply into view refreshes or a popup, and OutView
 * unsubscribes them. Taps on prop and slot items arrive through the delegates that setPropItemMsg
 * and setSlotItemMsg install. The tapped item and its prop and slot indexes are kept in fields
 * that the carry, remove, buy and unlock actions all read.
 */
using System;
using yangyang.Type;
using com.melretra.server.yangyang.client;

namespace Sky.Privirex
{
    public class PropReadyCtrl
    {
        /// <summary>
        /// The constructor is private, so this field holds the only instance.
        /// </summary>
        public static readonly PropReadyCtrl Instance = new PropReadyCtrl();

        PropReadyCtrl()
        {
        }

        /// <summary>
        /// Both properties fetch the other singletons on each access instead of caching them.
        /// </summary>
        PropReadyView view { get { return PropReadyView.Instance; } }
        PropReadyMgr mgr { get { return PropReadyMgr.Instance; } }

        /// <summary>
        /// Handlers are subscribed before InitData is called, so the reply can reach InitDataResp.
        /// The view itself appears only when that reply reports success.
        /// </summary>
        public void ShowView()
        {
            RegisterNotify();

            mgr.InitData();
        }
        /// <summary>
        /// Removal passes the same method groups used in RegisterNotify, so each pair matches the
        /// delegate added there.
        /// </summary>
        public void OutView()
        {
            RemoveNotify();
            this.view.Out();
        }

        void RegisterNotify()
        {
            mgr.RegisterForNotify(IMgr.MgrNotify.PropReadyMgr_InitData, InitDataResp);
            mgr.RegisterForNotify(IMgr.MgrNotify.PropReadyMgr_buyProp, BuyPropNotify);
            mgr.RegisterForNotify(IMgr.MgrNotify.PropReadyMgr_unLockProp, UnLockPropNotify);
            mgr.RegisterForNotify(IMgr.MgrNotify.PropReadyMgr_OpenSlot, OpenSlotResp);
            mgr.RegisterForNotify(IMgr.MgrNotify.PropReadyMgr_SaveSlots, SaveSlotsResp);
        }
        void RemoveNotify()
        {
            mgr.RemoveNotify(IMgr.MgrNotify.PropReadyMgr_InitData, InitDataResp);
            mgr.RemoveNotify(IMgr.MgrNotify.PropReadyMgr_buyProp, BuyPropNotify);
            mgr.RemoveNotify(IMgr.MgrNotify.PropReadyMgr_unLockProp, UnLockPropNotify);
            mgr.RemoveNotify(IMgr.MgrNotify.PropReadyMgr_OpenSlot, OpenSlotResp);
            mgr.RemoveNotify(IMgr.MgrNotify.PropReadyMgr_SaveSlots, SaveSlotsResp);
        }

        void InitDataResp(object notifyPro)
        {
            com.melretra.yangyang.protobuf.NotifyProtocol notify = notifyPro as com.melretra.yangyang.protobuf.NotifyProtocol;
            if (notify.result == ProtocolConsts_Fields.SUCCESS)
            {
                this.view.Show();
            }
            else
            {
                this.view.PopupTips(string.Empty, notify.msg);
            }
        }
        /// <summary>
        /// On success, the selection moves to the newest opened slot, which is the opened count
        /// minus one. For example, an unLockSlots of 3 gives curSIndex 2.
        /// </summary>
        void OpenSlotResp(object notifyPro)
        {
            com.melretra.yangyang.protobuf.NotifyProtocol notify = notifyPro as com.melretra.yangyang.protobuf.NotifyProtocol;
            if (notify.result == ProtocolConsts_Fields.SUCCESS)
            {
                this.curSIndex = mgr.unLockSlots - 1;
                this.view.RefreshSlotItem();
                this.view.RefreshPropItem();
            }
            else
            {
                this.view.PopupTips(string.Empty, notify.msg);
            }
        }
        /// <summary>
        /// A successful save is the only path from this screen to the match view. It is reached
        /// through ReadyFinshed.
        /// </summary>
        void SaveSlotsResp(object notifyPro)
        {
            com.melretra.yangyang.protobuf.NotifyProtocol notify = notifyPro as com.melretra.yangyang.protobuf.NotifyProtocol;
            if (notify.result == ProtocolConsts_Fields.SUCCESS)
            {
                ViewManager.JumpTo(MatchView.PrefabName, ViewType.slide);
            }
            else
            {
                this.view.PopupTips(string.Empty, notify.msg);
            }
        }
        /// <summary>
        /// curImsg is the prop item that was tapped before the buy panel opened, so it is the item
        /// refreshed with the new count.
        /// </summary>
        void BuyPropNotify(object notifyProp)
        {
            com.melretra.yangyang.protobuf.NotifyProtocol notify = notifyProp as com.melretra.yangyang.protobuf.NotifyProtocol;
            if (notify.result == ProtocolConsts_Fields.SUCCESS)
            {
                curImsg.Refresh();
                this.view.ShowFlyLbl("购买成功");
                this.view.ExitBuyProp();
            }
            else
            {
                this.view.PopupTips("购买失败", notify.msg, "确定", null);
            }
        }
        void UnLockPropNotify(object notifyProp)
        {
            com.melretra.yangyang.protobuf.NotifyProtocol notify = notifyProp as com.melretra.yangyang.protobuf.NotifyProtocol;
            if (notify.result == ProtocolConsts_Fields.SUCCESS)
            {
                curImsg.Refresh();
                this.view.PopupTips(string.Empty, "解锁成功", "确定", null);
            }
            else
            {
                this.view.PopupTips("解锁失败", notify.msg, "确定", null);
            }
        }

        /// <summary>
        /// curPIndex indexes mgr.m_Props and curSIndex indexes mgr.m_slots. curImsg is the last
        /// tapped item, which may be either a prop item or a slot item.
        /// </summary>
        int curPIndex;
        int curSIndex;
        IMsg curImsg;
        //查看道具
        public void SelectPropItem(IMsg im)
        {
            // This clears the previous highlight. Any item that is not exactly a PropItemMsg is
            // treated as a SlotItemMsg.
            if (curImsg != null)
            {
                if (curImsg.GetType() == typeof(PropItemMsg))
                {
                    (curImsg as PropItemMsg).setSelect(false);
                }
                else
                {
                    (curImsg as SlotItemMsg).setSelect(false);
                }
            }
            (im as PropItemMsg).setSelect(true);
            this.curImsg = im;
            this.curPIndex = im.index;
            // An unlocked prop is carried at once. A locked prop asks for confirmation first, then
            // UnlockProp checks the balance and confirms again before sending the request.
            var prop = mgr.m_Props[curPIndex];
            if (!prop.isLock)
            {
                CarryOneProp();
            }
            else
            {
                this.view.PopupTips(string.Empty, "是否花费" + prop.UnlockPrice.Price + prop.UnlockPrice.Name + "解锁道具 " + prop.Name, "确定", "取消", () => { UnlockProp(); }, null);
            }
        }
        //查看战斗栏
        public void SelectSlotItem(IMsg im)
        {
            // The slot is looked up before the selection changes, from the tapped item's own
            // index.
            var slot = mgr.m_slots[im.index];
            if (curImsg != null)
            {
                if (curImsg.GetType() == typeof(SlotItemMsg))
                {
                    (curImsg as SlotItemMsg).setSelect(false);
                }
                else
                {
                    (curImsg as PropItemMsg).setSelect(false);
                }
            }
            (im as SlotItemMsg).setSelect(true);
            this.curImsg = im;
            this.curSIndex = im.index;
            // Tapping an unlocked slot takes one prop back out of it. Tapping a locked one offers
            // to open a slot.
            if (!slot.isLock)
            {
                ReduceOnePropOfSlot();
            }
            else
            {
                this.view.PopupTips(string.Empty, "是否花费" + slot.unlockPrice.Price + slot.unlockPrice.Name + "解锁战斗栏", "确定", "取消", () => { UnlockSlot(); }, null);
            }
        }
        /// <summary>
        /// Set only by onBuyNumChanged, which clamps it before BuyProp multiplies the unit price by
        /// it.
        /// </summary>
        int buyNum;
        /// <summary>
        /// The total cost is the unit price times buyNum; a price of 20 with buyNum 3 checks for
        /// 60. If the balance is short, the popup depends on the coin type. Gold links to the
        /// shop's gold tab. JEW offers sharing or the shop's diamond tab. Any other type shows a
        /// plain message.
        /// </summary>
        public void BuyProp()
        {
            var prop = mgr.m_Props[curPIndex];
            var coin = new Coin((int)(prop.PropPrice.Type), prop.PropPrice.Price * buyNum);
            if (GameUtil.CheckCoinEnough(coin))
            {
                mgr.BuyPropReq(prop.PropId, buyNum);
            }
            else if (prop.PropPrice.Type == CoinType.GOLD)
            {
                this.view.PopupTips("金币不足", "对战结束会获得金币\n也可前往商店直接购买", "前往商城", null, () =>
                {
                    ViewManager.JumpTo(IapShopView.PrefabName, ViewType.levitate);
                    IapShopView.Instance.onClickTab_Gold();
                });
            }
            else if (prop.PropPrice.Type == CoinType.JEW)
            {
                this.view.PopupTips("嫩草不足", "嫩草不足,商城购买\n也可分享获得免费嫩草", "前往分享", "前往商城",
                () =>
                {
                    ViewManager.JumpTo(ShareHandler.PrefabName, ViewType.levitate);
                },
                () =>
                {
                    ViewManager.JumpTo(IapShopView.PrefabName, ViewType.levitate);
                    IapShopView.Instance.onClickTab_Diamond();
                });
            }
            else
            {
                this.view.PopupTips(string.Empty, coin.Name + "不足，无法购买!");
            }
        }
        //携带一个道具
        public void CarryOneProp()
        {
            // getFreeSlot is checked before stock, so a full slot is reported even when the player
            // owns none of the prop.
            var prop = mgr.m_Props[curPIndex];
            int index = getFreeSlot(curPIndex);
            if (index < 0)
            {
                this.view.PopupTips(string.Empty, "该道具已到达携带上限", "确定", null);
            }
            else if (prop.Propnum <= 0)
            {
                // With none owned, the buy panel opens. Its starting count is limit_down passed
                // through the same clamp that onBuyNumChanged applies to user edits.
                this.view.RefreshAndShowBuyProp(SkyTools.getPropIcon(prop.PropId), prop.Name, prop.Instruction);
                onBuyNumChanged(mgr.limit_down);
            }
            else
            {
                // Moving a prop into a slot is a local manager change. No request is sent until
                // ReadyFinshed saves the slots.
                mgr.AddProp2Slot(index, prop.PropId, 1);
                this.view.RefreshSlotItem(index);
                curImsg.Refresh();
                this.view.AddProp(index, null);
            }
        }
        //携带全部
        public void CarryFullPropOfSlot()
        {
            // curImsg.index is used as a slot index here, so this assumes a slot item is selected.
            // The slot fills up to slots_limit, capped by stock. For example, a limit of 5 with 2
            // in the slot and 2 in stock adds min(3, 2) = 2.
            PropHole slot = mgr.m_slots[curImsg.index];
            PropInv prop = mgr.m_Props.Find(c => c.PropId == slot.propId);
            int num = mgr.slots_limit - slot.propnum;
            num = num <= prop.Propnum ? num : prop.Propnum;
            mgr.AddProp2Slot(curImsg.index, prop.PropId, num);
            this.view.RefreshSlotItem(curSIndex);
            this.view.RefreshPropItem();
        }
        //移除一个道具
        public void ReduceOnePropOfSlot()
        {
            // The slot's prop is matched to its inventory position for the removal animation. When
            // no inventory entry matches, for example in an empty slot, nothing changes.
            int findpropIndex = mgr.m_Props.FindIndex(c => c.PropId == mgr.m_slots[curSIndex].propId);
            if (findpropIndex < 0)
            {
                return;
            }
            mgr.ReducePropFromSlot(curSIndex, 1);
            curImsg.Refresh();
            this.view.RefreshPropItem();
            this.view.ReduceProp(findpropIndex, null);
        }
        //解锁道具
        public void UnlockProp()
        {
            // The confirmed request's reply is handled by UnLockPropNotify.
            var prop = mgr.m_Props[curPIndex];
            Coin coin = prop.UnlockPrice;
            if (GameUtil.CheckCoinEnough(coin))
            {
                this.view.PopupTips(string.Empty, "是否花费" + coin.Price + coin.Name + "解锁道具:" + prop.Name, "确定", "取消", () =>
                {
                    mgr.UnLockPropReq(prop.PropId);
                }, null);
            }
            else if (coin.Type == CoinType.GOLD)
            {
                this.view.PopupTips("金币不足", "对战结束会获得金币\n也可前往商店直接购买", "前往商城", null, () =>
                {
                    ViewManager.JumpTo(IapShopView.PrefabName, ViewType.levitate);
                    IapShopView.Instance.onClickTab_Gold();
                });
            }
            else if (coin.Type == CoinType.JEW)
            {
                this.view.PopupTips("嫩草不足", "嫩草不足,商城购买\n也可分享获得免费嫩草", "前往分享", "前往商城",
                () =>
                {
                    ViewManager.JumpTo(ShareHandler.PrefabName, ViewType.levitate);
                },
                () =>
                {
                    ViewManager.JumpTo(IapShopView.PrefabName, ViewType.levitate);
                    IapShopView.Instance.onClickTab_Diamond();
                });
            }
            else
            {
                this.view.PopupTips(string.Empty, coin.Name + "不足，无法解锁!");
            }
        }
        //解锁战栏
        public void UnlockSlot()
        {
            // The slot that opens is always the one right after the opened ones. For example, with
            // 2 opened it is index 2, whichever locked slot was tapped.
            PropHole slot = mgr.m_slots[mgr.unLockSlots];
            Coin coin = slot.unlockPrice;
            if (GameUtil.CheckCoinEnough(coin))
            {
                this.view.PopupTips(string.Empty, "是否花费" + coin.Price + coin.Name + "开启一个战斗道具栏", "确定", "取消", () =>
                {
                    mgr.OpenSlotReq(1);
                }, null);
            }
            else if (coin.Type == CoinType.GOLD)
            {
                this.view.PopupTips("金币不足", "对战结束会获得金币\n也可前往商店直接购买", "前往商城", null, () =>
                {
                    ViewManager.JumpTo(IapShopView.PrefabName, ViewType.levitate);
                    IapShopView.Instance.onClickTab_Gold();
                });
            }
            else if (coin.Type == CoinType.JEW)
            {
                this.view.PopupTips("嫩草不足", "嫩草不足,商城购买\n也可分享获得免费嫩草", "前往分享", "前往商城",
                () =>
                {
                    ViewManager.JumpTo(ShareHandler.PrefabName, ViewType.levitate);
                },
                () =>
                {
                    ViewManager.JumpTo(IapShopView.PrefabName, ViewType.levitate);
                    IapShopView.Instance.onClickTab_Diamond();
                });
            }
            else
            {
                this.view.PopupTips(string.Empty, coin.Name + "不足，无法购买!");
            }
        }

        /// <summary>
        /// The count is clamped so that owned plus bought stays within limit_down and limit_up,
        /// with at least 1. For example, with limit_up 10, 7 owned and 5 requested, the count
        /// becomes 3. With limit_down 1, 0 owned and 0 requested, it becomes 1. The view's number
        /// is reset only when a clamp applies, but the price is always updated. Ownership is read
        /// from mgr.Props by PropId, not from m_Props.
        /// </summary>
        public void onBuyNumChanged(int num)
        {
            var prop = mgr.m_Props[curPIndex];
            var backpack_prop = mgr.Props[prop.PropId];
            if (num + backpack_prop.Propnum > mgr.limit_up) //使最终携带的道具数不要大于上限
            {
                num = mgr.limit_up - backpack_prop.Propnum;
                this.view.SetBuyNum(num);
            }
            if (num + backpack_prop.Propnum < mgr.limit_down) //使最低携带1个
            {
                num = mgr.limit_down - backpack_prop.Propnum;
                num = num < 1 ? 1 : num;
                this.view.SetBuyNum(num);
            }
            this.buyNum = num;
            this.view.SetPrice(prop.PropPrice.Price * buyNum, prop.PropPrice.Icon);
        }
        /// <summary>
        /// 准备完成，保存战斗栏
        /// </summary>
        public void ReadyFinshed()
        {
            // The reply comes back to SaveSlotsResp, which moves to the match view on success.
            mgr.SaveSlotReq();
        }

        //找到一个道具里空的位置
        int getFreeSlot(int index)
        {
            int pId = mgr.m_Props[index].PropId;
            int slot_index = mgr.m_slots.FindIndex(c => c.propId == pId);
            if (slot_index >= 0)
            {
                slot_index = mgr.m_slots[slot_index].propnum >= mgr.slots_limit ? -1 : slot_index;
            }
            else
            {
                slot_index = mgr.m_slots.FindIndex(c => !c.isLock && c.propnum <= 0);
            }
            return slot_index;
        }

        public void setPropItemMsg(int index, IMsg im)
        {
            // An out-of-range index is ignored silently.
            if (index < 0 || index >= mgr.m_Props.Count)
            {
                return;
            }
            // The handler is set only once, so an item that is refilled for a new index keeps the
            // delegate it already has.
            if (im.Notify == null)
            {
                im.Notify = SelectPropItem;
            }
            var prop = mgr.m_Props[index];
            im.setMsgToView(index, prop);
        }

        public void setSlotItemMsg(int index, IMsg im)
        {
            // This mirrors setPropItemMsg with slot data and the slot handler.
            if (index < 0 || index >= mgr.m_slots.Count)
            {
                return;
            }
            var slot = mgr.m_slots[index];
            if (im.Notify == null)
            {
                im.Notify = SelectSlotItem;
            }
            im.setMsgToView(index, slot);
        }
    }
}
