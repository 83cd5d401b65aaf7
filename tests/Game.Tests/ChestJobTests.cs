/*
 * Drives the chest screen as a returning guest through the full game UI. It buys the wood chest in
 * the first grid slot, opens it, and reads its level detail. It also checks the popup for opening
 * with none held. Finally it clicks a challenge reward icon built by hand and reads the chest
 * detail it opens.
 */
using Sky.Privirex;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// The chests as a returning guest uses them, against the server stand-in.
	public class ChestJobTests
	{
		/// <summary>
		/// The first chest slot; the grid names its children by index.
		/// </summary>
		const string Wood = "UI Root/Chest/content/ScrollView/Grid/0/";

		static void Shows(GameSession game, string path, string text)
		{
			// Until does not fail on timeout, so the asserts below report what is missing or
			// different.
			GameSession.Until(() => game.Find(path) != null && game.Text(path) == text);
			Assert.True(game.Find(path) != null, "no " + path);
			Assert.Equal(text, game.Text(path));
		}

		[Fact]
		public void ChestIsBoughtWithTheNewChestPushThenOpenedAndItsLevelRewardsShown()
		{
			using (GameSession game = new GameSession())
			{
				game.LoginAsGuest();
				game.Click("UI Root/MainMenu/Bottom/Menu/menu_chest");
				Shows(game, Wood + "info/lbl_name", "Wood chest");
				// A price of 100 with gold then at 900 means the guest starts with 1000.
				Shows(game, Wood + "btn_buy/lbl_price", "100");
				game.Click(Wood + "btn_buy");
				Shows(game, Wood + "info/_num/num/lbl_val", "1");
				Shows(game, "UI Root/Title/Content/fortune/gold/lbl_num", "900");
				Shows(game, "UI Root/MainMenu/Bottom/Menu/menu_chest/bubble/lbl_content", "新宝箱开启");
				// The bubble text and its BDCProccesser data are both set by the new-chest push
				// that follows the purchase.
				Assert.Equal("8001", BDCProccesser.Instance.GetBunbbleData(BDCProccesser.CHEST_NEWCHEST));

				game.Click(Wood + "info/icon");
				// Opening gives one chest experience, shown as 1/10 below, and uses up the one
				// chest bought.
				Shows(game, "UI Root/getAwardsTip/victory/lbl_tips", "宝箱经验 +1");
				Assert.Equal("Shard", game.Text("UI Root/getAwardsTip/victory/Container/grid/award(Clone)/name"));
				// Uses >= because the guest may already hold some of prop 7001.
				Assert.True(PropManager.Instance.PropsDic[7001].Propnum >= 1);
				Shows(game, Wood + "info/_num/num/lbl_val", "0");
				Shows(game, Wood + "info/exp/lbl_exp", "1/10");
				game.Click("UI Root/getAwardsTip/btn_exit");
				// Click checks the path again, so an award window's exit must still exist after
				// the first press.
				game.Click("UI Root/getAwardsTip/btn_exit");

				game.Click(Wood + "info/infobtn");
				Shows(game, "UI Root/Chest/content/DetailInfo/content/rewardnum", "Holds 1 to 3 shards");
				Assert.Equal("1/10", game.Text("UI Root/Chest/content/DetailInfo/content/title/exp_proccess/lbl_val"));
				// The right arrow steps the detail to level 2; the experience line keeps the
				// current 1/10 while the shard range grows from 1 to 3 to 2 to 6.
				game.Click("UI Root/Chest/content/DetailInfo/content/rightArrow");
				Assert.Equal("2", game.Text("UI Root/Chest/content/DetailInfo/content/title/level/lbl_val"));
				Assert.Equal("Holds 2 to 6 shards", game.Text("UI Root/Chest/content/DetailInfo/content/rewardnum"));
				game.Click("UI Root/Chest/content/DetailInfo/btn_exit");
				game.Click("UI Root/Chest/btn_exit");
			}
		}

		[Fact]
		public void ChestWithNothingToOpenSaysSo()
		{
			using (GameSession game = new GameSession())
			{
				game.LoginAsGuest();
				game.Click("UI Root/MainMenu/Bottom/Menu/menu_chest");
				// A fresh session holds no wood chest, so the count starts at 0.
				Shows(game, Wood + "info/_num/num/lbl_val", "0");
				game.Click(Wood + "info/icon");

				Shows(game, "UI Root/PopupTip/Content/lbl_content", "没有可开启的宝箱哦！");
				game.Click("UI Root/PopupTip/btn_confirm");
				game.Click("UI Root/Chest/btn_exit");
			}
		}

		// The challenge's reward icons open the chest's detail at the reward's level.
		[Fact]
		public void ChallengeChestIconShowsTheLevelRewardDetail()
		{
			using (GameSession game = new GameSession())
			{
				game.LoginAsGuest();
				GameObject icon = new GameObject("chestIcon");
				// A UIButton sits next to the propInfoIcon on this icon built outside any view.
				icon.AddComponent<UIButton>();
				propInfoIcon reward = icon.AddComponent<propInfoIcon>();
				reward.Id = 8200;
				reward.ChestLevel = 2;

				// onClickIcon is called directly instead of through UICamera; one frame then lets
				// the detail appear.
				reward.onClickIcon();
				Player.Program.Frames(1);

				Assert.Equal("Challenge chest", game.Text("UI Root/DetailInfo/content/lbl_name"));
				Assert.Equal("2", game.Text("UI Root/DetailInfo/content/lbl_level"));
				Assert.Equal("Holds 4 to 8 shards", game.Text("UI Root/DetailInfo/content/lbl_desc"));
				game.Click("UI Root/DetailInfo/btn_exit");
				// Exit removes the detail object, not just hides it, since Find sees active
				// objects.
				Assert.Null(game.Find("UI Root/DetailInfo"));
			}
		}
	}
}
