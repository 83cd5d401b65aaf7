/*
 * Drives a phrase shop and inventory screen, feeding PhraseView from PhraseMgr, PropManager and
 * ShopMgr data. ShowView registers handlers, shows the view and opens the buy tab, and OutView
 * undoes this and saves the phrase config. Purchase results, prop changes and equip or unequip
 * notifications all end in RefreshView. RefreshView rebuilds the owned but unequipped list through
 * CheckPhrase and pushes counts for the current tab. The view then calls back per index to fill
 * items, and item callbacks route equip, unequip, position and toggle changes back here.
 */
using System;
using System.Collections.Generic;
using com.melretra.yangyang;
using com.melretra.yangyang.protobuf;
using UnityEngine;
using Object = UnityEngine.Object;
using com.melretra.server.yangyang.client;
using com.melretra.server.yangyang.pub.util.consts;

namespace Sky.Privirex
{
    public class PhraseCtrl : ICtrl
    {
        /// <summary>
        /// Built eagerly when the class is first used, and the constructor already reads
        /// mgr.phraseList and PropsDic to build the buy list.
        /// </summary>
        public static readonly PhraseCtrl Instance = new PhraseCtrl();

        private PhraseMgr mgr
        {
            get { return PhraseMgr.Instance; }
        }

        private PropManager propMgr
        {
            get { return PropManager.Instance; }
        }

        private PhraseView view
        {
            get { return PhraseView.Instance; }
        }

        /// <summary>
        /// Props keyed by prop id; CacheDic_name2buyItem reads each shop row's phrase name from
        /// here.
        /// </summary>
        private Dictionary<long, PropInv> havProps
        {
            get { return PropManager.Instance.PropsDic; }
        }

        /// <summary>
        /// Product id of the latest BuyPhrase call; BuyPhraseResp uses it to look up the price type
        /// on failure, so a second purchase before the first response replaces it.
        /// </summary>
        private int curProductId;

        /// <summary>
        /// One entry per phrase name, merging every shop row with that name; rebuilt by
        /// CacheDic_name2buyItem and reordered by SortBuyItemList.
        /// </summary>
        private List<PhraseMgr.PhraseItem> List_buyItem;

        /// <summary>
        /// Names of phrases that are owned but not equipped, in the order CheckPhrase found them;
        /// view item indices point into this list.
        /// </summary>
        private List<string> List_havAndNoEuqip;

        /// <summary>
        /// Keyed by the same names as List_havAndNoEuqip, so presence of a key marks membership;
        /// the value stays null until onUnEquipedItemPosChanged records a position.
        /// </summary>
        private Dictionary<string, PhraseMgr.PhraseItemInfo> Dic_havPhrasePosInfo;

        private TabEnum curTab;

        /// <summary>
        /// Toggle state per buy item index, parallel to List_buyItem, so a recycled view item shows
        /// the right state.
        /// </summary>
        private List<bool> toggleStatus;

        private PhraseCtrl()
        {
            // Fills List_buyItem so its Count is usable the first time CheckTab_Buy runs.
            CacheDic_name2buyItem();
            toggleStatus = new List<bool>();
        }

        public void ShowView()
        {
            // Handlers added here are removed in OutView with the same delegates, so ShowView and
            // OutView are meant to be called in pairs.
            RegisterNotify ();
            view.Show ();
            CheckTab_Buy ();
        }

        public void OutView()
        {
            RemoveNotify ();
            // Persists the phrase config, including positions written directly by
            // onEquipItemPosChanged.
            mgr.SavePhraseConfig ();
            view.Out ();
        }

        private void RegisterNotify()
        {
            ShopMgr.Instance.RegisterForNotify ( IMgr.MgrNotify.ShopMgr_buyProduct , BuyPhraseResp );
            propMgr.RegisterUpdateNotify ( PropChangeBDC );
            mgr.RegisterForNotify ( IMgr.MgrNotify.PhraseMgr_equip , EquipedNotify );
            mgr.RegisterForNotify ( IMgr.MgrNotify.PhraseMgr_unEquip , unEquipedNotify );
        }

