/*
 * Drives the shop screen: it opens and closes the view, listens for user, fashion, prop,
 * head-change and purchase notifications while open, and rebuilds the product list that the view
 * scrolls through. Tab buttons, the owned-only checkbox and the opening of the view all lead into
 * the private onCheckTab. It resets the filter, rebuilds the filter dropdown from products that
 * actually match, and calls RefreshShopContent. That method runs CheckProductList to filter and
 * sort the tab's products, then sizes the wrap list, and the view pulls each row through
 * setMsgToItem. Tapping a product either buys it or equips it depending on expiry, and the buy and
 * equip responses finish the exchange with tips or a follow-up equip request.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using com.melretra.yangyang.protobuf;
using com.melretra.server.yangyang.client;
using com.melretra.server.yangyang.pub.util.consts;

namespace Sky.Privirex
{
    public class ShopCtrl : ICtrl
    {
        /// <summary>
        /// The single instance; the private constructor prevents any other, so every field below is
        /// state shared by all callers for the life of the app.
        /// </summary>
        public static readonly ShopCtrl Instance = new ShopCtrl();
        private ShopCtrl()
        {

        }

        /// <summary>
        /// These accessors resolve each singleton on every use rather than caching it.
        /// </summary>
        private static ShopView view { get { return ShopView.Instance; } }
        private static ShopMgr mgr { get { return ShopMgr.Instance; } }
        private PropManager propMgr { get { return PropManager.Instance; } }

        //默认跳转页签类型
        private ShopMgr.ProductEnum targetTab = ShopMgr.ProductEnum.head;
        //弹出列表类型
        public int curPopType { get; private set; }
        //当前打开的页签类型
        public ShopMgr.ProductEnum curTab { get; private set; }
        /// <summary>
        /// Every product that is displayed, filtered or sorted must have its prop_id present in
        /// this dictionary, because the lookups below use the indexer, which throws
        /// KeyNotFoundException for a missing key.
        /// </summary>
        public Dictionary<long, PropInv> AllHavPropList { get { return PropManager.Instance.PropsDic; } }
        /// <summary>
        /// State of the owned-only checkbox; OutView and the public onCheckTab(int) clear it, while
        /// onCheckHavTab and SetTargetTab set it.
        /// </summary>
        private bool onlyHav = false;
        //当前选择的道具信息
        public IMsg curItem { get; private set; }

        //当前商品Id
        public int curProductId { get; private set; }

        //总商品集合
        public List<object> AllProductList;
        //当前商品集合
        public List<object> productList;

        //是否已经初始化过页签
        private bool tabInited = false;

        /// <summary>
        /// Listeners are registered before the first refresh, and the tabs are created in the view
        /// before onCheckTab switches to one by index. targetTab is head unless SetTargetTab ran
        /// before this call.
        /// </summary>
        public void ShowView()
        {
            //基础操作：注册通知接收( ），开启界面，刷新数据
            RegisterNotify();
            view.Show();
            InitTabContent();
            onCheckTab(targetTab);
        }

        /// <summary>
        /// Resetting onlyHav and targetTab here means the next ShowView opens the head tab with the
        /// checkbox off unless SetTargetTab is called again first.
        /// </summary>
        public void OutView()
        {
            onlyHav = false;
            RemoveNotify();
            targetTab = ShopMgr.ProductEnum.head;
            view.Out();
        }

        /// <summary>
        /// Each listener added here has a matching removal in RemoveNotify; UseOrUnUseProductResp
        /// is attached to both the head-change and the cloth-change notifications.
        /// </summary>
        private void RegisterNotify()
        {
            UniEventDispatcher.NotificationCenter.GetInstance().AddEventListener(NetworkGameData.EVENT_USERINFO_REFELSH, RefreshUserInfoBDC);
            FashionMgr.Instance.RegisterForNotify(IMgr.MgrNotify.FashionMgr_clothRefreshBDC, RefreshFashionBDC);
            PropManager.Instance.RegisterUpdateNotify(PropRefreshBDC);
            //头像换装成功
            ChangeHeadMgr.Instance.RegisterForNotify(IMgr.MgrNotify.ChangeHeadMgr_ChangeHead, UseOrUnUseProductResp);
            //换肤成功
            FashionMgr.Instance.RegisterForNotify(IMgr.MgrNotify.FashionMgr_changeCloth, UseOrUnUseProductResp);
            //购买道具成功
            mgr.RegisterForNotify(IMgr.MgrNotify.ShopMgr_buyProduct, BuyProductResp);
        }

        /// <summary>
        /// Must mirror RegisterNotify handler for handler, so a closed shop stops rebuilding its
        /// list on later broadcasts.
        /// </summary>
        private void RemoveNotify()
        {
            UniEventDispatcher.NotificationCenter.GetInstance().RemoveEventListener(NetworkGameData.EVENT_USERINFO_REFELSH, RefreshUserInfoBDC);
            FashionMgr.Instance.RemoveNotify(IMgr.MgrNotify.FashionMgr_clothRefreshBDC, RefreshFashionBDC);
            PropManager.Instance.RemoveUpdateNotify(PropRefreshBDC);

            ChangeHeadMgr.Instance.RemoveNotify(IMgr.MgrNotify.ChangeHeadMgr_ChangeHead, UseOrUnUseProductResp);
            FashionMgr.Instance.RemoveNotify(IMgr.MgrNotify.FashionMgr_changeCloth, UseOrUnUseProductResp);
            mgr.RemoveNotify(IMgr.MgrNotify.ShopMgr_buyProduct, BuyProductResp);
        }

        //检查仅已拥有勾选框
        public void onCheckHavTab(bool onlyHav)
        {
            // Keeps the current tab but reruns the whole tab setup, which also resets the filter
            // to pop value 0.
            this.onlyHav = onlyHav;
            onCheckTab(curTab);
        }

        //检查页签按钮
        public void onCheckTab(int index)
        {
            // Tab configs are dictionaries whose tab_id is a boxed long, so it is unboxed as long
            // first and then narrowed: a boxed 2L becomes 2 and then the enum value 2. Unboxing
            // straight to int would throw InvalidCastException.
            ShopMgr.ProductEnum tab = (ShopMgr.ProductEnum)(int)(long)((mgr.Tabs[index] as Dictionary<string, object>)["tab_id"]);
            // Picking a tab by its button always turns the owned-only view off.
            onlyHav = false;
            onCheckTab(tab);
        }

        //检查页签按钮
        private void onCheckTab(ShopMgr.ProductEnum tab)
        {
            // Maps the enum back to its position in mgr.Tabs, which matches the view's tab order
            // from InitTabContent; -1 when no config carries that id.
            int index = mgr.Tabs.FindIndex(c => (int)(long)((c as Dictionary<string, object>)["tab_id"]) == (int)tab);
            curTab = tab;
            // Every tab switch resets the filter to pop value 0, overriding any popType stored by
            // SetTargetTab.
            curPopType = 0;

            // With no matching config the view's tab highlight is left as it was, but the content
            // below is still rebuilt.
            if (index >= 0)
                view.SwitchTab(index);

            // The dropdown is built from the new tab and the onlyHav flag before the list is
            // refreshed, so its options match what CheckProductList will filter.
            InitPopListContent();
            view.ResetScrollView();
            view.resetPoplist(false);
            view.SwitchHavTab(onlyHav);
            RefreshShopContent();
            // Only the head and skin tabs call an entry hook; other tabs report nothing.
            switch (curTab)
            {
                case ShopMgr.ProductEnum.head:
                    UmengHelper.HeadShopEnter();
                    break;
                case ShopMgr.ProductEnum.skin:
                    UmengHelper.FashionShopEnter();
                    break;
            }
        }

        //筛选条件改变
        public void onPopListValueChanged(KeyValuePair<object, string> val)
        {
            // Keys are the boxed ints added in InitPopListContent; a null key is ignored, and a
            // key of any other boxed type would throw on the unboxing cast.
            if (val.Key != null)
            {
                int _val = (int)val.Key;
                // Re-selecting the current filter neither resets the scroll nor rebuilds the list.
                if (_val != curPopType)
                {
                    curPopType = (int)val.Key;
                    view.ResetScrollView();
                    RefreshShopContent();
                }
            }
        }

        //刷新商店道具
        private void RefreshShopContent()
        {
            // CheckProductList must run first because the wrap limit is taken from
            // productList.Count.
            CheckProductList();
            view.setWrapLimit(0, productList.Count);
            // Invoke calls the view's RefreshWrapChildData by name after 0.01 seconds, so rows are
            // filled on a later frame after the new limit is in place.
            view.Invoke("RefreshWrapChildData", 0.01f);
        }

        //指定跳转页签，并注册类型
        public void SetTargetTab(ShopMgr.ProductEnum tab, bool onlyhav = false, ShopMgr.PopEnum popType = ShopMgr.PopEnum.all)
        {
            // Only stores the values; they take effect on the next ShowView.
            targetTab = tab;
            onlyHav = onlyhav;
            curPopType = (int)popType;
        }

        //道具点击
        public void onTapProductBg(IMsg im)
        {
            // Stored so that BuyProductResp can later find the tapped product's price type through
            // curItem.index.
            curItem = im;

            // im.index is a position in productList, so it refers to the list built by the most
            // recent CheckProductList.
            Dictionary<string, object> product = productList[im.index] as Dictionary<string, object>;
            curProductId = (int)(long)product["id"];

            int propId = (int)(long)product["prop_id"];

            //头像，购买直接换上
            int propType = (int)(long)PropHelper.Instance.GetPropInfoWithPropId(propId)["prop_type"];

            // Tapping a head product acts at once, buying it when expired and equipping it
            // otherwise; any other type only opens the detail panel.
            if (propType == Consts_Fields.PROP_TYPE_HEAD)
            {
                if (propMgr.CheckExpire(propId))
                {
                    //过期则调用购买接口
                    BuyProductReq(curProductId);
                } else
                {
                    //未过期则调用换肤/头像换装逻辑
                    UseOrUnUseProductReq(propId);
                }
            }
            else
            {
                view.ShowDetailPanel();
            }
        }

        //道具图标点击
        public void onTapProductItem(IMsg im)
        {
            // This is the handler that setMsgToItem attaches to each row.
            curItem = im;

            Dictionary<string, object> product = productList[im.index] as Dictionary<string, object>;
            curProductId = (int)(long)product["id"];
            // The prop is read from the inventory dictionary, so the product's prop_id must be a
            // key there.
            PropInv prop = AllHavPropList[(int)(long)product["prop_id"]];

            int propType = (int)(long)PropHelper.Instance.GetPropInfoWithPropId(prop.PropId)["prop_type"];

            // For both head and other prop types an expired prop triggers a purchase of
            // curProductId and a current one is equipped or removed.
            if (propType == Consts_Fields.PROP_TYPE_HEAD)
            {
                if (propMgr.CheckExpire(prop.PropId))
                {
                    //过期则调用购买接口
                    BuyProductReq(curProductId);
                }
                else
                {
                    //未过期则调用换肤/头像换装逻辑
                    UseOrUnUseProductReq(prop.PropId);
                }
            } else
            {
                if (propMgr.CheckExpire(prop.PropId))
                {
                    //过期则调用购买接口
                    BuyProductReq(curProductId);
                } else
                {
                    UseOrUnUseProductReq(prop.PropId);
                }
            }
        }

        //购买道具
        public void BuyProductReq(int productId)
        {
            // The manager's request takes an array, so the single product id is wrapped in one.
            mgr.BuyProductReq(new int[] { productId });
        }

        //使用道具
        public void UseOrUnUseProductReq(int propId)
        {
            //皮肤和头像两种道具类型的处理逻辑
            Dictionary<string, object> prop = PropHelper.Instance.GetPropInfoWithPropId(propId);
            int propType = (int)(long)prop["prop_type"];

            // Only head and skin props send a request; any other prop type does nothing.
            if (propType == Consts_Fields.PROP_TYPE_HEAD)
            {
                //头像
                ChangeHeadMgr.Instance.ChangeHeadReq(propId);
            }
            else if (propType == Consts_Fields.PROP_TYPE_SKIN)
            {
                //皮肤
                FashionMgr.Instance.UseOrUnUseClothes(propId);
            }
        }

        //购买道具回调
        private void BuyProductResp(object notifyPro)
        {
            //弹窗逻辑异常关闭未响应
            if (ViewManager.GetCurView().view != view)
            {
                // A response that arrives while another view is on top is dropped, so no tip or
                // equip follows.
                return;
            }
            NotifyProtocol proto = notifyPro as NotifyProtocol;
            BuyMallPropResp response = proto.buyMallPropResp;
            if (proto.result == ProtocolConsts_Fields.SUCCESS)
            {
                // After a successful purchase the first returned prop is equipped straight away.
                int propId = response.props[0].id;
                UseOrUnUseProductReq(propId);
            } else
            {
                //货币不足逻辑处理
                //通过当前道具的curItem.index，找到对应的productList[curItem.index]字典
                int priceType = (int)(long)(productList[curItem.index] as Dictionary<string, object>)["price_type"];
                // Looked up before the comparisons, so price_type must be a known prop id even
                // when it is gold or diamond.
                Dictionary<string, object> propDic = PropHelper.Instance.GetPropInfoWithPropId(priceType);

                if (priceType == Consts_Fields.GOLD)
                {
                    // The gold tip has one button, which jumps to IapShopView and opens its gold
                    // tab.
                    view.PopupTips("金币不足", "对战结束会获得金币\n也可前往商店直接购买", "前往商城", null, delegate ()
                    {
                        ViewManager.JumpTo(IapShopView.PrefabName, ViewType.levitate);
                        IapShopView.Instance.onClickTab_Gold();
                    }, null);
                } else if (priceType == Consts_Fields.DIAMOND)
                {
                    // The diamond tip offers two buttons: the first opens the share view, and the
                    // second opens IapShopView on its diamond tab.
                    view.PopupTips("嫩草不足", "嫩草不足,商城购买\n也可分享获得免费嫩草", "前往分享", "前往商城", delegate ()
                    {
                        ViewManager.JumpTo(ShareHandler.PrefabName, ViewType.levitate);
                    }, delegate ()
                    {
                        ViewManager.JumpTo(IapShopView.PrefabName, ViewType.levitate);
                        IapShopView.Instance.onClickTab_Diamond();
                    });
                } else if ((int)(long)propDic["prop_type"] == Consts_Fields.PROP_TYPE_PIECE)
                {
                    // A price prop of piece type gets a tip pointing to the chest view; a price
                    // type matching none of these three cases shows no tip.
                    view.PopupTips("碎片不足", "获取途径\n宝箱开碎片，战斗可掉落", "去开宝箱", null, delegate ()
                    {
                        ViewManager.JumpTo(ChestView.PrefabName, ViewType.levitate);
                    }, null);
                }
            }
        }


        //道具使用/取消 成功回调
        private void UseOrUnUseProductResp(object notifyPro)
        {
            NotifyProtocol proto = notifyPro as NotifyProtocol;
            // A cloth response carries a state: dress and unload each show their own floating
            // label, and any other state shows nothing.
            if (proto.result == ProtocolConsts_Fields.SUCCESS && proto.changeClothesResp != null)
            {
                if (proto.changeClothesResp.clothesState == Consts_Fields.CLOTHES_STATE_DRESS)
                {
                    Debug.Log("装扮成功");
                    view.ShowFlyLbl("装扮成功");
                } else if (proto.changeClothesResp.clothesState == Consts_Fields.CLOTHES_STATE_UNLOAD)
                {
                    Debug.Log("卸下成功");
                    view.ShowFlyLbl("卸下成功");
                }
            } else if (proto.result == ProtocolConsts_Fields.SUCCESS)
            {
                Debug.Log("装扮成功");
                view.ShowFlyLbl("装扮成功");
            } else
            {
                Debug.Log("更换皮肤失败 " + proto.result + " " + proto.msg);
                // Failures show the server's message in a tip with an empty title and no buttons
                // or callbacks.
                view.PopupTips(string.Empty, proto.msg, null, null, null, null);
            }
        }

        //刷新用户信息（ 头像）
        private void RefreshUserInfoBDC(UniEventDispatcher.Notification notific)
        {
            // User info, fashion and prop broadcasts all rebuild the current list with the same
            // tab and filter, so ownership and equipped state stay current.
            Debug.Log("HeadChangeBDC");
            RefreshShopContent();
        }

        //刷新用户信息（皮肤）
        private void RefreshFashionBDC(object notify)
        {
            Debug.Log("FashionRefreshBDC");
            RefreshShopContent();
        }

        //刷新道具信息
        private void PropRefreshBDC(List<PropInv> props)
        {
            Debug.Log("PropRefreshBDC");
            RefreshShopContent();
        }

        //初始化可用页签
        private void InitTabContent()
        {
            if (tabInited) return;

            // Labels are taken from each config's name in order, so view tab i matches
            // mgr.Tabs[i], which the index lookups in onCheckTab rely on.
            List<object> mgrTabs = mgr.Tabs;
            string[] tabs = new string[mgrTabs.Count];
            for (int i = 0, length = mgrTabs.Count; i < length; i++)
            {
                tabs[i] = (string)(mgrTabs[i] as Dictionary<string, object>)["name"];
            }
            view.InitAndCacheTabs(tabs);
        }

        //初始化过滤条件
        private void InitPopListContent()
        {
            // Collects only the filter options that would return at least one product on this tab.
            List<KeyValuePair<object, string>> list = new List<KeyValuePair<object, string>>();

            List<object> allHavProductList = null;

            List<object> allProductList = mgr.GetShopContentWithTabId((int)curTab);
            // Uses the same CheckExpire split as CheckProductList: false when onlyHav is set, true
            // otherwise.
            if (onlyHav)
            {
                allHavProductList = allProductList.FindAll(c => propMgr.CheckExpire((int)(long)((c as Dictionary<string, object>)["prop_id"])) == false);
            }
            else
            {
                allHavProductList = allProductList.FindAll(c => propMgr.CheckExpire((int)(long)((c as Dictionary<string, object>)["prop_id"])) == true);
            }

            for (int i = 0, length = mgr.Pops.Count; i < length; i++)
            {
                int pop_key = (int)(long)((mgr.Pops[i] as Dictionary<string, object>)["pop_key"]);
                string pop_value = (string)((mgr.Pops[i] as Dictionary<string, object>)["pop_value"]);
                // An option is added only when resNum ends at zero or more; it stays -1 for hav
                // and for pop keys with no case on this tab.
                int resNum = -1;
                if (curTab == ShopMgr.ProductEnum.head)
                {
                    switch ((ShopMgr.PopEnum)pop_key)
                    {
                        // The head tab offers all, gold, grass and pieces; the hav option is never
                        // offered.
                        case ShopMgr.PopEnum.all: resNum = 0; break;
                        case ShopMgr.PopEnum.hav: resNum = -1; break;
                        // FindIndex gives -1 when nothing matches. With gold-priced products at
                        // positions 3 and 5 it returns 3 and the gold option is kept; with none
                        // the option is left out.
                        case ShopMgr.PopEnum.gold: resNum = allHavProductList.FindIndex(c => (int)(long)((c as Dictionary<string, object>)["price_type"]) == Consts_Fields.GOLD); break;
                        case ShopMgr.PopEnum.grass: resNum = allHavProductList.FindIndex(c => (int)(long)((c as Dictionary<string, object>)["price_type"]) == Consts_Fields.DIAMOND); break;
                        // Here price_type is treated as a prop id, and its prop_type decides
                        // whether the product is paid in pieces.
                        case ShopMgr.PopEnum.pices: resNum = allHavProductList.FindIndex(c => (int)(long)PropHelper.Instance.GetPropInfoWithPropId((int)(long)((c as Dictionary<string, object>)["price_type"]))["prop_type"] == Consts_Fields.PROP_TYPE_PIECE); break;
                        default: break;
                    }
                } else
                {
                    switch ((ShopMgr.PopEnum)pop_key)
                    {
                        case ShopMgr.PopEnum.all: resNum = 0; break;
                        case ShopMgr.PopEnum.hav: resNum = -1; break;
                        // Non-head tabs filter on the sheeptype attribute of the owned prop; a
                        // prop without that attribute matches no sheep option.
                        case ShopMgr.PopEnum.sheep_1: resNum = allHavProductList.FindIndex(delegate (object c)
                        {
                            int prop_id = (int)(long)((c as Dictionary<string, object>)["prop_id"]);
                            PropInv prop = AllHavPropList[prop_id];
                            return prop.AttriDic.ContainsKey(PropInv.AttriEnum.sheeptype) && (int)prop.AttriDic[PropInv.AttriEnum.sheeptype] == 1;
                        }); break;
                        case ShopMgr.PopEnum.sheep_2: resNum = allHavProductList.FindIndex(delegate (object c)
                        {
                            int prop_id = (int)(long)((c as Dictionary<string, object>)["prop_id"]);
                            PropInv prop = AllHavPropList[prop_id];
                            return prop.AttriDic.ContainsKey(PropInv.AttriEnum.sheeptype) && (int)prop.AttriDic[PropInv.AttriEnum.sheeptype] == 2;
                        });
                            break;
                        case ShopMgr.PopEnum.sheep_3: resNum = allHavProductList.FindIndex(delegate (object c)
                        {
                            int prop_id = (int)(long)((c as Dictionary<string, object>)["prop_id"]);
                            PropInv prop = AllHavPropList[prop_id];
                            return prop.AttriDic.ContainsKey(PropInv.AttriEnum.sheeptype) && (int)prop.AttriDic[PropInv.AttriEnum.sheeptype] == 3;
                        });
                            break;
                        case ShopMgr.PopEnum.sheep_4: resNum = allHavProductList.FindIndex(delegate (object c)
                        {
                            int prop_id = (int)(long)((c as Dictionary<string, object>)["prop_id"]);
                            PropInv prop = AllHavPropList[prop_id];
                            return prop.AttriDic.ContainsKey(PropInv.AttriEnum.sheeptype) && (int)prop.AttriDic[PropInv.AttriEnum.sheeptype] == 4;
                        });
                            break;
                        case ShopMgr.PopEnum.sheep_5: resNum = allHavProductList.FindIndex(delegate (object c)
                        {
                            int prop_id = (int)(long)((c as Dictionary<string, object>)["prop_id"]);
                            PropInv prop = AllHavPropList[prop_id];
                            return prop.AttriDic.ContainsKey(PropInv.AttriEnum.sheeptype) && (int)prop.AttriDic[PropInv.AttriEnum.sheeptype] == 5;
                        });
                            break;
                        default: break;
                    }
                }

                if (resNum >= 0)
                    list.Add(new KeyValuePair<object, string>(pop_key, pop_value));
            }
            // Options keep the order of mgr.Pops.
            view.InitPopList(list.ToArray());
        }


        //向i道具赋值
        public void setMsgToItem(int index, IMsg im)
        {
            // Rows outside the current list, or any row when no list has been built yet, are
            // hidden rather than filled.
            if (index < 0 || productList == null || index >= productList.Count)
            {
                im.gameObject.SetActive(false);
            }
            else
            {
                im.gameObject.SetActive(true);
                object product = productList[index];

                int productPropId = (int)(long)((product as Dictionary<string, object>)["prop_id"]);
                PropInv prop = AllHavPropList[productPropId];

                // The handler is only assigned when the row has none, so a handler already set on
                // a reused row stays in place.
                if (im.Notify == null)
                {
                    im.Notify = onTapProductItem;
                }
                im.setMsgToView(index, product, prop);
            }
        }

        //inv to msg list
        private void CheckProductList()
        {
            Debuger.LogError("CheckProductList");
            // The tab's full product list comes from the manager on every call and is filtered and
            // sorted afresh.
            List<object> temPropList = mgr.GetShopContentWithTabId((int)curTab);
            //过滤已拥有道具和未拥有道具的功能
            if (onlyHav)
            {
                // In owned-only mode AllProductList is cleared and refilled in place, keeping the
                // first product for each prop_id. For example, unexpired products A and B on prop
                // 7 and C on prop 9 give A and C.
                if (AllProductList == null)
                    AllProductList = new List<object>();
                AllProductList.Clear();

                //简化逻辑
                for (int i = 0; i < temPropList.Count; i++)
                {
                    Dictionary<string, object> product = temPropList[i] as Dictionary<string, object>;

                    bool isHav = propMgr.CheckExpire((int)(long)product["prop_id"]) == false;
                    int index = AllProductList.FindIndex(d => (int)(long)((d as Dictionary<string, object>)["prop_id"]) == (int)(long)product["prop_id"]);
                    if (isHav && index == -1)
                    {
                        AllProductList.Add(product);
                    }
                    foreach (var item in AllProductList)
                    {
                        Dictionary<string, object> p = item as Dictionary<string, object>;
                        Debug.Log("num = " + p["prop_id"]);
                    } 
                }
            } else
            {
                // Otherwise FindAll builds a new list of products whose prop CheckExpire reports
                // true, with no de-duplication.
                AllProductList = temPropList.FindAll(c => propMgr.CheckExpire((int)(long)((c as Dictionary<string, object>)["prop_id"])) == true);
            }

            // Instance is this object, so this reads the filter set by onCheckTab or by
            // onPopListValueChanged.
            switch ((ShopMgr.PopEnum)Instance.curPopType)
            {
                // For all and default, productList is the same List object as AllProductList, so
                // the sort below reorders both.
                case ShopMgr.PopEnum.all: productList = AllProductList; break;
                case ShopMgr.PopEnum.hav: break;
                case ShopMgr.PopEnum.gold: productList = AllProductList.FindAll(c => (int)(long)((c as Dictionary<string, object>)["price_type"]) == Consts_Fields.GOLD); break;
                case ShopMgr.PopEnum.grass: productList = AllProductList.FindAll(c => (int)(long)((c as Dictionary<string, object>)["price_type"]) == Consts_Fields.DIAMOND); break;
                // As in InitPopListContent, price_type is looked up as a prop id to test for the
                // piece type.
                case ShopMgr.PopEnum.pices: productList = AllProductList.FindAll(c => (int)(long)PropHelper.Instance.GetPropInfoWithPropId((int)(long)((c as Dictionary<string, object>)["price_type"]))["prop_type"] == Consts_Fields.PROP_TYPE_PIECE); break;
                // Each sheep case keeps products whose owned prop has the matching sheeptype
                // attribute, from 1 to 5.
                case ShopMgr.PopEnum.sheep_1: productList = AllProductList.FindAll(delegate(object c)
                {
                    int prop_id = (int)(long)((c as Dictionary<string, object>)["prop_id"]);
                    PropInv prop = AllHavPropList[prop_id];
                    return prop.AttriDic.ContainsKey(PropInv.AttriEnum.sheeptype) && (int)prop.AttriDic[PropInv.AttriEnum.sheeptype] == 1;
                }); break;
                case ShopMgr.PopEnum.sheep_2: productList = AllProductList.FindAll(delegate(object c)
                {
                    int prop_id = (int)(long)((c as Dictionary<string, object>)["prop_id"]);
                    PropInv prop = AllHavPropList[prop_id];
                    return prop.AttriDic.ContainsKey(PropInv.AttriEnum.sheeptype) && (int)prop.AttriDic[PropInv.AttriEnum.sheeptype] == 2;
                }); break;
                case ShopMgr.PopEnum.sheep_3: productList = AllProductList.FindAll(delegate(object c)
                {
                    int prop_id = (int)(long)((c as Dictionary<string, object>)["prop_id"]);
                    PropInv prop = AllHavPropList[prop_id];
                    return prop.AttriDic.ContainsKey(PropInv.AttriEnum.sheeptype) && (int)prop.AttriDic[PropInv.AttriEnum.sheeptype] == 3;
                }); break;
                case ShopMgr.PopEnum.sheep_4: productList = AllProductList.FindAll(delegate(object c)
                {
                    int prop_id = (int)(long)((c as Dictionary<string, object>)["prop_id"]);
                    PropInv prop = AllHavPropList[prop_id];
                    return prop.AttriDic.ContainsKey(PropInv.AttriEnum.sheeptype) && (int)prop.AttriDic[PropInv.AttriEnum.sheeptype] == 4;
                }); break;
                case ShopMgr.PopEnum.sheep_5: productList = AllProductList.FindAll(delegate(object c)
                {
                    int prop_id = (int)(long)((c as Dictionary<string, object>)["prop_id"]);
                    PropInv prop = AllHavPropList[prop_id];
                    return prop.AttriDic.ContainsKey(PropInv.AttriEnum.sheeptype) && (int)prop.AttriDic[PropInv.AttriEnum.sheeptype] == 5;
                }); break;
                default: productList = AllProductList; break;
            }

            // Sorts products whose prop equals the user's headId first, then unlocked props before
            // locked ones, then ascending product id. With headId 12, products id 3 (prop 12,
            // locked), id 1 (unlocked) and id 2 (unlocked) sort as 3, 1, 2.
            productList.Sort(delegate(object left, object right) {
                Dictionary<string, object> leftData = left as Dictionary<string, object>;
                Dictionary<string, object> rightData = right as Dictionary<string, object>;

                PropInv leftProp = AllHavPropList[(int)(long)leftData["prop_id"]];
                PropInv rightProp = AllHavPropList[(int)(long)rightData["prop_id"]];

                // Read on every comparison, so the order follows the headId at the moment the list
                // is rebuilt.
                int curFashionId = NetworkGameData.Users.headId;
                if (leftProp.PropId == curFashionId && rightProp.PropId != curFashionId)
                {
                    return -1;
                } 
                else if (rightProp.PropId == curFashionId && leftProp.PropId != curFashionId)
                {
                    return 1;
                }

                if (leftProp.isLock == false && rightProp.isLock == true)
                {
                    return -1;
                } else if (leftProp.isLock == true && rightProp.isLock == false)
                {
                    return 1;
                }
                // Equal ids return 0. This only happens when the same product object
                // is compared with itself.
                if ((long)leftData["id"] == (long)rightData["id"])
                {
                    return 0;
                }
                if ((long)leftData["id"] > (long)rightData["id"])
                {
                    return 1;
                }
                return -1;
            });

            // With nothing left the empty panel is shown; owned-only mode says there are no items
            // yet and suggests buying, and otherwise it reports sold out. The panel needs a child
            // named Label carrying a UILabel.
            if (productList.Count == 0)
            {
                view.shopEmpty.SetActive(true);
                if (onlyHav)
                {
                    view.shopEmpty.transform.FindChild("Label").GetComponent<UILabel>().text = "暂无商品，请购买";
                } else
                {
                    view.shopEmpty.transform.FindChild("Label").GetComponent<UILabel>().text = "已售罄";

                }
            }
            else
            {
                view.shopEmpty.SetActive(false);
            }
        }
    }
}
