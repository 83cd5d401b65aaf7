/*
 * Tests the daily mission view. Rows are found by their title, a reward is taken and its award
 * list read, the activity chests are opened, and a row jumps to its view. The helpers read and
 * dismiss the UI through GameSession, and OpenMissions waits until the Log in row's button offers
 * its reward.
 */
using Sky.Privirex;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class MissionJobTests
	{
		// The path of the daily mission row that shows the title.
		internal static string Row(GameSession game, string title)
		{
			Transform grid = game.Find("UI Root/Mission/daily/grid").transform;
			// Only active rows are matched. The result is null when no shown row has the title,
			// which the callers' waits allow for.
			for (int i = 0; i < grid.childCount; i++)
				if (grid.GetChild(i).gameObject.activeSelf && grid.GetChild(i).Find("title").GetComponent<UILabel>().text == title)
					return "UI Root/Mission/daily/grid/" + grid.GetChild(i).name;
			return null;
		}

		static string Awards(GameSession game)
		{
			Transform grid = game.Find("UI Root/getAwardsTip/victory/Container/grid").transform;
			string all = "";
			// Joins each award as name, space, number and ';' in child order, for example "Gold
			// x20;Activity x10;". An empty grid gives "".
			for (int i = 0; i < grid.childCount; i++)
				all += grid.GetChild(i).Find("name").GetComponent<UILabel>().text + " " + grid.GetChild(i).Find("num").GetComponent<UILabel>().text + ";";
			return all;
		}

		static void CloseAwards(GameSession game)
		{
			// Taps until the tip is gone, because one tap may only end its slide.
			while (game.Find("UI Root/getAwardsTip") != null)
				game.Click("UI Root/getAwardsTip/btn_exit");
		}

		static void OpenMissions(GameSession game)
		{
			game.LoginAsGuest();
			game.Click("UI Root/MainMenu/Right/Menu/menu_achive");
			GameSession.Until(() => Row(game, "Log in") != null && game.Text(Row(game, "Log in") + "/btn/Label") == "领取");
		}

		[Fact]
		public void MissionRowsShowTheirStatusTakeARewardAndGoToTheirView()
		{
			using (GameSession game = new GameSession())
			{
				OpenMissions(game);
				long gold = NetworkGameData.Users.gold;
				Assert.Equal("进度 0/3", game.Text(Row(game, "Play 3 matches") + "/require"));
				Assert.Equal("前往", game.Text(Row(game, "Play 3 matches") + "/btn/Label"));
				Assert.Equal("进度 1/1", game.Text(Row(game, "Log in") + "/require"));

				game.Click(Row(game, "Log in") + "/btn");
				GameSession.Until(() => game.Find("UI Root/getAwardsTip") != null && game.Text(Row(game, "Log in") + "/btn/Label") == "已完成");

				// Log in pays 20 gold and 10 activity. The title bar's gold and the activity count
				// follow, and box0 gains its bg object.
				Assert.Equal("Gold x20;Activity x10;", Awards(game));
				GameSession.Until(() => NetworkGameData.Users.gold == gold + 20);
				Assert.Equal((gold + 20).ToString(), game.Text("UI Root/Title/Content/fortune/gold/lbl_num"));
				Assert.Equal("10", game.Text("UI Root/Mission/alive/num"));
				Assert.NotNull(game.Find("UI Root/Mission/alive/box0/bg"));

				CloseAwards(game);
				game.Click(Row(game, "Share once") + "/btn");
				GameSession.Until(() => game.Find("UI Root/Share") != null);
				Assert.Equal(ShareHandler.PrefabName, ViewManager.GetCurView().name);
			}
		}

		[Fact]
		public void ActivityChestPaysItsListAndAnUnreachedChestShowsItsPropInfo()
		{
			using (GameSession game = new GameSession())
			{
				OpenMissions(game);
				game.Click(Row(game, "Log in") + "/btn");
				GameSession.Until(() => game.Find("UI Root/Mission/alive/box0/bg") != null);
				CloseAwards(game);

				game.Click("UI Root/Mission/alive/box0");
				GameSession.Until(() => game.Find("UI Root/getAwardsTip") != null);
				Assert.Equal("Gold x30;", Awards(game));
				// The first tap while the list slides up only ends the slide; the second closes it.
				game.Click("UI Root/getAwardsTip/btn_exit");
				Assert.NotNull(game.Find("UI Root/getAwardsTip"));
				game.Click("UI Root/getAwardsTip/btn_exit");
				Assert.Null(game.Find("UI Root/getAwardsTip"));

				// Comparing the counts shows that the prop info panel adds exactly one
				// non-delegate view and removes it on exit.
				int open = IView.NotDelegateViewCount();
				game.Click("UI Root/Mission/alive/box1");
				Assert.Equal("Activity chest 2", game.Text("UI Root/propInfo/title"));
				Assert.Equal(open + 1, IView.NotDelegateViewCount());
				game.Click("UI Root/propInfo/btn_exit");
				Assert.Null(game.Find("UI Root/propInfo"));
				Assert.Equal(open, IView.NotDelegateViewCount());
			}
		}
	}
}
