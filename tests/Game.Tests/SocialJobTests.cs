/*
 * Drives the social screen through clicks and typed input on a live GameSession, while a RawClient
 * signed in on the same server plays the other side: it sends requests with Ask and waits for
 * pushed messages with Until. Each test opens a Session and disposes it at the end, so the Social
 * screen is exited before the client and the game shut down. The helpers build on each other: Type
 * sets an input and runs a frame, Search opens the find tab and types an id, FindById waits for
 * the card, and InviteAccepted runs a whole invitation that the other side accepts. UI paths are
 * hierarchy strings built from the constants.
 */
using System;
using com.melretra.server.yangyang.pub.util.consts;
using com.melretra.yangyang.protobuf;
using Sky.Privirex;
using UnityEngine;
using Xunit;
using HandleMsg = yangyang.Type.HandleMsg;

namespace Game.Tests
{
	// The social jobs as a user runs them, the other player being a raw client on the same server.
	public class SocialJobTests
	{
		const string Menu = "UI Root/MainMenu/Bottom/Menu/menu_social";
		/// <summary>
		/// Card and Chat are appended to Right, so a moved right container needs only Right
		/// changed.
		/// </summary>
		const string Right = "UI Root/Social/content/right_container";
		const string Card = Right + "/playerInfo_container";
		const string Chat = Right + "/chat_container";
		const string Popup = "UI Root/PopupTip";

		// A signed-in Player with no chat history from earlier sessions, and the other player.
		sealed class Session : IDisposable
		{
			public readonly GameSession Game = new GameSession();
			/// <summary>
			/// Set in the constructor because it needs Game.TcpPort, which exists once the field
			/// initializer above has run.
			/// </summary>
			public readonly RawClient Other;

			public Session()
			{
				// The client connects before the Player logs in, under its own device name, so the
				// two sides are distinct guests on one server.
				Other = RawClient.Guest(Game.TcpPort, "other-device");
				ChatHandler.cleanChat();
				Game.LoginAsGuest();
			}

			// Leaves the Social screen as a user does, so that its listeners come off the game's static hubs.
			public void Dispose()
			{
				// Click is attempted only when the Social root exists; the client is disposed
				// before the game session it is connected to.
				if (Game.Find("UI Root/Social") != null)
					Game.Click("UI Root/Social/btn_exit");
				Other.Dispose();
				Game.Dispose();
			}
		}

		static void Type(GameSession game, string input, string text)
		{
			// Sets the value directly rather than through key input, then runs one frame so the
			// next step sees the new value.
			game.Find(input).GetComponent<UIInput>().value = text;
			Player.Program.Frames(1);
		}

		// Social, find tab, the id typed.
		static void Search(GameSession game, long userId)
		{
			game.Click(Menu);
			game.Click("UI Root/Social/content/LeftTabs/tab_findfriend/btn_");
			// The id goes in as decimal text and no button is pressed, so the typed value alone
			// must start the search.
			Type(game, Right + "/findfriend/seach_/input", userId.ToString());
		}

		// The player's card, found by id.
		static void FindById(GameSession game, long userId)
		{
			Search(game, userId);
			// Waits on the card's id label rather than on the result row, so callers can read the
			// card at once.
			GameSession.Until(() => game.Find(Card + "/info_container/id/lbl_val") != null);
		}

		static string Fly(GameSession game)
		{
			// Waits for the cloned fly label to exist before reading it, since it appears only
			// once a reply has arrived.
			GameSession.Until(() => game.Find("UI Root/FlyLbl(Clone)/Label") != null);
			return game.Text("UI Root/FlyLbl(Clone)/Label");
		}

		[Fact]
		public void FindingAPlayerByIdShowsTheirRowAndCard()
		{
			using (Session session = new Session())
			{
				GameSession game = session.Game;
				RawClient other = session.Other;
				FindById(game, other.Player.userId);

				// Grid/0 is the first result row; the card and the top bar both show the same
				// player.
				Assert.Equal(other.Player.nickName, game.Text(Right + "/findfriend/ScrollView/Grid/0/center/name"));
				Assert.Equal(other.Player.userId.ToString(), game.Text(Card + "/info_container/id/lbl_val"));
				Assert.Equal(other.Player.nickName, game.Text(Right + "/top/lbl_name"));
			}
		}

