/*
 * Three singleton controllers run a social panel. SocialCtrl owns the outer tab (friends, recent
 * chat, find friend) and the selected friend, while Social_FindFriendCtrl and Social_FriendsCtrl
 * fill scrolling lists from FriendSys and send each row selection to
 * SocialCtrl.onCurFriendItemChanged. Each controller adds its listeners in ShowView and removes
 * them in OutView, so the two calls must be paired. The list controllers request a page through
 * FriendSys.showPage, react to the RefreshFriend notification by sizing the view's wrap range, and
 * bind rows in setFriendItemMsg, which also restores the selection highlight. Red-point counts are
 * read from BDCProccesser by key.
 */
using System;
using UnityEngine;
using XLua;

namespace Sky.Privirex
{
    [Hotfix]
    public class SocialCtrl : ICtrl
    {
        /// <summary>
        /// The constructor has no access modifier, so it is private and this field holds the only
        /// instance; it starts on the friends tab in user-info mode.
        /// </summary>
        public  static  readonly    SocialCtrl         Instance            = new SocialCtrl();
        SocialCtrl()
        {
            curTabView  = TabEnum.friends;
            curDisPlay  = DisPlayEnum.userInfo;
        }
        public  enum    TabEnum         {    friends, recentChat, findFriend     }
        public  enum    DisPlayEnum     {    userInfo , chat                     }

        /// <summary>
        /// Looked up on every access, so the controller keeps no view reference of its own.
        /// </summary>
        SocialView        view                    { get { return SocialView.Instance; } } 
        /// <summary>
        /// The friend whose details the panel shows, or null when none is selected; InviteFight
        /// sends its userid.
        /// </summary>
        public      com.melretra.yangyang.protobuf.Friend curFriendItem;
        TabEnum             curTabView;
        DisPlayEnum         curDisPlay;
        
        /// <summary>
        /// Listeners are registered before the view is shown. InitRedPoint then reads the current
        /// counts directly, so the badges are right without waiting for a notification. Choosing
        /// the friends tab last clears any selection.
        /// </summary>
        public  void    ShowView()
        {
            RegisterBDC();
            view.Show();
            InitRedPoint();
            onCheckedRelationTab();

        }
        /// <summary>
        /// Listeners are removed first, and the selection is cleared so the panel opens empty next
        /// time.
        /// </summary>
        public  void    OutView()
        {
            RemoveBDC();
            curFriendItem = null;
            view.Out();
        }

        void InitRedPoint()
        {
            // The handlers ignore their notification argument, so passing null is enough to
            // refresh both badges.
            NewChatBDC(null);
            NewFriendsBDC(null);
        }

        void RegisterBDC()
        {
            BDCProccesser.Instance.RegisterRefreshListener("RP_SOCIAL_NEW_CHAT", NewChatBDC);
            BDCProccesser.Instance.RegisterRefreshListener("RP_SOCIAL_NEW_FANS", NewFriendsBDC);
        }
        
        void RemoveBDC()
        {
            BDCProccesser.Instance.RemoveRefreshListener("RP_SOCIAL_NEW_CHAT", NewChatBDC);
            BDCProccesser.Instance.RemoveRefreshListener("RP_SOCIAL_NEW_FANS", NewFriendsBDC);
        }

        /// <summary>
        /// Reads the count stored under the chat key and passes it to the view; the notification
        /// itself is not read.
        /// </summary>
        void NewChatBDC(UniEventDispatcher.Notification notify)
        {
            int playerNum = BDCProccesser.Instance.GetRedPointData("RP_SOCIAL_NEW_CHAT");
            view.refreshChatRedPoint(playerNum);
        }

        void NewFriendsBDC(UniEventDispatcher.Notification notify)
        {
            int playerNum = BDCProccesser.Instance.GetRedPointData("RP_SOCIAL_NEW_FANS");
            view.refreshFriendsRedPoint(playerNum);
        }

        /// <summary>
        /// Each tab handler sets curTabView before clearing the selection, so
        /// onCurFriendItemChanged runs against the new tab. Passing null blanks the name, disables
        /// the invite button and shows the default icon.
        /// </summary>
        public  void   onCheckedRelationTab()
        {
            curTabView              = TabEnum.friends;
            onCurFriendItemChanged(null);
            view.showFriendTabView();
        }

        public void onCheckedFindFriendTab()
        {
            curTabView              = TabEnum.findFriend;
            onCurFriendItemChanged(null);
            view.showFindFriendTabView();
        }