        private void RemoveNotify()
        {
            ShopMgr.Instance.RemoveNotify ( IMgr.MgrNotify.ShopMgr_buyProduct , BuyPhraseResp );
            propMgr.RemoveUpdateNotify ( PropChangeBDC );
            mgr.RemoveNotify(IMgr.MgrNotify.PhraseMgr_equip, EquipedNotify);
            mgr.RemoveNotify(IMgr.MgrNotify.PhraseMgr_unEquip, unEquipedNotify);
        }

        private void RefreshView()
        {
            // Runs first so both tabs see current ownership and expiry.
            CheckPhrase ();
            if ( curTab == TabEnum.buy )
            {
                view.Buy_SetWrapLimit ( 0 , List_buyItem.Count );
                view.Buy_RefreshWrapData ();
            }
            else if ( curTab == TabEnum.hav )
            {
                view.Hav_SetLimit ( List_havAndNoEuqip.Count );
                view.Eq_SetLimit ( mgr.phraseConfig.phrases.Count );
                view.Hav_RefreshData ();
                view.Eq_RefreshData ();
                // Owned count is unequipped plus equipped, e.g. 3 unequipped and 2 equipped shows
                // "5".
                view.Hav_SetHavNumTip( ( List_havAndNoEuqip.Count + mgr.phraseConfig.phrases.Count ).ToString () );
                // Shows equipped over limit, e.g. "2/6".
                view.Eq_SetEqNumTip ( string.Format ( "{0}/{1}" , mgr.phraseConfig.phrases.Count , mgr.equipLimit ) );
            }
        }
        
        public void BuyPhrase( int productId )
        {
            // Stored before the request so the response handler can find the product row.
            curProductId = productId;
            ShopMgr.Instance.BuyProductReq ( new int[]{ productId } );
        }

        private void BuyPhraseResp( object notify )
        {
            NotifyProtocol protocol = notify as NotifyProtocol;
            if ( protocol.result == ProtocolConsts_Fields.SUCCESS )
                view.PopupTips(string.Empty, "购买成功", "确定", null , null , null);
            else
            {
                Dictionary<string , object> row = ShopMgr.Instance.GetShopContentByShopId ( curProductId );
                // The row holds the number boxed as long, so it is unboxed to long before
                // narrowing to int.
                int priceType = (int)(long)row [ "price_type" ];
                if ( priceType == Consts_Fields.GOLD )
                {
                    // Gold shortage offers a single button that opens the IAP shop on its gold
                    // tab.
                    view.PopupTips ( "金币不足" , string.Format ("对战结束会获得金币\n也可前往商店直接购买") , "前往商城" , null , () => {
                        ViewManager.JumpTo(IapShopView.PrefabName, ViewType.levitate);
                        IapShopView.Instance.onClickTab_Gold ();
                    } , null );
                }
                else if ( priceType == Consts_Fields.DIAMOND )
                {
                    // Diamond shortage offers two buttons: the first opens sharing, the second
                    // opens the IAP shop on its diamond tab.
                    view.PopupTips ( "嫩草不足" , "嫩草不足,商城购买\n也可分享获得免费嫩草" , "前往分享" , "前往商城" ,
                        () => {
                            ViewManager.JumpTo(ShareHandler.PrefabName, ViewType.levitate);
                        } ,
                        () => {
                            ViewManager.JumpTo(IapShopView.PrefabName, ViewType.levitate);
                            IapShopView.Instance.onClickTab_Diamond ();
                        } );
                }
                else
                    view.PopupTips ( "购买失败" , "购买失败" , "确定" , null , null , null );
            }
        }

        /// <summary>
        /// Prop changes and both equip notifications only redraw the current tab.
        /// </summary>
        private void PropChangeBDC( List<PropInv> props )
        {
            RefreshView ();
        }

        private void EquipedNotify ( object notify )
        {
            RefreshView ();
        }
        
        private void unEquipedNotify( object notify )
        {
            RefreshView ();
        }

        #region Tab按钮处理

        public enum TabEnum
        {
            buy ,       // 商城页签
            hav ,       // 拥有页签
        }

