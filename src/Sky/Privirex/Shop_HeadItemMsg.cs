/*
 * Draws one shop entry for a head or fashion product and decides which of the buy button, the
 * equip button and the equipped badge to show. Awake caches child widgets by path. setMsgToView
 * takes an object array holding a config dictionary and a PropInv, then fills in the name,
 * description, icon, price and remaining-time text. Update then calls Refresh about once a second
 * while a countdown under a day is on screen.
 */
using QFramework;
using System;
using System.Collections.Generic;
using UnityEngine;
using com.melretra.server.yangyang.pub.util.consts;

namespace Sky.Privirex
{
	public class Shop_HeadItemMsg : IMsg
	{
		private UISprite icon_mark;

		private UISprite icon_head;

		private UISprite icon_hook;

		private UISprite icon_equiped;

		private UISprite icon_price;

		private UILabel lbl_name;

		private UILabel lbl_desc;

		private UILabel lbl_price;

		private UILabel lbl_leftTimes;

		private UIButton btn_buy;

		private UIButton btn_equip;

		/// <summary>
		/// True only while the remaining time is under a day and not expired; set fresh on every
		/// bind.
		/// </summary>
		private bool bCountSec;

		/// <summary>
		/// Time.time of the last per-second Refresh.
		/// </summary>
		private float lastTime;

		private static XLua.__Gen_Hotfix_Delegate1 _c__Hotfix0_ctor;

		private static XLua.__Gen_Hotfix_Delegate1 __Hotfix0_Awake;

		private static XLua.__Gen_Hotfix_Delegate19 __Hotfix0_setMsgToView;

		private static XLua.__Gen_Hotfix_Delegate1 __Hotfix0_Update;

		public Shop_HeadItemMsg()
		{
			if (Shop_HeadItemMsg._c__Hotfix0_ctor != null)
			{
				Shop_HeadItemMsg._c__Hotfix0_ctor(this);
			}
		}

		protected override void Awake()
		{
			if (Shop_HeadItemMsg.__Hotfix0_Awake != null)
			{
				Shop_HeadItemMsg.__Hotfix0_Awake(this);
			}
			else
			{
				base.Awake();
				// Each path must exist under this item; a missing child makes Find return null and
				// GetComponent throw.
				this.icon_mark = base.transform.Find("mark_icon").GetComponent<UISprite>();
				this.icon_head = base.transform.Find("icon").GetComponent<UISprite>();
				this.icon_hook = base.transform.Find("hook_icon").GetComponent<UISprite>();
				this.icon_equiped = base.transform.Find("equiped_icon").GetComponent<UISprite>();
				this.lbl_name = base.transform.Find("lbl_name").GetComponent<UILabel>();
				this.lbl_desc = base.transform.Find("lbl_desc").GetComponent<UILabel>();
				this.btn_buy = base.transform.Find("btn_buy").GetComponent<UIButton>();
				this.btn_equip = base.transform.Find("btn_equip").GetComponent<UIButton>();
				this.lbl_leftTimes = base.transform.Find("lbl_leftTimes").GetComponent<UILabel>();
				this.icon_price = this.btn_buy.transform.Find("icon_coin").GetComponent<UISprite>();
				this.lbl_price = this.btn_buy.transform.Find("lbl_price").GetComponent<UILabel>();
			}
		}

