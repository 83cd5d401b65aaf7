/*
 * Loads the prop mall table and the shop layout from two JSON files, indexes the mall rows by shop
 * id, prop id and tab id, sends purchase requests to the server, and keeps a saved list of expired
 * props the player may renew. ShopMgr is created once through the static Instance field. Its
 * constructor loads the tables and subscribes to the server's prop-expired push and to the login
 * and registration events, but the renew list is only read from PlayerPrefs once one of those
 * events fires. The renew list (Renews and its RenewItem entries) is shared by the expiry push,
 * the renew and remove calls and the periodic check, and each change is written back as JSON.
 * Alarm is a separate helper that runs one action on a throwaway GameObject once a condition turns
 * true.
 */
namespace Sky.Privirex {
    using Sky.Privirex;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using QFramework;
    using UnityEngine;
    using XLua;
    using com.melretra.server.yangyang.client;
    using com.melretra.server.yangyang.pub.util.consts;
    
    
    public partial class ShopMgr : IMgr {
        
        /// <summary>
        /// Column names of the rows in the prop mall table; the code unboxes every numeric column
        /// as long before narrowing to int.
        /// </summary>
        public const string KEY_SHOP_ROOT = "RECORDS";
        
        public const string KEY_SHOP_ID = "id";
        
        public const string KEY_SHOP_TAB_ID = "tab_id";
        
        public const string KEY_SHOP_PROP_ID = "prop_id";
        
        public const string KEY_SHOP_COUNT = "count";
        
        public const string KEY_SHOP_PRICE_TYPE = "price_type";
        
        public const string KEY_SHOP_PRICE = "price";
        
        public const string KEY_SHOP_IMG_ID = "img_id";
        
        public const string KEY_SHOP_TAG = "tag";
        
        public const string KEY_SKY_PAY_POINT = "sky_pay_point";
        
        public const string KEY_SHOP_PRODUCT_NAME = "product_name";
        
        public const string KEY_SHOP_PRODUCT_DESC = "product_desc";
        
        /// <summary>
        /// Field names in the shop config JSON, whose Tabs and PopList arrays are both sorted by
        /// their index field.
        /// </summary>
        public const string KEY_SHOPCONFIG_INDEX = "index";
        
        public const string KEY_SHOPCONFIG_TABS = "Tabs";
        
        public const string KEY_SHOPCONFIG_TAB_ID = "tab_id";
        
        public const string KEY_SHOPCONFIG_NAME = "name";
        
        public const string KEY_SHOPCONFIG_POPLIST = "PopList";
        
        public const string KEY_SHOPCONFIG_POP_KEY = "pop_key";
        
        public const string KEY_SHOPCONFIG_POP_VALUE = "pop_value";
        
        /// <summary>
        /// Resource names passed to GameUtil.getJson in InitData.
        /// </summary>
        private string shopConfigJson = "ShopConfig.Json";
        
        private string shopJson = "tbl_prop_mall.Json";
        
        /// <summary>
        /// Raw rows of the mall table in file order, each a Dictionary&lt;string, object&gt;.
        /// </summary>
        public List<object> ShopList;
        
        /// <summary>
        /// Shop id to row; built with Add, so a repeated id in the table throws during InitData.
        /// </summary>
        public Dictionary<int, Dictionary<string, object>> ShopDic;
        
        /// <summary>
        /// Only the rows whose tab id equals ProductEnum.skin (2), keyed by shop id.
        /// </summary>
        private Dictionary<int, Dictionary<string, object>> shopSheepFashionDic = new Dictionary<int, Dictionary<string, object>>();
        
        public Dictionary<string, object> ShopConfigDic;
        
        /// <summary>
        /// Prop id to mall row; when several rows share a prop id, the row that comes last in the
        /// table wins.
        /// </summary>
        public Dictionary<int, Dictionary<string, object>> PropId2Product;
        
        /// <summary>
        /// Lazily built cache for GetShopContentWithTabId; stays null until its first call.
        /// </summary>
        public Dictionary<int, List<object>> TabId2Shop;
        
        public List<object> Tabs;
        
        public List<object> Pops;
        
        /// <summary>
        /// Latch that CheckRenewsData can turn on but never turns off again.
        /// </summary>
        public bool BSendShowRenew;
        
        private string RenewsKey = "Renews";
        
        /// <summary>
        /// Number of days after which a renew entry is dropped, measured from the time stored in
        /// its RenewItem.
        /// </summary>
        private int renewsExpireDay = 3;
        
        private ShopMgr.Renews _renews;
        
        private static Comparison<object> tabComparison;
        
        private static Comparison<object> popComparison;
        
