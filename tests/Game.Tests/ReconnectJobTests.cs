/*
 * Drives a guest session through a cut connection. The server is stopped and the test waits for
 * the loading spinner and then the popup showing localized text 51. It restarts the server,
 * confirms, and waits for NetWorkManager to report a connection with replayTime back at zero.
 * Claiming the login mission reward afterwards, with the same user id, shows the menu talks to the
 * server again.
 */
using Sky.Privirex;
using Xunit;

namespace Game.Tests
{
	public class ReconnectJobTests
	{
		const string Spinner = "UI Root/NetLoading/content/icon";

		[Fact]
		public void AfterALongCutRetryLogsTheSameAccountBackInAndTheMenuAnswersAgain()
		{
			using (GameSession game = new GameSession())
			{
				game.LoginAsGuest();
				long me = NetworkGameData.Users.userId;
				// The menu's first answers come in, one a frame, before the cut.
				Player.Program.Frames(30);

				game.Server.Stop();
				GameSession.Until(() => game.Find(Spinner) != null);
				Assert.NotNull(game.Find(Spinner));
				GameSession.Until(() => game.Find("UI Root/PopupTip") != null);
				Assert.Equal(localization.getValue(51), game.Text("UI Root/PopupTip/Content/lbl_content"));
				// The server is listening again before the confirm click, so the retry it starts
				// can connect.
				game.Server.Start();
				game.Click("UI Root/PopupTip/btn_confirm");
				GameSession.Until(() => NetWorkManager.GetInstance().replayTime == 0 && NetWorkManager.GetInstance().Connected);

				game.Click("UI Root/MainMenu/Right/Menu/menu_achive");
				GameSession.Until(() => MissionJobTests.Row(game, "Log in") != null);
				game.Click(MissionJobTests.Row(game, "Log in") + "/btn");
				GameSession.Until(() => game.Find("UI Root/getAwardsTip") != null);
				Assert.NotNull(game.Find("UI Root/getAwardsTip"));
				Assert.Equal(me, NetworkGameData.Users.userId);
				Assert.Null(game.Find(Spinner));
			}
		}
	}
}
