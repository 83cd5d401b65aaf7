/*
 * 道具系统控制器
 */
using com.melretra.yangyang.protobuf;
using yangyang.Type;
using com.melretra.server.yangyang.client;

namespace Sky.Privirex
{
	/// <summary>
	/// A singleton controller for the prop pack screen that sits between PropPackMgr's data and
	/// PropPackView. Its private constructor subscribes to the manager's init, buy and unlock
	/// notifications. ShowView only asks the manager to load data; the view is built and shown when
	/// the init notification arrives. The selection fields (curProp, curPIndex, buyNum) are shared
	/// by every method, and the buy and unlock callbacks call curProp.Refresh, so SelectPropItem
	/// must have run first. setPropItemMsg fills each list widget and wires its click to
	/// SelectPropItem.
	/// </summary>
	public class PropPackCtrl : ICtrl
	{
		public static readonly PropPackCtrl Instance = new PropPackCtrl();
		PropPackMgr mgr { get { return PropPackMgr.Instance; } }
		PropPackView view { get { return PropPackView.Instance; } }
	 
		/// <summary>
		/// Selected item widget. It is null until SelectPropItem runs, and curPIndex is its index
		/// into mgr.m_PropList.
		/// </summary>
		private IMsg curProp;
		private int curPIndex;
		private int buyNum;

		private PropPackCtrl()
		{
			// The constructor runs once, for the static Instance, so each handler is registered a
			// single time.
			mgr.RegisterForNotify(IMgr.MgrNotify.PropPackMgr_InitData, this.InitDataNotify);
			mgr.RegisterForNotify (IMgr.MgrNotify.PropPackMgr_buyProp, this.BuyPropNotify);
			mgr.RegisterForNotify (IMgr.MgrNotify.PropPackMgr_unLockProp, this.UnLockPropNotify);
		}
	 
		public void ShowView()
		{
			curProp = null;
			curPIndex = 0;
			// buyNum is assigned directly here rather than through setBuyNum, so nothing is pushed
			// to the view before it has been rebuilt.
			buyNum = mgr.limit_down;
			mgr.InitData();
		}
		public void OutView()
		{
			view.Out ();
			curProp = null;
			curPIndex = 0;
			// setBuyNum returns early if buyNum already equals limit_down; otherwise it reads
			// m_PropList[0] to clamp the value.
			setBuyNum (mgr.limit_down);
		}
		private void InitView()
		{
			view.setWrapLimit (0, mgr.m_PropList.Count);
			view.InitView ();
		}
		private void InitDataNotify(object notifyPro)
		{
			Debuger.Log("InitDataNotify");

			NotifyProtocol resp = notifyPro as NotifyProtocol;
			if(resp.result != ProtocolConsts_Fields.SUCCESS) {
				string str = resp.msg;
				view. PopupTips (string.Empty,str);
			}
			// The list is still built and shown after a failure tip.
			InitView ();
			view.Show ();
		}
		private void BuyPropNotify(object notifyProp){
			NotifyProtocol resp = notifyProp as NotifyProtocol;
			if (resp.result == ProtocolConsts_Fields.SUCCESS) {
				// This throws if no item was selected before the buy request.
				curProp.Refresh();
				view.PopupTips(string.Empty,"购买成功");
			} else {
				view. PopupTips ("购买失败", resp.msg);
			}
		}
		private void UnLockPropNotify(object notifyProp){
			NotifyProtocol respon = notifyProp as NotifyProtocol;
			if (respon.result == ProtocolConsts_Fields.SUCCESS) {
				curProp.Refresh();
				// Re-selecting redraws the right panel, which switches from the unlock container
				// to the buy container once the manager's entry reports it unlocked.
				SelectPropItem(curProp);
				view.PopupTips(string.Empty,"解锁成功");
			} else {
				view. PopupTips ("解锁失败", respon.msg);
			}
		}

		///选中某个道具，并更新到右边view
		public void SelectPropItem(IMsg im)
		{
			PropItemMsg propItem = im as PropItemMsg;
			PropItemMsg propold = curProp as PropItemMsg;
			if (propold != null)
				propold.setSelect (false);
			propItem.setSelect (true);
			curProp = propItem;
			curPIndex = curProp.index;

			PropInv prop = mgr.m_PropList [curPIndex];

			if(!prop.isLock){
				view.SetPropName (prop.Name);
				view.SetPropDesc (prop.Instruction);
				
				// setBuyNum returns early when the value is unchanged, so setPrice is called
				// explicitly after it.
				setBuyNum (mgr.limit_down);
				setPrice ();
				view.ShowUnlockCotain(false);
				view.ShowBuyCotain(true);
			}else{
				Coin uprice = prop.UnlockPrice;
				string unlocktip = "该道具尚未解锁，是否花费"+uprice.Price+uprice.Name+"进行解锁呢？（未解锁的道具在战斗中无法获得）";
				view.SetPropName (prop.Name);
				view.SetPropDesc (prop.Instruction);
				view.SetUnlockTip (unlocktip);

				view.ShowBuyCotain (false);
				view.ShowUnlockCotain (true);
			}
		}

