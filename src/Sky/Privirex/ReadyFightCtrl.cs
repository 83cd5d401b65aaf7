/*
 * Drives the pre-battle screen, where the player moves props from an inventory list into a row of
 * battle slots before a fight starts or before the layout is saved. ShowView records in mgr.bCount
 * whether a room exists, then asks ReadyFightMgr to load its data. The InitedFinshed notification
 * then builds the view and, when in a room, starts a countdown whose expiry calls ReadyFinshed.
 * Prop and slot list items are bound through setPropItemMsg and setSlotItemMsg. Their clicks move
 * one prop at a time between mgr.m_Props and mgr.m_slots, then redraw the view. Every method and
 * property first forwards to its static replacement delegate when one is set, skipping its own
 * body.
 */
namespace Sky.Privirex {
    using com.melretra.yangyang.protobuf;
    using Sky;
    using System;
    using XLua;
    using com.melretra.server.yangyang.client;

    public class ReadyFightCtrl : ICtrl
    {
        /// <summary>
        /// Seconds left on the auto-start countdown. PerSecTimerNotify decrements it once per tick,
        /// and InitView resets it from mgr.countSec whenever the view is built in a room.
        /// </summary>
        public int leftSec;
        /// <summary>
        /// The single shared instance. Because the constructor is private, its notification
        /// registrations happen once, when this field is first initialised.
        /// </summary>
        public static readonly ReadyFightCtrl Instance = new ReadyFightCtrl();

        /// <summary>
        /// When one of the static delegates below is assigned, it replaces the body of the member
        /// it is named after. That member passes its own arguments to the delegate and returns the
        /// delegate's result. Nothing in this class assigns them, so they stay null unless set
        /// elsewhere.
        /// </summary>
        private static XLua.__Gen_Hotfix_Delegate1 _c__Hotfix0_ctor;
        private static __Gen_Hotfix_Delegate198 __Hotfix0_get_mgr;
        private static __Gen_Hotfix_Delegate199 __Hotfix0_get_view;
        private static XLua.__Gen_Hotfix_Delegate1 __Hotfix0_OutView;
        private static XLua.__Gen_Hotfix_Delegate1 __Hotfix0_ReadyFinshed;
        private static XLua.__Gen_Hotfix_Delegate1 __Hotfix0_ShowView;
        private static XLua.__Gen_Hotfix_Delegate1 __Hotfix0_InitView;
        private static XLua.__Gen_Hotfix_Delegate4 __Hotfix0_OpponenReadyBDC;
        private static XLua.__Gen_Hotfix_Delegate4 __Hotfix0_ReadyFinshedResp;
        private static XLua.__Gen_Hotfix_Delegate4 __Hotfix0_BuySlotsResp;
        private static XLua.__Gen_Hotfix_Delegate4 __Hotfix0_InitFinshedResp;
        private static XLua.__Gen_Hotfix_Delegate4 __Hotfix0_OpenSlotResp;
        private static XLua.__Gen_Hotfix_Delegate4 __Hotfix0_SaveSlotsResp;
        private static XLua.__Gen_Hotfix_Delegate4 __Hotfix0_onPropItemClick;
        private static XLua.__Gen_Hotfix_Delegate4 __Hotfix0_onSlotsClick;
        private static __Gen_Hotfix_Delegate70 __Hotfix0_getFreeSlot;
        private static XLua.__Gen_Hotfix_Delegate4 __Hotfix0_AddPropsToSlots;
        private static XLua.__Gen_Hotfix_Delegate4 __Hotfix0_ReducePropsToSlots;
        private static XLua.__Gen_Hotfix_Delegate4 __Hotfix0_OpenSlots;
        private static XLua.__Gen_Hotfix_Delegate1 __Hotfix0_setTips;
        private static XLua.__Gen_Hotfix_Delegate1 __Hotfix0_StartTimer;
        private static XLua.__Gen_Hotfix_Delegate1 __Hotfix0_PerSecTimerNotify;
        private static XLua.__Gen_Hotfix_Delegate19 __Hotfix0_setPropItemMsg;
        private static XLua.__Gen_Hotfix_Delegate19 __Hotfix0_setSlotItemMsg;
        private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_IsFreeSlot;
        private static XLua.__Gen_Hotfix_Delegate1 __Hotfix0_ConfirmOpenSlot;
        private static XLua.__Gen_Hotfix_Delegate20 __Hotfix0_GoToGoldShop;
        private static XLua.__Gen_Hotfix_Delegate20 __Hotfix0_GoToShare;
        private static XLua.__Gen_Hotfix_Delegate20 __Hotfix0_GoToDiamondShop;

