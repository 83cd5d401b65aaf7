/*
 * Tests the profile's report, video and head jobs. LoseABattle prepares the server state with two
 * RawClients, logs the app in and opens the profile from the title bar's head. The tests then read
 * the lists, share a report, replay a kept video and wear a head bought by a raw client.
 */
using com.melretra.server.yangyang.pub.util.consts;
using com.melretra.yangyang.protobuf;
using Sky.Privirex;
using Xunit;

namespace Game.Tests
{
	// The profile jobs as a user runs them; the battles behind the reports are played before the login by raw clients
	// (the returning guest's own account and another player).
	public class ProfileJobTests
	{
		/// <summary>
		/// These paths reach a row by the name Unity gives an instantiated copy of item.
		/// </summary>
		const string Reports = "UI Root/UserInfo/report/Scroll View/Grid/item(Clone)";
		const string Videos = "UI Root/UserInfo/video/Scroll View/Grid/item(Clone)";
		const string Owned = "UI Root/Shop/content/Container/buyHead/ScrollView/Grid/row0/";

		// The returning guest loses an invited battle to another player (putting a sheep in lane 3 and keeping its video when asked), then logs in and opens the profile.
		static PlayerInfo LoseABattle(GameSession game, bool keepVideo)
		{
			PlayerInfo enemy;
			using (RawClient me = RawClient.Returning(game.TcpPort))
			using (RawClient other = RawClient.Guest(game.TcpPort, "other-device"))
			{
				// The last argument is the sheep's lane: 3 when the video is kept and 0 otherwise.
				// The replay test looks for that 3 as ListId.
				long table = RawClient.Fight(me, other, Consts_Fields.ROOM_TYPE_INVITE, RawClient.Invite(other, me), keepVideo ? 3 : 0);
				if (keepVideo)
					me.Ask(ProtocolConsts.PROTOCOL_SAVE_VIDEO_REQ, r => r.setSaveGameRecordVideoReq = new SetSaveGameRecordVideoReq { roomId = table, saveRecordVideo = true });
				enemy = other.Player;
			}
			game.LoginAsGuest();
			game.Click("UI Root/Title/Content/head");
			return enemy;
		}

		[Fact]
		public void TheProfileListsALostBattleWhoseReportIsShared()
		{
			using (GameSession game = new GameSession())
			{
				PlayerInfo enemy = LoseABattle(game, false);
				Assert.Equal(NetworkGameData.Users.nickName, game.Text("UI Root/UserInfo/content/Container/nick/lbl_name"));

				game.Click("UI Root/UserInfo/tabs/report");
				GameSession.Until(() => game.Find(Reports + "/enemyName") != null && game.Text(Reports + "/enemyName") == enemy.nickName);
				Assert.Equal("battleReport_giveup", game.Find(Reports + "/state").GetComponent<UISprite>().spriteName);
				Assert.Equal("Friend match", game.Text(Reports + "/mode"));

				game.Click(Reports + "/share");
				Assert.Equal(enemy.nickName, game.Text("UI Root/Battlefield_share/enemy/name"));
				Assert.NotNull(game.Find("UI Root/Battlefield_share/escapeBg"));
				game.Click("UI Root/Battlefield_share/btn_share");
				Assert.NotNull(game.Find("UI Root/Battlefield_share"));
			}
		}

		[Fact]
		public void AKeptVideoIsListedAndWatchingItReplaysItsSheepInTheLevelAndReturnsToTheProfile()
		{
			using (GameSession game = new GameSession())
			{
				PlayerInfo enemy = LoseABattle(game, true);
				game.Click("UI Root/UserInfo/tabs/video");
				GameSession.Until(() => game.Find(Videos + "/enemyName") != null);
				Assert.Equal(enemy.nickName, game.Text(Videos + "/enemyName"));
				// The video count label reads 1/5 after one kept video.
				Assert.Equal("1/5", game.Text("UI Root/UserInfo/video/lbl_num"));

				game.Click(Videos + "/watch");
				// Watching turns isreplay on in the invite room. The player's sheep reappears in
				// lane 3 in the level scene, and when the replay ends the start scene returns with
				// the profile as the current view.
				GameSession.Until(() => replay.GetInstance().isreplay);
				Assert.Equal(Consts_Fields.ROOM_TYPE_INVITE, RoomChooseMgr.Instance.CurRoom.id);

				GameSession.Until(() => sheep.sheepList.Exists(s => s.userId == NetworkGameData.Users.userId && s.ListId == 3));
				Assert.Equal("level", ViewManager.GetCurView().scene);
				GameSession.Until(() => !replay.GetInstance().isreplay && ViewManager.GetCurView().scene == "start");
				Assert.Equal(UserInfoViewHandler.PrefabName, ViewManager.GetCurView().name);
			}
		}

		// The returning guest has bought the Shepherd head (mall item 7) on another device, and wears the Farmer head.
		[Fact]
		public void TheProfilesHeadOpensTheShopsHeadsWhereAnOwnedHeadIsPutOnAndTheTitleBarShowsIt()
		{
			using (GameSession game = new GameSession())
			{
				using (RawClient me = RawClient.Returning(game.TcpPort))
					me.Ask(ProtocolConsts.PROTOCOL_PROP_BUY_MALL_PROP_REQ, r => r.buyMallPropReq = new BuyMallPropReq { mallId = { 7 } });
				game.LoginAsGuest();
				game.Click("UI Root/Title/Content/head");
				game.Click("UI Root/UserInfo/content/Container/head");
				Assert.Equal("Heads", game.Text("UI Root/Shop/content/Tabs/tab/_Checked/Label"));

				game.Click("UI Root/Shop/content/Container/havTab/HavTab");
				GameSession.Until(() => game.Find(Owned + "1/lbl_name") != null);
				Assert.Equal("Shepherd head", game.Text(Owned + "1/lbl_name"));
				game.Click(Owned + "1/btn_equip");
				// Equipping the owned head sets headId to 6003, and the title bar's sprite becomes
				// prop_ followed by that id.
				GameSession.Until(() => NetworkGameData.Users.headId == 6003);
				Assert.Equal("prop_6003", game.Find("UI Root/Title/Content/head").GetComponent<UISprite>().spriteName);
				game.Click("UI Root/Shop/btn_exit");
			}
		}
	}
}
