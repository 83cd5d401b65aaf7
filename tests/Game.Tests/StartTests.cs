/*
 * Checks guest login end to end: a first-time guest registers and gets a server-chosen name and
 * saved credentials, and a returning guest reuses the saved id.
 */
using Sky.Privirex;
using Xunit;

namespace Game.Tests
{
	public class StartTests
	{
		[Fact]
		public void GuestRegisterFromTheStartReachesTheMainMenuWithTheServersName()
		{
			// returning: false starts without a saved guest, so login registers a new account.
			using (GameSession game = new GameSession(returning: false))
			{
				game.LoginAsGuest();

				Assert.StartsWith("Guest", NetworkGameData.Users.nickName);
				Assert.Equal(NetworkGameData.Users.nickName, game.Text("UI Root/Title/Content/head/userName"));
				Assert.Equal(NetworkGameData.Users.gold.ToString(), game.Text("UI Root/Title/Content/fortune/gold/lbl_num"));
				// Id and token are stored in PlayerPrefs under guest keys, which the returning
				// test reads back.
				Assert.Equal(NetworkGameData.Users.userId.ToString(), UnityEngine.PlayerPrefs.GetString("UserIDguest"));
				Assert.Equal(NetworkGameData.Users.token, UnityEngine.PlayerPrefs.GetString("Tokenguest"));
			}
		}

		[Fact]
		public void ReturningGuestLogsInWithTheSavedIdAndStaysOnTheMainMenu()
		{
			using (GameSession game = new GameSession())
			{
				string savedId = UnityEngine.PlayerPrefs.GetString("UserIDguest");
				game.LoginAsGuest();
				// Extra frames check that the menu stays rather than being replaced after login.
				Player.Program.Frames(30);

				Assert.Equal(savedId, NetworkGameData.Users.userId.ToString());
				Assert.NotNull(game.Find("UI Root/MainMenu"));
			}
		}
	}
}
