/*
 * Drives a recent-chat list panel. ShowView resets the selection and search state, registers a
 * friend-refresh listener and a chat-history callback, shows the view and requests chat history;
 * OutView removes both listeners. Each friend refresh rebuilds ChatList from the friend system,
 * filtered by nickname when a search key is set. It then restores the selected index and either
 * springs to a pending user or redraws the list. setFriendItemMsg fills one item by index and
 * routes clicks to SelectFriendItem, which records the index, item and user id and tells
 * SocialCtrl.
 */
using System;
using System.Collections.Generic;
using com.melretra.yangyang.protobuf;
using UniEventDispatcher;
using XLua;

namespace Sky.Privirex
{
	public class Social_RecentChatCtrl : ICtrl
	{
		/// <summary>
		/// The constructor is private, so this is the only instance.
		/// </summary>
		public static readonly Social_RecentChatCtrl Instance = new Social_RecentChatCtrl();
		
		private Social_RecentChatView view
		{
			get
			{
				return Social_RecentChatView.Instance;
			}
		}

		private NotificationCenter wacher
		{
			get
			{
				return NotificationCenter.GetInstance();
			}
		}

		private FriendSys mgr
		{
			get
			{
				return FriendSys.getInstance();
			}
		}

        /// <summary>
        /// Set by SetJumpToUserId and consumed by the next friend refresh, so a jump happens once.
        /// </summary>
        long? jumpUserId;
		long? curUserId;
		private int curIndex;
		private IMsg curChatImsg;
		private string seachkey;

		private List<long> ChatList = new List<long>();


		private Social_RecentChatCtrl()
		{
            jumpUserId = null;
			curChatImsg = null;
		}

		/// <summary>
		/// ShowView sets this so the view animation plays only on the first refresh after showing.
		/// </summary>
		private bool ifPlayAnim;
		public void ShowView()
		{
			RegisterBDC();
			curIndex = 0;
			curUserId = null;
			curChatImsg = null;
			seachkey = null;
			view.Show();
			view.SetSeachKey(string.Empty);
			ifPlayAnim = true;
			ChatListReq();
			view.setChatTip(mgr.CurAllFriend.Count <= 0);
		}

		public void OutView()
		{
			RemoveBDC();
			view.Out();
		}

		private void RegisterBDC()
		{
            wacher.AddEventListener(UiMsgType.RefreshFriend.ToString(), FriendInfoBDC);
            ChatMsg.Instance.registerHistoryChangeBdc(ChatMsgBDC);
		}

		private void RemoveBDC()
		{
            wacher.RemoveEventListener(UiMsgType.RefreshFriend.ToString(), FriendInfoBDC);
            ChatMsg.Instance.DelHistoryChangeBdc(ChatMsgBDC);
		}

		public void ChatListReq()
		{
			ChatHandler.Instance.ChatHistoryReq();
		}

        private void ChatMsgBDC(int chatNum, string userId)
        {
			ChatListReq();
			view.setChatTip(mgr.CurAllFriend.Count <= 0);
        }

		public void FriendInfoBDC(object notifyPro)
		{
			if(string.IsNullOrEmpty(seachkey))
				ChatList = mgr.CurAllFriend;
			else
				ChatList = mgr.CurAllFriend.FindAll(c => mgr.MapFriend[c].friend.nickName.Contains(seachkey));

			// When curIndex no longer points at curUserId, the selection is looked up again by id.
			// For example, a selected user moving from index 3 to 1 gives curIndex 1; a user who
			// has gone gives -1, which the next line turns into 0.
			if(!(curIndex >= 0 && curIndex < ChatList.Count && ChatList[curIndex] == curUserId && curUserId.HasValue))
			if (curUserId.HasValue)
				curIndex = ChatList.FindIndex(c => c == curUserId);

			curIndex = (curIndex < 0 || curIndex >= ChatList.Count) ? 0 : curIndex;

			view.SetWrapLimit(0, ChatList.Count);
            // A pending jump takes the place of the normal redraw and scroll rounding.
            if(jumpUserId.HasValue)
            {
                JumpAndSelectTargetItem();
            }
            else
            {
   			    view.RefreshWrapChildData();
			    view.RoundScrollPos();
            }

			if(ifPlayAnim)
			{
				ifPlayAnim = false;
				view.PlayAnimation();
			}

			view.setChatTip(ChatList.Count <= 0);
		}

