/*
 * Drives one shop entry for a sheep fashion item. The SheepFashion setter stores a group of offer
 * variants and works out which prop id counts as already owned. Setting CurLimit re-runs Refresh,
 * which picks the variant for the current limit mode and shows either the equip area or the buy
 * area with price text and a diamond exchange offer. The button handlers send purchase or equip
 * requests through ShopMgr and FashionMgr, and the two toggle handlers switch the limit mode,
 * which redraws the item. SheepFashion has to be assigned before CurLimit, because Refresh reads
 * its union list.
 */
using UnityEngine;
using com.melretra.server.yangyang.pub.util.consts;

namespace Sky.Privirex
{
    public class ShopFashionItem : MonoBehaviour
    {
        public UILabel title; //商品名称
        public UILabel des;// 简介
        public UILabel isEquip;// 是否佩戴
        public UISprite sheep;// 小羊
        public UISprite buyPriceIcon;

        public UILabel glassNum;// 可以购买的食物量
        public GameObject glassButton;// 是否显示食物兑换按钮
        public GameObject own;// 是否显示售价等相关道具包物品

        public GameObject buyTab; // 是否购买
        public GameObject buyButton; // 购买道具区域
        public GameObject equipButton;// 装配区域
        public GameObject buyPriceNum;// 价格
        public UILabel limitGameNum;// 剩余游戏局数
        public GameObject limitGameGameObj;// 显示限时游戏局数的物体
        public UILabel curLimitGameNum; //当前限时游戏局数

        public UIToggle normal;
        public UIToggle forever;
        /// <summary>
        /// tips and buttonName are indexed in parallel: index 0 is used when the fashion is
        /// currently in use and index 1 otherwise, for the equip label and the equip button sprite.
        /// </summary>
        private readonly string[] tips = {"卸下", "装扮"};
        private readonly string[] buttonName = {"btn_blue", "btn_green"}; 

        /// <summary>
        /// Variant chosen by Refresh from the union list. Every handler and label reads it, so it
        /// holds nothing useful until CurLimit has been set at least once.
        /// </summary>
        [SerializeField]
        private sheepFashion cursheepFashion;

        [SerializeField]
        private LimitShopItem curLimit = LimitShopItem.Limit_Null;
        public LimitShopItem CurLimit
        {
            get{ return curLimit; }
            // The setter always calls Refresh, even when the value is unchanged, so assigning
            // CurLimit is also how the item redraws itself.
            set
            {
                curLimit = value;
                Refresh();
            }
        }

        [SerializeField]
        private int tagPropId;
        [SerializeField]
        private sheepFashionUnion sheepFashion;
        public  sheepFashionUnion SheepFashion
        {
            get { return this.sheepFashion; }
            set
            {
                this.sheepFashion = value;
                // On an empty union list, tagPropId keeps whatever value it had before.
                if (this.sheepFashion.union.Count > 0)
                {
                    this.tagPropId = this.sheepFashion.union[0].propId;
                    if (this.sheepFashion.union[0].attr.upgrade_to != -1)
                        this.tagPropId = (int)this.sheepFashion.union[0].attr.upgrade_to;
                }
            }
        }

        /// <summary>
        /// Predicate for List.Find that binds the current limit mode and accepts only variants that
        /// are not priced in diamonds.
        /// </summary>
        private bool findLimitSheepFashionItem(sheepFashion c)
        {
            return findLimitSheepFashionItem(c, this.curLimit, false);
        }

        /// <summary>
        /// Same as the predicate above, but accepts only diamond-priced variants, which are the
        /// exchange offers.
        /// </summary>
        private bool findLimitSheepFashionItemByGlass(sheepFashion c)
        {
            return findLimitSheepFashionItem(c, this.curLimit, true);
        }


        private bool findLimitSheepFashionItem(sheepFashion c, LimitShopItem limit, bool isGlassExchange)
        {

            // A variant passes only if its diamond-or-not price kind equals the requested one.
            // Then Limit_GameNums accepts any useTimes other than -1, and Limit_Null needs both
            // useTimes and expireSec to be -1. Any other limit value never matches.
            bool t_isGlass = (c.price_type == Consts_Fields.DIAMOND);
            if (t_isGlass != isGlassExchange)
            {
                return false;
            }

            switch (limit)
            {
                case LimitShopItem.Limit_GameNums:
                    if (c.attr.useTimes != -1)
                        return true;
                    break;
                case LimitShopItem.Limit_Null:
                    if (c.attr.useTimes == -1 && c.attr.expireSec == -1)
                        return true;
                    break;
            }
            return false;
        }

