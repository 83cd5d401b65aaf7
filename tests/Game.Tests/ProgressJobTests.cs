/*
 * Tests the challenge, rank and season screens after login. OpenChallenge waits until exactly one
 * of the challenge panels is present. Push feeds a NotifyProtocol straight into MSG_CommndBDC.read
 * as if it had come over the wire. The season test sets an environment variable only while its
 * GameSession is built.
 */
using System;
using com.melretra.server.yangyang.client;
using com.melretra.server.yangyang.pub.util.consts;
using com.melretra.yangyang.protobuf;
using Sky.Privirex;
using Xunit;

namespace Game.Tests
{
	// The challenge, rank and season jobs as a user runs them; battles are played before the login by raw clients
	// (the returning guest's own account and another player).
	public class ProgressJobTests
	{
		const string Challenge = "UI Root/Challenge";
		const string Gold = "UI Root/Title/Content/fortune/gold/lbl_num";
		/// <summary>
		/// The gold the sign-up is expected to cost, shown on the join button and taken from the
		/// title bar's gold.
		/// </summary>
		const int Fee = 100;

		// The challenge screen once the server's answer shows one panel of free, join and take.
		static void OpenChallenge(GameSession game, string panel)
		{
			game.Click("UI Root/MainMenu/Right/Menu/menu_challenge");
			// Exactly one of the three panels must be present before the assert checks that it is
			// the expected one.
			GameSession.Until(() => Array.FindAll(new[] { "free", "join", "take" }, p => game.Find(Challenge + "/" + p) != null).Length == 1);
			Assert.NotNull(game.Find(Challenge + "/" + panel));
		}

		// A push as the game's connection hands it to its push reader.
		static void Push(int protocolId, NotifyProtocol np)
		{
			np.protocolId = protocolId;
			// messageId -1 marks a push, the same value NetworkTests gives its push.
			np.messageId = -1;
			np.result = ProtocolConsts_Fields.SUCCESS;
			new MSG_CommndBDC(0).read(np);
		}

		[Fact]
		public void SigningUpForTheChallengePaysItsFeeAndJoiningLeadsToItsTable()
		{
			using (GameSession game = new GameSession())
			{
				game.LoginAsGuest();
				long gold = NetworkGameData.Users.gold;
				OpenChallenge(game, "free");
				Assert.Equal("Gold" + Fee, game.Text(Challenge + "/free/btn_join/Label (5)/Label (4)"));
				Assert.Equal("A loss ends the run.", game.Text(Challenge + "/free/rule2"));

				game.Click(Challenge + "/free/btn_join");
				GameSession.Until(() => game.Find(Challenge + "/join") != null);
				// The panel switch and the gold drop are waited for separately, since both follow
				// server answers.
				GameSession.Until(() => game.Text(Gold) == (gold - Fee).ToString());
				Assert.Equal((gold - Fee).ToString(), game.Text(Gold));

				// The Player's tap, which logs what the match screen's own start throws, as Unity does.
				Player.Program.Run("click " + Challenge + "/join/btn_join");
				GameSession.Until(() => game.Find("UI Root/Match") != null);
				Assert.NotNull(game.Find("UI Root/Match"));
				Assert.Equal(Consts_Fields.ROOM_TYPE_CHALLENGE, RoomChooseMgr.Instance.CurRoom.id);
			}
		}

		[Fact]
		public void AFinishedChallengeHandsOutItsRewards()
		{
			using (GameSession game = new GameSession())
			{
				using (RawClient me = RawClient.Returning(game.TcpPort))
				using (RawClient other = RawClient.Guest(game.TcpPort, "other-device"))
				{
					// Both raw clients sign up before fighting, so the app finds the take panel
					// after its login.
					foreach (RawClient c in new[] { me, other })
						c.Ask(ProtocolConsts.PROTOCOL_SIGN_IN_CHALLENGE_REQ, r => r.signInChallengeReq = new SignInChallengeReq());
					RawClient.Fight(me, other, Consts_Fields.ROOM_TYPE_CHALLENGE);
				}
				game.LoginAsGuest();
				long gold = NetworkGameData.Users.gold;
				OpenChallenge(game, "take");
				Assert.Equal("1", game.Text(Challenge + "/take/Label (2)/Label (2)"));

				game.Click(Challenge + "/take/btn_take");
				GameSession.Until(() => game.Find("UI Root/getAwardsTip") != null);
				// Taking pays 100 gold and, as the second award, a challenge chest. The screen
				// then returns to the free panel.
				Assert.Equal("x100", game.Text("UI Root/getAwardsTip/victory/Container/grid/award(Clone)/num"));
				Assert.Equal("Challenge chest", game.Find("UI Root/getAwardsTip/victory/Container/grid").transform.GetChild(1).Find("name").GetComponent<UILabel>().text);
				GameSession.Until(() => game.Find(Challenge + "/free") != null && game.Text(Gold) == (gold + 100).ToString());
				Assert.Equal((gold + 100).ToString(), game.Text(Gold));
			}
		}

