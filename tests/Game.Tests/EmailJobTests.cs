/*
 * Checks that the mail menu button only shows a popup and stays on the main menu. The mail view,
 * entered by name, lists the welcome mail. Claiming it adds 100 gold and empties EmailManager's
 * list.
 */
using Sky.Privirex;
using Xunit;

namespace Game.Tests
{
	public class EmailJobTests
	{
		[Fact]
		public void TheMenuSaysMailIsComingAndTheMailViewClaimsTheWelcomeGold()
		{
			using (GameSession game = new GameSession())
			{
				game.LoginAsGuest();
				game.Click("UI Root/MainMenu/Left/Menu/menu_email");
				Assert.Equal("敬请期待", game.Text("UI Root/PopupTip/Content/lbl_content"));
				game.Click("UI Root/PopupTip/btn_confirm");
				Assert.Null(game.Find("UI Root/PopupTip"));
				// Closing the popup leaves ViewManager's current view on the main menu.
				Assert.Equal(MainMenuView.PrefabName, ViewManager.GetCurView().name);

				// No button leads here: the view is entered by name, as ViewManager enters any view.
				long gold = NetworkGameData.Users.gold;
				ViewManager.JumpTo(EmailView.PrefabName);
				GameSession.Until(() => game.Find("UI Root/EmailView/ScrollView/Grid/mail0/lbl_desc") != null);
				Assert.Equal("Welcome to the meadow!", game.Text("UI Root/EmailView/ScrollView/Grid/mail0/lbl_desc"));
				Assert.Equal("领取", game.Text("UI Root/EmailView/ScrollView/Grid/mail0/btn/Label"));

				game.Click("UI Root/EmailView/ScrollView/Grid/mail0/btn");
				// Waits until gold is 100 above the value read before the jump.
				GameSession.Until(() => NetworkGameData.Users.gold == gold + 100);
				Assert.Empty(EmailManager.Instance.EmailList);
			}
		}
	}
}