		public override void setMsgToView(int index, object body)
		{
			if (Shop_HeadItemMsg.__Hotfix0_setMsgToView != null)
			{
				Shop_HeadItemMsg.__Hotfix0_setMsgToView(this, index, body);
			}
			else
			{
				base.setMsgToView(index, body);
				PropInv prop = body as PropInv;
				object[] configAndProp = body as object[];
				// The body must be an object array with the config dictionary at 0 and the PropInv
				// at 1; if either is missing, nothing is drawn.
				Dictionary<string, object> info = configAndProp[0] as Dictionary<string, object>;
				prop = (configAndProp[1] as PropInv);
				if (!(info == null || prop == null))
				{
					// The product's own config row; its prop_type later decides between head, skin
					// and fashion handling.
					Dictionary<string, object> head = PropHelper.Instance.GetPropInfoWithPropId(prop.PropId);
					this.icon_head.spriteName = SkyTools.getPropImg(prop.PropId);
					this.lbl_name.text = (info["product_name"] as string);
					this.lbl_desc.text = (info["product_desc"] as string);
					// Config numbers are unboxed as long, so they must be stored as boxed longs or
					// the cast throws.
					long price_id = (long)info["price_type"];
					Dictionary<string, object> price_info = PropHelper.Instance.GetPropInfoWithPropId((int)price_id);
					if ((int)((long)price_info["prop_type"]) == Consts_Fields.PROP_TYPE_PIECE)
					{
						// For piece currencies the label shows owned count over price, for example
						// 3 owned and a price of 10 gives "3/10"; a currency absent from PropsDic
						// counts as 0.
						int cur_major_num = (!QSingleton<PropManager>.Instance.PropsDic.ContainsKey(price_id)) ? 0 : QSingleton<PropManager>.Instance.PropsDic[price_id].Propnum;
						this.lbl_price.text = cur_major_num + "/" + info["price"].ToString();
					}
					else
					{
						if (price_id == Consts_Fields.RMB)
						{
							// RMB prices are stored in hundredths: 600 becomes 6.0 and displays as
							// "6.00".
							float price = (int)((long)info["price"]) / 100f;
							this.lbl_price.text = string.Format("{0:0.00}", price);
						}
						else
						{
							this.lbl_price.text = info["price"].ToString();
						}
					}
					this.icon_price.spriteName = SkyTools.getPropIcon((int)price_id);
					string tag = info["tag"] as string;
					if (!string.IsNullOrEmpty(tag))
					{
						this.icon_mark.spriteName = tag;
						this.icon_mark.gameObject.SetActive(true);
					}
					else
					{
						this.icon_mark.gameObject.SetActive(false);
					}
					// For head type, "in use" means the user's current headId; for any other type,
					// it is asked of FashionMgr.
					bool hasHead = false;
					if ((int)((long)head["prop_type"]) == Consts_Fields.PROP_TYPE_HEAD)
					{
						hasHead = (prop.PropId == NetworkGameData.Users.headId);
					}
					else
					{
						hasHead = FashionMgr.Instance.CheckFashionIsUsing(prop.PropId);
					}
					this.icon_hook.gameObject.SetActive(hasHead);
					this.icon_equiped.gameObject.SetActive(hasHead);
					// Buy shows when the item is not owned, equip shows when it is owned, and
					// neither shows while it is in use.
					this.btn_buy.gameObject.SetActive(prop.Propnum <= 0 && !hasHead);
					this.btn_equip.gameObject.SetActive(prop.Propnum > 0 && !hasHead);
					string leftTimeStr = string.Empty;
					this.bCountSec = false;
					if (prop.AttriDic.ContainsKey(PropInv.AttriEnum.expireSec))
					{
						if (prop.AttriDic[PropInv.AttriEnum.expireSec] != null)
						{
							DateTime dt_now = GameUtil.GetNowDateTime();
							DateTime expireDt = GameUtil.CovertIntDateTime((long)prop.AttriDic[PropInv.AttriEnum.expireSec]);
							TimeSpan span = expireDt.Subtract(dt_now);
							// An expired item falls back to the buy state, even if it is owned.
							if (dt_now > expireDt)
							{
								leftTimeStr = string.Empty;
								this.btn_equip.gameObject.SetActive(false);
								this.icon_equiped.gameObject.SetActive(false);
								this.btn_buy.gameObject.SetActive(true);
							}
							else
							{
								// A day or more shows rounded days (1.6 days gives 2); under a day
								// it shows a ticking clock, hours:minutes from 60 minutes up
								// (2h05m gives "02:05"), otherwise minutes:seconds.
								if (span.TotalDays >= 1.0)
								{
									leftTimeStr = "剩余时间：" + Mathf.RoundToInt((float)span.TotalDays) + "天";
								}
								else
								{
									if (span.TotalMinutes >= 60.0)
									{
										Debug.Log("more than 60");
										leftTimeStr = string.Format("剩余时间：{0:00}:{1:00}", span.Hours, span.Minutes);
										this.bCountSec = true;
									}
									else
									{
										leftTimeStr = string.Format("剩余时间：{0:00}:{1:00}", span.Minutes, span.Seconds);
										this.bCountSec = true;
									}
								}
							}
						}
					}
					else
					{
						// Without an expiry, a use count is shown, and zero or fewer uses falls
						// back to the buy state; with neither attribute, the item is labelled
						// permanent.
						if (prop.AttriDic.ContainsKey(PropInv.AttriEnum.useTimes))
						{
							if (prop.AttriDic[PropInv.AttriEnum.useTimes] != null)
							{
								int useTimes = (int)prop.AttriDic[PropInv.AttriEnum.useTimes];
								leftTimeStr = "剩余次数：" + useTimes + "次";
								if (useTimes <= 0)
								{
									this.btn_equip.gameObject.SetActive(false);
									this.icon_equiped.gameObject.SetActive(false);
									this.btn_buy.gameObject.SetActive(true);
								}
							}
						}
						else
						{
							leftTimeStr = "永久";
						}
					}
					this.lbl_leftTimes.text = leftTimeStr;
					// Remaining time or uses are shown only for owned items.
					this.lbl_leftTimes.gameObject.SetActive(prop.Propnum > 0);
					int type = (int)((long)head["prop_type"]);
					// Skins keep the whole item clickable and relabel the badge when worn; heads
					// disable the item button and, when in use, disable the badge and its collider
					// so it cannot be clicked.
					if (type == Consts_Fields.PROP_TYPE_SKIN)
					{
						UIButton ib = base.gameObject.GetComponent<UIButton>();
						ib.enabled = true;
						if (hasHead)
						{
							this.icon_equiped.gameObject.transform.FindChild("lbl_desc").GetComponent<UILabel>().text = "卸下装扮";
						}
					}
					if (type == Consts_Fields.PROP_TYPE_HEAD)
					{
						UIButton ib2 = base.gameObject.GetComponent<UIButton>();
						ib2.enabled = false;
						if (hasHead)
						{
							this.icon_equiped.gameObject.GetComponent<UIButton>().state = UIButtonColor.State.Disabled;
							this.icon_equiped.gameObject.GetComponent<BoxCollider>().enabled = false;
							this.icon_equiped.gameObject.transform.FindChild("lbl_desc").GetComponent<UILabel>().text = "已装扮";
						}
					}
				}
			}
		}

		private void Update()
		{
			if (Shop_HeadItemMsg.__Hotfix0_Update != null)
			{
				Shop_HeadItemMsg.__Hotfix0_Update(this);
			}
			else
			{
				// lastTime starts at 0, so the first check passes once Time.time reaches 1, and
				// after that Refresh runs at most once per second.
				if (this.bCountSec && Time.time - this.lastTime >= 1f)
				{
					this.lastTime = Time.time;
					this.Refresh();
				}
			}
		}
	}
}