		///加一个道具购买量
		public void AddBuyNum()
		{
			setBuyNum (buyNum + 1);
		}
		///减去一个道具购买量
		public void ReduceBuyNum()
		{
			setBuyNum (buyNum - 1);
		}
		///设置道具购买量
		public void setBuyNum(int num)
		{
			// An unchanged value skips both the clamping and the redraw.
			if (this.buyNum == num)
				return;
			int hasnum = mgr.m_PropList [this.curPIndex].Propnum;
			// Caps the total carried at limit_up. Example: with 95 owned, limit_up 99 and num 6,
			// 101 >= 99, so num becomes 4. If the prop is already full, num drops to 0 or below
			// and is then raised to 1.
			if (hasnum + num >= mgr.limit_up)
				num = mgr.limit_up - hasnum;
			if (num < 1)
				num = 1;
			this.buyNum = num;
			//View更新道具购买量
			view.SetBuyNum(num);
			setPrice ();
		}

		///点击购买道具按钮
		public void BuyPropItem()
		{	
			PropInv propInv = mgr.m_PropList [this.curPIndex];
			if (buyNum <= 0) {
				view.PopupTips(string.Empty,"至少需要购买一件!");
				return;
			}
			// This is still needed because setBuyNum keeps at least 1 even when the prop is
			// already full.
			if (propInv.Propnum + buyNum > mgr.limit_up) {
				view.PopupTips(string.Empty,"一种道具最多只能携带99个哦");
				return;
			}
			// The total cost is the unit price times buyNum, and the request is sent only if the
			// player can afford it.
			if(GameUtil.CheckCoinEnough(propInv.PropPrice.Type,propInv.PropPrice.Price * this.buyNum)){
					mgr.BuyPropReq(mgr.m_PropList[this.curPIndex].PropId,buyNum);
			}else if(propInv.PropPrice.Type == CoinType.GOLD){
				view.PopupTips("金币不足","对战结束会获得金币\n也可前往商店直接购买","前往商城",null,
					() =>
					{
						ViewManager.JumpTo(IapShopView.PrefabName, ViewType.levitate);
						IapShopView.Instance.onClickTab_Gold();
					},
					null);
			}else if(propInv.PropPrice.Type == CoinType.JEW){
				view.PopupTips("嫩草不足","嫩草不足,商城购买\n也可分享获得免费嫩草","前往分享","前往商城",
					() =>
					{
					ViewManager.JumpTo(ShareHandler.PrefabName, ViewType.levitate);
					},
					() =>
					{
						ViewManager.JumpTo(IapShopView.PrefabName, ViewType.levitate);
						IapShopView.Instance.onClickTab_Diamond();
					});
			}else{
				view.PopupTips(string.Empty,propInv.PropPrice.Name+"不足，无法购买!");
			}
		}

		///解锁道具
		public void UnLockProp()
		{
			PropInv propInv = mgr.m_PropList [this.curPIndex];
			if (GameUtil.CheckCoinEnough(propInv.UnlockPrice))
				mgr.UnLockPropReq (mgr.m_PropList [this.curPIndex].PropId);
			else if(propInv.UnlockPrice.Type == CoinType.GOLD){
				view.PopupTips("金币不足","对战结束会获得金币\n也可前往商店直接购买","前往商城",null,
					() =>
				{
					ViewManager.JumpTo(IapShopView.PrefabName, ViewType.levitate);
					IapShopView.Instance.onClickTab_Gold();
				},
					null);
			}else if(propInv.UnlockPrice.Type == CoinType.JEW){
				view.PopupTips("嫩草不足","嫩草不足,商城购买\n也可分享获得免费嫩草","前往分享","前往商城",
					() =>
				{
					ViewManager.JumpTo(ShareHandler.PrefabName, ViewType.levitate);
				},
					() =>
				{
					ViewManager.JumpTo(IapShopView.PrefabName, ViewType.levitate);
					IapShopView.Instance.onClickTab_Diamond();
				});
			}else{
				view.PopupTips(string.Empty,propInv.UnlockPrice.Name+"不足，无法解锁!");
			}
		}
		///设置右侧价格
		private void setPrice()
		{
			string price = string.Empty;
			PropInv prop = mgr.m_PropList [this.curPIndex];
			int hasnum = prop.Propnum;
			bool canit = false;
			// When the prop is full, the flag is passed as true and the price text is replaced by
			// the limit message instead of a total.
			if (hasnum >= mgr.limit_up)
			{
				canit = true;
				price = "一种道具最多只能携带99个哦";
			}
			else
			{
				canit = false;
				int money = prop.PropPrice.Price * buyNum;
				price = money.ToString();
			}
			view.SetPrice(prop.PropPrice.Icon,prop.PropPrice.Price.ToString(), price,canit);
		}

		public void setPropItemMsg(int index, IMsg im)
		{
			// Notify is assigned only when empty, so a reused widget does not get a second
			// handler.
			if (im.Notify == null) {
				im.Notify = this.SelectPropItem;
			}
			PropInv prop = mgr.m_PropList [index];

			im.setMsgToView (index, prop);

			// As widgets are refilled, the one matching the current index is re-selected and the
			// others are cleared, which keeps the highlight on the right row.
			if (im.index == curPIndex) {
				SelectPropItem (im);
			} else {
				(im as PropItemMsg).setSelect (false);
			}
		}
	}
}
