/*
 * Drives a returning guest's nickname change through the game's own UI. The first change uses the
 * free chance, and the second costs 100 and is paid from the diamond count. The third is refused
 * for lack of funds and keeps the name. An empty name or the current name is refused with a popup.
 * Shows, Rename and OnTheNameScreen are the steps each test chains.
 */
using Sky.Privirex;
using Xunit;

namespace Game.Tests
{
	// The name change from the player's profile, against the server stand-in.
	public class ChangeNameJobTests
	{
		const string Content = "UI Root/ChangeName/content/", Popup = "UI Root/PopupTip/Content/lbl_content";

		static void Shows(GameSession game, string path, string text)
		{
			// Until gives up silently after 20 s, so the two asserts below turn a timeout into a
			// failure naming the missing path or the text that differs.
			GameSession.Until(() => game.Find(path) != null && game.Text(path) == text);
			Assert.True(game.Find(path) != null, "no " + path);
			Assert.Equal(text, game.Text(path));
		}

		static void Rename(GameSession game, string name)
		{
			// The type command must answer with an empty string before the confirm button is
			// pressed.
			Assert.Equal("", Player.Program.Run("type " + Content + "input " + name));
			game.Click(Content + "button");
		}

		/// <summary>
		/// Login comes first because the title bar's head only exists on the main menu.
		/// </summary>
		static GameSession OnTheNameScreen()
		{
			GameSession game = new GameSession();
			game.LoginAsGuest();
			game.Click("UI Root/Title/Content/head");
			game.Click("UI Root/UserInfo/content/Container/nick/btn_change");
			return game;
		}

		[Fact]
		public void NameChangesWithTheFreeCardThenForGrassUntilTheGrassRunsOut()
		{
			using (GameSession game = OnTheNameScreen())
			{
				Shows(game, Content + "tip/lbl_tip", "你有1次免费的改名机会");
				Rename(game, "Shepherd");
				Shows(game, "UI Root/Title/Content/head/userName", "Shepherd");
				// A successful change closes the whole rename window.
				Assert.Null(game.Find("UI Root/ChangeName"));

				game.Click("UI Root/UserInfo/content/Container/nick/btn_change");
				Shows(game, Content + "tip/lbl_tip", "花费100Grass/次");
				Rename(game, "Farmer");
				Shows(game, "UI Root/Title/Content/head/userName", "Farmer");
				// The second change leaves the diamonds at 0, so the third attempt has nothing to
				// pay with.
				Shows(game, "UI Root/Title/Content/fortune/diamond/lbl_num", "0");

				game.Click("UI Root/UserInfo/content/Container/nick/btn_change");
				Rename(game, "Miller");
				Shows(game, "UI Root/PopupTip/Content/lbl_title", "嫩草不足");
				// The refusal leaves the client's nickname at the last accepted name.
				Assert.Equal("Farmer", NetworkGameData.Users.nickName);
				game.Click("UI Root/PopupTip/btn_exit");
				game.Click("UI Root/ChangeName/btn_exit");
				game.Click("UI Root/UserInfo/btn_exit");
			}
		}

		[Fact]
		public void EmptyOrTakenNamesAreRefused()
		{
			using (GameSession game = OnTheNameScreen())
			{
				string mine = NetworkGameData.Users.nickName;
				// The button is pressed with the input still empty.
				game.Click(Content + "button");
				Shows(game, Popup, "你还没输入你想要的名字呢");
				game.Click("UI Root/PopupTip/btn_confirm");

				// Asking for the name already held counts as a taken name.
				Rename(game, mine);
				Shows(game, Popup, "名字重复");
				Assert.Equal(mine, NetworkGameData.Users.nickName);
				game.Click("UI Root/PopupTip/btn_confirm");
				game.Click("UI Root/ChangeName/btn_exit");
				game.Click("UI Root/UserInfo/btn_exit");
			}
		}
	}
}
