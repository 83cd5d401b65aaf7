/*
 * Drives the logged-in main menu through a GameSession. It covers what the menu shows once the
 * login answers arrive, how another player's follow and chat light the social button, which view
 * each button opens, and how the back key walks the view history. Each test waits with
 * GameSession.Until for the server's answers before it asserts.
 */
using com.melretra.server.yangyang.pub.util.consts;
using com.melretra.yangyang.protobuf;
using Sky.Privirex;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class MainMenuJobTests
	{
		/// <summary>
		/// True only when game.Find returns an object for the path. The tests use it both to wait
		/// for a view and to check that the view is gone.
		/// </summary>
		static bool Active(GameSession game, string path) { return game.Find(path) != null; }

		[Fact]
		public void OnShowTheMenuHoldsTheModesTheMissionDotAndTheTitleBar()
		{
			using (GameSession game = new GameSession())
			{
				// Both values are reset before the login, so the wait below passes only once this
				// session's answers have filled them again.
				ModelChooseCtrl.ModeInfos = new System.Collections.Generic.List<ModeInfo>();
				MissionMgr.Instance.RedPoint = false;
				game.LoginAsGuest();
				GameSession.Until(() => ModelChooseCtrl.ModeInfos.Count > 0 && MissionMgr.Instance.RedPoint);

				Assert.Equal(new[] { "Classic", "Match", "Grass", "Prop" }, ModelChooseCtrl.ModeInfos.ConvertAll(m => m.name));
				Assert.True(Active(game, "UI Root/MainMenu/Right/Menu/menu_achive/redpoint"));
				Assert.Equal(NetworkGameData.Users.nickName, game.Text("UI Root/Title/Content/head/userName"));
				Assert.Equal("100", game.Text("UI Root/Title/Content/fortune/diamond/lbl_num"));
				// The season label is the current month number followed by 月; month 3, for
				// example, gives 3月.
				Assert.Equal(GameUtil.GetNowDateTime().Month + "月", game.Text("UI Root/Title/Content/head/season/lbl_time"));
				Assert.Equal(SkyTools.getPropIcon(NetworkGameData.Users.headId), game.Find("UI Root/Title/Content/head").GetComponent<UIButton>().normalSprite);
			}
		}

		[Fact]
		public void AFollowAndAChatFromAnotherPlayerLightTheSocialDotAndBubble()
		{
			using (GameSession game = new GameSession())
			using (RawClient other = RawClient.Guest(game.TcpPort, "other"))
			{
				game.LoginAsGuest();
				long me = NetworkGameData.Users.userId;
				// The other raw client follows this player by userId. That alone should raise the
				// social dot's count, which is checked as 1 below.
				other.Ask(ProtocolConsts.PROTOCOL_FRIEND_FOLLOW_REQ, r => r.followReq = new FollowReq { taguserid = me });
				GameSession.Until(() => Active(game, "UI Root/MainMenu/Bottom/Menu/menu_social/redpoint/lbl_num"));
				other.Ask(ProtocolConsts.PROTOCOL_CHAT_SEND_MSG_REQ,
					r => r.sendChatMsgReq = new SendChatMsgReq { target = Consts_Fields.CHAT_TARGET_PRIVATE, tagUserid = (int)me, text = "hi" });
				GameSession.Until(() => Active(game, "UI Root/MainMenu/Bottom/Menu/menu_social/bubble") && game.Text("UI Root/MainMenu/Bottom/Menu/menu_social/bubble/lbl_content") == "hi");

				Assert.Equal("1", game.Text("UI Root/MainMenu/Bottom/Menu/menu_social/redpoint/lbl_num"));
				Assert.Equal(other.Player.nickName, game.Text("UI Root/MainMenu/Bottom/Menu/menu_social/bubble/lbl_title"));
			}
		}

		[Fact]
		public void MenuAndTitleButtonsOpenTheirViews()
		{
			using (GameSession game = new GameSession())
			{
				game.LoginAsGuest();
				string[,] buttons = {
					{ "UI Root/MainMenu/Left/Menu/menu_setting", SettingHandler.PrefabName }, { "UI Root/MainMenu/Left/Menu/menu_share", ShareHandler.PrefabName },
					{ "UI Root/MainMenu/Right/Menu/menu_rule", RuleHandler.PrefabName }, { "UI Root/MainMenu/Right/Menu/menu_achive", MissionView.PrefabName },
					{ "UI Root/MainMenu/Right/Menu/menu_renew", RenewHandler.PrefabName }, { "UI Root/MainMenu/Bottom/Menu/menu_social", SocialView.PrefabName },
					{ "UI Root/Title/Content/head/season", RankInfoHandler.PrefabName },
					{ "UI Root/Title/Content/fortune/diamond", IapShopView.PrefabName }, { "UI Root/Title/Content/fortune/gold", IapShopView.PrefabName },
				};
				// After each button, the title bar's back button must return to the main menu, so
				// every button is tapped from the same screen.
				for (int i = 0; i < buttons.GetLength(0); i++)
				{
					game.Click(buttons[i, 0]);
					GameSession.Until(() => Active(game, "UI Root/" + buttons[i, 1]));
					Assert.Equal(buttons[i, 1], ViewManager.GetCurView().name);
					game.Click("UI Root/Title/Content/backbtn");
					GameSession.Until(() => !Active(game, "UI Root/" + buttons[i, 1]));
					Assert.Equal(MainMenuView.PrefabName, ViewManager.GetCurView().name);
				}
			}
		}

		[Fact]
		public void BackKeyWalksTheHistoryAndOnTheMenuAsksToQuit()
		{
			using (GameSession game = new GameSession())
			{
				game.LoginAsGuest();
				game.Click("UI Root/MainMenu/Right/Menu/menu_achive");
				GameSession.Until(() => Active(game, "UI Root/Mission/daily/grid/mission_obj (2)/btn"));
				// Opening share from the mission list leaves a history of menu, missions and share
				// for the back key to walk.
				game.Click(MissionJobTests.Row(game, "Share once") + "/btn");
				GameSession.Until(() => Active(game, "UI Root/Share"));

				Back();
				Assert.Equal(MissionView.PrefabName, ViewManager.GetCurView().name);
				Assert.False(Active(game, "UI Root/Share"));
				Back();
				Assert.Equal(MainMenuView.PrefabName, ViewManager.GetCurView().name);
				Assert.False(Active(game, "UI Root/Mission"));
				Back();
				// On the main menu, the back key shows the quit popup instead of leaving the view.
				Assert.Equal("是否退出游戏？", game.Text("UI Root/PopupTip/Content/lbl_content"));
				game.Click("UI Root/PopupTip/btn_cancel");
				Player.Program.Frames(1);
				Assert.False(Active(game, "UI Root/PopupTip"));
				Back();
				game.Click("UI Root/PopupTip/btn_confirm");
				Assert.True(EngineHost.QuitRequested);
			}
		}

		/// <summary>
		/// Presses Escape and runs two frames, enough for the view change that the callers check
		/// right after.
		/// </summary>
		static void Back()
		{
			EngineHost.SetKey(KeyCode.Escape);
			Player.Program.Frames(2);
		}
	}
}
