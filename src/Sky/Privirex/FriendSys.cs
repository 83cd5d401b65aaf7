/*
 * Keeps the client-side social graph for the logged-in account: the ids this account follows
 * (follower), the ids following it (fans), a profile cache keyed by user id, and the page of ids
 * that a list screen shows. A single instance is created on the first getInstance call, and it
 * requests the full friend list after each login or registration. Once registerBDC runs, follow,
 * unfollow and profile-change broadcasts also update it. Network replies merge records into
 * mapFriend through addFriendInfoToMap or RefreshFriendInfoInMap, and sendFriendInfoReq then
 * fetches only the ids whose profile is still missing. showPage builds curAllFriend and the
 * visible slice curFriend through a stored closure that search replies rerun, and screens hear of
 * changes through NotificationCenter events and the two Action hooks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UniEventDispatcher;
using com.melretra.yangyang.protobuf;
using yangyang.Type;
using com.melretra.server.yangyang.client;
namespace Sky.Privirex
{
    //因为涉及关注，取关，选择性刷新数据，所以需要判断 且要保存当前页列表
    //当前页列表：关注界面关注列表就是关注列表 粉丝界面的关注列表就是粉丝列表 邀请界面的关注列表就是好友列表

    public class FriendSys
    {
        /// <summary>
        /// Ids this account follows: a confirmed FollowReq appends the target, a confirmed
        /// CancelFollowReq removes it, and receiveFriendListResp rebuilds it from the server.
        /// </summary>
        public List<long> follower;
        /// <summary>
        /// Ids that follow this account, filled by the friend-list reply and follow broadcasts and
        /// trimmed by unfollow broadcasts.
        /// </summary>
        public List<long> fans;

        /// <summary>
        /// Null until the first search reply or a STRANGER page without keyword; each search reply
        /// replaces it with a new list in server order.
        /// </summary>
        private List<long> searchFriend;//搜索列表

        /// <summary>
        /// The slice of curAllFriend shown on the page; noticeUIRefresh and checkCurFrinedIsReady
        /// only react to ids in it, and the unfollow handlers refetch missing profiles for it.
        /// </summary>
        private List<long> curFriend;//当前显示朋友ID

        /// <summary>
        /// Full filtered list for the current screen, rebuilt by the showPage closures before
        /// curFriend is cut from it.
        /// </summary>
        private List<long> curAllFriend;

        /// <summary>
        /// Profile cache keyed by user id. An entry can exist with a null friend field;
        /// IsFriendInMap counts such an entry as missing, so it gets requested again.
        /// </summary>
        private Dictionary<long, Friend> mapFriend;

        /// <summary>
        /// Raised with the user id when an unfollow broadcast removes that user from fans.
        /// </summary>
        public Action<long> FansCancelFollow;
        /// <summary>
        /// Raised with the user id after a follow broadcast adds that user to fans.
        /// </summary>
        public Action<long> FansFollow;

        private static FriendSys instance;


        /// <summary>
        /// Page-building closure stored by a showPage overload; it runs at once, or for keyword
        /// searches when receiveSearchFriendResp arrives.
        /// </summary>
        private Action getCurFriendList_CallBack;

        /// <summary>
        /// One shared handler goes on both login and registration success, and it resolves the
        /// singleton when it fires, so each successful sign-in refetches the friend list.
        /// </summary>
        private FriendSys()
        {
            curFriend = new List<long>();
            curAllFriend = new List<long>();
            follower = new List<long>();
            fans = new List<long>();
            mapFriend = new Dictionary<long, Friend>();
            Action<NotifyProtocol> loginCallback = (resp) =>
            {
                FriendSys.getInstance().sendFriendListReq();
            };
            LoginMgr.Instance.SuccessNotify += loginCallback;
            LoginMgr.Instance.RegisterSuccessNotify += loginCallback;
        }

        //比较粉丝、好友状态
        private int convertState(FriendStateType state)
        {
            // Maps presence to a sort rank: OFFLINE 0, BUSY 1, FREE 2; any other value stays 0 and
            // ranks with OFFLINE.
            int _state = 0;
            switch (state)
            {
                case FriendStateType.OFFLINE:
                    _state = 0;
                    break;
                case FriendStateType.BUSY:
                    _state = 1;
                    break;
                case FriendStateType.FREE:
                    _state = 2;
                    break;
                default:
                    break;
            }
            return _state;
        }

        //比较两个userid所属状态
        //在排序中，返回值是-1则为不调换二个对象的位置，1则调换二个对象的位置
        private int comparison_Friend(long userid_x, long userid_y)
        {
            // Orders cached ids before uncached ones, then by descending rank, so FREE users come
            // first. Example: x FREE (2) and y BUSY (1) give -1, and x sorts ahead; x OFFLINE and
            // y FREE give 1, and y sorts ahead. Equal ranks return 0, and List.Sort does not keep
            // their earlier order.
            bool contain_x = mapFriend.ContainsKey(userid_x);
            bool contain_y = mapFriend.ContainsKey(userid_y);
            //全部没有
            if (!contain_x && !contain_y)
                return 0;
            //只有保存这一个
            if (!contain_x)
                return 1;
            //只有保存另一个
            if (!contain_y)
                return -1;

            Friend friendInfo_x = mapFriend[userid_x];
            Friend friendInfo_y = mapFriend[userid_y];

            int convertValue_x = convertState((FriendStateType)friendInfo_x.state);
            int convertValue_y = convertState((FriendStateType)friendInfo_y.state);
            //如果相等，则不调换位置
            if (convertValue_x == convertValue_y)
            {
                return 0;
            }
            //如果x状态较低，则调换顺序
            else if (convertValue_x < convertValue_y)
            {
                return 1;
            }
            //否则不调换顺序
            return -1;
        }

        public void sortFollow()
        {
            // The logging loops index mapFriend directly, so every id in follower must be cached
            // or the indexer throws before the sort runs.
            foreach (var userid in follower)
            {
                Debuger.Log("follower = " + (FriendStateType)mapFriend[userid].state);
            }
            // Sorts the public list in place, so anything holding follower sees the new order.
            follower.Sort(comparison_Friend);
            Debuger.Log("follower Sort ");
            foreach (var userid in follower)
            {
                Debuger.Log("follower = " + (FriendStateType)mapFriend[userid].state);
            }
        }

        public void sortFans()
        {
            // Same ordering as sortFollow; ids absent from mapFriend are tolerated and end up at
            // the back.
            fans.Sort(comparison_Friend);
        }

        public Dictionary<long, Friend> MapFriend { get { return mapFriend; } }
        public List<long> CurAllFriend { get { return curAllFriend; } }

        public void registerBDC()
        {
            // Binds broadcast protocol ids to their message types and handlers: 610 profile
            // change, 602 follow, 604 unfollow. The three receive*BDC handlers are only reached
            // through this registration.
            MSG_CommndManager.getInstance().registerCommndType(610,
                   typeof(FriendInfoChangeBDC), receiveFriendInfoChangeBDC);
            MSG_CommndManager.getInstance().registerCommndType(602,
                typeof(FollowBDC), receiveFollowBDC);
            MSG_CommndManager.getInstance().registerCommndType(604,
               typeof(CancelFollowBDC), receiveCancelFollowBDC);
        }

        public static FriendSys getInstance()
        {
            // Lazy creation, so the constructor's login subscription happens once, on this first
            // call.
            if (instance == null)
                instance = new FriendSys();
            return instance;
        }

        private void userAddFans(long userid)
        {
            Friend friend;
            if (mapFriend.TryGetValue(userid, out friend))
            {
                // OR sets the fan bit and leaves the other relationship bits alone, so repeating
                // it changes nothing; ids not in mapFriend are ignored.
                friend.relationship = friend.relationship | (int)(FriendRelationshipType.FANS);
            }
        }

        private void userPlusFans(long userid)
        {
            Friend friend;
            if (mapFriend.TryGetValue(userid, out friend))
            {
                // XOR toggles the fan bit: it clears the bit when set and sets it when clear, so
                // the caller first confirms the id was in fans.
                friend.relationship = friend.relationship ^ (int)(FriendRelationshipType.FANS);
            }
        }

        private void userAddFollower(long userid)
        {
            Friend friend;
            if (mapFriend.TryGetValue(userid, out friend))
            {
                // Same as userAddFans, for the follower bit.
                friend.relationship = friend.relationship | (int)(FriendRelationshipType.FOLLOWER);
            }
        }

        private void userPlusFollower(long userid)
        {
            Friend friend;
            if (mapFriend.TryGetValue(userid, out friend))
            {
                // Toggles the follower bit; receiveCancelFollowResp calls it right after removing
                // the id from follower.
                friend.relationship = friend.relationship ^ (int)(FriendRelationshipType.FOLLOWER);
            }
        }

        //替换当前好友ID列表成功时刷新信息，避免当前好友列表改变
        private void ResetCurFriend(params long[] userid)
        {
            // Clears and refills in place, so the same list object keeps serving as the page.
            curFriend.Clear();
            curFriend.AddRange(userid);
        }

        //若好友不在内存中，需要用户刷新信息
        private void checkUserIsReady(params long[] userid)
        {
            // Dispatches GetFriendInfo when called with no ids or when every given id has a cached
            // profile; otherwise it stays silent and leaves it to the pending FriendInfoReq reply.
            if (userid.Length == 0)
                NotificationCenter.GetInstance().DispatchEvent(UiMsgType.GetFriendInfo.ToString());
            else if (userid.Length > 0 && IsFriendInMap(userid))
                NotificationCenter.GetInstance().DispatchEvent(UiMsgType.GetFriendInfo.ToString());
        }

        //若当前列表好友不在内存中，需要用户刷新信息
        private void checkCurFrinedIsReady()
        {
            // Same check for the visible page, dispatching RefreshFriend; an empty page counts as
            // ready so the screen can show an empty list.
            if (curFriend.Count == 0)
                NotificationCenter.GetInstance().DispatchEvent(UiMsgType.RefreshFriend.ToString());
            else if (curFriend.Count > 0 && IsFriendInMap(curFriend.ToArray()))
                NotificationCenter.GetInstance().DispatchEvent(UiMsgType.RefreshFriend.ToString());
        }

        //刷新内存列表对应的好友信息
        private bool RefreshFriendInfoInMap(Friend info)
        {
            // Only updates existing entries. The incoming record keeps the cached profile when its
            // own is null and always ends up with the cached relationship bits, so a profile
            // broadcast never changes follow state. Unknown ids are logged and return false, and
            // receiveFriendInfoChangeBDC then skips the UI refresh.
            if (mapFriend.ContainsKey(info.userid))
            {
                if (info.friend == null
                    )
                {
                    info.friend = mapFriend[info.userid].friend;
                }
                if (
                    info.relationship != mapFriend[info.userid].relationship
                    )
                {
                    info.relationship = mapFriend[info.userid].relationship;
                }
                mapFriend[info.userid] = info;
                return true;
            }
            else
                Debuger.LogWarning("userid " + info.userid + "not found in memory");
            return false;
        }

        //移除内存中的believer
        private void RemoveFriendInMap(params long[] userid)
        {
            // Removes only entries that have a profile; entries without one are logged and kept.
            for (int i = 0; i < userid.Length; i++)
            {
                //当同时拥有黑名单信息和用户信息，删除变为未找到
                if (mapFriend.ContainsKey(userid[i]) && mapFriend[userid[i]].friend != null)
                    mapFriend.Remove(userid[i]);
                else
                    Debuger.Log(userid[i] + "用户未获取到");
            }
        }

        //检查传入的userid是否都已经有了用户信息
        private bool IsFriendInMap(params long[] userid)
        {
            // True only if every id has an entry with a non-null profile; an empty array returns
            // true. The loop stops at the first missing id.
            for (int i = 0; i < userid.Length; i++)
            {
                //当同时拥有黑名单信息和用户信息，返回true
                if (mapFriend.ContainsKey(userid[i]) && mapFriend[userid[i]].friend != null)
                    continue;
                else
                {
                    Debuger.Log(userid[i] + "用户未获取到");
                    return false;
                }
            }
            return true;
        }

        //保存一个好友到内存,已存在即替参数换
        private bool addFriendInfoToMap(Friend info)
        {
            // An existing entry is replaced by the incoming record, merged as in
            // RefreshFriendInfoInMap (cached profile if the new one is null, cached relationship
            // bits kept), and the method returns false; only a new id returns true.
            if (mapFriend.ContainsKey(info.userid))
            {
                Debuger.LogWarning(info.userid + "is already exist");
                if (info.friend == null
                    )
                {
                    info.friend = mapFriend[info.userid].friend;
                }
                if (
                   info.relationship != mapFriend[info.userid].relationship
                   )
                {
                    info.relationship = mapFriend[info.userid].relationship;
                }
                mapFriend[info.userid] = info;
            }
            else
            {
                mapFriend.Add(info.userid, info);
                return true;
            }
            return false;
        }

        //从内存中移除关系列表内容，取关和改名使用
        private void removeFrined(long userid)
        {
            // Removes the id from fans and then from follower; List.Remove drops only the first
            // match and ignores absent ids, and the cached relationship bits are left unchanged.
            List<long> relationList = null;
            for (int i = 0; i < 2; i++)
            {
                if (i == 0)
                    relationList = fans;
                else relationList = follower;
                relationList.Remove(userid);
            }
        }

        //从内存中移除关系列表内容，取关和改名使用
        //replace异常关系会比较方便
        private bool removeFrined(long userid, int RelationshipType)
        {
            // Picks the list by relationship type and returns true only when the id was found and
            // removed; any other type, or an absent id, gives false.
            List<long> list = null;
            switch ((FriendRelationshipType)RelationshipType)
            {
                case FriendRelationshipType.FANS:
                    list = fans;
                    break;
                case FriendRelationshipType.FOLLOWER:
                    list = follower;
                    break;
                default:
                    break;
            }
            if (list != null)
            {
                return list.Remove(userid);
            }
            return false;
        }

        //判断是否为好友
        private List<long> RefreshFriend()
        {
            // Mutual friends: ids present in both follower and fans, kept in follower order, with
            // duplicates collapsed by Intersect.
            var intersect = new List<long>(follower.Intersect(fans));
            Debuger.Log("friend List Count = " + intersect.Count);
            for (int i = 0; i < intersect.Count; i++)
            {
                Debuger.Log(string.Format("friend{0} = {1}", i, intersect[i]));

            }
            return intersect;
        }

        private void sendSearchFriendReq(string keyword, SearchType type)
        {
            SearchFriendReq req = new SearchFriendReq()
            {
                keyWord = keyword,
                searchType = (int)type
            };
            NetWorkManager.GetInstance().SendMessage<SearchFriendReq>(req, receiveSearchFriendResp);
        }

        private bool receiveSearchFriendResp(object resp)
        {
            NotifyProtocol msg = resp as NotifyProtocol;
            if (msg.result == ProtocolConsts_Fields.SUCCESS)
            {
                // A fresh list replaces the old results and each result is cached. The stored page
                // closure then builds curAllFriend and curFriend from them, and only after that
                // are missing profiles requested for all results.
                searchFriend = new List<long>();
                SearchFriendResp _resp = msg.searchFriendResp;
                for (int i = 0; i < _resp.friend.Count; i++)
                {
                    searchFriend.Add(_resp.friend[i].userid);
                    addFriendInfoToMap(_resp.friend[i]);
                }
                if (getCurFriendList_CallBack != null)
                    getCurFriendList_CallBack();
                sendFriendInfoReq(searchFriend.ToArray());
            }
            else
            {
                // On failure the results become empty, so the closure yields an empty page, and
                // the server message is sent with RefreshFriend for the screen to show.
                searchFriend = new List<long>();
                if (getCurFriendList_CallBack != null)
                    getCurFriendList_CallBack();
                NotificationCenter.GetInstance().DispatchEvent(UiMsgType.RefreshFriend.ToString(), new Notification(msg.msg));
                Debuger.LogError(msg.msg);
            }
            return true;
        }


        public void sendFriendListReq()
        {
            FriendListReq req = new FriendListReq();

            NetWorkManager.GetInstance().SendMessage<FriendListReq>(req, receiveFriendListResp);
        }

        private bool receiveFriendListResp(object resp)
        {
            NotifyProtocol msg = resp as NotifyProtocol;
            if (msg.result == ProtocolConsts_Fields.SUCCESS)
            {

                FriendListResp _resp = msg.friendListResp;
                List<Friend> list = _resp.fans;
                // Each list is rebuilt from the server reply. Fan and follower bits of cached
                // entries are cleared first, then OR-ed back in here.
                foreach (var cached in mapFriend.Values)
                {
                    cached.relationship = cached.relationship & ~((int)(FriendRelationshipType.FANS) | (int)(FriendRelationshipType.FOLLOWER));
                }
                fans.Clear();
                for (int i = 0; i < list.Count; i++)
                {
                    fans.Add(list[i].userid);
                    // Order matters: the merge copies the cached relationship onto the new record,
                    // and the fan bit is then added on top of it.
                    addFriendInfoToMap(list[i]);
                    userAddFans(list[i].userid);

                    Debuger.Log("fans = " + list[i].userid);
                }
                list = _resp.follower;
                follower.Clear();
                for (int i = 0; i < list.Count; i++)
                {
                    // Trace for a cached id in both lists: the clearing loop leaves its bits
                    // without FANS and FOLLOWER. In the fans loop the merge carries those cleared
                    // bits and userAddFans sets FANS. Here the record is replaced again but
                    // inherits FANS, and userAddFollower adds FOLLOWER, ending with both bits.
                    follower.Add(list[i].userid);
                    addFriendInfoToMap(list[i]);
                    userAddFollower(list[i].userid);

                    Debuger.Log("follower = " + list[i].userid);
                }
            }
            else Debuger.LogError(msg.msg);
            return true;
        }

        //好友信息变动通知
        private bool receiveFriendInfoChangeBDC(NotifyProtocol _msg)
        {
            // Acts only when this protocol id is registered and the broadcast reports success, and
            // returns false otherwise. Users not yet cached are not added, and the UI hears only
            // about ids that were already cached.
            if (MSG_CommndManager.getInstance().commndType.ContainsKey(_msg.protocolId) &&
                _msg.result == ProtocolConsts_Fields.SUCCESS)
            {
                FriendInfoChangeBDC resp = _msg.friendInfoChangeBDC;
                if (RefreshFriendInfoInMap(resp.friend))
                {
                    noticeUIRefresh(resp.friend.userid);
                }
                return true;
            }
            return false;
        }

        //关注
        public void sendFollowReq(long userid)
        {
            FollowReq req = new FollowReq()
            {
                taguserid = userid
            };
            // The lists change only in receiveFollowResp, once the server confirms.
            NetWorkManager.GetInstance().SendMessage<FollowReq>(req, receiveFollowResp);
        }

        private bool receiveFollowResp(object resp)
        {
            NotifyProtocol msg = resp as NotifyProtocol;
            if (msg.result == ProtocolConsts_Fields.SUCCESS)
            {
                FollowResp _resp = msg.followResp;
                // Appends the target, caches its record, then sets the follower bit; the bit comes
                // after the merge so it is not overwritten.
                follower.Add(_resp.tagfriend.userid);
                addFriendInfoToMap(_resp.tagfriend);
                userAddFollower(_resp.tagfriend.userid);

                noticeUIRefresh(_resp.tagfriend.userid);
                Singleton2Mono<FlyLblStack>.GetInstance().StackPush("关注成功", 0.0f, 1f, 50f, new Vector3(0, 0, 0), new Vector3(2f, 2f, 2f), IView.Root);
                NotificationCenter.GetInstance().DispatchEvent(UiMsgType.FollowRefresh.ToString());
            }
            else
            {
                Singleton2Mono<FlyLblStack>.GetInstance().StackPush(localization.getValue(121), 0.0f, 1f, 50f, new Vector3(0, 0, 0), new Vector3(2f, 2f, 2f), IView.Root);
                Debuger.LogWarning(msg.msg);
                NotificationCenter.GetInstance().DispatchEvent(UiMsgType.FollowRefresh_Fail.ToString());
            }
            // Runs on both branches, so the server message also shows as a floating label under
            // the LevelUI object.
            FlyLblCtrl.Show(msg.msg, 0.0f, 1f, 50f, new Vector3(0, 0, 0), new Vector3(2f, 2f, 2f), GameObject.Find("LevelUI"));
            return true;
        }

        //关注通知
        private bool receiveFollowBDC(NotifyProtocol _msg)
        {
            if (MSG_CommndManager.getInstance().commndType.ContainsKey(_msg.protocolId) &&
                _msg.result == ProtocolConsts_Fields.SUCCESS)
            {
                FollowBDC resp = _msg.followBDC;
                // The Contains check keeps fans free of duplicates when the broadcast repeats, and
                // userAddFans is idempotent for the same case.
                if (!fans.Contains(resp.followfriend.userid))
                    fans.Add(resp.followfriend.userid);
                Debuger.Log(resp.followfriend.userid + "关注了你");
                addFriendInfoToMap(resp.followfriend);
                userAddFans(resp.followfriend.userid);
                // FansFollow fires before the page refresh check.
                noticeFollow(resp.followfriend.userid);

                noticeUIRefresh(resp.followfriend.userid);
                return true;
            }
            return false;
        }

        //取关
        public void sendCancelFollowReq(long userid)
        {
            CancelFollowReq req = new CancelFollowReq()
            {
                taguserid = userid
            };
            NetWorkManager.GetInstance().SendMessage<CancelFollowReq>(req, receiveCancelFollowResp);
        }

        private bool receiveCancelFollowResp(object resp)
        {
            NotifyProtocol msg = resp as NotifyProtocol;
            if (msg.result == ProtocolConsts_Fields.SUCCESS)
            {
                CancelFollowResp _resp = msg.cancelFollowResp;
                // Removes the id from follower and toggles the follower bit off. It then asks for
                // the user's profile, with no request if that profile is already cached, and
                // fetches missing profiles for the visible page.
                follower.Remove(_resp.tagUserid);

                userPlusFollower(_resp.tagUserid);
                //拉取最新信息
                getUserInfo(_resp.tagUserid);
                noticeUIRefresh(_resp.tagUserid);

                //刷新当前列表信息
                sendFriendInfoReq(curFriend.ToArray());
                Singleton2Mono<FlyLblStack>.GetInstance().StackPush("取消关注成功", 0.0f, 1f, 50f, new Vector3(0, 0, 0), new Vector3(2f, 2f, 2f), IView.Root);
                NotificationCenter.GetInstance().DispatchEvent(UiMsgType.FollowRefresh.ToString());
            }
            else
            {
                Debuger.LogWarning(msg.msg);
                NotificationCenter.GetInstance().DispatchEvent(UiMsgType.FollowRefresh_Fail.ToString());
            }
            return true;
        }

        //取关通知
        private bool receiveCancelFollowBDC(NotifyProtocol _msg)
        {
            if (MSG_CommndManager.getInstance().commndType.ContainsKey(_msg.protocolId) &&
                _msg.result == ProtocolConsts_Fields.SUCCESS)
            {
                CancelFollowBDC resp = _msg.cancelFollowBDC;
                Debuger.Log(resp.followUserid + "取消了对你关注");
                // The Contains guard makes a repeated broadcast a no-op, which also keeps
                // userPlusFans from toggling the fan bit back on.
                if (fans.Contains(resp.followUserid))
                {
                    fans.Remove(resp.followUserid);

                    userPlusFans(resp.followUserid);
                    //删除数据
                    noticeCancelFollow(resp.followUserid);
                    noticeUIRefresh(resp.followUserid);
                    //刷新当前列表信息
                    sendFriendInfoReq(curFriend.ToArray());
                }
                return true;
            }
            return false;
        }

        //发起拉取好友ID信息，用于获取个人信息，判断用户存在U
        private void sendFriendInfoReq(params long[] userid)
        {
            // Only ids without a cached profile go into the request. Example: for ids {5, 7}, with
            // 5 cached and 7 missing, only 7 is sent. When nothing is missing, no request is sent
            // and the ready events fire right away, the same events a reply would produce.
            FriendInfoReq req = new FriendInfoReq();
            for (int i = 0; i < userid.Length; i++)
            {
                if (!IsFriendInMap(userid[i]))
                {
                    req.userid.Add(userid[i]);
                    //向服务器取用户数据
                }
            }
            if (req.userid.Count == 0)
            {
                checkUserIsReady(userid);
                checkCurFrinedIsReady();
                return;
            }
            NetWorkManager.GetInstance().SendMessage<FriendInfoReq>(req, receiveFriendInfoResp);
        }

        private bool receiveFriendInfoResp(object resp)
        {
            NotifyProtocol msg = resp as NotifyProtocol;
            if (msg.result == ProtocolConsts_Fields.SUCCESS)
            {
                FriendInfoResp _resp = msg.friendInfoResp;
                for (int i = 0; i < _resp.info.Count; i++)
                {
                    // Records with a null profile are still cached, so IsFriendInMap keeps
                    // treating them as missing and a later call requests them again.
                    if (_resp.info[i].friend == null)
                    {
                        Debug.Log("null = " + _resp.info[i].userid);
                    }
                    addFriendInfoToMap(_resp.info[i]);
                }
                // Called with no ids, so GetFriendInfo is always dispatched after a successful
                // reply; RefreshFriend follows only if the visible page is empty or fully cached.
                checkUserIsReady();
                checkCurFrinedIsReady();
            }
            else
            {
                Debug.Log(msg.msg);
                Debuger.LogError(msg.msg);
            }
            return true;
        }

        //从服务器重获得用户信息
        public void RegetUserInfo(params long[] userId)
        {
            // Dropping the cached profiles first makes sendFriendInfoReq request these ids even if
            // they were present.
            RemoveFriendInMap(userId);
            sendFriendInfoReq(userId);
        }

        //检查或拉取userid用户的信息
        public void getUserInfo(params long[] userId)
        {
            // Requests only uncached ids; if all are cached, the ready events fire at once.
            sendFriendInfoReq(userId);
        }

        //显示一页已知用户的信息
        public void showPage(params long[] userId)
        {
            // Stores a closure that copies the given ids into curAllFriend and curFriend and runs
            // it at once; missing profiles for the page are fetched afterwards.
            getCurFriendList_CallBack=()=>
            {
                CurAllFriend.Clear();
                CurAllFriend.AddRange(userId);
                ResetCurFriend(CurAllFriend.ToArray());
            };
            if (getCurFriendList_CallBack != null)
                getCurFriendList_CallBack();
            sendFriendInfoReq(curFriend.ToArray());
        }
        //显示前面指定个数的好友信息
        public bool showPage(FriendRelationshipType type, int head, int end, bool isFriend, string keyword)
        {
            // Rejects inverted ranges before any state changes; other out-of-range bounds are
            // clamped later.
            if (head > end)
            {
                Debuger.LogError("showPage error head > end");
                return false;
            }
            Debuger.Log("闭包参数委托");
            Debuger.Log(type);
            Debuger.Log(head);
            Debuger.Log(end);
            Debuger.Log(isFriend);
            Debuger.Log(keyword);


            // The closure picks the source for curAllFriend. With a keyword it filters search
            // results: FANS with isFriend keeps results this account also follows, and FOLLOWER
            // with isFriend keeps results that are also fans. Without a keyword it uses the mutual
            // list, fans or follower. STRANGER always uses searchFriend.
            getCurFriendList_CallBack = () =>
            {
                if (keyword != null && keyword.Length > 0)
                {
                    switch (type)
                    {
                        case FriendRelationshipType.STRANGER:
                            CurAllFriend.Clear();
                            CurAllFriend.AddRange(searchFriend);
                            break;
                        case FriendRelationshipType.FANS:
                            CurAllFriend.Clear();
                            if (isFriend)
                                CurAllFriend.AddRange(
                                    searchFriend.Intersect(follower));
                            else
                                CurAllFriend.AddRange(searchFriend);
                            break;
                        case FriendRelationshipType.FOLLOWER:
                            CurAllFriend.Clear();
                            if (isFriend)
                                CurAllFriend.AddRange(
                                    searchFriend.Intersect(fans));
                            else
                                CurAllFriend.AddRange(searchFriend);
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    switch (type)
                    {
                        case FriendRelationshipType.STRANGER:
                            CurAllFriend.Clear();
                            CurAllFriend.AddRange(searchFriend);
                            break;
                        case FriendRelationshipType.FANS:
                            CurAllFriend.Clear();
                            if (isFriend)
                                CurAllFriend.AddRange(RefreshFriend());
                            else
                                CurAllFriend.AddRange(fans);
                            break;
                        case FriendRelationshipType.FOLLOWER:
                            CurAllFriend.Clear();
                            if (isFriend)
                                CurAllFriend.AddRange(RefreshFriend());
                            else
                                CurAllFriend.AddRange(follower);
                            break;
                        default:
                            break;
                    }
                }
                if (CurAllFriend.Count > 0)
                {
                    // Clamp example with 5 ids: head 10 and end 20 give head min(10,3)=3 and end
                    // min(20,4)=4, so 2 items from index 3. With 1 id, both become 0. A head
                    // beyond Count-2 is capped there, so the slice then holds the last two ids.
                    head = Math.Max(Math.Min(head, CurAllFriend.Count - 2), 0); //保证开头不会太大
                    end = Math.Max(Math.Min(end, CurAllFriend.Count - 1), head);
                    ResetCurFriend(CurAllFriend.GetRange(head, (end - head) + 1).ToArray());
                }
                else
                    ResetCurFriend(CurAllFriend.ToArray());
            };
            // With a keyword the closure waits for receiveSearchFriendResp, and the search scope
            // follows type; any other type sends nothing.
            if (keyword != null && keyword.Length > 0)
            {
                if (keyword != null && keyword.Length > 0)
                {
                    switch (type)
                    {
                        case FriendRelationshipType.STRANGER:
                            sendSearchFriendReq(keyword, SearchType.SearchALL);
                            break;
                        case FriendRelationshipType.FANS:
                            sendSearchFriendReq(keyword, SearchType.SearchFANS);
                            break;
                        case FriendRelationshipType.FOLLOWER:
                            sendSearchFriendReq(keyword, SearchType.SearchFOLLOWER);
                            break;
                        default:
                            break;
                    }
                }
            }
            else
            {
                switch (type)
                {
                    case FriendRelationshipType.STRANGER:
                        // STRANGER without a keyword clears the results, so the page comes out
                        // empty and no profiles are fetched.
                        searchFriend = new List<long>();
                        if (getCurFriendList_CallBack != null)
                            getCurFriendList_CallBack();
                        break;
                    case FriendRelationshipType.FANS:
                        // Fan and follower pages are built at once from the cached lists, and then
                        // missing profiles are fetched for the visible slice.
                        if (getCurFriendList_CallBack != null)
                            getCurFriendList_CallBack();
                        sendFriendInfoReq(curFriend.ToArray());
                        break;
                    case FriendRelationshipType.FOLLOWER:
                        if (getCurFriendList_CallBack != null)
                            getCurFriendList_CallBack();
                        sendFriendInfoReq(curFriend.ToArray());
                        break;
                    default:
                        break;
                }
            }
            // Returns true even when type matches no case and nothing happens.
            return true;
        }

        //粉丝通知界面
        public void noticeUIRefresh(long userid)
        {
            // Only ids on the visible page trigger the readiness check, which dispatches
            // RefreshFriend once the page is fully cached.
            if (curFriend.Contains(userid))
            {
                checkCurFrinedIsReady();
            }
        }

        public void noticeCancelFollow(long userid)
        {
            // The null checks let the hooks stay unsubscribed.
            if (FansCancelFollow != null)
                FansCancelFollow(userid);
        }

        public void noticeFollow(long userid)
        {
            if (FansFollow != null)
                FansFollow(userid);
        }
    }
}
