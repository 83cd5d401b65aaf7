using QFramework;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Sky.Privirex
{
	/// <summary>
	/// Shop cell for one avatar or costume: shows price, time or uses left, and whether it is
	/// bought or equipped. Each virtual member first defers to its xLua hotfix delegate when one is
	/// set, and the C# body runs only when none is.
	/// </summary>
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
		/// Set only while less than a day of time remains, so Update then refreshes the cell about
		/// once a second.
		/// </summary>
		private bool bCountSec;

		private float lastTime;

		private static XLua.__Gen_Hotfix_Delegate1 _c__Hotfix0_ctor;

		private static XLua.__Gen_Hotfix_Delegate1 __Hotfix0_Awake;

		private static XLua.__Gen_Hotfix_Delegate19 __Hotfix0_setMsgToView;

		private static XLua.__Gen_Hotfix_Delegate1 __Hotfix0_Update;

		public Shop_HeadItemMsg()
		{
			bool flag = Shop_HeadItemMsg._c__Hotfix0_ctor != null;
			if (flag)
			{
				Shop_HeadItemMsg._c__Hotfix0_ctor(this);
			}
		}

		protected override void Awake()
		{
			bool flag = Shop_HeadItemMsg.__Hotfix0_Awake != null;
			if (flag)
			{
				Shop_HeadItemMsg.__Hotfix0_Awake(this);
			}
			else
			{
				base.Awake();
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
			bool flag = Shop_HeadItemMsg.__Hotfix0_setMsgToView != null;
			if (flag)
			{
				Shop_HeadItemMsg.__Hotfix0_setMsgToView(this, index, body);
			}
			else
			{
				base.setMsgToView(index, body);
				PropInv prop = body as PropInv;
				object[] configAndProp = body as object[];
				// body must be an object[] holding the config dictionary at [0] and the PropInv at
				// [1]; any other body makes this line throw.
				Dictionary<string, object> info = configAndProp[0] as Dictionary<string, object>;
				prop = (configAndProp[1] as PropInv);
				// A cell with a missing config or prop is left exactly as it was.
				bool flag2 = info == null || prop == null;
				if (!flag2)
				{
					Dictionary<string, object> head = PropHelper.Instance.GetPropInfoWithPropId(prop.PropId);
					this.icon_head.spriteName = SkyTools.getPropImg(prop.PropId);
					this.lbl_name.text = (info["product_name"] as string);
					this.lbl_desc.text = (info["product_desc"] as string);
					long price_id = (long)info["price_type"];
					Dictionary<string, object> price_info = PropHelper.Instance.GetPropInfoWithPropId((int)price_id);
					// For price props of type 7 the label shows "owned/needed", and an unowned
					// price prop counts as 0.
					bool flag3 = (int)((long)price_info["prop_type"]) == 7;
					if (flag3)
					{
						int cur_major_num = (!QSingleton<PropManager>.Instance.PropsDic.ContainsKey(price_id)) ? 0 : QSingleton<PropManager>.Instance.PropsDic[price_id].Propnum;
						this.lbl_price.text = cur_major_num + "/" + info["price"].ToString();
					}
					else
					{
						// Price type 1003 is stored in hundredths and shown with two decimals, so
						// 1250 shows as "12.50".
						bool flag4 = price_id == 1003L;
						if (flag4)
						{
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
					bool flag5 = !string.IsNullOrEmpty(tag);
					if (flag5)
					{
						this.icon_mark.spriteName = tag;
						this.icon_mark.gameObject.SetActive(true);
					}
					else
					{
						this.icon_mark.gameObject.SetActive(false);
					}
					bool hasHead = false;
					// Type 6 props are avatars, equipped when they match the user's head id; every
					// other type is checked against the fashion in use.
					bool flag6 = (int)((long)head["prop_type"]) == 6;
					if (flag6)
					{
						hasHead = (prop.PropId == NetworkGameData.Users.headId);
					}
					else
					{
						hasHead = FashionMgr.Instance.CheckFashionIsUsing(prop.PropId);
					}
					this.icon_hook.gameObject.SetActive(hasHead);
					this.icon_equiped.gameObject.SetActive(hasHead);
					// Buy shows only when none are owned and equip only when some are owned but
					// not in use; both are hidden while the item is equipped.
					this.btn_buy.gameObject.SetActive(prop.Propnum <= 0 && !hasHead);
					this.btn_equip.gameObject.SetActive(prop.Propnum > 0 && !hasHead);
					string leftTimeStr = string.Empty;
					// Cleared on every bind so a reused cell stops ticking once its new item no
					// longer needs per-second updates.
					this.bCountSec = false;
					// An expiry time takes precedence over a use count, and with neither the item
					// is shown as permanent.
					bool flag7 = prop.AttriDic.ContainsKey(PropInv.AttriEnum.expireSec);
					if (flag7)
					{
						bool flag8 = prop.AttriDic[PropInv.AttriEnum.expireSec] != null;
						if (flag8)
						{
							DateTime dt_now = GameUtil.GetNowDateTime();
							DateTime expireDt = GameUtil.CovertIntDateTime((long)prop.AttriDic[PropInv.AttriEnum.expireSec]);
							TimeSpan span = expireDt.Subtract(dt_now);
							// Once expired, the cell falls back to Buy whatever the owned count
							// says.
							bool flag9 = dt_now > expireDt;
							if (flag9)
							{
								leftTimeStr = string.Empty;
								this.btn_equip.gameObject.SetActive(false);
								this.icon_equiped.gameObject.SetActive(false);
								this.btn_buy.gameObject.SetActive(true);
							}
							else
							{
								bool flag10 = span.TotalDays >= 1.0;
								if (flag10)
								{
									// A whole day or more is rounded to days, so 1.6 days shows as
									// 2.
									leftTimeStr = "剩余时间：" + Mathf.RoundToInt((float)span.TotalDays) + "天";
								}
								else
								{
									bool flag11 = span.TotalMinutes >= 60.0;
									if (flag11)
									{
										Debug.Log("more than 60");
										// From one to 24 hours it shows hh:mm, under one hour
										// mm:ss, and both keep the per-second refresh.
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
						bool flag12 = prop.AttriDic.ContainsKey(PropInv.AttriEnum.useTimes);
						if (flag12)
						{
							bool flag13 = prop.AttriDic[PropInv.AttriEnum.useTimes] != null;
							if (flag13)
							{
								int useTimes = (int)prop.AttriDic[PropInv.AttriEnum.useTimes];
								leftTimeStr = "剩余次数：" + useTimes + "次";
								// Zero or fewer uses left forces the Buy button, just like an
								// expired item.
								bool flag14 = useTimes <= 0;
								if (flag14)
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
					// Time or uses left is shown only for owned items.
					this.lbl_leftTimes.gameObject.SetActive(prop.Propnum > 0);
					int type = (int)((long)head["prop_type"]);
					bool flag15 = type == 5;
					// Type 5 cells stay clickable as a whole, and the equipped badge offers to
					// take the costume off.
					if (flag15)
					{
						UIButton ib = base.gameObject.GetComponent<UIButton>();
						ib.enabled = true;
						bool flag16 = hasHead;
						if (flag16)
						{
							this.icon_equiped.gameObject.transform.FindChild("lbl_desc").GetComponent<UILabel>().text = "卸下装扮";
						}
					}
					bool flag17 = type == 6;
					// Type 6 cells turn off the whole-cell click, and the equipped badge is made
					// unclickable by disabling its button state and collider.
					if (flag17)
					{
						UIButton ib2 = base.gameObject.GetComponent<UIButton>();
						ib2.enabled = false;
						bool flag18 = hasHead;
						if (flag18)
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
			bool flag = Shop_HeadItemMsg.__Hotfix0_Update != null;
			if (flag)
			{
				Shop_HeadItemMsg.__Hotfix0_Update(this);
			}
			else
			{
				// Refresh rebinds the cell, so the countdown text is rebuilt at most once a second
				// instead of every frame.
				bool flag2 = this.bCountSec && Time.time - this.lastTime >= 1f;
				if (flag2)
				{
					this.lastTime = Time.time;
					this.Refresh();
				}
			}
		}
	}
}
