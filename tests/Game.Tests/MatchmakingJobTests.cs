/*
 * Tests the matchmaking screens through chained helpers. OpenModes logs in and waits for the
 * filled mode list, and OpenLoadout goes from there into the prop mode's PropReady view. Showing
 * requires a view both to exist under UI Root and to be ViewManager's current view.
 */
using System.Linq;
using com.melretra.server.yangyang.pub.util.consts;
using Sky.Privirex;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// From the main menu's start button to the matching screen: modes, rooms and the prop mode's loadout.
	public class MatchmakingJobTests
	{
		const string Modes = "UI Root/ModelChoose/content/modes/";
		const string GuidePage = "UI Root/ModelGuide/content/";
		const string Ready = "UI Root/PropReady/";
		/// <summary>
		/// The shared popup's confirm button; the slot and unlock steps below tap it twice in a
		/// row.
		/// </summary>
		const string Confirm = "UI Root/PopupTip/btn_confirm";

		// Logged in and on the mode list, with the mode guide switched off unless guide is set.
		static void OpenModes(GameSession game, bool guide = false)
		{
			game.LoginAsGuest();
			if (!guide)
				Guide.setGuideUIActive(0);
			game.Click("UI Root/MainMenu/btn_start");
			// The wait ends only when the fourth mode's label reads Prop, that is, once the list
			// has been filled and not merely created.
			GameSession.Until(() => game.Find(Modes + "mode4/lbl_name") != null && game.Text(Modes + "mode4/lbl_name") == "Prop");
		}

		static bool Showing(GameSession game, string view)
		{
			// A view that is still in the scene but no longer current fails this check, and so
			// does a current view whose object is missing.
			return game.Find("UI Root/" + view) != null && ViewManager.GetCurView().name == view;
		}

		static string Sprite(GameSession game, string path) { return game.Find(path).GetComponent<UISprite>().spriteName; }

		static void OpenLoadout(GameSession game)
		{
			OpenModes(game);
			game.Click(Modes + "mode4");
			// Waiting for the first prop row's label as well ensures the prop list is filled, not
			// just opened.
			GameSession.Until(() => Showing(game, PropReadyView.PrefabName) && game.Find(Ready + "props/ScrollView/Wrap/0/lbl_name") != null);
		}

		[Fact]
		public void ModeListLocksTheModeAboveThePlayersExperienceAndShowsTheModesGuideFirst()
		{
			using (GameSession game = new GameSession())
			{
				OpenModes(game, guide: true);

				Assert.Equal(new[] { "Classic", "Match", "Grass", "Prop" }, new[] { 1, 2, 3, 4 }.Select(i => game.Text(Modes + "mode" + i + "/lbl_name")));
				// For a fresh guest, mode 2 has a lock and mode 1 has none, and tapping the locked
				// mode leaves the mode list current.
				Assert.NotNull(game.Find(Modes + "mode2/lock"));
				Assert.Null(game.Find(Modes + "mode1/lock"));
				game.Click(Modes + "mode2");
				Assert.Equal(ModelChooseView.PrefabName, ViewManager.GetCurView().name);

				game.Click(Modes + "mode1");
				// The classic guide has two page dots. Its confirm button is absent on page 1, and
				// the Toggle tap is what getGuideUIActive later reads back as 0.
				Assert.Equal(new[] { "guide_round1", "guide_round2" }, new[] { Sprite(game, GuidePage + "classic/points/p1"), Sprite(game, GuidePage + "classic/points/p2") });
				Assert.Null(game.Find(GuidePage + "btn_confirm"));
				game.Click(GuidePage + "btn_nextPage");
				game.Click(GuidePage + "Toggle");
				game.Click(GuidePage + "btn_confirm");

				Assert.Equal(0, Guide.getGuideUIActive());
				Assert.Equal(1, ModelChooseCtrl.Instance.getCurrentMode().id);
				Assert.NotEqual(ModelGudieHandler.PrefabName, ViewManager.GetCurView().name);
			}
		}

		[Fact]
		public void RoomListQuickStartsTheModesFirstRoomIntoMatching()
		{
			using (GameSession game = new GameSession())
			{
				OpenModes(game);
				game.Click(Modes + "mode3");
				GameSession.Until(() => Showing(game, MatchView.PrefabName));

				// Tapping mode 3 goes through the room list straight into matching with the grass
				// room, and the room list's view is gone.
				Assert.Equal(3, RoomChooseMgr.Instance.m_Mode.id);
				Assert.Equal(Consts_Fields.ROOM_TYPE_GRASS, RoomChooseMgr.Instance.CurRoom.id);
				Assert.Null(game.Find("UI Root/" + RoomChooseView.PrefabName));
			}
		}

		[Fact]
		public void PropModeLoadoutCarriesAPropOpensASlotAndIsSavedBeforeMatching()
		{
			using (GameSession game = new GameSession())
			{
				OpenLoadout(game);
				long gold = NetworkGameData.Users.gold;
				Assert.Equal("2", game.Text(Ready + "props/ScrollView/Wrap/0/lbl_num"));

				game.Click(Ready + "slots/1");
				game.Click(Confirm);
				game.Click(Confirm);
				GameSession.Until(() => game.Find(Ready + "slots/1/icon") == null);
				game.Click(Ready + "props/ScrollView/Wrap/0");
				Assert.Equal("1", game.Text(Ready + "slots/0/lbl_num"));
				// Carrying one prop fills slot 0 with 1 and lowers the list count from 2 to 1.
				Assert.Equal("1", game.Text(Ready + "props/ScrollView/Wrap/0/lbl_num"));
				game.Click(Ready + "btn_done");
				GameSession.Until(() => Showing(game, MatchView.PrefabName));

				PropHole first = PropManager.Instance.myPropHole[0];
				// The saved loadout has prop 2001 ×1 in hole 0 and hole 1 open, and the wait
				// expects gold to have fallen by exactly 200.
				Assert.Equal((2001, 1), (first.propId, first.propnum));
				Assert.False(PropManager.Instance.myPropHole[1].isLock);
				GameSession.Until(() => NetworkGameData.Users.gold == gold - 200);
				Assert.Equal(gold - 200, NetworkGameData.Users.gold);
			}
		}

		// Opening a slot takes the slots back to the saved ones, so a prop carried but not saved is free again in the list.
		[Fact]
		public void OpeningASlotAfterCarryingAPropPutsTheUnsavedPropBackInTheList()
		{
			using (GameSession game = new GameSession())
			{
				OpenLoadout(game);
				game.Click(Ready + "props/ScrollView/Wrap/0");
				Assert.Equal("1", game.Text(Ready + "props/ScrollView/Wrap/0/lbl_num"));

				game.Click(Ready + "slots/1");
				game.Click(Confirm);
				game.Click(Confirm);
				GameSession.Until(() => game.Find(Ready + "slots/1/icon") == null);
				// Slot 0 is empty again and the list count is back from 1 to 2.
				Assert.Null(game.Find(Ready + "slots/0/lbl_num"));
				Assert.Equal("2", game.Text(Ready + "props/ScrollView/Wrap/0/lbl_num"));
			}
		}

		[Fact]
		public void LoadoutOffersToBuyAPropNoneIsLeftOfAndToUnlockALockedOne()
		{
			using (GameSession game = new GameSession())
			{
				OpenLoadout(game);
				game.Click(Ready + "props/ScrollView/Wrap/0");
				game.Click(Ready + "props/ScrollView/Wrap/0");
				// Two taps carry both of the prop's 2. The third tap, with none left, opens the
				// buy panel.
				Assert.Null(game.Find(Ready + "buy"));
				game.Click(Ready + "props/ScrollView/Wrap/0");
				Assert.Equal("Speed up", game.Text(Ready + "buy/lbl_name"));
				game.Click(Ready + "buy/btn_add");
				// One add tap brings the price to 40, and after the purchase the list shows 2
				// again.
				Assert.Equal("40", game.Text(Ready + "buy/lbl_price"));
				game.Click(Ready + "buy/btn_buy");
				GameSession.Until(() => game.Find(Ready + "buy") == null);
				Assert.Equal("2", game.Text(Ready + "props/ScrollView/Wrap/0/lbl_num"));

				Assert.NotNull(game.Find(Ready + "props/ScrollView/Wrap/1/icon_lock"));
				game.Click(Ready + "props/ScrollView/Wrap/1");
				game.Click(Confirm);
				game.Click(Confirm);
				// Row 1 is expected to hold prop 2002. Unlocking it takes two confirmations and
				// ends on the success popup's text, after which both the icon and the bag entry
				// are unlocked.
				GameSession.Until(() => game.Find("UI Root/PopupTip/Content/lbl_content") != null && game.Text("UI Root/PopupTip/Content/lbl_content") == "解锁成功");
				Assert.Null(game.Find(Ready + "props/ScrollView/Wrap/1/icon_lock"));
				Assert.False(PropManager.Instance.myPropBag[2002].isLock);
			}
		}

		// The room list is only passed through (it starts the first room), so going back leaves it out.
		[Fact]
		public void BackFromTheLoadoutReturnsToTheModeListPastTheRoomList()
		{
			using (GameSession game = new GameSession())
			{
				OpenLoadout(game);
				EngineHost.SetKey(KeyCode.Escape);
				// Thirty frames let the back transition finish before the current view is checked.
				Player.Program.Frames(30);

				Assert.True(Showing(game, ModelChooseView.PrefabName));
				Assert.Null(game.Find("UI Root/" + PropReadyView.PrefabName));
			}
		}
	}
}