        private void Refresh()
        {
            // Find returns the first match in union order, so when several variants match, the
            // earliest one wins.
            cursheepFashion = SheepFashion.union.Find(findLimitSheepFashionItem);

            // If CheckExpire reports tagPropId (possibly the upgrade target) as not expired, the
            // item is shown as owned whatever variant is selected. The buy controls and the game
            // counter are hidden and only equipping is offered.
            if (!PropManager.Instance.CheckExpire(tagPropId))
            {
                own.SetActive(true);
                glassButton.SetActive(false);
                buyTab.SetActive(false);
                equipButton.SetActive(true);
                buyButton.SetActive(false);
                limitGameGameObj.SetActive(false);
                // The in-use check uses the selected variant's propId, not tagPropId.
                if (FashionMgr.Instance.CheckFashionIsUsing(this.cursheepFashion.propId))
                {
                    isEquip.text = this.tips[0];
                    equipButton.GetComponent<UIButton>().normalSprite = this.buttonName[0];
                }
                else
                {
                    isEquip.text = this.tips[1];
                    equipButton.GetComponent<UIButton>().normalSprite = this.buttonName[1];
                }
            }
            else
            {
                own.SetActive(false);
                buyTab.SetActive(true);
                // Otherwise the selected variant's own prop is checked. If that prop is not
                // expired, equipping is offered instead of buying.
                if (!PropManager.Instance.CheckExpire(cursheepFashion.propId))
                {
                    glassButton.SetActive(false);
                    equipButton.SetActive(true);
                    buyButton.SetActive(false);
                    glassButton.SetActive(false);
                    if (FashionMgr.Instance.CheckFashionIsUsing(cursheepFashion.propId))
                    {
                        isEquip.text = tips[0];
                        equipButton.GetComponent<UIButton>().normalSprite = buttonName[0];
                    }
                    else
                    {
                        isEquip.text = tips[1];
                        equipButton.GetComponent<UIButton>().normalSprite = buttonName[1];
                    }
                    if (CurLimit == LimitShopItem.Limit_GameNums)
                    {
                        limitGameGameObj.SetActive(true);
                        int curGameNum = 0;
                        // The counter shows the useTimes attribute stored on the held prop over
                        // the variant's configured useTimes. For example, 3 held with 10
                        // configured gives "3/10". The prop must be present in PropsDic.
                        curGameNum = (int)PropManager.Instance.PropsDic[cursheepFashion.propId].AttriDic[PropInv.AttriEnum.useTimes];
                        curLimitGameNum.text = curGameNum + "/" + cursheepFashion.attr.useTimes;
                    }
                }
                else
                {
                    glassButton.SetActive(true);
                    equipButton.SetActive(false);
                    buyButton.SetActive(true);
                    this.buyPriceIcon.spriteName = SkyTools.getPropIcon(this.cursheepFashion.price_type);
                    // The exchange amount is the price of the diamond-priced variant for the same
                    // limit mode. It is looked up separately from cursheepFashion.
                    glassNum.text =this.SheepFashion.union.Find(findLimitSheepFashionItemByGlass).price + "";// 可以兑换的数量
                    int t_propId = this.cursheepFashion.price_type;

                    UILabel sheepFashionLabel = buyPriceNum.GetComponent<UILabel>();
                    var propConfigInfo = PropHelper.Instance.GetPropInfoWithPropId(t_propId);
                    // The price text depends on the payment prop. A piece-type prop shows
                    // held/required, such as "4/20", with 0 when none is held. An RMB price is
                    // stored in hundredths and shown with two decimals, so 1999 gives "19.99".
                    // Anything else shows the raw price.
                    if ((int)(long)propConfigInfo["prop_type"] == Consts_Fields.PROP_TYPE_PIECE)
                    {
                        int hasMaterialNum = (PropManager.Instance.PropsDic.ContainsKey(this.cursheepFashion.price_type)) ? PropManager.Instance.PropsDic[this.cursheepFashion.price_type].Propnum : 0;
                        sheepFashionLabel.text = hasMaterialNum + "/" + this.cursheepFashion.price;
                    }
                    else if (t_propId == Consts_Fields.RMB)
                    {
                        sheepFashionLabel.text = string.Format("{0:0.00}", this.cursheepFashion.price / 100.0);
                    }
                    else
                    {
                        sheepFashionLabel.text = this.cursheepFashion.price + "";
                    }
                    glassButton.SetActive(true);
                    limitGameGameObj.SetActive(false);
                }

                // 只有购买了之后才有选项， 拿到时限的类型 ，然后显示出来
                if (CurLimit == LimitShopItem.Limit_Null)
                {
                    // In the not-owned branch, the toggle for the active mode is checked and its
                    // component disabled. The other toggle stays enabled, so clicking it can reach
                    // its select handler.
                    forever.value = true;
                    normal.value = false;
                    forever.enabled = false;
                    normal.enabled = true;
                }
                else if (CurLimit == LimitShopItem.Limit_GameNums)
                {
                    forever.value = false;
                    normal.value = true;
                    normal.enabled = false;
                    forever.enabled = true;
                }
            }
            // Title, description and image always come from the selected variant, in both
            // branches.
            this.title.text = this.cursheepFashion.product_name;
            this.des.text = this.cursheepFashion.product_desc;
            this.sheep.spriteName = SkyTools.getPropImg(this.cursheepFashion.propId);
        }


        void Start()
        {
        }
        void Update()
        {

        }




        /// <summary>
        /// 购买道具
        /// </summary>
        public void onBuy()
        {

            // Sends the id of the selected, non-diamond variant.
            ShopMgr.Instance.BuyProductReq(new int[] { this.cursheepFashion.id });
        }

        /// <summary>
        /// 兑换道具（食物）
        /// </summary>
        public void onBuyByGlass()
        {
            // Searches again for the diamond-priced variant under the current limit and sends its
            // id.
            ShopMgr.Instance.BuyProductReq(new int[] { SheepFashion.union.Find(this.findLimitSheepFashionItemByGlass).id });
        }

        /// <summary>
        /// 装配道具
        /// </summary>
        public void onEquip()
        {
            // Switches the worn state. The item is not redrawn here.
            FashionMgr.Instance.UseOrUnUseClothes(this.cursheepFashion.propId);

        }

        public void onSelectForever()// 点击永久
        {
            // Only a change to checked switches the mode. The uncheck event on this toggle does
            // nothing.
            if (forever.value)
            {
                CurLimit = LimitShopItem.Limit_Null;

            }
        }

        public void onSelectNormal()  // 点击限时
        {
            // Same rule as onSelectForever, but for the game-count limited mode.
            if (normal.value)
            {
                CurLimit = LimitShopItem.Limit_GameNums;
            }
        }

    }
}