        public void CheckTab_Buy ()
        {
            curTab = TabEnum.buy;

            // 刷新商城列表toggle状态
            for ( int i = 0 , max = List_buyItem.Count ; i < max ; i++ )
            {
                if ( i >= toggleStatus.Count )
                    toggleStatus.Add ( false );
                else
                    toggleStatus [ i ] = false;
            }

            view.ShowBuyTab ();
            // Rebuild, then sort, then refresh, so the wrap limit uses the new list and its new
            // order.
            CacheDic_name2buyItem ();
            SortBuyItemList ();
            RefreshView ();
        }

        public void CheckTab_Hav ()
        {
            curTab = TabEnum.hav;
            view.ShowHavTab ();
            RefreshView ();
        }

        #endregion

        #region 装备图标处理

        /// <summary>
        /// Checks the carry limit before asking PhraseMgr to equip at the item's current local
        /// position. The list change arrives later through the PhraseMgr_equip notification and
        /// RefreshView.
        /// </summary>
        public void EquipPhrase( IMsg im )
        {
            string phrase = List_havAndNoEuqip[ im.index ];

            if ( mgr.phraseConfig.phrases.Count >= mgr.equipLimit )
            {
                view.PopupTips (string.Empty, "已达携带上限" , "确定" , null , null , null);
                return;
            }

            mgr.EquipPhrase ( phrase , im.gameObject.transform.localPosition );
        }

        public void unEquipPhrase( IMsg im )
        {
            // Index points into the equipped config list, not the unequipped one.
            string phrase = mgr.phraseConfig.phrases [ im.index ].phraseName;
            mgr.unEquipPhrase ( new string[]{ phrase } );
        }

        public void  onEquipItemPosChanged( IMsg im )
        {
            // Writes straight into the config, which OutView saves.
            mgr.phraseConfig.phrases[im.index].pos_x = im.transform.localPosition.x;
            mgr.phraseConfig.phrases [ im.index ].pos_y = im.transform.localPosition.y;
        }

        public void onUnEquipedItemPosChanged( IMsg im )
        {
            if ( Dic_havPhrasePosInfo == null )
                Dic_havPhrasePosInfo = new Dictionary<string, PhraseMgr.PhraseItemInfo> ();

            string phrase = List_havAndNoEuqip [ im.index ];
            // Updates a recorded position in place, or replaces the null placeholder that
            // CheckPhrase added.
            if ( Dic_havPhrasePosInfo.ContainsKey ( phrase ) && Dic_havPhrasePosInfo [ phrase ] != null )
            {
                Dic_havPhrasePosInfo[phrase].pos_x = im.transform.localPosition.x;
                Dic_havPhrasePosInfo[phrase].pos_y = im.transform.localPosition.y;
            }
            else
            {
                // Converting the Vector3 to a Vector2 drops z.
                Vector2 vec = im.transform.localPosition;
                Dic_havPhrasePosInfo [ phrase ] = new PhraseMgr.PhraseItemInfo
                {
                    phraseName = phrase , pos_x = vec.x , pos_y = vec.y
                };
            }
        }

        #endregion

        public void onToggleStateChange( IMsg im, bool statu )
        {
            // Out-of-range indices are ignored instead of growing the list.
            if ( im.index < 0 || im.index >= toggleStatus.Count )
                return;

            toggleStatus [im.index] = statu;
        }

