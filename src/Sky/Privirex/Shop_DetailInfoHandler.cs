/*
 * Shows details for the product selected in ShopCtrl: name, description, price with currency icon,
 * a two-sided sheep preview, and buy, equip or unequip buttons chosen by ownership and by whether
 * the item is the equipped head. RefreshData rereads the shop config and owned-prop record on each
 * call. For timed items with under a day left it sets bCountSec, so Update calls RefreshData once
 * a second to tick the countdown. Show calls NotDeletegateViewRetain before base.Show and Out
 * calls NotDeletegateViewRelease before base.Out. The buttons forward to ShopCtrl, which holds
 * curProductId and curItem.
 */
using System;
using QFramework;
using UnityEngine;
using System.Collections.Generic;
using com.melretra.server.yangyang.pub.util.consts;

namespace Sky.Privirex
{
	public class Shop_DetailInfoHandler : IView
	{
		/// <summary>
		/// Assigned in Awake; the constructor is private.
		/// </summary>
		public static Shop_DetailInfoHandler Instance;

		UILabel lbl_name;

		UILabel lbl_leftTime;

		UILabel lbl_desc;
		// 价格
		UILabel lbl_price;

		UISprite icon_price;
		//购买
		UIButton btn_buy;
		//装备
		UIButton btn_equip;
		//取消装备
		UIButton btn_unEquip;

		UILabel btn_equip_desc;

		PreViewSheepHandler leftSheep;
		PreViewSheepHandler rightSheep;

		private Shop_DetailInfoHandler()
		{
		}

		ShopCtrl ctrl
		{
			get { 
				return ShopCtrl.Instance; 
			}
		}
		protected override void Awake()
		{
			
			Instance = this;
			base.Awake();


			lbl_name = transform.Find("content/lbl_name").GetComponent<UILabel>();
			lbl_leftTime = transform.Find("content/lbl_leftTimes").GetComponent<UILabel>();
			lbl_desc = transform.Find("content/lbl_desc").GetComponent<UILabel>();
			
			btn_buy = transform.Find("content/btn_buy").GetComponent<UIButton>();
			btn_equip = transform.Find("content/btn_equip").GetComponent<UIButton>();
			btn_equip_desc = transform.Find("content/btn_equip/lbl_desc").GetComponent<UILabel>();
			btn_unEquip = transform.Find("content/btn_unEquip").GetComponent<UIButton>();
			
			lbl_price = btn_buy.transform.Find("lbl_price").GetComponent<UILabel>();
			
			icon_price = btn_buy.transform.Find("icon_coin").GetComponent<UISprite>();
			
			leftSheep = transform.Find("content/stage/leftSheep").GetComponent<PreViewSheepHandler>();
			rightSheep = transform.Find("content/stage/rightSheep").GetComponent<PreViewSheepHandler>();
		}
		
		
		public override void Enter()
		{
			Show();
		}
		
		public override void Exit()
		{

			Out();
		}
		public override void Show()
		{
			NotDeletegateViewRetain();

			base.Show();
			RefreshData ();
		}
	
		public override void Out()
		{

			NotDeletegateViewRelease();
			base.Out();
		}