		[Fact]
		public void SearchingAnUnknownIdFliesTheServersRefusalAndListsNoOne()
		{
			using (Session session = new Session())
			{
				GameSession game = session.Game;
				// The id is assumed to belong to no user, so the server's refusal text is what the
				// fly label shows.
				Search(game, 99999);

				Assert.Equal("USER_NOT_EXIST", Fly(game));
				Assert.Empty(FriendSys.getInstance().CurAllFriend);
			}
		}

		[Fact]
		public void ANewFanRaisesTheRedDotAndIsFollowedBackAndUnfollowedFromTheFansTab()
		{
			using (Session session = new Session())
			{
				GameSession game = session.Game;
				RawClient fan = session.Other;
				long me = NetworkGameData.Users.userId;
				// The fan follows the Player over the raw protocol; the menu's red dot should then
				// count exactly one.
				fan.Ask(ProtocolConsts.PROTOCOL_FRIEND_FOLLOW_REQ, r => r.followReq = new FollowReq { taguserid = me });
				GameSession.Until(() => game.Find(Menu + "/redpoint/lbl_num") != null);
				Assert.Equal("1", game.Text(Menu + "/redpoint/lbl_num"));

				game.Click(Menu);
				game.Click(Right + "/relation/top/tab_fans");
				GameSession.Until(() => game.Text(Right + "/relation/follows/Grid/0/center/name") == fan.Player.nickName);
				// Opening the fans tab must clear the new-fans red point back to zero.
				Assert.Equal(0, BDCProccesser.Instance.GetRedPointData(BDCProccesser.RP_SOCIAL_NEW_FANS));

				game.Click(Right + "/relation/follows/Grid/0");
				// Before following back, the card's follow button shows the follow text.
				Assert.Equal("关注", game.Text(Card + "/bottom_container/btn_follow/Label"));
				game.Click(Card + "/bottom_container/btn_follow");
				// The fan receives a follow message naming the Player, and only then does the
				// label switch to the unfollow text.
				Assert.Equal(me, fan.Until(np => np.followBDC != null).followBDC.followfriend.userid);
				GameSession.Until(() => game.Text(Card + "/bottom_container/btn_follow/Label") == "取消关注");

				game.Click(Card + "/bottom_container/btn_follow");
				Assert.Equal(me, fan.Until(np => np.cancelFollowBDC != null).cancelFollowBDC.followUserid);
				GameSession.Until(() => game.Text(Card + "/bottom_container/btn_follow/Label") == "关注");
				// After unfollowing, the label returns and the follower list is expected to be
				// empty.
				Assert.Empty(FriendSys.getInstance().follower);
			}
		}

		[Fact]
		public void AMessageShowsInTheMenuBubbleWhichOpensTheChatToAnswerIt()
		{
			using (Session session = new Session())
			{
				GameSession game = session.Game;
				RawClient other = session.Other;
				long me = NetworkGameData.Users.userId;
				// The request's target field is an int, hence the cast of the Player's id.
				other.Ask(ProtocolConsts.PROTOCOL_CHAT_SEND_MSG_REQ, r => r.sendChatMsgReq = new SendChatMsgReq { tagUserid = (int)me, text = "hi there", target = Consts_Fields.CHAT_TARGET_PRIVATE });
				// The wait checks the text as well as the presence, so a bubble that shows other
				// content does not end it.
				GameSession.Until(() => game.Find(Menu + "/bubble/lbl_content") != null && game.Text(Menu + "/bubble/lbl_content") == "hi there");
				Assert.Equal(other.Player.nickName, game.Text(Menu + "/bubble/lbl_title"));

				game.Click(Menu + "/bubble");
				// Clicking the bubble opens the chat, with the message as an item_other row and
				// the sender first in recent chats.
				GameSession.Until(() => game.Find(Chat + "/ScrollView/Grid/item_other(Clone)/lbl_text") != null);
				Assert.Equal("hi there", game.Text(Chat + "/ScrollView/Grid/item_other(Clone)/lbl_text"));
				Assert.Equal(other.Player.nickName, game.Text(Right + "/recentchat/ScrollView/Grid/0/center/name"));

				Type(game, Chat + "/input", "hello back");
				game.Click(Chat + "/btn_send");
				// The reply must reach the other client with the Player as sender and also show
				// locally as an item_me row.
				ChatMsgInfo got = other.Until(np => np.sendChatMsgBDC != null).sendChatMsgBDC.msg;
				Assert.Equal("hello back", got.text);
				Assert.Equal(me, got.userid);
				Assert.Equal("hello back", game.Text(Chat + "/ScrollView/Grid/item_me(Clone)/lbl_text"));
			}
		}

