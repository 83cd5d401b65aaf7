/*
 * Tests each shop of a guest session from the main menu. SignedIn logs in and waits until prop
 * 10001 no longer counts as expired. Each test then clicks through head, skin, fashion, currency,
 * renewal, phrase or prop screens. Shows waits for labels to settle. The tests check the title
 * bar's gold and grass counters, NetworkGameData and the managers' state. The numbers below assume
 * a session that starts with 1000 gold and 100 grass.
 */
using System;
using Sky.Privirex;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// The shops as a returning guest uses them from the main menu, against the server stand-in.
	public class ShopJobTests
	{
		const string Heads = "UI Root/Shop/content/Container/buyHead/ScrollView/Grid/";
		const string Popup = "UI Root/PopupTip/Content/";

		// Signed in, with the props the login asks for arrived.
		static GameSession SignedIn()
		{
			// The caller owns the returned session and disposes it through using.
			GameSession game = new GameSession();
			game.LoginAsGuest();
			GameSession.Until(() => !PropManager.Instance.CheckExpire(10001));
			return game;
		}

		// The label shows the text, once the screen is drawn (lists fill a frame or an answer later).
		static void Shows(GameSession game, string path, string text)
		{
			// Until returns once the label matches. If it never matches, the asserts still fail,
			// naming the missing path or the differing text.
			GameSession.Until(() => game.Find(path) != null && game.Text(path) == text);
			Assert.True(game.Find(path) != null, "no " + path);
			Assert.Equal(text, game.Text(path));
		}

		/// <summary>
		/// The title bar's gold and grass counters, read after each purchase.
		/// </summary>
		const string Gold = "UI Root/Title/Content/fortune/gold/lbl_num", Grass = "UI Root/Title/Content/fortune/diamond/lbl_num";

		// The head shop on the heads its player does not have yet (the choice stays from an earlier visit).
		static void OpenHeadShop(GameSession game)
		{
			game.Click("UI Root/MainMenu/btn_head");
			// Switches the head shop to the tab of heads not yet owned.
			game.Click("UI Root/Shop/content/Container/havTab/unHavTab");
		}

		[Fact]
		public void HeadShopBuysWithGoldAndGrassAndPutsOnAnOwnedHead()
		{
			using (GameSession game = SignedIn())
			{
				OpenHeadShop(game);
				Shows(game, Heads + "row0/0/lbl_name", "Shepherd head");
				// Buying the Shepherd head also puts it on: headId becomes 6003 and gold falls
				// from 1000 to 700, a cost of 300.
				game.Click(Heads + "row0/0/btn_buy");
				GameSession.Until(() => NetworkGameData.Users.headId == 6003);
				Assert.Equal(6003, NetworkGameData.Users.headId);
				Shows(game, Gold, "700");

				// With the Shepherd head owned, the first unowned slot shows the Farmer head. It
				// is bought with grass, 100 to 80, and put on as 6002.
				Shows(game, Heads + "row0/0/lbl_name", "Farmer head (7 days)");
				game.Click(Heads + "row0/0/btn_buy");
				GameSession.Until(() => NetworkGameData.Users.headId == 6002);
				Assert.Equal(6002, NetworkGameData.Users.headId);
				Shows(game, Grass, "80");

				// On the owned tab the Shepherd head sits in the third column of the first row,
				// and equipping it sets headId back to 6003.
				game.Click("UI Root/Shop/content/Container/havTab/HavTab");
				Shows(game, Heads + "row0/2/lbl_name", "Shepherd head");
				game.Click(Heads + "row0/2/btn_equip");
				GameSession.Until(() => NetworkGameData.Users.headId == 6003);
				Assert.Equal(6003, NetworkGameData.Users.headId);

				// The title head sprite is named "prop_" followed by the worn head's id.
				Assert.Equal("prop_6003", game.Find("UI Root/Title/Content/head").GetComponent<UISprite>().spriteName);
				// The first owned slot now shows the equipped label.
				Shows(game, Heads + "row0/0/equiped_icon/lbl_desc", "已装扮");
				game.Click("UI Root/Shop/btn_exit");
			}
		}

		[Fact]
		public void SkinDetailPreviewsBothSheepAndBuysWithGrass()
		{
			using (GameSession game = SignedIn())
			{
				OpenHeadShop(game);
				// Selects the skins tab of the shop before opening the first item's detail view.
				game.Click("UI Root/Shop/content/Tabs/tab(Clone)/_Check");
				Player.Program.Frames(2);
				game.Click(Heads + "row0/0");
				const string Detail = "UI Root/Shop/content/DetailInfo/content/";
				// The left sheep's x after ten frames is kept. Replay should move the sheep back,
				// so its later x must be positive but below the kept value.
				Transform left = game.Find(Detail + "stage/leftSheep").transform;
				Player.Program.Frames(10);
				float walked = left.localPosition.x;
				game.Click(Detail + "stage/btn_replay");

				Shows(game, Detail + "lbl_name", "Red wool 1");
				Shows(game, Detail + "btn_buy/lbl_price", "30");
				Assert.Equal("whitesheep1_walk", left.GetComponent<UISpriteAnimation>().namePrefix);
				Assert.Equal("blacksheep1_walk", game.Find(Detail + "stage/rightSheep").GetComponent<UISpriteAnimation>().namePrefix);
				Assert.True(walked > 0 && left.localPosition.x < walked, walked + " " + left.localPosition.x);

				// Buying the skin turns the buy button into an equip button, and grass falls from
				// 100 to 70, the 30 shown as its price.
				game.Click(Detail + "btn_buy");
				GameSession.Until(() => game.Find(Detail + "btn_equip") != null);
				Shows(game, Grass, "70");
				Shows(game, Detail + "btn_equip/lbl_desc", "卸下装扮");
				game.Click("UI Root/Shop/content/DetailInfo/btn_exit");
				game.Click("UI Root/Shop/btn_exit");
			}
		}

		[Fact]
		public void HeadDearerThanTheGoldOffersTheGoldShop()
		{
			using (GameSession game = SignedIn())
			{
				OpenHeadShop(game);
				Shows(game, Heads + "row0/2/lbl_name", "King head");
				// The King head costs more than the 1000 gold, so the purchase shows a
				// not-enough-gold popup instead of buying.
				game.Click(Heads + "row0/2/btn_buy");
				GameSession.Until(() => game.Find("UI Root/PopupTip") != null);
				Shows(game, Popup + "lbl_title", "金币不足");

				// Confirming opens the currency shop on its gold tab, and gold stays at 1000.
				game.Click("UI Root/PopupTip/btn_confirm");
				Assert.NotNull(game.Find("UI Root/Iap/content/Tabs/tab_Gold/_Checked"));
				Shows(game, Gold, "1000");
				game.Click("UI Root/Iap/btn_exit");
				game.Click("UI Root/Shop/btn_exit");
			}
		}

		[Fact]
		public void FashionShopBuysWithGrassAndTheClothesPushShowsTheSkinWorn()
		{
			using (GameSession game = SignedIn())
			{
				const string Item = "UI Root/ShopFashion/content/slide/item/";
				game.Click("UI Root/MainMenu/Bottom/Menu/menu_shop");
				Shows(game, Item + "lbl_name", "Red wool 1");
				Shows(game, Item + "btn_glass/lbl_num", "30");
				// Buying with grass takes the item's 30: grass goes from 100 to 70 and an equip
				// button appears.
				game.Click(Item + "btn_glass");
				GameSession.Until(() => game.Find(Item + "btn_equip") != null);
				Shows(game, Grass, "70");
				Shows(game, Item + "btn_equip/lbl_equip", "装扮");

				// Equipping flips the button label and makes FashionMgr report skin 5011 as in
				// use.
				game.Click(Item + "btn_equip");
				Shows(game, Item + "btn_equip/lbl_equip", "卸下");
				Assert.True(FashionMgr.Instance.CheckFashionIsUsing(5011));
				game.Click("UI Root/ShopFashion/btn_exit");
			}
		}

		[Fact]
		public void CurrencyShopSellsGoldForGrassAndAnUnpaidCashOrderCreditsNothing()
		{
			using (GameSession game = SignedIn())
			{
				const string Item = "UI Root/Iap/content/Container/buyIap/ScrollView/Grid/0/";
				game.Click("UI Root/Title/Content/fortune/gold");
				Shows(game, Item + "lbl_name", "1000 gold");
				// The first gold item trades grass for gold: gold goes from 1000 to 2000 and grass
				// from 100 to 90.
				game.Click(Item + "btn");
				Shows(game, Gold, "2000");
				Shows(game, Grass, "90");
				Shows(game, Popup + "lbl_content", "购买成功");
				game.Click("UI Root/PopupTip/btn_confirm");

				game.Click("UI Root/Iap/content/Tabs/tab_Diamond");
				Shows(game, Item + "btn/lbl_price", "6.00");
				// The cash item's order is never paid. The thirty frames give any late credit time
				// to arrive before grass is checked to still be 90.
				game.Click(Item + "btn");
				GameSession.Until(() => game.Find("UI Root/PopupTip") != null);
				Player.Program.Frames(30);

				Shows(game, Popup + "lbl_content", "支付失败 ");
				Shows(game, Grass, "90");
				game.Click("UI Root/PopupTip/btn_confirm");
				game.Click("UI Root/Iap/btn_exit");
			}
		}

		[Fact]
		public void ExpiredTrialHeadIsOfferedForRenewalThenRenewedOrRemoved()
		{
			using (GameSession game = SignedIn())
			{
				const string Renew = "UI Root/Renew/content/Scroll View/grid/row/0";
				OpenHeadShop(game);
				Shows(game, Heads + "row1/0/lbl_name", "Trial head");
				// The trial head counts as expired right after it is bought, so the renewal list
				// opens with it at a price of 10.
				game.Click(Heads + "row1/0/btn_buy");
				GameSession.Until(() => game.Find(Renew) != null);
				Shows(game, Renew + "/lbl_name", "Trial head");
				Shows(game, Renew + "/btn_renew/lbl_price", "10");
				Assert.True(PropManager.Instance.CheckExpire(6005));

				// Renewing removes the row and clears the expiry. Gold reads 980 after the trial
				// purchase and the renewal together.
				game.Click(Renew + "/btn_renew");
				GameSession.Until(() => game.Find(Renew) == null);
				Assert.Null(game.Find(Renew));
				Shows(game, Gold, "980");
				Assert.False(PropManager.Instance.CheckExpire(6005));

				// The renewed head expires again and its row returns to the list.
				GameSession.Until(() => game.Find(Renew) != null);
				Assert.NotNull(game.Find(Renew));
				// Removing all empties ShopMgr's renew list at once, and gold stays at 980.
				game.Click("UI Root/Renew/btn_removeAll");
				Assert.Null(game.Find(Renew));
				Assert.Empty(ShopMgr.Instance.renews.renews);
				Shows(game, Gold, "980");
				game.Click("UI Root/Renew/btn_exit");
				game.Click("UI Root/Shop/btn_exit");
			}
		}

		[Fact]
		public void PhraseShopBuysAPhraseAndEquipsItWithItsPlaceKeptInPlayerPrefs()
		{
			using (GameSession game = SignedIn())
			{
				const string Phrase = "UI Root/Phrase/content/";
				game.Click("UI Root/MainMenu/Bottom/Menu/menu_phrase");
				Shows(game, Phrase + "buy/ScrollView/Wrap/0/lbl_name", "Well played!");
				game.Click(Phrase + "buy/ScrollView/Wrap/0/btn_buy");
				// Buying the phrase is detected by prop 10003 no longer counting as expired. Gold
				// falls from 1000 to 980.
				GameSession.Until(() => !PropManager.Instance.CheckExpire(10003));
				Shows(game, Popup + "lbl_content", "购买成功");
				Shows(game, Gold, "980");
				game.Click("UI Root/PopupTip/btn_confirm");

				game.Click(Phrase + "Tabs/tab_hav");
				Shows(game, Phrase + "hav/havGrid/0/lbl_name", "Well played!");
				// Clicking an owned phrase equips it. Its name and position are saved as JSON
				// under PhraseConfig, and it leaves the owned grid.
				game.Click(Phrase + "hav/havGrid/0");

				Assert.Contains("\"phraseName\":\"Well played!\",\"pos_x\":", PlayerPrefsManager.getVal("PhraseConfig", ""));
				Assert.Contains("Well played!", PhraseMgr.Instance.Dic_config.Keys);
				Assert.Null(game.Find(Phrase + "hav/havGrid/0"));
				game.Click("UI Root/Phrase/btn_exit");
			}
		}

		[Fact]
		public void PropShopBuysAPropRefusesALockedOneAndUnlocksIt()
		{
			using (GameSession game = SignedIn())
			{
				const string Prop = "UI Root/PropBuy/content/";
				// The first item's count label comes from the bag, so the shop opens only after
				// prop 2001 is in it.
				GameSession.Until(() => PropManager.Instance.myPropBag.ContainsKey(2001));
				game.Click("UI Root/MainMenu/Bottom/Menu/menu_propBuy");
				GameSession.Until(() => game.Find(Prop + "Scroll View/grid/1") != null);
				Shows(game, Prop + "desc/lbl_name", "Speed up");
				Shows(game, Prop + "Scroll View/grid/0/lbl_num", "2");
				// Buying the first prop raises its count from 2 to 3 and takes 20 gold, 1000 to
				// 980.
				game.Click(Prop + "btn");
				Shows(game, Prop + "Scroll View/grid/0/lbl_num", "3");
				Shows(game, Gold, "980");

				// The second prop is locked, so selecting it offers an unlock for 200 gold.
				// Cancelling leaves it locked.
				game.Click(Prop + "Scroll View/grid/1");
				Assert.NotNull(game.Find(Prop + "Scroll View/grid/1/icon_lock"));
				Shows(game, Popup + "lbl_content", "是否花费200Gold解锁道具:Trap");
				game.Click("UI Root/PopupTip/btn_cancel");
				// Buying the locked prop is refused with "prop locked", and both grass (100) and
				// gold (980) stay unchanged.
				game.Click(Prop + "btn");
				Shows(game, Popup + "lbl_content", "prop locked");
				Shows(game, Grass, "100");
				Shows(game, Gold, "980");
				game.Click("UI Root/PopupTip/btn_confirm");
				// Confirming the unlock removes the lock icon, takes 200 gold (980 to 780) and
				// clears isLock on prop 2002 in the bag.
				game.Click(Prop + "Scroll View/grid/1");
				game.Click("UI Root/PopupTip/btn_confirm");
				GameSession.Until(() => game.Find(Prop + "Scroll View/grid/1/icon_lock") == null);
				Assert.Null(game.Find(Prop + "Scroll View/grid/1/icon_lock"));

				Shows(game, Gold, "780");
				Assert.False(PropManager.Instance.myPropBag[2002].isLock);
				Shows(game, Prop + "btn/lbl_price", "5");
				game.Click("UI Root/PropBuy/btn_exit");
			}
		}
	}
}