		/// <summary>
		/// Config numbers arrive as boxed longs, hence (int)(long); a direct (int) cast would
		/// throw. AllHavPropList must hold an entry for the product's prop_id, or the lookup throws
		/// KeyNotFoundException.
		/// </summary>
		public void RefreshData ()
		{
			Dictionary<string, System.Object> data = ShopMgr.Instance.GetShopContentByShopId (ctrl.curProductId);
			PropInv havPop = ctrl.AllHavPropList [(long)data ["prop_id"]];
			lbl_name.text = data ["product_name"] as string;
			lbl_desc.text = data ["product_desc"] as string;
			int priceTypePropID = (int)(long)data ["price_type"];
			Dictionary<string, object> propConfig = PropHelper.Instance.GetPropInfoWithPropId (priceTypePropID); 
			// Piece-type currency shows owned over required, e.g. holding 3 of a price of 10 gives
			// "3/10".
			if ((int)(long)propConfig ["prop_type"] == Consts_Fields.PROP_TYPE_PIECE) 
			{
				int  havCouponCount = 0;
				if(QSingleton<PropManager>.Instance.PropsDic.ContainsKey(priceTypePropID))
				{
					havCouponCount =  (int)QSingleton<PropManager>.Instance.PropsDic[priceTypePropID].Propnum;
				}
				lbl_price.text = havCouponCount+"/"+ data ["price"].ToString();
			} 
			else  
			{
				if(priceTypePropID == Consts_Fields.RMB)
				{
					// RMB prices are stored in hundredths: 1299 shows as "12.99".
					lbl_price.text = string.Format("{0:0.00}",(int)(long)data ["price"]/100.0f);
				}
				else
				{
					lbl_price.text = data ["price"].ToString();
				}
			}
			

			icon_price.spriteName = SkyTools.getPropIcon(priceTypePropID);
			
			btn_buy.gameObject.SetActive (havPop.Propnum <= 0);
			
			ResetSheep (havPop.PropId);

			// Equip shows for owned items that are not the current head, unequip for the owned
			// current head.
			btn_equip.gameObject.SetActive (havPop.Propnum > 0 && havPop.PropId != NetworkGameData.Users.headId);
			btn_unEquip.gameObject.SetActive (havPop.Propnum > 0 && havPop.PropId == NetworkGameData.Users.headId);
			
			if (havPop.PropId != NetworkGameData.Users.headId) 
			{
				if (FashionMgr.Instance.CheckFashionIsUsing (havPop.PropId)) 
				{
					btn_equip_desc.text = "卸下装扮";
				} 
				else 
				{
					btn_equip_desc.text = "装扮";
				}
			}

			// Cleared on every refresh; only the under-a-day timed branches set it again, which
			// stops the countdown once the item leaves those cases.
			bCountSec = false;
			if (havPop.Propnum > 0) 
			{
				//时间相关道具
				if(havPop.AttriDic.ContainsKey(PropInv.AttriEnum.expireSec))
				{
					if(havPop.AttriDic[PropInv.AttriEnum.expireSec] != null)
					{
						DateTime nowTime = GameUtil.GetNowDateTime();
						DateTime failTime = GameUtil.CovertIntDateTime((long)havPop.AttriDic[PropInv.AttriEnum.expireSec]);
						// Past expiry, the buttons fall back to buy as if the item were not owned.
						TimeSpan ts = failTime.Subtract(nowTime);
						//时间已过期
						if(nowTime > failTime)
						{
							btn_buy.gameObject.SetActive (true);
							btn_equip.gameObject.SetActive (false);
							btn_unEquip.gameObject.SetActive (false);
						}
						else if (ts.TotalDays >= 1) 
						{
							// A day or more shows rounded days, e.g. 1.6 days gives 2.
							lbl_leftTime.text = "剩余时间：" + Mathf.RoundToInt ((float)ts.TotalDays) + "天";
						} 
						else if (ts.TotalMinutes >= 60) 
						{
							// One hour to a day shows hh:mm, e.g. 5h 7m gives "05:07"; under an
							// hour shows mm:ss.
							lbl_leftTime.text = string.Format("剩余时间：{0:00}:{1:00}", ts.Hours, ts.Minutes);
							//刷新有效时间
							bCountSec = true;
						}
						else 
						{
							lbl_leftTime.text = string.Format ("剩余时间：{0:00}:{1:00}", ts.Minutes, ts.Seconds);
							//刷新有效时间
							bCountSec = true;
						}
					}
				}
				//次数类相关道具  
				else if(havPop.AttriDic.ContainsKey(PropInv.AttriEnum.useTimes))
				{
                    if (havPop.AttriDic[PropInv.AttriEnum.useTimes] != null)
                    {
                        lbl_leftTime.text = "剩余次数：" + havPop.AttriDic[PropInv.AttriEnum.useTimes] + "次";
                        // A count of zero or less falls back to the buy button.
                        if ((int)havPop.AttriDic[PropInv.AttriEnum.useTimes] <= 0)
                        {
                            btn_buy.gameObject.SetActive(true);
                            btn_equip.gameObject.SetActive(false);
                            btn_unEquip.gameObject.SetActive(false);
                        }
                    }
				}
				else
				{
					// Owned items with neither an expiry nor a use count are permanent.
					lbl_leftTime.text =	"永久";
				}
				lbl_leftTime.gameObject.SetActive (true);
			} 
			else 
			{
				lbl_leftTime.gameObject.SetActive(false);
			}
		}

		void ResetSheep(long propId)
		{
			// Both previews show the same prop, given 1 and -1 respectively.
			leftSheep.ReSetPreView (propId,1);
			rightSheep.ReSetPreView (propId,-1);
		}
		
		float lastTime = 0.0f;
		bool bCountSec = false;
		/// <summary>
		/// lastTime starts at 0, so the first tick runs at once, then at most once a second while
		/// bCountSec holds.
		/// </summary>
		protected override void Update()
		{
			// 倒计时
			if (bCountSec&&Time.time - lastTime >=1 ) 
			{
				lastTime = Time.time;
				RefreshData ();
			}
		}

		public void onClickBtn_BuyProduct()
        {
			ctrl.BuyProductReq (ctrl.curProductId);
		}
        /// <summary>
        /// Equip and unequip both go through onTapProductItem with the current item.
        /// </summary>
        public void onClickBtn_UseOrUnUseProduct()
        {
			ctrl.onTapProductItem (ctrl.curItem);
		}
		public void onClickBtn_Exit() 
		{
			Exit ();
		}

		/// <summary>
		/// Rebuilds only the previews from the current product's prop id, leaving labels and
		/// buttons untouched.
		/// </summary>
		public void onClickBtn_RePlay()
		{
			Dictionary<string, object>  data = ShopMgr.Instance.GetShopContentByShopId (ctrl.curProductId);
			ResetSheep((long)data ["prop_id"]);
		}
	}
}