		[Fact]
		public void AnInvitationWaitsInAPopupUntilItIsCancelled()
		{
			using (Session session = new Session())
			{
				GameSession game = session.Game;
				RawClient other = session.Other;
				FindById(game, other.Player.userId);
				game.Click(Right + "/top/btn_invite");
				// The other side is told the invitation waits for acceptance, and the Player sees
				// a popup naming them.
				Assert.Equal((int)HandleMsg.Wait_For_Accept, other.Until(np => np.invitemessageBDC != null).invitemessageBDC.handleMsg);
				GameSession.Until(() => game.Find(Popup) != null);
				Assert.Equal("等待" + other.Player.nickName + "接受邀请中", game.Text(Popup + "/Content/lbl_content"));

				game.Click(Popup + "/btn_cancel");
				// Cancelling pushes a Cancel to the other side, and the test waits for the popup
				// to close.
				Assert.Equal((int)HandleMsg.Cancel, other.Until(np => np.invitemessageBDC != null).invitemessageBDC.handleMsg);
				GameSession.Until(() => game.Find(Popup) == null);
				Assert.Null(game.Find(Popup));
			}
		}

		// The Player invites the other player from their card, who accepts: the id of their table.
		static long InviteAccepted(GameSession game, RawClient other)
		{
			FindById(game, other.Player.userId);
			game.Click(Right + "/top/btn_invite");
			GameSession.Until(() => game.Find(Popup) != null);
			Assert.Equal("等待" + other.Player.nickName + "接受邀请中", game.Text(Popup + "/Content/lbl_content"));
			Assert.Equal((int)HandleMsg.Wait_For_Accept, other.Until(np => np.invitemessageBDC != null).invitemessageBDC.handleMsg);
			// The other side accepts over the raw protocol; the returned value is the roomId from
			// the accept response, i.e. the invited table.
			return other.Ask(ProtocolConsts.PROTOCOL_GAME_AGREE_FIGHT_REQ, r => r.agreeInvitemessageReq = new AgreeInvitemessageReq { inviterid = NetworkGameData.Users.userId, handleMsg = (int)HandleMsg.Accept }).agreeInvitemessageResp.roomId;
		}

		[Fact]
		public void AfterAnInvitedBattleTheNextInvitationIsAcceptedToo()
		{
			using (Session session = new Session())
			{
				GameSession game = session.Game;
				RawClient other = session.Other;
				long table = InviteAccepted(game, other);
				// The other side enters the invite table and prepares, which brings the Player
				// into the level screen.
				other.Ask(ProtocolConsts.PROTOCOL_ROOM_ENTER_ROOM_REQ, r => r.enterTableReq = new EnterTableReq { roomType = Consts_Fields.ROOM_TYPE_INVITE, tableId = table });
				other.Ask(ProtocolConsts.PROTOCOL_GAME_PREPARE_REQ, r => r.gamePrepareReq = new GamePrepareReq());
				GameSession.Until(() => game.Find("UI Root/LevelUI") != null);
				other.Ask(ProtocolConsts.PROTOCOL_GAME_RESOURCSE_LOAD_REQ, r => r.resourceLoadedReq = new ResourceLoadedReq());
				// Once resources are loaded, the battle is driven; the other side gives up so the
				// game-over screen appears.
				BattleJobTests.Battle();
				other.Ask(ProtocolConsts.PROTOCOL_GAME_PLAYER_PUT_DOWN_REQ, r => r.playerGiveUpReq = new PlayerGiveUpReq());
				GameSession.Until(() => game.Find("UI Root/LevelUI/GameOver/tips") != null);
				game.Click("UI Root/LevelUI/GameOver/tips");
				game.Click("UI Root/LevelUI/GameOver/Btn/exit");
				// After the game-over exit the Social screen returns and is closed, so the second
				// invitation starts from the main menu.
				GameSession.Until(() => game.Find("UI Root/Social/btn_exit") != null);
				game.Click("UI Root/Social/btn_exit");

				long second = InviteAccepted(game, other);
				GameSession.Until(() => game.Find("UI Root/Match") != null);
				// The second invitation must land in the Match view on the new table, not on the
				// earlier one.
				Assert.Equal(second, RuntimeGameData.TableId);
				Assert.Equal(MatchView.PrefabName, ViewManager.GetCurView().view.name);
			}
		}

