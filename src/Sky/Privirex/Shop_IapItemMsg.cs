/*
 * Draws one purchasable shop product from an object array holding a config dictionary and a
 * PropInv, showing its name, description, image and price. Prices paid in RMB are shown in
 * currency units with a fixed RMB icon. Any other price type shows a whole-number price with that
 * currency's icon at a larger size.
 */
using System.Collections.Generic;
using com.melretra.server.yangyang.pub.util.consts;

namespace Sky.Privirex
{
	public class Shop_IapItemMsg : IMsg
	{
		private UILabel lbl_name;

		private UILabel lbl_award;

		private UILabel lbl_desc;

		private UILabel lbl_price;

		private UISprite icon_price;

		private UISprite icon;

		private UIButton btn_buy;

		private static XLua.__Gen_Hotfix_Delegate1 _c__Hotfix0_ctor;

		private static XLua.__Gen_Hotfix_Delegate1 __Hotfix0_Awake;

		private static XLua.__Gen_Hotfix_Delegate19 __Hotfix0_setMsgToView;

		public Shop_IapItemMsg()
		{
			if (Shop_IapItemMsg._c__Hotfix0_ctor != null)
			{
				Shop_IapItemMsg._c__Hotfix0_ctor(this);
			}
		}

		protected override void Awake()
		{
			if (Shop_IapItemMsg.__Hotfix0_Awake != null)
			{
				Shop_IapItemMsg.__Hotfix0_Awake(this);
			}
			else
			{
				base.Awake();
				this.lbl_name = base.transform.Find("lbl_name").GetComponent<UILabel>();
				// The award label sits under an "award" child and is always hidden when bound.
				this.lbl_award = base.transform.Find("award/lbl_desc").GetComponent<UILabel>();
				this.lbl_desc = base.transform.Find("lbl_desc").GetComponent<UILabel>();
				this.icon = base.transform.FindChild("icon").GetComponent<UISprite>();
				this.btn_buy = base.transform.Find("btn").GetComponent<UIButton>();
				this.lbl_price = this.btn_buy.transform.Find("lbl_price").GetComponent<UILabel>();
				this.icon_price = this.btn_buy.transform.Find("icon_coin").GetComponent<UISprite>();
			}
		}

		public override void setMsgToView(int index, object body)
		{
			if (Shop_IapItemMsg.__Hotfix0_setMsgToView != null)
			{
				Shop_IapItemMsg.__Hotfix0_setMsgToView(this, index, body);
			}
			else
			{
				base.setMsgToView(index, body);
				// The body layout matches the head items: config at index 0 and PropInv at index
				// 1; if either is missing, the view is left unchanged.
				object[] configAndProp = body as object[];
				Dictionary<string, object> cfg = configAndProp[0] as Dictionary<string, object>;
				PropInv prop = configAndProp[1] as PropInv;
				if (!(prop == null || cfg == null))
				{
					this.lbl_name.text = (cfg["product_name"] as string);
					this.lbl_award.gameObject.SetActive(false);
					this.lbl_desc.text = (cfg["product_desc"] as string);
					this.icon.spriteName = (cfg["img_id"] as string);
					// The price is stored as a boxed long and converted through int to float for
					// formatting.
					float price = (int)((long)cfg["price"]);
					int priceType = (int)((long)cfg["price_type"]);
					if (priceType == Consts_Fields.RMB)
					{
						// RMB amounts are in hundredths, for example 1200 displays as "12.00" with
						// a 45-pixel icon.
						price /= 100f;
						this.lbl_price.text = string.Format("{0:0.00}", price);
						this.icon_price.spriteName = "RMB";
						this.icon_price.width = 45;
						this.icon_price.height = 45;
					}
					else
					{
						// Other currencies round to a whole number, and their icon is looked up by
						// price type and drawn at 66 pixels.
						this.lbl_price.text = string.Format("{0:0}", price);
						this.icon_price.spriteName = SkyTools.getPropIcon(priceType);
						this.icon_price.width = 66;
						this.icon_price.height = 66;
					}
				}
			}
		}
	}
}