		[Fact]
		public void TheRankScreenShowsTheSeasonsWinsAndOpensItsRulesRewardsAndData()
		{
			using (GameSession game = new GameSession())
			{
				using (RawClient me = RawClient.Returning(game.TcpPort))
				using (RawClient other = RawClient.Guest(game.TcpPort, "other-device"))
					RawClient.Fight(other, me, Consts_Fields.ROOM_TYPE_INVITE, RawClient.Invite(other, me));
				game.LoginAsGuest();
				game.Click("UI Root/Title/Content/head/season");
				// After this single invite battle, the rank screen shows 1 win and 100.00%, and
				// the data screen shows 1 fight and 0 losses.
				GameSession.Until(() => game.Find("UI Root/RankInfo/content/left/wins/lbl_val") != null && game.Text("UI Root/RankInfo/content/left/wins/lbl_val") == "1");
				Assert.Equal("100.00%", game.Text("UI Root/RankInfo/content/left/winrate/lbl_val"));

				game.Click("UI Root/RankInfo/content/btn_seasonRule");
				Assert.Equal(localization.getValue(30), game.Text("UI Root/SeasonRule/items/0"));
				game.Click("UI Root/SeasonRule/btn_exit");

				game.Click("UI Root/RankInfo/content/btn_seasonReward");
				Player.Program.Frames(2);
				// The reward list has one row per rank from PlayRankHelper and exactly one
				// rank_bg_self sprite.
				Assert.Equal(PlayRankHelper.Instance.GetRankList().Count, game.Find("UI Root/SeasonReward/content/Scroll View/grid").transform.childCount);
				Assert.Single(game.Find("UI Root/SeasonReward").GetComponentsInChildren<UISprite>(), s => s.spriteName == "rank_bg_self");
				game.Click("UI Root/SeasonReward/btn_exit");

				game.Click("UI Root/RankInfo/content/btn_seasonData");
				Assert.Equal("1", game.Text("UI Root/SeasonData/content/fieldData/fightCount/lbl_val"));
				Assert.Equal("0", game.Text("UI Root/SeasonData/content/fieldData/loseCount/lbl_val"));
			}
		}

		// The server's seasons last 15 s here: the battle falls in the first, whose end the Player hears of.
		[Fact]
		public void ASeasonEndPopsUpOnTheMainMenuAndARankChangeAtTheBattlesEnd()
		{
			// The finally block clears the variable even if the constructor throws, so later
			// sessions use the default season length.
			Environment.SetEnvironmentVariable("SKY_SEASON_SECONDS", "15");
			GameSession game;
			try { game = new GameSession(); }
			finally { Environment.SetEnvironmentVariable("SKY_SEASON_SECONDS", null); }
			using (game)
			{
				using (RawClient me = RawClient.Returning(game.TcpPort))
				using (RawClient other = RawClient.Guest(game.TcpPort, "other-device"))
					RawClient.Fight(other, me, Consts_Fields.ROOM_TYPE_INVITE, RawClient.Invite(other, me));
				game.LoginAsGuest();
				GameSession.Until(() => game.Find("UI Root/SeasonChange") != null);
				// 30 is the score kept from the ended season. The popup shows that rank's name and
				// gold, then after btn_showNewSeason the new season with exp at 0.
				Assert.Equal(30, SeasonMgr.Instance.SeasonInfo.lastMatchFightScore);
				Assert.Equal("上赛季获得", game.Text("UI Root/SeasonChange/content/title/lbl_tip"));
				Assert.Equal(SkyTools.GetRankName(30), game.Text("UI Root/SeasonChange/content/title/lbl_level"));
				Assert.Equal("x" + SkyTools.GetRankInfo(30)["gold"], game.Text("UI Root/SeasonChange/content/Grid/gold/lbl_num"));
				game.Click("UI Root/SeasonChange/btn_showNewSeason");
				Assert.Equal("新赛季开启", game.Text("UI Root/SeasonChange/content/title/lbl_tip"));
				Assert.Equal(0, NetworkGameData.Users.exp);
				game.Click("UI Root/SeasonChange/content/btn_confirm");
				Player.Program.Frames(1);
				Assert.Null(game.Find("UI Root/SeasonChange"));

				Push(ProtocolConsts_Fields.PROTOCOL_MATCH_LEVEL_CHANGE_BDC, new NotifyProtocol { changePlayerMatchLevelBDC = new ChangePlayerMatchLevelBDC { lastFightScore = 0, nowFightScore = 1500 } });
				Player.Program.Frames(5);
				// Outside a battle's result, the rank change push shows nothing; RankLevelChange
				// appears only once userStatus is settlement.
				Assert.Null(game.Find("UI Root/RankLevelChange"));
				// The battle's result screen (the level scene) sets this, and its exit sets it back.
				NetworkGameData.userStatus = UserStatus.settlement;
				GameSession.Until(() => game.Find("UI Root/RankLevelChange") != null);
				Assert.NotNull(game.Find("UI Root/RankLevelChange/content/lbl_tips/statuUp"));
				Assert.Equal(SkyTools.GetRankName(1500), game.Text("UI Root/RankLevelChange/content/lbl_tips/curLevel"));
				// Set back here, since no result screen exists to do it.
				NetworkGameData.userStatus = UserStatus.free;
			}
		}
	}
}