        /// <summary>
        /// Static XLua hotfix slots, one per method. When a slot is non-null, the matching method
        /// calls it instead of its own body; constructors run their body first and call the slot
        /// afterwards.
        /// </summary>
        private static XLua.__Gen_Hotfix_Delegate1 _c__Hotfix0_ctor;
        
        private static XLua.__Gen_Hotfix_Delegate4 __Hotfix0_logincall;
        
        private static XLua.__Gen_Hotfix_Delegate1 __Hotfix0_Finalize;
        
        private static XLua.__Gen_Hotfix_Delegate1 __Hotfix0_InitData;
        
        private static XLua.__Gen_Hotfix_Delegate263 __Hotfix0_get_renews;
        
        private static XLua.__Gen_Hotfix_Delegate4 __Hotfix0_set_renews;
        
        private static XLua.__Gen_Hotfix_Delegate1 __Hotfix0_cleanRenew;
        
        private static XLua.__Gen_Hotfix_Delegate1 __Hotfix0_InitRenewData;
        
        private static XLua.__Gen_Hotfix_Delegate27 __Hotfix0_CheckRenewsData;
        
        private static XLua.__Gen_Hotfix_Delegate1 __Hotfix0_SaveRenewsData;
        
        private static XLua.__Gen_Hotfix_Delegate1 __Hotfix0_SetRenewsRed;
        
        private static XLua.__Gen_Hotfix_Delegate5 __Hotfix0_AddedRenewBDC;
        
        private static XLua.__Gen_Hotfix_Delegate248 __Hotfix0_RemoveRenewItem;
        
        private static XLua.__Gen_Hotfix_Delegate248 __Hotfix0_RenewProduct;
        
        private static XLua.__Gen_Hotfix_Delegate264 __Hotfix0_GetShopContentWithTabId;
        
        private static XLua.__Gen_Hotfix_Delegate265 __Hotfix0_GetShopContentByShopId;
        
        private static XLua.__Gen_Hotfix_Delegate265 __Hotfix0_GetShopContentByPropId;
        
        private static XLua.__Gen_Hotfix_Delegate248 __Hotfix0_BuyProductReq;
        
        private static XLua.__Gen_Hotfix_Delegate5 __Hotfix0_CreateOrderResp;
        
        private static XLua.__Gen_Hotfix_Delegate5 __Hotfix0_BuyProductResp;
        
        private static XLua.__Gen_Hotfix_Delegate70 __Hotfix0_CompareTabIndex;
        
        private static XLua.__Gen_Hotfix_Delegate70 __Hotfix0_ComparePopIndex;

        public static readonly ShopMgr Instance = new ShopMgr();

        /// <summary>
        /// The tables are loaded first, so later lookups work at once, while renews stays null
        /// until logincall runs InitRenewData.
        /// </summary>
        private ShopMgr() {
            this.InitData();
            // Registers AddedRenewBDC as the handler for server push type 414, which carries a
            // PropExpiredBDC.
            MSG_CommndManager.getInstance().registerCommndType(414, typeof(com.melretra.yangyang.protobuf.PropExpiredBDC), new MSG_CommndManager.PushFun(this.AddedRenewBDC));
            // Login and registration both lead to InitRenewData, so the renew list is reloaded
            // from PlayerPrefs for whichever account has just signed in.
            UniEventDispatcher.NotificationCenter.GetInstance().AddEventListener(LoginCtrl.LoginSuccessEvent, this.logincall);
            UniEventDispatcher.NotificationCenter.GetInstance().AddEventListener(LoginCtrl.RegisterSuccessEvent, this.logincall);
            if ((_c__Hotfix0_ctor != null)) {
                _c__Hotfix0_ctor.Invoke(this);
            }
        }

        public void logincall(UniEventDispatcher.Notification obj) {
            if ((__Hotfix0_logincall != null)) {
                __Hotfix0_logincall.Invoke(this, obj);
            }
            else {
                InitRenewData();
            }
        }

        /// <summary>
        /// Runs the hotfix slot first and then still removes both login listeners.
        /// </summary>
        ~ShopMgr() {
            if ((__Hotfix0_Finalize != null)) {
                __Hotfix0_Finalize.Invoke(this);
            }
            UniEventDispatcher.NotificationCenter.GetInstance().RemoveEventListener(LoginCtrl.RegisterSuccessEvent, this.logincall);
            UniEventDispatcher.NotificationCenter.GetInstance().RemoveEventListener(LoginCtrl.LoginSuccessEvent, this.logincall);
        }