		[Fact]
		public void AfterLeavingAnInvitedTableTheNextInvitationIsSentToo()
		{
			using (Session session = new Session())
			{
				GameSession game = session.Game;
				RawClient other = session.Other;
				long table = InviteAccepted(game, other);
				other.Ask(ProtocolConsts.PROTOCOL_ROOM_ENTER_ROOM_REQ, r => r.enterTableReq = new EnterTableReq { roomType = Consts_Fields.ROOM_TYPE_INVITE, tableId = table });
				// Waits for the match state to reach InTable as well as for the Match view, so the
				// exit button is meaningful.
				GameSession.Until(() => game.Find("UI Root/Match") != null && MatchCtrl.Instance.MatchState == MatchCtrl.MatchStateEnum.InTable);
				other.Ask(ProtocolConsts.PROTOCOL_ROOM_EXIT_ROOM_REQ, r => r.exitTableReq = new ExitTableReq());
				// The exit button is enabled only after the other side has left the table.
				GameSession.Until(() => game.Find("UI Root/Match/btn_exit").GetComponent<UIButton>().enabled);
				game.Click("UI Root/Match/btn_exit");
				GameSession.Until(() => game.Find("UI Root/Match") == null);
				// Social may or may not be showing after the Match view closes, so it is exited
				// only if present.
				if (game.Find("UI Root/Social") != null)
					game.Click("UI Root/Social/btn_exit");

				long second = InviteAccepted(game, other);
				GameSession.Until(() => game.Find("UI Root/Match") != null);
				Assert.Equal(second, RuntimeGameData.TableId);
			}
		}

		[Fact]
		public void AnInvitationPopupRefusedAndThenAcceptedLeadsToTheInvitedTable()
		{
			using (Session session = new Session())
			{
				GameSession game = session.Game;
				RawClient other = session.Other;
				long me = NetworkGameData.Users.userId;
				other.Ask(ProtocolConsts.PROTOCOL_GAME_INVITE_FIGHT_REQ, r => r.invitemessageReq = new InvitemessageReq { taguserid = me });
				GameSession.Until(() => game.Find(Popup + "/btn_confirm") != null);
				Assert.Equal(other.Player.nickName + "向你发起挑战", game.Text(Popup + "/Content/lbl_content"));
				// Cancelling an incoming invitation sends Refuse to the inviter and closes the
				// popup.
				game.Click(Popup + "/btn_cancel");
				Assert.Equal((int)HandleMsg.Refuse, other.Until(np => np.invitemessageBDC != null).invitemessageBDC.handleMsg);
				GameSession.Until(() => game.Find(Popup) == null);

				other.Ask(ProtocolConsts.PROTOCOL_GAME_INVITE_FIGHT_REQ, r => r.invitemessageReq = new InvitemessageReq { taguserid = me });
				GameSession.Until(() => game.Find(Popup + "/btn_confirm") != null);
				game.Click(Popup + "/btn_confirm");
				// Confirming the second invitation sends Accept; the roomId in that push must
				// become the Player's table.
				InvitemessageBDC accepted = other.Until(np => np.invitemessageBDC != null).invitemessageBDC;
				GameSession.Until(() => game.Find("UI Root/Match") != null);

				Assert.Equal((int)HandleMsg.Accept, accepted.handleMsg);
				Assert.Equal(accepted.roomId, RuntimeGameData.TableId);
				// The current room must be the invite room type.
				Assert.Equal(Consts_Fields.ROOM_TYPE_INVITE, RoomChooseMgr.Instance.CurRoom.id);
				Assert.Equal(MatchView.PrefabName, ViewManager.GetCurView().view.name);
			}
		}
	}
}