        public void onCheckedRecentChatTab()
        {
            curTabView              = TabEnum.recentChat;
            onCurFriendItemChanged(null);
            view.showRecentChatTabView();
        }
        public void InviteFight()
        {
            InviteSys.getInstance().sendInvitemessageReq(curFriendItem.userid);
        }

        /// <summary>
        /// On the recent-chat tab a friend opens the chat view; on any other tab it opens player
        /// info. A null friend leaves curDisPlay unchanged. For example, picking a friend on the
        /// find-friend tab calls ShowPlayerInfo, sets the name and enables the invite button.
        /// </summary>
        public  void    onCurFriendItemChanged(com.melretra.yangyang.protobuf.Friend friend)
        {
            if (friend != null && curTabView == TabEnum.recentChat)
            {
                curFriendItem = friend;
                ShowChat();
            }
            else if (friend != null)
            {
                curFriendItem = friend;
                ShowPlayerInfo();
            }
            
            // Repeats the assignments above and also covers the null case, so curFriendItem always
            // equals the last argument.
            curFriendItem           = friend;
            if (curFriendItem != null)
            {
                view.setPlayerName(curFriendItem.friend.nickName);
                view.setInviteBtn(true);               
            }
            else
            {
                view.setPlayerName(string.Empty);
                view.setInviteBtn(false);
                view.showDefaultIcon();
            }
           
        }

        public  void    ShowChat()
        {
            curDisPlay              = DisPlayEnum.chat;
            view.showChat();
        }

        public  void    ShowPlayerInfo()
        {
            curDisPlay              = DisPlayEnum.userInfo;
            view.showPlayerInfo();
        } 

    }

    /// <summary>
    /// Lists strangers, optionally filtered by a typed search key, and passes the chosen row to
    /// SocialCtrl.
    /// </summary>
    [Hotfix]
    public class Social_FindFriendCtrl : ICtrl
    {
        public  static  readonly    Social_FindFriendCtrl       Instance            = new Social_FindFriendCtrl();
        private Social_FindFriendCtrl()
        {
            curFriendIndex      = 0;
            curFriendImsg       = null;
            seachKey            = null;
        }
       
        Social_FindFriendView view        { get { return Social_FindFriendView.Instance; } }
        FriendSys             mgr         { get { return FriendSys.getInstance(); } }
        UniEventDispatcher.NotificationCenter wacher { get { return UniEventDispatcher.NotificationCenter.GetInstance(); } }

        int             curFriendIndex;
        IMsg            curFriendImsg;
        string          seachKey;

        /// <summary>
        /// Index, selection and search key are reset on every open, so an earlier search is not
        /// reused. The wrap range 0..0 keeps the list empty until the RefreshFriend reply arrives,
        /// and the follow tip reflects the list count at the moment the view opens.
        /// </summary>
        public  void    ShowView()
        {
            RegisterBDC();
            curFriendIndex      = 0;
            curFriendImsg       = null;
            seachKey            = null;
            view.SetId(NetworkGameData.Users.userId.ToString());
            view.SetWrapLimit(0, 0);

            view.Show();
            SeachFriendReq();
            view.setFllowTip(mgr.CurAllFriend.Count <= 0);
        }
        public  void    OutView()
        {
            RemoveBDC();
            view.Out();
        }

        void RegisterBDC()
        {
            wacher.AddEventListener(UiMsgType.RefreshFriend.ToString(), SeachFriendBDC);
        }
        
        void RemoveBDC()
        {
            wacher.RemoveEventListener(UiMsgType.RefreshFriend.ToString(), SeachFriendBDC);
        }

        public  void    SeachFriendReq()
        {
            // Requests the STRANGER relationship with start and stop both 0 and no two-way filter;
            // a null seachKey means no search text.
            mgr.showPage(yangyang.Type.FriendRelationshipType.STRANGER, 0, 0, false, seachKey);
        }

        /// <summary>
        /// Clamps the remembered index to the new list. For example, an index of 5 with 3 results
        /// becomes 2, and 0 results give -1, which no row matches. Clearing curFriendImsg makes the
        /// next bind of that row select it again.
        /// </summary>
        public  void    SeachFriendBDC(object notifyPro)
        {
            if (curFriendIndex >= mgr.CurAllFriend.Count)
            {
                curFriendIndex  = mgr.CurAllFriend.Count - 1;
            }
            curFriendImsg       = null;
            view.SetWrapLimit(0, mgr.CurAllFriend.Count);
            view.RefreshWrapChildData();
            view.setFllowTip(mgr.CurAllFriend.Count <= 0);

            // The notification parameter is shown as a message only when a non-empty search
            // returned nothing.
            if (mgr.CurAllFriend.Count <= 0 && !string.IsNullOrEmpty(seachKey))
            {
                string em   = (notifyPro as UniEventDispatcher.Notification).param as string;
                view.ShowFlyLbl(em);
            }
        }