        private void InitData() {
            if ((__Hotfix0_InitData != null)) {
                __Hotfix0_InitData.Invoke(this);
            }
            else {
                // Any row lacking one of the id columns, or holding a non-long value there, makes
                // the cast throw and stops the load.
                this.ShopList = GameUtil.getJson(this.shopJson)[KEY_SHOP_ROOT] as List<object>;
                this.ShopDic = new Dictionary<int, Dictionary<string, object>>();
                this.PropId2Product = new Dictionary<int, Dictionary<string, object>>();
                this.ShopConfigDic = GameUtil.getJson(this.shopConfigJson);
                // A single pass fills ShopDic, shopSheepFashionDic and PropId2Product together.
                for (int i = 0; (i < this.ShopList.Count); i++) {
                    int iTabId;
                    int iShopId;
                    Dictionary<string, object> shop;
                    shop = (this.ShopList[i] as Dictionary<string, object>);
                    // The JSON parser yields boxed long values; unboxing straight to int would
                    // throw InvalidCastException, so each value is unboxed to long and then
                    // narrowed.
                    iShopId = ((int)((long)(shop[KEY_SHOP_ID])));
                    iTabId = ((int)((long)(shop[KEY_SHOP_TAB_ID])));
                    if ((iTabId == ((int)(ShopMgr.ProductEnum.skin)))) {
                        this.shopSheepFashionDic.Add(iShopId, shop);
                    }
                    this.ShopDic.Add(iShopId, shop);
                    int pid;
                    pid = ((int)((long)(shop[KEY_SHOP_PROP_ID])));
                    // An indexer write replaces the earlier row: with two rows for prop 101, the
                    // later row ends up in PropId2Product.
                    if (this.PropId2Product.ContainsKey(pid)) {
                        this.PropId2Product[pid] = (this.ShopList[i] as Dictionary<string, object>);
                    }
                    else {
                        this.PropId2Product.Add(pid, (this.ShopList[i] as Dictionary<string, object>));
                    }
                }
                this.Tabs = this.ShopConfigDic[KEY_SHOPCONFIG_TABS] as List<object>;
                // The Comparison delegates are cached in static fields, so they are built once and
                // reused by every sort.
                this.Tabs.Sort(tabComparison ?? (tabComparison = new Comparison<object>(CompareTabIndex)));
                this.Pops = this.ShopConfigDic[KEY_SHOPCONFIG_POPLIST] as List<object>;
                this.Pops.Sort(popComparison ?? (popComparison = new Comparison<object>(ComparePopIndex)));
            }
        }

        /// <summary>
        /// The setter is private; cleanRenew and InitRenewData are its only writers here.
        /// </summary>
        public ShopMgr.Renews renews {
            get {
                if ((__Hotfix0_get_renews != null)) {
                    return __Hotfix0_get_renews.Invoke(this);
                }
                else {
                    return this._renews;
                }
            }
            private set {
                if ((__Hotfix0_set_renews != null)) {
                    __Hotfix0_set_renews.Invoke(this, value);
                }
                else {
                    this._renews = value;
                }
            }
        }

        /// <summary>
        /// Drops the whole renew list; until InitRenewData runs again, the renew methods that read
        /// renews.renews will hit a null.
        /// </summary>
        public void cleanRenew() {
            if ((__Hotfix0_cleanRenew != null)) {
                __Hotfix0_cleanRenew.Invoke(this);
            }
            else {
                this.renews = null;
            }
        }

        private void InitRenewData() {
            if ((__Hotfix0_InitRenewData != null)) {
                __Hotfix0_InitRenewData.Invoke(this);
            }
            else {
                string renewStr;
                // An empty string is the default when no renew list was ever saved for this
                // device.
                renewStr = PlayerPrefsManager.getVal<string>(this.RenewsKey, string.Empty);
                Debug.Log(("RenewStr " + renewStr));
                // Renews(object) only fills its fields when the parsed value is a dictionary, so a
                // malformed save leaves renews.renews null.
                if (!string.IsNullOrEmpty(renewStr)) {
                    this.renews = new ShopMgr.Renews(GameUtil.getJsonByString(renewStr));
                }
                // The two coalescing steps ensure renews and its dictionary are non-null before
                // CheckRenewsData reads them, whether nothing was saved or the save was malformed.
                this.renews = (this.renews ?? new ShopMgr.Renews());
                this.renews.renews = (this.renews.renews ?? new Dictionary<string, ShopMgr.RenewItem>());
                this.CheckRenewsData(false);
            }
        }