        /// <summary>
        /// Calls expiry checks first, then treats a phrase as held when its limited or forever prop
        /// has not expired, and as listed here only when it is absent from mgr.Dic_config. New
        /// entries are appended and lapsed ones removed, and existing entries keep their place and
        /// recorded position. For example, a phrase with an expired limited prop, a live forever
        /// prop and no config entry is added once.
        /// </summary>
        private void CheckPhrase()
        {
            mgr.CheckConfigExpire ();

            if ( List_havAndNoEuqip == null )
                List_havAndNoEuqip = new List<string> ();

            if ( Dic_havPhrasePosInfo == null )
                Dic_havPhrasePosInfo = new Dictionary<string, PhraseMgr.PhraseItemInfo> ();

            foreach ( var pair in mgr.Dic_PhraseName2Item )
            {
                Dictionary<string, object> limit_pd = pair.Value.shop_limit;
                Dictionary<string, object> forever_pd = pair.Value.shop_forever;

                bool limit_isHav = false , forever_isHave = false;

                if ( limit_pd != null )
                {
                    long prop_id = (long)pair.Value.shop_limit [ "prop_id" ];
                    limit_isHav = !propMgr.CheckExpire ( prop_id );
                }
                if ( forever_pd != null )
                {
                    long prop_id = (long)pair.Value.shop_forever [ "prop_id" ];
                    forever_isHave = !propMgr.CheckExpire ( prop_id );
                }
                
                bool cur_isHav = !mgr.Dic_config.ContainsKey ( pair.Key ) 
                                                       && ( limit_isHav || forever_isHave );
                // Already tracked phrases are skipped, so their order and position survive each
                // refresh.
                if ( cur_isHav == true 
                    && Dic_havPhrasePosInfo.ContainsKey ( pair.Key ) == false )     // 使用中的不算
                {
                    List_havAndNoEuqip.Add ( pair.Key );
                    Dic_havPhrasePosInfo.Add ( pair.Key , null );
                }
                else if ( cur_isHav == false
                    && Dic_havPhrasePosInfo.ContainsKey ( pair.Key ) )
                {
                    List_havAndNoEuqip.Remove ( pair.Key );
                    Dic_havPhrasePosInfo.Remove ( pair.Key );
                }
               
            }
        }

        /// <summary>
        /// Sorts ascending, so items whose forever prop is owned go last and are ordered by that
        /// row's "id". The remaining items put owned limited props after unowned ones, ordered by
        /// the limited row's "id", and the rest are ordered by item id. For example, X owns
        /// nothing, Y owns a limited prop and Z a forever prop, giving X, Y, Z.
        /// </summary>
        private void SortBuyItemList()
        {
            List_buyItem.Sort ( (left , right ) =>
            {
                Dictionary<string , object> limit_l =  left.shop_limit;
                Dictionary<string , object> forever_l = left.shop_forever;
                Dictionary<string , object> limit_r =  right.shop_limit;
                Dictionary<string , object> forever_r = right.shop_forever;

                bool limit_l_isHav = limit_l != null ? !propMgr.CheckExpire ( (long)limit_l [ "prop_id" ] ) : false;
                bool forever_l_isHave = forever_l != null ? !propMgr.CheckExpire ( (long)forever_l [ "prop_id" ] ) : false;
                bool limit_r_isHav = limit_r != null ? !propMgr.CheckExpire ( (long)limit_r [ "prop_id" ] ) : false;
                bool forever_r_isHav = forever_r != null ? !propMgr.CheckExpire ( (long)forever_r [ "prop_id" ] ) : false;
                
                if ( forever_l_isHave && !forever_r_isHav )
                    return 1;
                if ( !forever_l_isHave && forever_r_isHav )
                    return -1;
                // When both own the forever prop, the limited props are not compared at all.
                if ( forever_l_isHave && forever_r_isHav )
                {
                    int l_pdId = (int)(long) forever_l ["id"];
                    int r_pdId = (int)(long)forever_r ["id"];
                    if ( l_pdId > r_pdId )
                        return 1;
                    else if ( l_pdId < r_pdId )
                        return -1;
                    else
                        return 0;
                }

                if ( limit_l_isHav &&!limit_r_isHav )
                    return 1;
                if ( !limit_l_isHav && limit_r_isHav )
                    return -1;
                if ( limit_l_isHav && limit_r_isHav )
                {
                    int l_pdId = (int)(long) limit_l ["id"];
                    int r_pdId = (int)(long)limit_r ["id"];
                    if ( l_pdId > r_pdId )
                        return 1;
                    else if ( l_pdId < r_pdId )
                        return -1;
                    else
                        return 0;
                }

                if ( left.id > right.id )
                    return 1;
                else if ( left.id < right.id )
                    return -1;
                else
                    return 0;
            } );
        }