        /// <summary>
        /// Calls an Android Java helper through Unity's JNI wrappers, so it works only on Android.
        /// It logs the content at error level and shows a success label once the copy call is made.
        /// </summary>
        public  void    CopyStrToClipBoard(string content)
        {
            Debug.LogError("Copy ClipBoard " + content);
            AndroidJavaObject Clipboard = new AndroidJavaObject("com.miyigame.yydzz.ClipboardTools");
            AndroidJavaObject curActivity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
            if (curActivity == null)
            {
                return;
            }
            
            Clipboard.Call("copyTextToClipboard", curActivity, content);
            view.ShowFlyLbl("复制成功");
        }

        /// <summary>
        /// The key is kept so that SeachFriendBDC can tell a search is active.
        /// </summary>
        public  void    Seach(string Id)
        {
            seachKey        = Id;
            SeachFriendReq();
        }

        /// <summary>
        /// Maps the row index to an id through CurAllFriend, then to the Friend through MapFriend.
        /// It un-highlights the previous row, highlights this one and records it before notifying
        /// SocialCtrl.
        /// </summary>
        void onSelectFriendItem(IMsg im)
        {
            com.melretra.yangyang.protobuf.Friend Friend     = mgr.MapFriend[mgr.CurAllFriend[im.index]];

            if(curFriendImsg != null)
            { (curFriendImsg as FriendItemMsg).setSelect(false); }
            ( (FriendItemMsg)( curFriendImsg = im ) ).setSelect(true);
            curFriendIndex          = im.index;
            curFriendImsg           = im;

           SocialCtrl.Instance.onCurFriendItemChanged(Friend);
        }

        /// <summary>
        /// Rows outside the current list are ignored, and the click handler is attached only once
        /// per row. When the bound row matches curFriendIndex and no row is recorded yet, it is
        /// selected automatically. After ShowView the index is 0, so binding row 0 selects the
        /// first result and sends it to SocialCtrl.
        /// </summary>
        public  void    setFriendItemMsg(IMsg im, int realIndex)
        {
            if (realIndex < 0 || realIndex >= mgr.CurAllFriend.Count)
            { return; }

            if (im.Notify == null)
            { im.Notify = onSelectFriendItem; }

            com.melretra.yangyang.protobuf.Friend Friend     = mgr.MapFriend[mgr.CurAllFriend[realIndex]];
            im.setMsgToView(realIndex, Friend);

            if (curFriendIndex == realIndex)
            {
                if (curFriendImsg != null)
                { (im as FriendItemMsg).setSelect(true); }    
                else
                {
                    onSelectFriendItem(im);
                }
            }
            else
            {
                ( im as FriendItemMsg ).setSelect(false);
            }
        }
    }
    /// <summary>
    /// Pages through followers or fans with an optional search key and two-way filter, and passes
    /// the chosen row to SocialCtrl.
    /// </summary>
    [Hotfix]
    public class Social_FriendsCtrl : ICtrl
    {
        public  static  readonly    Social_FriendsCtrl   Instance            = new Social_FriendsCtrl();
        private Social_FriendsCtrl()
        {
            // pageSize must be set before InitPageItem, because InitPageItem copies it into
            // maxIndex.
            pageSize            = 20;
            InitPageItem();
        }
        /// <summary>
        /// Private to this controller and separate from SocialCtrl.TabEnum.
        /// </summary>
        enum    TabEnum     {   fans    =   0, follow = 1    }

        Social_FriendsView view      { get { return Social_FriendsView.Instance; } } 
        FriendSys mgr                { get { return FriendSys.getInstance(); } }
        UniEventDispatcher.NotificationCenter wacher { get { return UniEventDispatcher.NotificationCenter.GetInstance(); } }

        yangyang.Type.FriendRelationshipType    curRelaType;
        TabEnum                                 curTab;
        bool                                    onlyFriend;
        string                                  seachKey;
        IMsg                                    curFriendImsg;
        public  int                             curFriendIndex;
        /// <summary>
        /// minIndex and maxIndex bound the requested and displayed window; maxIndex grows by
        /// pageSize with each RequestNextPage.
        /// </summary>
        int                                     minIndex;
        int                                     maxIndex;
        int                                     pageSize   ;
        /// <summary>
        /// Set by the tab handlers and cleared by the next FriendItemBDC, so the animation plays
        /// once per tab switch.
        /// </summary>
        bool                                    ifPlayAnim;