        /// <summary>
        /// Checks each stored renew entry against its age and the player's current props, then
        /// always sends ShopMgr_renewChangeed with a null payload and saves only if an entry was
        /// removed.
        /// </summary>
        public void CheckRenewsData(bool bSendShowRenew = false) {
            if ((__Hotfix0_CheckRenewsData != null)) {
                __Hotfix0_CheckRenewsData.Invoke(this, bSendShowRenew);
            }
            else {
                // A call with true sets the latch; a later call with false leaves it true.
                if ((this.BSendShowRenew == false)) {
                    this.BSendShowRenew = bSendShowRenew;
                }
                bool bSave;
                bSave = false;
                List<string> deleteKeys;
                // The keys are copied into a list first, because entries are removed from the
                // dictionary during the loop.
                deleteKeys = new List<string>(this.renews.renews.Keys);
                foreach (string key in deleteKeys) {
                    ShopMgr.RenewItem item;
                    item = this.renews.renews[key];
                    DateTime dt;
                    // Age is now minus the stored time: an entry stored 3.5 days ago gives
                    // TotalDays 3.5, which is at least renewsExpireDay (3), so it is removed.
                    dt = GameUtil.CovertIntDateTime(item.time);
                    TimeSpan span;
                    span = GameUtil.GetNowDateTime().Subtract(dt);
                    int id;
                    // Keys are prop ids written as decimal strings, so int.Parse recovers the prop
                    // id.
                    id = int.Parse(key);
                    int upgradePropid;
                    upgradePropid = PropHelper.Instance.GetPropUpgrade(id);
                    if ((span.TotalDays >= this.renewsExpireDay)) {
                        Debuger.Log("span.TotalDays >= renewsExpireDay");
                        this.renews.renews.Remove(key);
                        bSave = true;
                        break;
                    }
                    else {
                        PropInv temp;
                        // An entry is also cleared when the player already holds an unexpired copy
                        // of the prop's upgrade, as reported by PropHelper.GetPropUpgrade.
                        if (((upgradePropid > 0) 
                                    && (QSingleton<PropManager>.Instance.PropsDic.TryGetValue(((long)(upgradePropid)), out temp) && (QSingleton<PropManager>.Instance.CheckExpire(upgradePropid) == false)))) {
                            Debuger.Log("temp.Propnum > 0");
                            this.renews.renews.Remove(key);
                            bSave = true;
                            break;
                        }
                        else {
                            // Otherwise the entry is cleared when the prop itself is in the bag
                            // and not expired again.
                            if (QSingleton<PropManager>.Instance.PropsDic.TryGetValue(((long)(id)), out temp) && (QSingleton<PropManager>.Instance.CheckExpire(id) == false)) {
                                Debuger.Log("temp.Propnum > 0 2");
                                this.renews.renews.Remove(key);
                                bSave = true;
                                break;
                            }
                        }
                    }
                }
                DispachNotify(MgrNotify.ShopMgr_renewChangeed, null);
                if (bSave) {
                    this.SaveRenewsData();
                }
            }
        }

        /// <summary>
        /// Writes the whole list, serialised by Renews.ToString, to PlayerPrefs under the Renews
        /// key, replacing the earlier save.
        /// </summary>
        private void SaveRenewsData() {
            if ((__Hotfix0_SaveRenewsData != null)) {
                __Hotfix0_SaveRenewsData.Invoke(this);
            }
            else {
                string renewStr;
                renewStr = this.renews.ToString();
                PlayerPrefsManager.setVal<string>(this.RenewsKey, renewStr);
            }
        }

        /// <summary>
        /// Clears the isNew flag once the player has seen the renew list, saving only when the flag
        /// was set, to avoid needless writes.
        /// </summary>
        public void SetRenewsRed() {
            if ((__Hotfix0_SetRenewsRed != null)) {
                __Hotfix0_SetRenewsRed.Invoke(this);
            }
            else {
                if (this.renews.isNew) {
                    this.renews.isNew = false;
                    this.SaveRenewsData();
                }
            }
        }

