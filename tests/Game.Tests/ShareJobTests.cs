/*
 * Tests the share screen of a guest session. The two reward tests set the share-result environment
 * variable to "success" before the session exists, so a share click counts as a recorded share.
 * They restore the variable in finally. Both wait for the menu dot and an enabled take button,
 * take, and wait for the award tip and 5 more diamonds. The last test checks that take with a
 * total of 0 changes nothing.
 */
using System;
using Sky.Privirex;
using Xunit;

namespace Game.Tests
{
	public class ShareJobTests
	{
		const string MenuDot = "UI Root/MainMenu/Left/Menu/menu_share/redpoint";

		static void OpenShare(GameSession game)
		{
			game.Click("UI Root/MainMenu/Left/Menu/menu_share");
			GameSession.Until(() => game.Find("UI Root/Share/title_today") != null);
		}

		[Fact]
		public void ARecordedShareLightsTheDotAndTheOpenViewsTakeButtonWhichTakesItsGrass()
		{
			// Kept so finally can restore the earlier value. A null value removes the variable
			// again.
			string before = Environment.GetEnvironmentVariable("UMENG_SHARE_RESULT");
			Environment.SetEnvironmentVariable("UMENG_SHARE_RESULT", "success");
			try
			{
				using (GameSession game = new GameSession())
				{
					game.LoginAsGuest();
					long diamond = NetworkGameData.Users.diamond;
					OpenShare(game);
					game.Click("UI Root/Share/btn_share");
					GameSession.Until(() => game.Find(MenuDot) != null);
					GameSession.Until(() => game.Find("UI Root/Share/btn_take").GetComponent<UIButton>().isEnabled);

					game.Click("UI Root/Share/btn_take");
					// Waits for both the award tip and the diamond count: the value read before
					// opening the share screen, plus 5.
					GameSession.Until(() => game.Find("UI Root/getAwardsTip") != null && NetworkGameData.Users.diamond == diamond + 5);
					Assert.Equal("x5", game.Text("UI Root/getAwardsTip/victory/Container/grid/award(Clone)/num"));
					// The screen's total shows the 5 taken, and the take button is disabled
					// afterwards.
					GameSession.Until(() => game.Text("UI Root/Share/lbl_total") == "5");
					Assert.False(game.Find("UI Root/Share/btn_take").GetComponent<UIButton>().isEnabled);
					// Clicks exit until no award tip is left, however many are open.
					while (game.Find("UI Root/getAwardsTip") != null)
						game.Click("UI Root/getAwardsTip/btn_exit");
					game.Click("UI Root/Share/btn_exit");
					// The menu dot is checked only after the share screen is closed.
					Assert.Null(game.Find(MenuDot));
				}
			}
			finally { Environment.SetEnvironmentVariable("UMENG_SHARE_RESULT", before); }
		}

		[Fact]
		public void TakingTheRewardPutsOutTheMenuDot()
		{
			string before = Environment.GetEnvironmentVariable("UMENG_SHARE_RESULT");
			Environment.SetEnvironmentVariable("UMENG_SHARE_RESULT", "success");
			try
			{
				using (GameSession game = new GameSession())
				{
					game.LoginAsGuest();
					long diamond = NetworkGameData.Users.diamond;
					OpenShare(game);
					game.Click("UI Root/Share/btn_share");
					GameSession.Until(() => game.Find(MenuDot) != null);
					GameSession.Until(() => game.Find("UI Root/Share/btn_take").GetComponent<UIButton>().isEnabled);

					game.Click("UI Root/Share/btn_take");
					GameSession.Until(() => game.Find("UI Root/getAwardsTip") != null && NetworkGameData.Users.diamond == diamond + 5);
					// The dot is already gone right after the award arrives, with the share screen
					// still open.
					Assert.Null(game.Find(MenuDot));
				}
			}
			finally { Environment.SetEnvironmentVariable("UMENG_SHARE_RESULT", before); }
		}

		[Fact]
		public void TakeWithNothingSharedGivesNothing()
		{
			using (GameSession game = new GameSession())
			{
				game.LoginAsGuest();
				long diamond = NetworkGameData.Users.diamond;
				OpenShare(game);
				GameSession.Until(() => game.Text("UI Root/Share/lbl_total") == "0");

				game.Click("UI Root/Share/btn_take");
				// Ten frames give any answer to the take click time to arrive before the asserts
				// check that nothing appeared.
				Player.Program.Frames(10);

				Assert.Null(game.Find("UI Root/getAwardsTip"));
				Assert.Equal(diamond, NetworkGameData.Users.diamond);
				Assert.Null(game.Find(MenuDot));
			}
		}
	}
}