        /// <summary>
        /// Resets to follow-tab defaults; the tab handlers overwrite the relation type and tab
        /// afterwards.
        /// </summary>
        void            InitPageItem()
        {
            curRelaType             = yangyang.Type.FriendRelationshipType.FOLLOWER;
            curTab                  = TabEnum.follow;
            onlyFriend              = false;
            seachKey                = null;
            curFriendIndex          = 0;
            curFriendImsg           = null;
            minIndex                = 0;
            maxIndex                = pageSize;
        }
        
        public  void    ShowView()
        {
            RegisterBDC();
            view.Show();
            InitRedPoint();
            onCheckedFollowTab();
        }
        public  void    OutView()
        {
            RemoveBDC();
            view.Out();
        }

        /// <summary>
        /// Empties the list and resets the scroll position before a new request replaces its
        /// contents.
        /// </summary>
        void InitView()
        {
            view.SetWrapLimit(0, 0);
            view.ResetScrollView();
        }

        void InitRedPoint()
        {
            NewFansBDC(null);
        }

        void RegisterBDC()
        {
            wacher.AddEventListener(UiMsgType.RefreshFriend.ToString(), FriendItemBDC);
            BDCProccesser.Instance.RegisterRefreshListener("RP_SOCIAL_NEW_FANS", NewFansBDC);
        }
        
        void RemoveBDC()
        {
            wacher.RemoveEventListener(UiMsgType.RefreshFriend.ToString(), FriendItemBDC);
            BDCProccesser.Instance.RemoveRefreshListener("RP_SOCIAL_NEW_FANS", NewFansBDC);
        }

        void FriendItemReq(int startIndex, int stopIndex)
        {
            mgr.showPage(curRelaType, startIndex, stopIndex, onlyFriend, seachKey);
        }

        /// <summary>
        /// Shrinks maxIndex to the result count, so 40 requested with 27 returned leaves 27. The
        /// follow count always comes from mgr.follower, whatever the tab. Viewing the fans tab
        /// clears the fans map, and the empty tips appear only for the active tab.
        /// </summary>
        void FriendItemBDC(object notifyPro)
        {
            maxIndex                = maxIndex < mgr.CurAllFriend.Count ? maxIndex : mgr.CurAllFriend.Count;
            view.setFollowNumTip(mgr.follower.Count + string.Empty);
            view.SetWrapLimit(minIndex, maxIndex);
            view.RefreshWrapChildData();
            if (curTab == TabEnum.fans)
            {
                BDCProccesser.Instance.ClearFansMap();
            }           
            if (ifPlayAnim)
            {
                ifPlayAnim = false;
                view.PlayAnimation();
            }
            Debug.Log("FriendsCOunt " + mgr.CurAllFriend.Count);
            view.setFansTip(curTab == TabEnum.fans && mgr.CurAllFriend.Count <= 0);
            view.setFllowTip(curTab == TabEnum.follow && mgr.CurAllFriend.Count <= 0);
        }

        /// <summary>
        /// Splits the fan total into old and new fans. With a total of 10 and 3 new, nomal is 7 and
        /// the tip reads "7+3". With a total of 2 and 5 new, nomal clamps to 0, newFans becomes 2
        /// and the tip reads "0+2", so the new part never exceeds the total.
        /// </summary>
        void NewFansBDC(UniEventDispatcher.Notification notify)
        {
            int playerNum = BDCProccesser.Instance.GetRedPointData("RP_SOCIAL_NEW_FANS");
            view.setFansRedPoint(playerNum);
            int total = FriendSys.getInstance().fans.Count;
            if (playerNum > 0)
            {
                int nomal    = total - playerNum;
                nomal = nomal < 0 ? 0 : nomal;
                int newFans  = total - nomal;
                view.setFansNumTip(nomal + "+" + newFans);
            }
            else
            {
                view.setFansNumTip(total + string.Empty);
            }
        }

        /// <summary>
        /// Pages only when no search key is set. With maxIndex 20 it requests 21..40 and maxIndex
        /// becomes 40.
        /// </summary>
        public  void    RequestNextPage()
        {
            if (string.IsNullOrEmpty(seachKey))
            {
                FriendItemReq(maxIndex + 1, maxIndex + pageSize);
                maxIndex += pageSize;
            }
        }