        /// <summary>
        /// Groups shop rows by the phrase name taken from the row's prop in PropsDic, so rows such
        /// as a limited and a forever offer of the same phrase go into one PhraseItem through
        /// addShopItem. Items keep the order of each name's first row.
        /// </summary>
        private void CacheDic_name2buyItem()
        {
            if ( List_buyItem == null )
                List_buyItem = new List<PhraseMgr.PhraseItem> ();

            List_buyItem.Clear ();

            Dictionary<string , int> name2index = new Dictionary<string, int> ();
            for ( int i = 0 , max = mgr.phraseList.Count ; i < max ; i++ )
            {
                Dictionary<string , object> row = mgr.phraseList[i] as Dictionary<string , object>;
                long prop_id = (long)row [ "prop_id" ];
                // The Dictionary indexer throws KeyNotFoundException if the row's prop_id is not
                // in PropsDic.
                string phraseName = havProps [ prop_id ].Name;

                PhraseMgr.PhraseItem tmpItem = null;
                if ( name2index.ContainsKey ( phraseName ) )
                    tmpItem = List_buyItem [ name2index [ phraseName ] ];
                else
                {
                    tmpItem = new PhraseMgr.PhraseItem ();
                    List_buyItem.Add ( tmpItem );
                    name2index.Add ( phraseName , List_buyItem.Count - 1 );
                }

                tmpItem.addShopItem ( row );
            }
        }

        /// <summary>
        /// View callback for the buy list: out-of-range indices hide the item. Otherwise the toggle
        /// callback is hooked once per reused item and the stored toggle state is passed in.
        /// </summary>
        public void setBuyPhraseItemMsg( int index , IMsg im )
        {
            if ( index < 0 || index >= List_buyItem.Count )
            {
                im.gameObject.SetActive ( false );
                return;
            }

            // 监听toggle状态回调
            if( ( im as Phrase_BuyItemMsg ).onToggleChanged == null )
                ( im as Phrase_BuyItemMsg ).onToggleChanged = onToggleStateChange;

            im.gameObject.SetActive ( true );
            PhraseMgr.PhraseItem item = List_buyItem [ index ];
            im.setMsgToView ( index , toggleStatus [ index ] , item );
        }

        public void setHavPhraseItemMsg( int index , IMsg im )
        {
            if ( index < 0 || index >= List_havAndNoEuqip.Count )
            {
                im.gameObject.SetActive ( false );
                return;
            }

            // Hooked once, so a reused item keeps pointing at EquipPhrase.
            if ( im.Notify == null )
                im.Notify = EquipPhrase;

            im.gameObject.SetActive ( true );
            string phraseName = List_havAndNoEuqip [ index ];
            // Looks up the item by name in Dic_PhraseName2Item.
            PhraseMgr.PhraseItem item = mgr.Dic_PhraseName2Item [ phraseName ];
            im.setMsgToView ( index , item );

            if ( Dic_havPhrasePosInfo == null )
                Dic_havPhrasePosInfo = new Dictionary<string, PhraseMgr.PhraseItemInfo> ();

            // Items with no recorded position play the view's dealing animation; those with one
            // skip it.
            if ( Dic_havPhrasePosInfo.ContainsKey ( phraseName ) 
                && Dic_havPhrasePosInfo [ phraseName ] != null )
            {
                PhraseMgr.PhraseItemInfo info = Dic_havPhrasePosInfo [ phraseName ];
            }
            else
                view.Hav_DealingAnim ( index );
        }

        public void setEquipedItemMsg( int index , IMsg im )
        {
            if ( index < 0 || index >= mgr.phraseConfig.phrases.Count )
            {
                im.gameObject.SetActive ( false );
                return;
            }

            // Equipped items unequip through their Notify, which is hooked once per reused item.
            if ( im.Notify == null )
                im.Notify = unEquipPhrase;

            im.gameObject.SetActive ( true );
            PhraseMgr.PhraseItemInfo setInfo = mgr.phraseConfig.phrases [ index ];
            // Item data is looked up by the config entry's phraseName.
            PhraseMgr.PhraseItem item = mgr.Dic_PhraseName2Item [ setInfo.phraseName ];
            im.setMsgToView ( index , item );
        }
    }
}