        private ReadyFightCtrl()
        {
            this.leftSec = this.mgr.countSec;
            // Each handler receives the notification as an object and casts it to NotifyProtocol
            // before reading result and msg.
            this.mgr.RegisterForNotify(IMgr.MgrNotify.ReadyFightMgr_InitedFinshed, new Action<object>(this.InitFinshedResp));
            this.mgr.RegisterForNotify(IMgr.MgrNotify.ReadyFightMgr_OpenSlot, new Action<object>(this.OpenSlotResp));
            this.mgr.RegisterForNotify(IMgr.MgrNotify.ReadyFightMgr_OppoReadyBDC, new Action<object>(this.OpponenReadyBDC));
            this.mgr.RegisterForNotify(IMgr.MgrNotify.ReadyFightMgr_ReadyFinshed, new Action<object>(this.ReadyFinshedResp));
            this.mgr.RegisterForNotify(IMgr.MgrNotify.ReadyFightMgr_SaveSlots, new Action<object>(this.SaveSlotsResp));
            // Unlike the replacements in the other members, the constructor's replacement runs
            // after the default setup rather than instead of it.
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        /// <summary>
        /// Moves one unit of the clicked inventory prop into a slot; here the IMsg index is a
        /// position in mgr.m_Props. getFreeSlot chooses the target, and a negative result shows a
        /// tip instead. The inventory count must also be above zero. Example: Propnum 2 and an
        /// empty slot become Propnum 1 and propnum 1, and the slot takes the prop's PropId.
        /// </summary>
        private void AddPropsToSlots(IMsg im)
        {
            if (__Hotfix0_AddPropsToSlots != null)
            {
                __Hotfix0_AddPropsToSlots(this, im);
                return;
            }
            int index = this.getFreeSlot(im);
            if (index < 0)
            {
                this.view.NoMorePropTips("已经没法再带入更多的道具了...", im.gameObject);
            }
            else
            {
                int propIndex = im.index;
                PropInv propInv = this.mgr.m_Props[propIndex];
                PropHole ph = this.mgr.m_slots[index];
                if (propInv.Propnum <= 0)
                {
                    this.view.NoMorePropTips("已经没法再带入更多道具了！", im.gameObject);
                }
                else
                {
                    propInv.Propnum--;
                    ph.propnum++;
                    ph.propId = propInv.PropId;
                    // The counts change before the animation starts. The callback only redraws the
                    // clicked item and the target slot.
                    this.view.PlayAddAnim(im, index, () => {
                        im.Refresh();
                        this.view.RefreshSlotItem(index);
                    });
                }
            }
        }

        /// <summary>
        /// On failure, shows the numeric result code as the title above the server message. On
        /// success, calls RefreshSlotItem with null rather than a slot index, as OpenSlotResp does.
        /// </summary>
        private void BuySlotsResp(object notifyPro)
        {
            if (__Hotfix0_BuySlotsResp != null)
            {
                __Hotfix0_BuySlotsResp(this, notifyPro);
            }
            else
            {
                NotifyProtocol protocol = notifyPro as NotifyProtocol;
                if (protocol.result == ProtocolConsts_Fields.SUCCESS)
                {
                    this.view.RefreshSlotItem(null);
                }
                else
                {
                    string msg = protocol.msg;
                    this.view.PopupTips(protocol.result.ToString(), msg, null, null, null, null);
                }
            }
        }

        /// <summary>
        /// Picks the slot for a prop. It first looks for the slot already holding the same PropId
        /// with fewer than slots_limit units, then for the first slot that passes IsFreeSlot, and
        /// otherwise returns -1. Example with slots_limit 3: slots [id 5 ×3, id 5 ×1, empty] give 1
        /// from the first search; [id 5 ×3, empty with id -1] give 1 from the second search; all
        /// full or locked gives -1.
        /// </summary>
        private int getFreeSlot(IMsg im)
        {
            if (__Hotfix0_getFreeSlot != null)
            {
                return __Hotfix0_getFreeSlot(this, im);
            }
            int pId = this.mgr.m_Props[im.index].PropId;
            int index = this.mgr.m_slots.FindIndex(c => (c.propId == pId) && (c.propnum < this.mgr.slots_limit));
            if (index == -1)
            {
                index = this.mgr.m_slots.FindIndex(new Predicate<PropHole>(IsFreeSlot));
            }
            return index;
        }

        /// <summary>
        /// Reply to the manager's init step. Success builds the view through InitView; failure
        /// shows the server message with an empty title.
        /// </summary>
        private void InitFinshedResp(object notifyPro)
        {
            if (__Hotfix0_InitFinshedResp != null)
            {
                __Hotfix0_InitFinshedResp(this, notifyPro);
            }
            else
            {
                NotifyProtocol protocol = notifyPro as NotifyProtocol;
                if (protocol.result == ProtocolConsts_Fields.SUCCESS)
                {
                    this.InitView();
                }
                else
                {
                    this.view.PopupTips(string.Empty, protocol.msg, null, null, null, null);
                }
            }
        }

        /// <summary>
        /// Sizes the slot row and the prop list from the manager's current lists, so it has to run
        /// after those lists are filled. When bCount is true, leftSec is reset to countSec before
        /// the timer starts, so each showing counts down from the full value. The opponent tip also
        /// starts as not ready. Without a room, the match tip is hidden and no countdown runs.
        /// </summary>
        private void InitView()
        {
            if (__Hotfix0_InitView != null)
            {
                __Hotfix0_InitView(this);
            }
            else
            {
                this.view.InitPropSlot(this.mgr.m_slots.Count);
                this.view.setWrapLimit(0, this.mgr.m_Props.Count);
                this.view.activeReadyBtn(true);
                this.view.InitView();
                this.view.Show();
                if (this.mgr.bCount)
                {
                    this.leftSec = this.mgr.countSec;
                    this.StartTimer();
                    this.view.setOppostatuTips("对手尚未准备好");
                    this.view.activeMatchTip(true);
                }
                else
                {
                    this.view.activeMatchTip(false);
                }
            }
        }

        /// <summary>
        /// Reply to an open-slot request. Success redraws the slots and the prop list; failure
        /// shows the server message.
        /// </summary>
        private void OpenSlotResp(object notifyPro)
        {
            if (__Hotfix0_OpenSlotResp != null)
            {
                __Hotfix0_OpenSlotResp(this, notifyPro);
            }
            else
            {
                NotifyProtocol protocol = notifyPro as NotifyProtocol;
                if (protocol.result == ProtocolConsts_Fields.SUCCESS)
                {
                    this.view.RefreshSlotItem(null);
                    this.view.RefreshPropItems();
                }
                else
                {
                    this.view.PopupTips(string.Empty, protocol.msg, null, null, null, null);
                }
            }
        }

        /// <summary>
        /// Handles a click on a locked slot. The price comes from the slot at index
        /// mgr.unLockSlots, not from the clicked item, whose IMsg is not read here. With enough
        /// currency, a confirmation popup leads to ConfirmOpenSlot. Otherwise the popup depends on
        /// the coin type: GOLD offers the gold shop tab, JEW offers sharing or the diamond shop,
        /// and any other type only reports the shortfall.
        /// </summary>
        private void OpenSlots(IMsg im)
        {
            if (__Hotfix0_OpenSlots != null)
            {
                __Hotfix0_OpenSlots(this, im);
            }
            else
            {
                PropHole unlockSlot = this.mgr.m_slots[this.mgr.unLockSlots];
                Coin unlockPrice = unlockSlot.unlockPrice;
                if (GameUtil.CheckCoinEnough(unlockPrice))
                {
                    // The third and fourth arguments are button labels paired with the fifth and
                    // sixth actions, as the local names in the JEW branch below show.
                    this.view.PopupTips(string.Empty, "是否花费" + unlockPrice.Price + unlockPrice.Name + "开启一个战斗道具栏", "确定", "取消", new Action(this.ConfirmOpenSlot), null);
                }
                else if (unlockPrice.Type == yangyang.Type.CoinType.GOLD)
                {
                    ReadyFightView view = this.view;
                    string title = "金币不足";
                    string text = "对战结束会获得金币\n也可前往商店直接购买";
                    string leftBtnText = "前往商城";
                    view.PopupTips(title, text, leftBtnText, null, new Action(GoToGoldShop), null);
                }
                else if (unlockPrice.Type == yangyang.Type.CoinType.JEW)
                {
                    ReadyFightView local2 = this.view;
                    string str5 = "嫩草不足";
                    string str6 = "嫩草不足,商城购买\n也可分享获得免费嫩草";
                    string str7 = "前往分享";
                    string str8 = "前往商城";
                    Action onLeft = new Action(GoToShare);
                    local2.PopupTips(str5, str6, str7, str8, onLeft, new Action(GoToDiamondShop));
                }
                else
                {
                    this.view.PopupTips(string.Empty, unlockPrice.Name + "不足，无法购买!", null, null, null, null);
                }
            }
        }

        /// <summary>
        /// The notification payload is not read; the tip text is chosen from the local flag below.
        /// </summary>
        private void OpponenReadyBDC(object notifyPro)
        {
            if (__Hotfix0_OpponenReadyBDC != null)
            {
                __Hotfix0_OpponenReadyBDC(this, notifyPro);
            }
            else
            {
                bool opponenReady = false;
                this.view.setOppostatuTips(opponenReady ? "对手已经准备好" : "对手尚未准备好");
            }
        }

        public void OutView()
        {
            if (__Hotfix0_OutView != null)
            {
                __Hotfix0_OutView(this);
            }
            else
            {
                this.view.Out();
            }
        }

        /// <summary>
        /// Runs once per timer tick. It decrements leftSec, shows the seconds remaining, and calls
        /// ReadyFinshed only when the count equals zero exactly. Example: starting from 3, the
        /// ticks show 2, 1 and 0, and the third tick calls ReadyFinshed.
        /// </summary>
        public void PerSecTimerNotify()
        {
            if (__Hotfix0_PerSecTimerNotify != null)
            {
                __Hotfix0_PerSecTimerNotify(this);
            }
            else
            {
                this.leftSec--;
                this.view.setTimerTips(this.leftSec + "秒后自动开始");
                if (this.leftSec == 0)
                {
                    this.ReadyFinshed();
                }
            }
        }

        /// <summary>
        /// Finishes preparation. In a room (bCount), it sends the ready request and asks the view
        /// to stop the per-second timer; ReadyFinshedResp then disables the ready button. Without a
        /// room, it saves the slot layout instead, and SaveSlotsResp goes back a view on success.
        /// </summary>
        public void ReadyFinshed()
        {
            if (__Hotfix0_ReadyFinshed != null)
            {
                __Hotfix0_ReadyFinshed(this);
            }
            else if (this.mgr.bCount)
            {
                this.mgr.ReadyFinshedReq();
                this.view.StopTimer(10, new Action(this.PerSecTimerNotify));
            }
            else
            {
                this.mgr.SaveSlotReq();
            }
        }

        /// <summary>
        /// Only success changes the screen, by disabling the ready button. A failed reply leaves
        /// everything as it was.
        /// </summary>
        private void ReadyFinshedResp(object notifyPro)
        {
            if (__Hotfix0_ReadyFinshedResp != null)
            {
                __Hotfix0_ReadyFinshedResp(this, notifyPro);
            }
            else
            {
                NotifyProtocol protocol = notifyPro as NotifyProtocol;
                if (protocol.result == ProtocolConsts_Fields.SUCCESS)
                {
                    this.view.activeReadyBtn(false);
                }
            }
        }

        /// <summary>
        /// Moves one unit from the clicked slot back to the inventory; here the IMsg index is a
        /// position in mgr.m_slots. The inventory entry is found by matching PropId. Example: slot
        /// propnum 1 with Propnum 0 becomes slot propnum 0 with Propnum 1.
        /// </summary>
        private void ReducePropsToSlots(IMsg im)
        {
            if (__Hotfix0_ReducePropsToSlots != null)
            {
                __Hotfix0_ReducePropsToSlots(this, im);
            }
            else
            {
                PropHole ph = this.mgr.m_slots[im.index];
                if (ph.propnum > 0)
                {
                    int index = this.mgr.m_Props.FindIndex(c => c.PropId == ph.propId);
                    int slotIndex = im.index;
                    PropInv propInv = this.mgr.m_Props[index];
                    // This is the same slot entry that was checked above, read again by the same
                    // index.
                    PropHole slot = this.mgr.m_slots[slotIndex];
                    if (slot.propnum > 0)
                    {
                        propInv.Propnum++;
                        slot.propnum--;
                    }
                    // An emptied slot has its propId reset to -1. This stops getFreeSlot's
                    // same-prop search from matching it, so the slot is reached only through the
                    // free-slot search.
                    if (slot.propnum <= 0)
                    {
                        slot.propId = -1;
                    }
                    // The animation receives the inventory index. Its callback redraws the slot
                    // item and the whole prop list.
                    this.view.PlayReduceAnim(im, index, () => {
                        im.Refresh();
                        this.view.RefreshPropItems();
                    });
                }
            }
        }

        /// <summary>
        /// Reply for the no-room path of ReadyFinshed. Success returns to the previous view through
        /// ViewManager; failure shows the server message.
        /// </summary>
        private void SaveSlotsResp(object notifyPro)
        {
            if (__Hotfix0_SaveSlotsResp != null)
            {
                __Hotfix0_SaveSlotsResp(this, notifyPro);
            }
            else
            {
                NotifyProtocol protocol = notifyPro as NotifyProtocol;
                if (protocol.result == ProtocolConsts_Fields.SUCCESS)
                {
                    ViewManager.BackView();
                }
                else
                {
                    this.view.PopupTips(string.Empty, protocol.msg, null, null, null, null);
                }
            }
        }

        /// <summary>
        /// Binds an inventory list item to the prop at the given index; an out-of-range index
        /// leaves the item untouched. Notify is assigned only when it is empty, so a reused item
        /// keeps the handler it already has.
        /// </summary>
        public void setPropItemMsg(int index, IMsg im)
        {
            if (__Hotfix0_setPropItemMsg != null)
            {
                __Hotfix0_setPropItemMsg(this, index, im);
            }
            else if ((index >= 0) && (index < this.mgr.m_Props.Count))
            {
                PropInv invProp = this.mgr.m_Props[index];
                if (im.Notify == null)
                {
                    im.Notify = new Action<IMsg>(this.onPropItemClick);
                }
                im.setMsgToView(index, invProp);
            }
        }

        /// <summary>
        /// Same binding for slot items. Their clicks go to onSlotsClick, so the IMsg index seen
        /// there is a slot index.
        /// </summary>
        public void setSlotItemMsg(int index, IMsg im)
        {
            if (__Hotfix0_setSlotItemMsg != null)
            {
                __Hotfix0_setSlotItemMsg(this, index, im);
            }
            else if ((index >= 0) && (index < this.mgr.m_slots.Count))
            {
                PropHole invProp = this.mgr.m_slots[index];
                if (im.Notify == null)
                {
                    im.Notify = new Action<IMsg>(this.onSlotsClick);
                }
                im.setMsgToView(index, invProp);
            }
        }

        /// <summary>
        /// Puts the per-slot capacity, taken from mgr.slots_limit, into the view's tip text.
        /// </summary>
        private void setTips()
        {
            if (__Hotfix0_setTips != null)
            {
                __Hotfix0_setTips(this);
            }
            else
            {
                this.view.setTips("战斗中每个道具栏最多存储" + this.mgr.slots_limit + "个道具");
            }
        }

        /// <summary>
        /// bCount is set before InitData so that InitView and ReadyFinshed, which are reached later
        /// through the init notification, branch on the current room state.
        /// </summary>
        public void ShowView()
        {
            if (__Hotfix0_ShowView != null)
            {
                __Hotfix0_ShowView(this);
            }
            else
            {
                this.mgr.bCount = RuntimeGameData.Room != null;
                this.mgr.InitData();
            }
        }

        /// <summary>
        /// Shows the starting count, then hands leftSec and PerSecTimerNotify to the view's timer.
        /// </summary>
        public void StartTimer()
        {
            if (__Hotfix0_StartTimer != null)
            {
                __Hotfix0_StartTimer(this);
            }
            else
            {
                this.view.setTimerTips(this.leftSec + "秒后自动开始");
                this.view.StartTimer(this.leftSec, new Action(this.PerSecTimerNotify));
            }
        }

        /// <summary>
        /// Click handler assigned by setPropItemMsg; it adds one unit of the clicked prop to a
        /// slot.
        /// </summary>
        public void onPropItemClick(IMsg im)
        {
            if (__Hotfix0_onPropItemClick != null)
            {
                __Hotfix0_onPropItemClick(this, im);
            }
            else
            {
                this.AddPropsToSlots(im);
            }
        }

        /// <summary>
        /// Click handler assigned by setSlotItemMsg. An unlocked slot returns one unit to the
        /// inventory, while a locked slot starts the unlock flow in OpenSlots.
        /// </summary>
        public void onSlotsClick(IMsg im)
        {
            if (__Hotfix0_onSlotsClick != null)
            {
                __Hotfix0_onSlotsClick(this, im);
            }
            else
            {
                PropHole hole = this.mgr.m_slots[im.index];
                if (!hole.isLock)
                {
                    this.ReducePropsToSlots(im);
                }
                else
                {
                    this.OpenSlots(im);
                }
            }
        }

        /// <summary>
        /// True for an unlocked slot holding no units; getFreeSlot uses it as its fallback search.
        /// </summary>
        private static bool IsFreeSlot(PropHole c)
        {
            if (__Hotfix0_IsFreeSlot != null)
            {
                return __Hotfix0_IsFreeSlot(c);
            }
            return !c.isLock && (c.propnum <= 0);
        }

        /// <summary>
        /// Called from the OpenSlots confirmation popup. It sends the open-slot request with
        /// argument 1, and OpenSlotResp handles the reply.
        /// </summary>
        private void ConfirmOpenSlot()
        {
            if (__Hotfix0_ConfirmOpenSlot != null)
            {
                __Hotfix0_ConfirmOpenSlot(this);
            }
            else
            {
                this.mgr.OpenSlotReq(1);
            }
        }

        /// <summary>
        /// Opens the shop view as a levitate view, then switches it to the gold tab.
        /// </summary>
        private static void GoToGoldShop()
        {
            if (__Hotfix0_GoToGoldShop != null)
            {
                __Hotfix0_GoToGoldShop();
            }
            else
            {
                ViewManager.JumpTo(IapShopView.PrefabName, ViewType.levitate);
                IapShopView.Instance.onClickTab_Gold();
            }
        }

        /// <summary>
        /// Opens the share view as a levitate view.
        /// </summary>
        private static void GoToShare()
        {
            if (__Hotfix0_GoToShare != null)
            {
                __Hotfix0_GoToShare();
            }
            else
            {
                ViewManager.JumpTo(ShareHandler.PrefabName, ViewType.levitate);
            }
        }

        /// <summary>
        /// Opens the shop view as a levitate view, then switches it to the diamond tab.
        /// </summary>
        private static void GoToDiamondShop()
        {
            if (__Hotfix0_GoToDiamondShop != null)
            {
                __Hotfix0_GoToDiamondShop();
            }
            else
            {
                ViewManager.JumpTo(IapShopView.PrefabName, ViewType.levitate);
                IapShopView.Instance.onClickTab_Diamond();
            }
        }

        /// <summary>
        /// Resolved on every access rather than cached, so a replacement getter takes effect on the
        /// next use.
        /// </summary>
        private ReadyFightMgr mgr
        {
            get
            {
                if (__Hotfix0_get_mgr != null)
                {
                    return __Hotfix0_get_mgr(this);
                }
                return ReadyFightMgr.Instance;
            }
        }

        /// <summary>
        /// Also resolved on every access; all view calls in this class go through it.
        /// </summary>
        private ReadyFightView view
        {
            get
            {
                if (__Hotfix0_get_view != null)
                {
                    return __Hotfix0_get_view(this);
                }
                return ReadyFightView.Instance;
            }
        }
    }
}