        /// <summary>
        /// InitPageItem resets onlyFriend to false before the toggle is set from it, and the follow
        /// list is sorted before the first page is requested.
        /// </summary>
        public  void    onCheckedFollowTab()
        {
            ifPlayAnim          = true;
            InitPageItem();
            InitView();

            curRelaType         = yangyang.Type.FriendRelationshipType.FOLLOWER;
            curTab              = TabEnum.follow;
            SocialCtrl.Instance.onCurFriendItemChanged(null);

            view.selectFollowBtn();
            view.setInputValue(string.Empty);
            view.setShow2WayTog(onlyFriend);
            FriendSys.getInstance().sortFollow();
            FriendItemReq(minIndex, maxIndex);
        }

        /// <summary>
        /// Follows the same reset order as the follow tab but requests the FANS relation and sorts
        /// fans.
        /// </summary>
        public  void    onCheckedFansTab()
        {
            ifPlayAnim          = true;
            InitPageItem();
            InitView();

            curRelaType         = yangyang.Type.FriendRelationshipType.FANS;
            curTab              = TabEnum.fans;
            SocialCtrl.Instance.onCurFriendItemChanged(null);

            view.selectFansBtn();
            view.setInputValue(string.Empty);
            view.setShow2WayTog(onlyFriend);
            FriendSys.getInstance().sortFans();
            FriendItemReq(minIndex, maxIndex);
        }

        /// <summary>
        /// Does nothing when the flag is unchanged. Otherwise it restarts from the first page,
        /// keeping the tab and search key.
        /// </summary>
        public  void    onChecked2wayTab(bool flag)
        {
            if (onlyFriend != flag)
            {
                InitView();
                minIndex                = 0;
                maxIndex                = pageSize;
                onlyFriend              = flag;
                curFriendIndex          = 0;
                curFriendImsg           = null;
                SocialCtrl.Instance.onCurFriendItemChanged(null);
                FriendItemReq(minIndex, maxIndex);
            }
        }

        /// <summary>
        /// Restarts from the first page and keeps the tab and two-way filter. A non-empty key also
        /// stops RequestNextPage from loading more.
        /// </summary>
        public  void    SeachFriend(string key)
        {
            InitView();
            minIndex                = 0;
            maxIndex                = pageSize;
            seachKey                = key;
            curFriendIndex          = 0;
            curFriendImsg           = null;
            SocialCtrl.Instance.onCurFriendItemChanged(null);
            FriendItemReq(minIndex, maxIndex); 
        }

        /// <summary>
        /// Unlike the find-friend controller, SocialCtrl is notified before the highlight changes.
        /// An out-of-range index yields null, which clears the selection there.
        /// </summary>
        void onSelectFriendItem(IMsg im)
        {
            SocialCtrl.Instance.onCurFriendItemChanged(getFriendItem(im.index));
            if (curFriendImsg != null)
            { (curFriendImsg as FriendItemMsg).setSelect(false); }
            ( (FriendItemMsg)( curFriendImsg = im ) ).setSelect(true);
            curFriendIndex          = im.index;
            curFriendImsg           = im;

            
        }

        /// <summary>
        /// Returns null for indexes outside CurAllFriend; otherwise the Friend is looked up through
        /// its id.
        /// </summary>
        com.melretra.yangyang.protobuf.Friend getFriendItem(int realIndex)
        {
            if (realIndex < 0 || realIndex >= mgr.CurAllFriend.Count)
            { return null; }

            com.melretra.yangyang.protobuf.Friend Friend     = mgr.MapFriend[mgr.CurAllFriend[realIndex]];          //返回请求的好友
            return Friend;
        }

        /// <summary>
        /// The bound is maxIndex rather than the list length. Rows below maxIndex but past the list
        /// get a null friend from getFriendItem. The matching row is highlighted first, then
        /// selected if no row is recorded yet.
        /// </summary>
        public  void    setFriendItemMsg(IMsg im, int realIndex)
        {
            if (realIndex < 0 || realIndex >= maxIndex)
            { return; }

            com.melretra.yangyang.protobuf.Friend Friend     = getFriendItem(realIndex);

            im.setMsgToView(realIndex, Friend);
           
            if (im.Notify == null)
            { im.Notify = onSelectFriendItem; }
            if (realIndex == curFriendIndex)
            {
                (im as FriendItemMsg).setSelect(true);
                if (curFriendImsg == null)
                { onSelectFriendItem(im); }
            }
            else
            {
                (im as FriendItemMsg).setSelect(false);
            }
            
        }
    }
}
