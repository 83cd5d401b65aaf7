/*
 * Tests the chat handler on a minimal scene rather than a full game session. Start loads the
 * tables, a player with userId 42 and the ctrl object's pools, then connects to a loopback server.
 * Receive pushes a private-chat notification as the server and runs frames until the history
 * grows. Texts filters that history by sender. The tests check per-sender order, the chat red
 * point and bubble, and that sending appends locally and reaches the server.
 */
using System.Collections.Generic;
using com.melretra.server.yangyang.client;
using com.melretra.server.yangyang.pub.util.consts;
using com.melretra.yangyang.protobuf;
using Sky.Privirex;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class ChatTests
	{
		// A signed-in player, the tables and prefabs loaded, an empty chat history, and the "ctrl"
		// object's red-point store (filled as on login) and NetWorkManager connected to a loopback server.
		static LoopbackServer Start()
		{
			TestEnv.Fresh();
			SheepJsonDate.setDic(GameLoadResource.TextArrConvertDic(Resources.LoadAll<TextAsset>("GameDate")));
			NetworkGameData.Users = new PlayerInfo { userId = 42 };
			new GameObject("UI Root");
			GameObject ctrl = new GameObject("ctrl");
			ctrl.AddComponent<MemoryPool>();
			ctrl.AddComponent<BDCProccesser>();
			// Debug is on only for MemoryPool's init and is reset straight after.
			Option.Debug = true;
			MemoryPool.Instance.init();
			Option.Debug = false;
			LoopbackServer server = new LoopbackServer(ctrl);
			BDCProccesser.Instance.InitData();
			// ChatHandler is reached through a static Instance, so history from an earlier test is
			// cleared here.
			ChatHandler.cleanChat();
			return server;
		}

		// A private message from userId, pushed by the server.
		static void Receive(LoopbackServer server, long userId, string text)
		{
			// The count taken first lets the wait below finish on exactly one new entry.
			int before = ChatHandler.Instance.getHistoryWordsItemInfoList().Count;
			SendChatMsgBDC bdc = new SendChatMsgBDC { msg = new ChatMsgInfo { userid = userId, text = text, target = Consts_Fields.CHAT_TARGET_PRIVATE } };
			server.Send(new NotifyProtocol { protocolId = ProtocolConsts_Fields.PROTOCOL_CHAT_MSG_BDC, messageId = -1, result = ProtocolConsts_Fields.SUCCESS, sendChatMsgBDC = bdc });
			LoopbackServer.FramesUntil(() => ChatHandler.Instance.getHistoryWordsItemInfoList().Count > before);
		}

		static List<string> Texts(long userId)
		{
			// History entries keep the sender id as a string, so the long is converted before
			// comparing; Beme marks the player's own lines.
			List<WordsItemInfo> all = ChatHandler.Instance.getHistoryWordsItemInfoList().FindAll(w => w.userId == userId.ToString());
			return all.ConvertAll(w => (w.Beme ? "me: " : "them: ") + w.Text);
		}

		[Fact]
		public void ReceivedMessagesLandUnderTheirSenderInOrderAndRaiseTheChatRedDot()
		{
			using (LoopbackServer server = Start())
			{
				Receive(server, 7, "hi");
				Receive(server, 9, "yo");
				Receive(server, 7, "again");

				Assert.Equal(new[] { "them: hi", "them: again" }, Texts(7));
				Assert.Equal(new[] { "them: yo" }, Texts(9));
				Assert.Equal("again", ChatHandler.Instance.getLastChatItemInfo(7).Text);
				// Each received message raises the red point, whatever its sender, so three pushes
				// give 3. The bubble holds the latest sender, 7.
				Assert.Equal(3, BDCProccesser.Instance.GetRedPointData(BDCProccesser.RP_SOCIAL_NEW_CHAT));
				Assert.Equal("7", BDCProccesser.Instance.GetBunbbleData(BDCProccesser.BUBBLE_SOCIAL_NEW_CHAT));
			}
		}

		[Fact]
		public void SentMessageLandsAfterTheFriendsMessageAndGoesToTheServer()
		{
			using (LoopbackServer server = Start())
			{
				Receive(server, 7, "hi");
				Receive(server, 9, "yo");
				// The friend is set before showChat so the chat opens on user 7's conversation.
				SocialCtrl.Instance.curFriendItem = new Friend { userid = 7 };
				ChatHandler.Instance.showChat();
				ChatHandler.Instance.transform.Find("input").GetComponent<UIInput>().value = "hello";

				ChatHandler.Instance.onClickBtn_Send();
				ReqProtocol req = server.Read();
				// Other requests may reach the server first, so reads continue until the chat
				// request appears.
				while (req.sendChatMsgReq == null)
					req = server.Read();

				Assert.Equal(new[] { "them: hi", "me: hello" }, Texts(7));
				Assert.Equal(new[] { "them: yo" }, Texts(9));
				Assert.Equal(7, req.sendChatMsgReq.tagUserid);
				Assert.Equal("hello", req.sendChatMsgReq.text);
				// Two received messages raised the red point; after opening the chat and sending,
				// it reads 1.
				Assert.Equal(1, BDCProccesser.Instance.GetRedPointData(BDCProccesser.RP_SOCIAL_NEW_CHAT));
			}
		}
	}
}