        /// <summary>
        /// Handler for push type 414; it always returns true, and ignores the push when its result
        /// is not SUCCESS. It reads renews, so it relies on a login having run InitRenewData.
        /// </summary>
        public bool AddedRenewBDC(com.melretra.yangyang.protobuf.NotifyProtocol notify) {
            if ((__Hotfix0_AddedRenewBDC != null)) {
                return __Hotfix0_AddedRenewBDC.Invoke(this, notify);
            }
            else {
                if (notify.result == ProtocolConsts_Fields.SUCCESS) {
                    com.melretra.yangyang.protobuf.PropExpiredBDC temp;
                    ShopMgr.RenewItem rI;
                    temp = notify.propExpiredBDC;
                    // Only props that are sold in the mall can be renewed, so other expired props
                    // are only logged.
                    if (this.PropId2Product.ContainsKey(temp.propId)) {
                        this.renews.isNew = true;
                        rI = new ShopMgr.RenewItem();
                        rI.propId = temp.propId;
                        rI.time = GameUtil.CovertDateTimeInt(GameUtil.GetNowDateTime());
                        // A second expiry of the same prop replaces the entry, which resets its
                        // three-day window to now.
                        if (this.renews.renews.ContainsKey(rI.propId.ToString())) {
                            this.renews.renews[rI.propId.ToString()] = rI;
                        }
                        else {
                            this.renews.renews.Add(rI.propId.ToString(), rI);
                        }
                        // The expired prop's count in the bag is set to zero, so the bag no longer
                        // shows it as held.
                        if (QSingleton<PropManager>.Instance.PropsDic.ContainsKey(temp.propId)) {
                            QSingleton<PropManager>.Instance.PropsDic[temp.propId].Propnum = 0;
                        }
                        else {
                            Debug.LogError("Expired prop not in bag");
                        }
                        // Passing true turns on the BSendShowRenew latch; the save follows the
                        // check so the new entry and any removals are written together.
                        this.CheckRenewsData(true);
                        this.SaveRenewsData();
                    }
                    else {
                        Debug.LogError(("NotContain ExpiredId " + temp.propId));
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Removes the given prop ids from the renew list without asking the server; ids that are
        /// not present are skipped, and the list is saved and listeners notified either way.
        /// </summary>
        public void RemoveRenewItem(params int[] propIds) {
            if ((__Hotfix0_RemoveRenewItem != null)) {
                __Hotfix0_RemoveRenewItem.Invoke(this, propIds);
            }
            else {
                for (int i = 0; (i < propIds.Length); i++) {
                    if (this.renews.renews.ContainsKey(propIds[i].ToString())) {
                        this.renews.renews.Remove(propIds[i].ToString());
                    }
                }
                this.SaveRenewsData();
                // Listeners get the prop id array as the payload here, unlike the null that
                // CheckRenewsData passes.
                DispachNotify(MgrNotify.ShopMgr_renewChangeed, propIds);
            }
        }

        /// <summary>
        /// Buys back expired props through the mall: each prop id is mapped to its mall row and
        /// every shop id goes into one BuyMallPropReq.
        /// </summary>
        public void RenewProduct(params int[] propIds) {
            if ((__Hotfix0_RenewProduct != null)) {
                __Hotfix0_RenewProduct.Invoke(this, propIds);
            }
            else {
                com.melretra.yangyang.protobuf.BuyMallPropReq req;
                req = new com.melretra.yangyang.protobuf.BuyMallPropReq();
                for (int i = 0; (i < propIds.Length); i++) {
                    Dictionary<string, object> dict;
                    // Each prop id must be a key of PropId2Product, or the indexer throws before
                    // anything is sent.
                    dict = this.PropId2Product[propIds[i]];
                    req.mallId.Add(((int)((long)(dict[KEY_SHOP_ID]))));
                }
                // With no prop ids nothing is sent and no notification follows.
                if ((req.mallId.Count > 0)) {
                    NetWorkManager.GetInstance().SendMessage(req, new NetWorkManager.ReceiveFun((object notify) => 
                            {
                                com.melretra.yangyang.protobuf.NotifyProtocol tempNotify;
                                tempNotify = notify as com.melretra.yangyang.protobuf.NotifyProtocol;
                                // Only a SUCCESS reply removes the renewed ids from the list and
                                // saves it; the callback closes over propIds to know which ones.
                                if (tempNotify.result == ProtocolConsts_Fields.SUCCESS) {
                                    for (int i = 0; (i < propIds.Length); i++) {
                                        if (this.renews.renews.ContainsKey(propIds[i].ToString())) {
                                            this.renews.renews.Remove(propIds[i].ToString());
                                        }
                                    }
                                    this.SaveRenewsData();
                                }
                                // Listeners are notified with the raw reply whether or not the
                                // purchase succeeded.
                                DispachNotify(MgrNotify.ShopMgr_renewChangeed, notify);
                                return true;
                            }
                        ), true);
                }
            }
        }

        /// <summary>
        /// Returns the mall rows whose tab_id equals TabId, keeping table order, and caches the
        /// list per tab. FindAll returns an empty list rather than null, so a tab with no rows is
        /// cached as empty too. If ShopList is null or empty, null is returned and nothing is
        /// cached.
        /// </summary>
        public List<object> GetShopContentWithTabId(int TabId) {
            if ((__Hotfix0_GetShopContentWithTabId != null)) {
                return __Hotfix0_GetShopContentWithTabId.Invoke(this, TabId);
            }
            else {
                List<object> shops;
                shops = null;
                if ((this.TabId2Shop == null)) {
                    this.TabId2Shop = new Dictionary<int, List<object>>();
                }
                if (this.TabId2Shop.ContainsKey(TabId)) {
                    shops = this.TabId2Shop[TabId];
                }
                else {
                    if ((((this.ShopList != null) 
                                && (this.ShopList.Count > 0)) 
                                && (shops == null))) {
                        // The lambda reads tab_id from each row with the same long-to-int unboxing
                        // that InitData uses.
                        shops = this.ShopList.FindAll(((object c) => 
                                    ((((int)((long)((c as System.Collections.Generic.Dictionary<string, object>)[KEY_SHOP_TAB_ID]))) == TabId))));
                        if ((shops != null)) {
                            this.TabId2Shop.Add(TabId, shops);
                        }
                    }
                }
                return shops;
            }
        }

        /// <summary>
        /// Returns null when the shop id is unknown or ShopDic was never built.
        /// </summary>
        public Dictionary<string, object> GetShopContentByShopId(int ShopId) {
            if ((__Hotfix0_GetShopContentByShopId != null)) {
                return __Hotfix0_GetShopContentByShopId.Invoke(this, ShopId);
            }
            else {
                Dictionary<string, object> product;
                product = null;
                if (((this.ShopDic != null) 
                            && this.ShopDic.ContainsKey(ShopId))) {
                    product = this.ShopDic[ShopId];
                }
                return product;
            }
        }

        /// <summary>
        /// The prop id must be a key of PropId2Product; unlike GetShopContentByShopId, this lookup
        /// does not fall back to null.
        /// </summary>
        public Dictionary<string, object> GetShopContentByPropId(int PropId) {
            if ((__Hotfix0_GetShopContentByPropId != null)) {
                return __Hotfix0_GetShopContentByPropId.Invoke(this, PropId);
            }
            else {
                Dictionary<string, object> product;
                product = null;
                product = this.PropId2Product[PropId];
                return product;
            }
        }

        /// <summary>
        /// Sends a purchase for shop ids. Rows whose price_type is not RMB are collected into one
        /// BuyMallPropReq, answered by BuyProductResp. The first RMB-priced id instead sends a
        /// CreateOrderReq for itself alone and returns, so the combined request is only sent when
        /// no id is RMB-priced.
        /// </summary>
        public void BuyProductReq(params int[] productId) {
            if ((__Hotfix0_BuyProductReq != null)) {
                __Hotfix0_BuyProductReq.Invoke(this, productId);
            }
            else {
                com.melretra.yangyang.protobuf.BuyMallPropReq req;
                req = new com.melretra.yangyang.protobuf.BuyMallPropReq();
                for (int i = 0; (i < productId.Length); i++) {
                    Dictionary<string, object> shop;
                    shop = this.GetShopContentByShopId(productId[i]);
                    if ((((int)((long)(shop[KEY_SHOP_PRICE_TYPE]))) == Consts_Fields.RMB)) {
                        com.melretra.yangyang.protobuf.CreateOrderReq req1;
                        req1 = new com.melretra.yangyang.protobuf.CreateOrderReq();
                        req1.mallId = productId[i];
                        // The order request carries the app version, channel and payment platform
                        // reported by AndroidInterFace.
                        req1.appVersion = AndroidInterFace.version;
                        req1.channelId = AndroidInterFace.channelId;
                        req1.payPlat = AndroidInterFace.payPlat;
                        NetWorkManager.GetInstance().SendMessage(req1, new NetWorkManager.ReceiveFun(this.CreateOrderResp), true);
                        return;
                    }
                    else {
                        req.mallId.Add(productId[i]);
                    }
                }
                NetWorkManager.GetInstance().SendMessage(req, new NetWorkManager.ReceiveFun(this.BuyProductResp), true);
            }
        }

        /// <summary>
        /// On a SUCCESS reply, copies the order fields into a string dictionary, serialises it with
        /// MiniJSON and passes it to the Android doPurchase call; it returns true whatever the
        /// result.
        /// </summary>
        private bool CreateOrderResp(object notify) {
            if ((__Hotfix0_CreateOrderResp != null)) {
                return __Hotfix0_CreateOrderResp.Invoke(this, notify);
            }
            com.melretra.yangyang.protobuf.NotifyProtocol tempNotify = notify as com.melretra.yangyang.protobuf.NotifyProtocol;
			if (tempNotify.result == ProtocolConsts_Fields.SUCCESS) {
				
				var info = tempNotify.createOrderResp;

				Dictionary<string,string> dic = new Dictionary<string, string>();
				dic.Add("notifyId", info.notifyId);
				dic.Add("extInfo", info.extInfo);
				dic.Add("spPayPoint", info.spPayPoint);
				dic.Add("skyPayPoint", info.skyPayPoint);
				// The fee and the user id are turned into strings by concatenation, because the
				// dictionary holds strings only.
				dic.Add("fee", info.fee+"");
				dic.Add("feeDesc", info.feeDesc);
				dic.Add("userId", NetworkGameData.Users.userId+"");
				string str = MiniJSON.Json.Serialize(dic);
				AndroidInterFace.callAndroid("doPurchase", str);
				
			}
			return true;
        }

        /// <summary>
        /// Forwards the server reply to the handler registered for ShopMgr_buyProduct in the Notify
        /// table, if there is one, and always returns true.
        /// </summary>
        public bool BuyProductResp(object NotifyPro) {
            if ((__Hotfix0_BuyProductResp != null)) {
                return __Hotfix0_BuyProductResp.Invoke(this, NotifyPro);
            }
            else {
                if (this.Notify.ContainsKey(MgrNotify.ShopMgr_buyProduct)) {
                    this.Notify[MgrNotify.ShopMgr_buyProduct](NotifyPro);
                }
				return true;
            }
        }

        /// <summary>
        /// Orders config entries by their index field, ascending. List.Sort is not stable, so two
        /// entries with the same index may come out in either order.
        /// </summary>
        private static int CompareTabIndex(object left, object right) {
            if ((__Hotfix0_CompareTabIndex != null)) {
                return __Hotfix0_CompareTabIndex.Invoke(left, right);
            }
            int leftIndex = ((int)((long)((left as Dictionary<string, object>)[KEY_SHOPCONFIG_INDEX])));
            int rightIndex = ((int)((long)((right as Dictionary<string, object>)[KEY_SHOPCONFIG_INDEX])));
            if ((leftIndex < rightIndex)) {
                return -1;
            }
            if ((leftIndex == rightIndex)) {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Same ordering as CompareTabIndex, applied to the PopList entries.
        /// </summary>
        private static int ComparePopIndex(object left, object right) {
            if ((__Hotfix0_ComparePopIndex != null)) {
                return __Hotfix0_ComparePopIndex.Invoke(left, right);
            }
            int leftIndex = ((int)((long)((left as Dictionary<string, object>)[KEY_SHOPCONFIG_INDEX])));
            int rightIndex = ((int)((long)((right as Dictionary<string, object>)[KEY_SHOPCONFIG_INDEX])));
            if ((leftIndex < rightIndex)) {
                return -1;
            }
            if ((leftIndex == rightIndex)) {
                return 0;
            }
            return 1;
        }
        
        public partial class Renews {
            
            /// <summary>
            /// Set when a new expiry arrives and cleared by SetRenewsRed.
            /// </summary>
            public bool isNew;
            
            public Dictionary<string, ShopMgr.RenewItem> renews;
            
            private static XLua.__Gen_Hotfix_Delegate1 _c__Hotfix0_ctor;
            
            private static XLua.__Gen_Hotfix_Delegate4 _c__Hotfix1_ctor;
            
            private static XLua.__Gen_Hotfix_Delegate23 __Hotfix0_ToString;
            
            /// <summary>
            /// Leaves renews null; InitRenewData fills it in before use.
            /// </summary>
            public Renews() {
                if ((_c__Hotfix0_ctor != null)) {
                    _c__Hotfix0_ctor.Invoke(this);
                }
            }
            
            /// <summary>
            /// Rebuilds the list from JSON written by ToString. The object must contain isNew as a
            /// bool and renews as an object; otherwise the cast or lookup throws.
            /// </summary>
            public Renews(object json) {
                Dictionary<string, object> data = json as Dictionary<string, object>;
                if (data != null) {
                    isNew = (bool)data["isNew"];
                    renews = new Dictionary<string, ShopMgr.RenewItem>();
                    foreach (KeyValuePair<string, object> pair in data["renews"] as Dictionary<string, object>) {
                        Dictionary<string, object> item = pair.Value as Dictionary<string, object>;
                        // Numbers come back from the JSON parser as long, so propId is unboxed to
                        // long and narrowed to int, while time stays long.
                        renews.Add(pair.Key, new ShopMgr.RenewItem((int)(long)item["propId"], (long)item["time"]));
                    }
                }
                // The hotfix slot runs after the fields have been filled, and also when the parse
                // left them empty.
                if ((_c__Hotfix1_ctor != null)) {
                    _c__Hotfix1_ctor.Invoke(this, json);
                }
            }
            
            public override string ToString() {
                if ((__Hotfix0_ToString != null)) {
                    return __Hotfix0_ToString.Invoke(this);
                }
                else {
                    // { "isNew":isNew,"renews":{key:value}}
                    Dictionary<string, object> isNewData;
                    isNewData = new Dictionary<string, object>();
                    isNewData.Add("isNew",isNew);
                    
                    Dictionary<string, object> renewsDic;
                    renewsDic = new Dictionary<string, object>();
                    foreach (KeyValuePair<string, ShopMgr.RenewItem> pair in renews) {
                        // Each stored entry keeps only propId and time, and the key is the prop id
                        // as a string; Renews(object) reads this back.
                        renewsDic.Add(pair.Key, new Dictionary<string, object>(){
                                {
                                    "propId", 
                                    pair.Value.propId
                                }, 
                                {
                                    "time", 
                                    pair.Value.time
                                }});
                    }
                    isNewData.Add("renews",renewsDic);
                    // The result is the string that SaveRenewsData stores and that Renews(object)
                    // reads back after GameUtil.getJsonByString.
                    string valStr = GameUtil.toJson(isNewData);
                    return valStr;
                }
            }
        }
        
        /// <summary>
        /// One expired prop awaiting renewal.
        /// </summary>
        public class RenewItem {
            
            public int propId;
            
            /// <summary>
            /// Moment of expiry as made by GameUtil.CovertDateTimeInt; CheckRenewsData turns it
            /// back with CovertIntDateTime to measure its age.
            /// </summary>
            public long time;
            
            private static XLua.__Gen_Hotfix_Delegate1 _c__Hotfix0_ctor;
            
            private static XLua.__Gen_Hotfix_Delegate254 _c__Hotfix1_ctor;
            
            public RenewItem() {
                if ((_c__Hotfix0_ctor != null)) {
                    _c__Hotfix0_ctor.Invoke(this);
                }
            }
            
            public RenewItem(int propId, long time) {
                this.propId = propId;
                this.time = time;
                if (_c__Hotfix1_ctor != null) {
                    _c__Hotfix1_ctor.Invoke(this, propId, time);
                }
            }
        }
        
        public enum PopEnum : int {
            all = 0,
            hav = 1,
            gold = 2,
            grass = 3,
            pices = 4,
            sheep_1 = 5,
            sheep_2 = 6,
            sheep_3 = 7,
            sheep_4 = 8,
            sheep_5 = 9,
        }
        
        /// <summary>
        /// Values match the tab_id column of the mall table; InitData uses skin (2) to pick the
        /// rows for shopSheepFashionDic.
        /// </summary>
        public enum ProductEnum : int {
            grass = 6,
            gold = 5,
            head = 1,
            skin = 2,
            pendant = 3,
            light = 4,
            phrase = 7,
        }
    }
    
    
    /// <summary>
    /// Runs one action once a condition holds, on its own GameObject, which it destroys afterwards.
    /// </summary>
    public class Alarm : MonoBehaviour {
        
        private Action AlarmAction;
        
        private Func<bool> Condition;
        
        private static XLua.__Gen_Hotfix_Delegate1 _c__Hotfix0_ctor;
        
        private static XLua.__Gen_Hotfix_Delegate1 __Hotfix0_Start;
        
        private static XLua.__Gen_Hotfix_Delegate4 __Hotfix0_SetAlarmAction;
        
        private static XLua.__Gen_Hotfix_Delegate32 __Hotfix0_LoopAlarm;
        
        public Alarm() {
            if ((_c__Hotfix0_ctor != null)) {
                _c__Hotfix0_ctor.Invoke(this);
            }
        }

        private void Start() {
            if ((__Hotfix0_Start != null)) {
                __Hotfix0_Start.Invoke(this);
            }
            else {
                this.StartCoroutine(this.LoopAlarm());
            }
        }

        /// <summary>
        /// Each call makes a new object named __Alarm, so several alarms can wait at once. The
        /// fields are set straight after AddComponent; Unity runs Start later, before the first
        /// Update, so the coroutine sees them.
        /// </summary>
        public static void SetAlarmAction(Action action, Func<bool> Condition) {
            if ((__Hotfix0_SetAlarmAction != null)) {
                __Hotfix0_SetAlarmAction.Invoke(action, Condition);
            }
            else {
                GameObject alarm;
                alarm = new GameObject();
                alarm.name = "__Alarm";
                // DontDestroyOnLoad keeps the alarm waiting across scene loads.
                DontDestroyOnLoad(alarm);
                Alarm alarmScript;
                alarmScript = alarm.AddComponent<Alarm>();
                alarmScript.AlarmAction = action;
                alarmScript.Condition = Condition;
            }
        }

        /// <summary>
        /// Runs once from Start; its iterator is built by WaitAndRunAlarm unless the hotfix slot
        /// supplies one.
        /// </summary>
        private System.Collections.IEnumerator LoopAlarm() {
            if ((__Hotfix0_LoopAlarm != null)) {
                return __Hotfix0_LoopAlarm.Invoke(this);
            }
            else {
                return this.WaitAndRunAlarm();
            }
        }
        
        private System.Collections.IEnumerator WaitAndRunAlarm() {
            if ((this.Condition != null)) {
                // WaitUntil polls Condition once per frame until it returns true; with no
                // condition, the coroutine waits a single frame.
                yield return new UnityEngine.WaitUntil(this.Condition);
            }
            else {
                yield return null;
            }
            if ((this.AlarmAction != null)) {
                this.AlarmAction();
            }
            // The object is destroyed even when no action was set, so each alarm fires at most
            // once.
            Destroy(this.gameObject);
        }
    }
}
