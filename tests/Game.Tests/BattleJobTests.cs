/*
 * Plays the battle flows end to end with a `GameSession` and, where a human opponent is needed, an
 * `OtherPlayer` on a second TCP connection to the same local server. The helpers chain in order:
 * `Modes` logs in and opens the mode list, `Choose` waits for the list and picks a mode, and
 * `Battle` waits until the level is in play. `BattleWith` puts the other player's `Join` before
 * `Choose` and its `Load` after it, so both end at one table. `OtherPlayer` sends length-prefixed,
 * `DesUtil`-encrypted protobuf requests, and a background thread collects every incoming
 * `NotifyProtocol` under a lock for `Wait` and `Received` to search.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using com.melretra.server.yangyang.pub.util.consts;
using com.melretra.yangyang.protobuf;
using Sky.Privirex;
using UnityEngine;
using Xunit;
using P = com.melretra.server.yangyang.client.ProtocolConsts_Fields;
using PlayerProgram = Player.Program;

namespace Game.Tests
{
	// From the mode list into the battle and out again: matching, the lanes and props, phrases and the info card,
	// surrender, the result view, and the new player's tutorial battle.
	public class BattleJobTests
	{
		const string Level = "UI Root/LevelUI/";
		const string Over = Level + "GameOver/";

		// Logged in, from the main menu to the mode list, with the mode guide switched off (its "don't show again").
		static void Modes(GameSession game)
		{
			game.LoginAsGuest();
			Guide.setGuideUIActive(0);
			game.Click("UI Root/MainMenu/btn_start");
		}

		// The mode chosen once the list is filled: the room list sends the player on.
		static void Choose(GameSession game, string mode = "mode1")
		{
			// The `mode4` label, not the chosen mode's, is the sign that the list has been filled;
			// whichever mode is wanted is clicked only once that label has text.
			string label = "UI Root/ModelChoose/content/modes/mode4/lbl_name";
			GameSession.Until(() => game.Find(label) != null && game.Text(label) != "");
			game.Click("UI Root/ModelChoose/content/modes/" + mode);
		}

		// Playing, and taking the player's input (from the first command after the start).
		internal static gameManager Battle()
		{
			// Both the state machine's Play state and the static `bPlay` flag must hold; the
			// assert repeats the state check so the test fails at this point if play never began.
			GameSession.Until(() => gameManager.GetInstance() != null && gameManager.GetInstance().Fsm.State == GameStates.Play && gameManager.bPlay);
			Assert.Equal(GameStates.Play, gameManager.GetInstance().Fsm.State);
			return gameManager.GetInstance();
		}

		// The other player at the table waiting in the room, then this player matched with them into the battle.
		static gameManager BattleWith(GameSession game, OtherPlayer other)
		{
			Modes(game);
			other.Join(Consts_Fields.ROOM_TYPE_CLASSIC);
			Choose(game);
			// `Load` blocks until the resource-load broadcast arrives and then answers it, so it
			// is called only after this player has chosen the mode.
			other.Load();
			return Battle();
		}

		static bool Shown(string text)
		{
			GameObject root = GameObject.Find("UI Root");
			// Searches every active label under `UI Root` for the exact text, so a message
			// anywhere on screen counts.
			return root != null && root.GetComponentsInChildren<UILabel>().Any(l => l.text == text);
		}

		static bool Mine(sheep s, int lane) { return s.userId == NetworkGameData.Users.userId && s.ListId == lane; }

		/// <summary>
		/// Lane numbers map to button names, e.g. lane 2 taps `Road/button_goSheep_black2`.
		/// </summary>
		static void Lane(GameSession game, int lane) { PlayerProgram.Tap(game.Find(Level + "Road/button_goSheep_black" + lane)); }

		[Fact]
		public void LeavingTheTableGoesBackToTheModesAndMatchingAgainMeetsTheServersOpponentAndCarriesBothIntoTheLevel()
		{
			using (GameSession game = new GameSession())
			{
				Modes(game);
				Choose(game);
				// With no `OtherPlayer`, the first table's room id is recorded before leaving; the
				// second match must use a different room and meet an opponent whose nickname
				// starts with `Robot`.
				GameSession.Until(() => game.Find("UI Root/Match/btn_exit") != null && MatchCtrl.Instance.MatchState == MatchCtrl.MatchStateEnum.InTable);
				long firstTable = RuntimeGameData.Room.roomId;
				game.Click("UI Root/Match/btn_exit");
				GameSession.Until(() => ViewManager.GetCurView().name == ModelChooseView.PrefabName);
				Assert.Null(RuntimeGameData.Room);
				Assert.Equal(MatchCtrl.MatchStateEnum.Free, MatchCtrl.Instance.MatchState);

				Choose(game);
				Battle();

				Assert.NotEqual(firstTable, RuntimeGameData.Room.roomId);
				Assert.StartsWith("Robot", RuntimeGameData.ViceTeam[0].playerInfo.nickName);
				Assert.Equal(NetworkGameData.Users.nickName, GameStartHandler.Instance.lbl_player1.text);
				Assert.Equal(RuntimeGameData.ViceTeam[0].playerInfo.nickName, GameStartHandler.Instance.lbl_player2.text);
				Assert.Equal("level", ViewManager.GetCurView().scene);
			}
		}

		[Fact]
		public void ASheepPutInALaneWalksAcrossAndScoresMeetsTheOpponentsSheepAndTheCardsMoveOn()
		{
			using (GameSession game = new GameSession())
			using (OtherPlayer other = new OtherPlayer(game))
			{
				BattleWith(game, other);
				sheepCardCtrl cards = game.Find(Level + "White").GetComponent<sheepCardCtrl>();

				Lane(game, 2);
				GameSession.Until(() => sheep.sheepList.Exists(s => Mine(s, 2)));
				// One tap puts a sheep in lane 2 and moves the card index to 1; the score leaving
				// "0", with none of this player's sheep left in lane 2, shows it crossed and
				// scored.
				Assert.Equal(1, cards.CurSheepIndex);
				GameSession.Until(() => game.Text(Level + "Battlefield/title/self/score") != "0");
				Assert.NotEqual("0", game.Text(Level + "Battlefield/title/self/score"));
				Assert.DoesNotContain(sheep.sheepList, s => Mine(s, 2));

				other.Put(4);
				GameSession.Until(() => sheep.sheepList.Exists(s => s.ListId == 4));
				// The second tap waits for both the opponent's sheep in lane 4 and the card
				// cooldown, so the two sheep meet; every sheep in that lane must then be in `Hit`.
				GameSession.Until(() => cards.isCDOver());
				Lane(game, 4);
				GameSession.Until(() => sheep.sheepList.Exists(s => Mine(s, 4) && s.Fsm.State == SheepStates.Hit));
				Assert.All(sheep.sheepList.Where(s => s.ListId == 4), s => Assert.Equal(SheepStates.Hit, s.Fsm.State));
			}
		}

		[Fact]
		public void APropOnTheFieldIsPickedUpByASheepInItsLaneAndUsedFromTheBag()
		{
			using (GameSession game = new GameSession())
			{
				Modes(game);
				Choose(game, "mode4");
				GameSession.Until(() => RoomChooseMgr.Instance.CurRoom != null && RoomChooseMgr.Instance.CurRoom.id == Consts_Fields.ROOM_TYPE_PROP);
				// What the prop loadout (another job's view) does: it reads the slots, and once they are saved, matching follows.
				PropReadyMgr.Instance.InitData();
				GameSession.Until(() => PropManager.Instance.myInGamePropHole.Count > 0);
				// Matching is started by jumping straight to the match view once the prop slots
				// are filled.
				ViewManager.JumpTo(MatchView.PrefabName, ViewType.slide);
				Battle();
				Assert.NotNull(game.Find(Level + "PropBag"));

				Stopwatch wait = Stopwatch.StartNew();
				HashSet<int> sent = new HashSet<int>();
				// For up to 40 seconds, each prop on the field gets one sheep down its lane once
				// the cooldown allows; `sent` limits each prop key to one try, and the loop stops
				// as soon as any bag slot holds a prop.
				while (PropManager.Instance.myInGamePropHole.All(h => h.propnum == 0) && wait.ElapsedMilliseconds < 40000)
				{
					foreach (KeyValuePair<int, PropObject> ground in PropObjectManager.GetInstance().dicProp.Where(p => p.Value != null).ToList())
						if (game.Find(Level + "White/cd").GetComponent<CdlayerCtrl>().isCdOver() && sent.Add(ground.Key))
							Lane(game, ground.Value.lineid);
					PlayerProgram.Frames(1);
				}
				PropHole held = PropManager.Instance.myInGamePropHole.First(h => h.propnum > 0);
				int slot = PropManager.Instance.myInGamePropHole.IndexOf(held), before = held.propnum;
				// The slot shows the sprite named from the prop id, e.g. prop id 3 shows `prop_3`,
				// and clicking the slot must take exactly one off its count.
				Assert.Equal("prop_" + held.propId, game.Find(Level + "PropBag/prop" + slot + "/Img").GetComponent<UISprite>().spriteName);

				game.Click(Level + "PropBag/prop" + slot);
				GameSession.Until(() => held.propnum < before);
				Assert.Equal(before - 1, held.propnum);
				GameSession.Until(() => !game.Find(Level + "PropBag/prop0/cd").GetComponent<CdlayerCtrl>().isCdOver());
			}
		}

		[Fact]
		public void WhenNoCommandComesForLongerThanTheHeartbeatTheBattleFetchesTheCommandsAgainAndPlaysOn()
		{
			using (GameSession game = new GameSession())
			using (OtherPlayer other = new OtherPlayer(game))
			{
				gameManager battle = BattleWith(game, other);
				// `lastReGetTime` is 0 until the first refetch; frames run one at a time for up to
				// 20 seconds with no command sent, then the test waits for the loading overlay to
				// hide.
				Assert.Equal(0, battle.lastReGetTime);

				Stopwatch wait = Stopwatch.StartNew();
				while (battle.lastReGetTime == 0 && wait.ElapsedMilliseconds < 20000)
					PlayerProgram.Frames(1);
				GameSession.Until(() => !battle.loading.activeSelf);

				Assert.NotEqual(0, battle.lastReGetTime);
				Assert.Equal(GameStates.Play, battle.Fsm.State);
				// A sheep the opponent puts afterwards must still arrive, showing the battle plays
				// on after the refetch.
				other.Put(1);
				GameSession.Until(() => sheep.sheepList.Exists(s => s.userId == other.UserId));
				Assert.Contains(sheep.sheepList, s => s.userId == other.UserId);
			}
		}

		[Fact]
		public void PhrasesShowInBothBubblesAndTheOpponentsInfoCardFollowsThem()
		{
			using (GameSession game = new GameSession())
			using (OtherPlayer other = new OtherPlayer(game))
			{
				BattleWith(game, other);

				game.Click(Level + "Phrase/content/btn_handler");
				GameSession.Until(() => game.Find(Level + "Phrase/content/Scroll View/grid/item/bg") != null);
				string phrase = game.Text(Level + "Phrase/content/Scroll View/grid/item/lbl_name");
				game.Click(Level + "Phrase/content/Scroll View/grid/item/bg");
				// The chosen phrase must show in this player's bubble and reach the opponent as a
				// chat broadcast.
				GameSession.Until(() => game.Text(Level + "Phrase/bubble_self") == phrase);
				Assert.Equal(phrase, game.Text(Level + "Phrase/bubble_self"));
				Assert.Contains(other.Received, np => np.sendChatMsgBDC != null && np.sendChatMsgBDC.msg.text == phrase);

				// The second row, a copy of the first, once the panel has closed after the talk wait.
				GameSession.Until(() => game.Find(Level + "Phrase/content/Scroll View") == null);
				game.Click(Level + "Phrase/content/btn_handler");
				// The second row is named `item(Clone)` because Unity names an instantiated copy
				// after its original plus `(Clone)`.
				GameSession.Until(() => game.Find(Level + "Phrase/content/Scroll View/grid/item(Clone)/bg") != null);
				string second = game.Text(Level + "Phrase/content/Scroll View/grid/item(Clone)/lbl_name");
				game.Click(Level + "Phrase/content/Scroll View/grid/item(Clone)/bg");
				GameSession.Until(() => other.Received.Any(np => np.sendChatMsgBDC != null && np.sendChatMsgBDC.msg.text == second));
				Assert.Contains(other.Received, np => np.sendChatMsgBDC != null && np.sendChatMsgBDC.msg.text == second);
				Assert.NotEqual(phrase, second);

				// The opponent says the phrase whose id is the second entry of the comma-separated
				// `Phrase.init` setting, e.g. "5,7,9" gives 7.
				other.Say(int.Parse(SysConfigHelper.Instance.getValue("Phrase.init").Split(',')[1]));
				GameSession.Until(() => game.Text(Level + "Phrase/bubble_opp") != "");
				Assert.NotEqual(phrase, game.Text(Level + "Phrase/bubble_opp"));

				game.Click(Level + "Battlefield/title/opp/head");
				// No wait follows the head click, so the info card must carry the opponent's
				// nickname as soon as Click returns; following from it must add the opponent's id
				// to the follower list.
				Assert.Equal(RuntimeGameData.ViceTeam[0].playerInfo.nickName, game.Text(Level + "InfoCard/Content/name"));
				game.Click(Level + "InfoCard/Content/follow_btn");
				GameSession.Until(() => FriendSys.getInstance().follower.Contains(other.UserId));
				Assert.Contains(other.UserId, FriendSys.getInstance().follower);
				game.Click(Level + "InfoCard/Content/btn_close");
				Assert.Null(game.Find(Level + "InfoCard"));
			}
		}

		[Fact]
		public void EitherSideSurrendersTheOpponentFirstThenThisPlayerInTheRematch()
		{
			using (GameSession game = new GameSession())
			using (OtherPlayer other = new OtherPlayer(game))
			{
				BattleWith(game, other);
				other.GiveUp();
				// The opponent gives up first, so this player sees that surrender text and then
				// the victory view.
				GameSession.Until(() => Shown("对手已投降"));
				Assert.True(Shown("对手已投降"));
				GameSession.Until(() => game.Find(Over + "victory") != null);
				Assert.NotNull(game.Find(Over + "victory"));

				game.Click(Over + "tips");
				// For the rematch, the opponent joins a classic room before `again` is clicked and
				// answers the load after it, the same order `BattleWith` uses.
				other.Join(Consts_Fields.ROOM_TYPE_CLASSIC);
				game.Click(Over + "Btn/again");
				other.Load();
				Battle();
				game.Click(Level + "Battlefield/title/btn_surrender");
				Assert.Equal("Give up this match?", game.Text(Level + "Surrender/content/lbl_desc"));
				game.Click(Level + "Surrender/content/btn_confirm");
				GameSession.Until(() => Shown("你已投降"));
				Assert.True(Shown("你已投降"));
				GameSession.Until(() => game.Find(Over + "defeat") != null);
				Assert.NotNull(game.Find(Over + "defeat"));
				Assert.Null(game.Find(Level + "Surrender"));
			}
		}

		[Fact]
		public void TheWinnersResultShowsLootThenTheFiguresSavesTheVideoSharesAndRaisesTheRankAndExitGoesBackToTheModes()
		{
			using (GameSession game = new GameSession())
			using (OtherPlayer other = new OtherPlayer(game))
			{
				BattleWith(game, other);
				long exp = NetworkGameData.Users.exp;
				other.GiveUp();
				GameSession.Until(() => game.Find(Over + "victory/reward/gold/num") != null);
				// The winner's reward reads +30 rank and +20 gold, and the rank change view later
				// reports the experience from before the battle plus 30.
				Assert.Equal("+30", game.Text(Over + "victory/reward/rank/num"));
				Assert.Equal("+20", game.Text(Over + "victory/reward/gold/num"));

				game.Click(Over + "tips");
				Assert.Equal(NetworkGameData.Users.nickName, game.Text(Over + "analyses/main/name"));
				Assert.Equal(RuntimeGameData.ViceTeam[0].playerInfo.nickName, game.Text(Over + "analyses/vice/name"));
				Assert.Null(game.Find(Over + "analyses/main/value/foodnum"));
				GameSession.Until(() => game.Find("UI Root/RankLevelChange") != null);
				Assert.NotNull(game.Find("UI Root/RankLevelChange"));
				Assert.Equal(exp + 30, RankLevelChangeMgr.Instance.curScore);

				game.Click(Over + "Btn/save");
				GameSession.Until(() => Shown("保存成功"));
				Assert.True(Shown("保存成功"));
				game.Click(Over + "Btn/share");
				// No wait precedes this check, so sharing must have written the file under
				// `persistentDataPath` by the time Click returns.
				Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "Sceenshot.png")));

				game.Click(Over + "Btn/exit");
				GameSession.Until(() => game.Find("UI Root/ModelChoose") != null && NetworkGameData.userStatus == UserStatus.free);
				// Thirty more frames pass before the view is checked, so a later switch away from
				// the mode list would still fail the test.
				PlayerProgram.Frames(30);
				Assert.Equal("start", ViewManager.GetCurView().scene);
				Assert.Equal(ModelChooseView.PrefabName, ViewManager.GetCurView().name);
				Assert.Null(game.Find("UI Root/Match"));
				Assert.Equal(UserStatus.free, NetworkGameData.userStatus);
			}
		}

		[Fact]
		public void ANewPlayersTutorialWaitsForTheTapsThenTheRealMatchTurnsCrazyAndEndsAtItsTimeLimit()
		{
			using (GameSession game = new GameSession(returning: false))
			{
				// The tutorial's tap target is the copy of lane 3's button placed under the guide
				// mask.
				string mask = Level + "Top/Guide/Mask/button_goSheep_black3(Clone)";
				game.Click("UI Root/Login/btn_left/Login_local");
				GameSession.Until(() => game.Find(mask) != null);
				Assert.True(Guide.bGuideLevel);
				Assert.Equal(1, IngameGuide.curGuideId);
				// A hundred frames without a tap leave the guide at step 1; a tap moves it to 2 at
				// once.
				PlayerProgram.Frames(100);
				Assert.Equal(1, IngameGuide.curGuideId);

				PlayerProgram.Tap(game.Find(mask));
				Assert.Equal(2, IngameGuide.curGuideId);
				GameSession.Until(() => IngameGuide.curGuideId == 5 && game.Find(mask) != null);
				PlayerProgram.Tap(game.Find(mask));
				GameSession.Until(() => !Guide.bGuideLevel);
				// `FirstGuide` must read 0 once the tutorial ends; the default 1 given to `getVal`
				// is what a missing key would yield.
				Assert.Equal(0, PlayerPrefsManager.getVal<int>("FirstGuide", 1));

				gameManager battle = Battle();
				Assert.Equal(Consts_Fields.ROOM_TYPE_GUIDE, RuntimeGameData.Room.roomType);
				Stopwatch wait = Stopwatch.StartNew();
				bool crazy = false;
				// Frames run one at a time for up to 100 seconds until the result's tips appear,
				// and `crazy` records whether any frame had crazy mode with its word showing.
				while (game.Find(Over + "tips") == null && wait.ElapsedMilliseconds < 100000)
				{
					crazy |= battle.Mode_fsm.State == GameMode.Crazy && battle.CrazyWord.activeSelf;
					PlayerProgram.Frames(1);
				}
				Assert.True(crazy);
				Assert.Equal(GameStates.Over, battle.Fsm.State);
				Assert.NotNull(RuntimeGameData.SettleRepot);
				game.Click(Over + "tips");
				// The tutorial's result offers exit but no `again` button.
				Assert.Null(game.Find(Over + "Btn/again"));
				Assert.NotNull(game.Find(Over + "Btn/exit"));
			}
		}
	}

	// Another device on the same server speaking the game's protocol: the opponent in a two-player battle.
	sealed class OtherPlayer : IDisposable
	{
		readonly TcpClient client;
		readonly ProtoBuf.Meta.RuntimeTypeModel ser = ProtoBuf.Meta.TypeModel.Create();
		readonly List<NotifyProtocol> received = new List<NotifyProtocol>();
		public readonly long UserId;
		int messageId;

		/// <summary>
		/// A copy is taken under the lock, since the reader thread appends to the list at any time.
		/// </summary>
		public NotifyProtocol[] Received { get { lock (received) return received.ToArray(); } }

		public OtherPlayer(GameSession game)
		{
			// Connects to the game's server on this machine, starts the reader before sending, and
			// registers a fresh account to learn its user id from the register response.
			client = new TcpClient("127.0.0.1", game.TcpPort);
			new Thread(Read) { IsBackground = true }.Start();
			Send(P.PROTOCOL_REGISTER_REQ, new ReqProtocol { registerReq = new RegisterReq { type = 1, phoneID = "other-device" } });
			UserId = Wait(np => np.registerResp != null).registerResp.player.userId;
		}

		public void Join(int room)
		{
			Send(P.PROTOCOL_ROOM_ENTER_ROOM_REQ, new ReqProtocol { enterTableReq = new EnterTableReq { roomType = room } });
			Wait(np => np.enterTableResp != null && np.result == P.SUCCESS);
			// Messages up to the table entry are dropped, so later waits such as Load's cannot
			// match a broadcast left from an earlier battle.
			lock (received) received.Clear();
			Send(P.PROTOCOL_GAME_PREPARE_REQ, new ReqProtocol { gamePrepareReq = new GamePrepareReq() });
		}

		public void Load()
		{
			Wait(np => np.resourceLoadBDC != null);
			Send(P.PROTOCOL_GAME_RESOURCSE_LOAD_REQ, new ReqProtocol { resourceLoadedReq = new ResourceLoadedReq() });
		}

		public void Put(int lane) { Send(P.PROTOCOL_GAME_SET_DOWN_SHEEP_REQ, new ReqProtocol { setDownSheepReq = new SetDownSheepReq { lineId = lane } }); }

		public void Say(int phrase) { Send(P.PROTOCOL_CHAT_SEND_MSG_REQ, new ReqProtocol { sendChatMsgReq = new SendChatMsgReq { target = Consts_Fields.CHAT_TARGET_SHORT_MSG, propId = phrase } }); }

		public void GiveUp() { Send(P.PROTOCOL_GAME_GIVE_UP_REQ, new ReqProtocol { playerGiveUpReq = new PlayerGiveUpReq() }); }

		void Send(int protocolId, ReqProtocol r)
		{
			r.protocolId = protocolId;
			// `Interlocked` keeps the ids distinct across threads; the first message gets 1.
			r.messageId = Interlocked.Increment(ref messageId);
			MemoryStream plain = new MemoryStream();
			ser.Serialize(plain, r);
			byte[] body = DesUtil.Encrypt(plain.ToArray());
			NetworkStream stream = client.GetStream();
			// The length of the encrypted body goes first as four big-endian bytes, e.g. a
			// 300-byte body gives 0, 0, 1, 44.
			stream.Write(new[] { (byte)(body.Length >> 24), (byte)(body.Length >> 16), (byte)(body.Length >> 8), (byte)body.Length }, 0, 4);
			stream.Write(body, 0, body.Length);
		}

		// The first answer or push that matches, while the game runs its frames.
		NotifyProtocol Wait(Func<NotifyProtocol, bool> match)
		{
			NotifyProtocol found = null;
			// The lambda stores the match it found so it is returned without a second search; the
			// assert fails the test if `Until` came back with none.
			GameSession.Until(() => (found = Received.FirstOrDefault(match)) != null);
			Assert.True(found != null, "the other player got no such message");
			return found;
		}

		void Read()
		{
			// Dispose closing the client makes the blocked read throw one of the caught
			// exceptions, ending the thread quietly; `ReadExactly` throws `EndOfStreamException`
			// when the server closes the connection.
			try
			{
				NetworkStream stream = client.GetStream();
				byte[] head = new byte[4];
				while (true)
				{
					stream.ReadExactly(head);
					// The header is decoded the same way, e.g. 0, 0, 1, 44 gives a 300-byte body
					// to read and decrypt.
					byte[] body = new byte[head[0] << 24 | head[1] << 16 | head[2] << 8 | head[3]];
					stream.ReadExactly(body);
					NotifyProtocol np = (NotifyProtocol)ser.Deserialize(new MemoryStream(DesUtil.Decrypt(body)), null, typeof(NotifyProtocol));
					lock (received) received.Add(np);
				}
			}
			catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is EndOfStreamException) { }
		}

		public void Dispose() { client.Close(); }
	}
}