		public void Seach(string key)
		{
			seachkey = key;
			if(!string.IsNullOrEmpty(seachkey))
				ChatList = mgr.CurAllFriend.FindAll(c => mgr.MapFriend[c].friend.nickName.Contains(seachkey));
			else
				ChatList = mgr.CurAllFriend;

			// If the selected user is filtered out, FindIndex leaves curIndex at -1 here.
			if (curUserId.HasValue)
				curIndex = ChatList.FindIndex(c => c == curUserId);

			view.SetWrapLimit(0, ChatList.Count);
			view.ResetScrollView();
		}

		public void RefreshChatData()
		{
			view.RefreshWrapChildData();
		}

		void SelectFriendItem(IMsg im)
		{
			// The previous item is deselected before the new one is marked.
			if(curChatImsg != null)
				(curChatImsg as RecentChatItemMsg).setSelect(false);
		
			((RecentChatItemMsg)(curChatImsg = im)).setSelect(true);

			Friend result = mgr.MapFriend[ChatList[im.index]];
		
			curIndex = im.index;
			curChatImsg = im;
			curUserId = result.userid;

			SocialCtrl.Instance.onCurFriendItemChanged(result);
			view.SetBtnStatu_RemoveChat(result != null);
		}

        public void SetJumpToUserId(long userId)
        {
            jumpUserId = userId;
        }

        public void JumpAndSelectTargetItem()
        { 
            // Clearing jumpUserId right after use stops later refreshes from jumping again.
            curIndex = ChatList.FindIndex(c => c == jumpUserId.Value);
            jumpUserId = null;
            view.SpringToIndex(curIndex, true);
        }

		public void DeleteItem()
		{
			if(curUserId == null)
				return;
			
			long deleteId = (long) curUserId;

			// Selection moves to the next entry, or to the previous one when the deleted entry is
			// last. With Count 3, index 2 gives 1 and index 0 gives 1. With Count 1, index 0 gives
			// -1, which is clamped to 0, and the else branch then clears the selection.
			if(curIndex < ChatList.Count - 1)
				curIndex++;
			else
				curIndex--;

            curIndex = (curIndex < ChatList.Count) ? curIndex : ChatList.Count -1;

            curIndex = (curIndex >= 0) ? curIndex : 0;

			if (ChatList.Count > 1)
			{
				curUserId = ChatList[curIndex];

				Friend result = mgr.MapFriend[(long)curUserId];

				SocialCtrl.Instance.onCurFriendItemChanged(result);
				view.SetBtnStatu_RemoveChat(result != null);
			}
			else
			{
				SocialCtrl.Instance.onCurFriendItemChanged(null);
				view.SetBtnStatu_RemoveChat(false);
			}


			// The delete request is sent only after the new selection is chosen, and the list is
			// then re-requested.
			ChatHandler.Instance.delClick(deleteId);

			ChatListReq();
			view.setChatTip(mgr.CurAllFriend.Count <= 0);
		}

		public void setFriendItemMsg(IMsg im, int realIndex)
		{
			if(realIndex < 0 || realIndex >= ChatList.Count) 
				return;
	
			// The click handler is attached once per item and kept when the item is reused for
			// other indices.
			if(im.Notify == null)
				im.Notify = SelectFriendItem;


			Friend fri= mgr.MapFriend[ChatList[realIndex]];
			WordsItemInfo wii = ChatHandler.Instance.getLastChatItemInfo(fri.userid);
			im.setMsgToView(realIndex, new object[]{fri, wii});
				
			if(curIndex == realIndex)
			{
				// After ShowView, curIndex is 0 and no user is set, so filling the first item
				// selects it automatically.
				if(!curUserId.HasValue)
					SelectFriendItem(im);
				else
					(im as RecentChatItemMsg).setSelect(true);
			}
			else
			{
				(im as RecentChatItemMsg).setSelect(false);
			}
		}
    }
}
