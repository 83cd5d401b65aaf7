/*
 * Drives the game's account flows end to end through a `GameSession`: the third-party and channel
 * sign-ins, binding a guest, switching accounts, being kicked by a second login, the heartbeat,
 * reconnecting, and a pushed profile change. Each test clicks paths under `UI Root`, then waits
 * with `GameSession.Until` for the screen or static game state it expects before asserting. The
 * environment variables the game reads are set only for the length of one test body through
 * `With`. Assertions read the game's static singletons and `PlayerPrefs` directly.
 */
using System;
using System.Linq;
using com.melretra.yangyang.protobuf;
using Sky.Privirex;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class AccountJobTests
	{
		// Runs body with the environment variable set, as the device's setting, and clears it after.
		static void With(string name, string value, Action body)
		{
			Environment.SetEnvironmentVariable(name, value);
			// The finally clears the variable even when an assertion inside body throws, so the
			// setting cannot reach the next test; passing null to `SetEnvironmentVariable` deletes
			// it.
			try { body(); }
			finally { Environment.SetEnvironmentVariable(name, null); }
		}

		static bool Shows(GameSession game, string path, string text)
		{
			GameObject go = game.Find(path);
			// Only labels on active objects count, because `GetComponentsInChildren` without
			// `includeInactive` skips inactive ones, and the text must match exactly; the null
			// check uses the engine's equality, so a destroyed object also reads as absent.
			return go != null && go.GetComponentsInChildren<UILabel>().Any(l => l.text == text);
		}

		static void OpenSettings(GameSession game)
		{
			game.LoginAsGuest();
			game.Click("UI Root/MainMenu/Left/Menu/menu_setting");
			GameSession.Until(() => game.Find("UI Root/Setting/content/accountSetting") != null);
		}

		[Fact]
		public void WeChatSignInRegistersTheThirdPartyAccount()
		{
			// With this variable set, the third-party sign-in reaches the main menu; the next
			// test, without it, stays on the login screen.
			With("UMENG_AUTH_UID", "wx-ann", () =>
			{
				using (GameSession game = new GameSession(returning: false))
				{
					game.Click("UI Root/Login/btn_right/Login_third");
					GameSession.Until(() => game.Find("UI Root/MainMenu") != null);

					Assert.Equal(LoginCtrl.LoginMode.Third, LoginMgr.Instance.Loginmode);
					Assert.Equal(NetworkGameData.Users.userId.ToString(), PlayerPrefs.GetString("UserIDThird"));
				}
			});
		}

		[Fact]
		public void AFailedWeChatSignInShowsItsMessageOnTheLoginScreen()
		{
			using (GameSession game = new GameSession(returning: false))
			{
				game.Click("UI Root/Login/btn_right/Login_third");

				// No wait follows the click, so the text `localization.getValue` gives for 25 must
				// be on screen as soon as Click returns, and the main menu must not exist.
				Assert.True(Shows(game, "UI Root/Login", localization.getValue(25)));
				Assert.Null(game.Find("UI Root/MainMenu"));
			}
		}

		[Fact]
		public void AChannelBuildSignsInThroughTheChannelSdk()
		{
			With("SKY_CHANNEL", "qihu360", () =>
			{
				using (GameSession game = new GameSession(returning: false))
				{
					game.Click("UI Root/Login/btn_right/Login_third");
					GameSession.Until(() => game.Find("UI Root/MainMenu") != null);

					// The channel sign-in yields a third-party id that begins with the
					// `SKY_CHANNEL` value and an underscore.
					Assert.StartsWith("qihu360_", AndroidInterFace.thirdID);
					Assert.Equal(LoginCtrl.LoginMode.Third, LoginMgr.Instance.Loginmode);
				}
			});
		}

		[Fact]
		public void AGuestBindsTheChannelAccountFromTheSettings()
		{
			With("SKY_CHANNEL", "qihu360", () =>
			{
				using (GameSession game = new GameSession())
				{
					OpenSettings(game);
					game.Click("UI Root/Setting/content/accountSetting/btn_bind");
					GameSession.Until(() => game.Find("UI Root/PopupTip") != null);
					Assert.Equal("游客账户绑定", game.Text("UI Root/PopupTip/Content/lbl_title"));

					game.Click("UI Root/PopupTip/btn_confirm");
					GameSession.Until(() => Shows(game, "UI Root/Setting", localization.getValue(29)));

					// `GetString` gives "" for a missing key too, so the guest check passes
					// whether that key was removed or blanked.
					Assert.Equal(NetworkGameData.Users.userId.ToString(), PlayerPrefs.GetString("UserIDThird"));
					Assert.Equal("", PlayerPrefs.GetString("UserIDguest"));
				}
			});
		}

		[Fact]
		public void SwitchingAccountGoesBackToTheLoginSceneWithANewConnection()
		{
			using (GameSession game = new GameSession())
			{
				OpenSettings(game);
				// The manager from before the switch is kept so that `NotSame` can show a new
				// connection object replaced it.
				NetWorkManager before = NetWorkManager.GetInstance();

				game.Click("UI Root/Setting/content/accountSetting/btn_changeAccount");
				GameSession.Until(() => game.Find("UI Root/Login/btn_left/Login_local") != null && NetWorkManager.GetInstance() && NetWorkManager.GetInstance().Connected);

				Assert.NotSame(before, NetWorkManager.GetInstance());
				game.LoginAsGuest();
				Assert.NotNull(game.Find("UI Root/MainMenu"));
			}
		}

		[Fact]
		public void ASecondLoginOfTheAccountKicksThisOneBackToLogin()
		{
			using (GameSession game = new GameSession())
			{
				game.LoginAsGuest();

				// A login request with this session's own user id and token is sent as if from
				// another device; the test then expects a popup on this client showing the text
				// for 27.
				game.OtherDevice(new ReqProtocol { protocolId = (int)ProtocolConsts.PROTOCOL_LOGIN_REQ, loginReq = new LoginReq { type = 1, userID = NetworkGameData.Users.userId, token = NetworkGameData.Users.token } });
				GameSession.Until(() => game.Find("UI Root/PopupTip") != null);
				Assert.Equal(localization.getValue(27), game.Text("UI Root/PopupTip/Content/lbl_content"));
				game.Click("UI Root/PopupTip/btn_confirm");
				GameSession.Until(() => game.Find("UI Root/Login/btn_left/Login_local") != null && NetWorkManager.GetInstance() && NetWorkManager.GetInstance().Connected);

				Assert.Null(game.Find("UI Root/MainMenu"));
				Assert.True(NetWorkManager.GetInstance().Connected);
			}
		}

		[Fact]
		public void TheHeartbeatKeepsTheServersTime()
		{
			using (GameSession game = new GameSession())
			{
				game.LoginAsGuest();
				// Unix milliseconds taken after login: `lastAliveTime` must reach it and stay
				// within ten seconds of it, and `ServerTimeDiff` must be within 1000 of zero,
				// since the server listens on this same machine.
				long since = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();

				GameSession.Until(() => GameMain.lastAliveTime >= since);

				Assert.InRange(GameMain.lastAliveTime, since, since + 10000);
				Assert.InRange(GameMain.ServerTimeDiff, -1000, 1000);
			}
		}

		[Fact]
		public void AfterADropTheClientLogsInAgainAndFetchesWhatCameMeanwhile()
		{
			using (GameSession game = new GameSession())
			{
				game.LoginAsGuest();
				NetWorkManager net = NetWorkManager.GetInstance();
				long me = NetworkGameData.Users.userId;

				// `debugRetryConnect` stays set from here until the follow has been sent;
				// meanwhile the test waits for `replayTime` to turn nonzero, runs 150 frames and
				// waits for `Connected` again.
				net.debugRetryConnect = true;
				GameSession.Until(() => net.replayTime != 0);
				Player.Program.Frames(150);
				GameSession.Until(() => net.Connected);
				game.OtherDevice(
					new ReqProtocol { protocolId = (int)ProtocolConsts.PROTOCOL_REGISTER_REQ, registerReq = new RegisterReq { type = 1, phoneID = "fan" } },
					new ReqProtocol { protocolId = (int)ProtocolConsts.PROTOCOL_FRIEND_FOLLOW_REQ, followReq = new FollowReq { taguserid = me } });
				net.debugRetryConnect = false;
				// Once the flag is cleared, `replayTime` back at 0 with the social red point
				// showing "1" and the same user id shows the client logged in again and fetched
				// the follow.
				GameSession.Until(() => net.replayTime == 0 && game.Find("UI Root/MainMenu/Bottom/Menu/menu_social/redpoint") != null);

				Assert.Equal(me, NetworkGameData.Users.userId);
				Assert.Equal("1", game.Text("UI Root/MainMenu/Bottom/Menu/menu_social/redpoint/lbl_num"));
			}
		}

		[Fact]
		public void APlayerInfoPushRefreshesTheTitleBar()
		{
			using (GameSession game = new GameSession())
			{
				game.LoginAsGuest();
				game.Click("UI Root/Title/Content/head");
				GameSession.Until(() => game.Find("UI Root/UserInfo/content/Container/nick/btn_change") != null);
				game.Click("UI Root/UserInfo/content/Container/nick/btn_change");
				GameSession.Until(() => game.Find("UI Root/ChangeName/content/input") != null);
				game.Find("UI Root/ChangeName/content/input").GetComponent<UIInput>().value = "Shepherd";

				game.Click("UI Root/ChangeName/content/button");
				// The title bar is checked only through its label, waiting for the pushed name
				// after the change is sent.
				GameSession.Until(() => game.Text("UI Root/Title/Content/head/userName") == "Shepherd");

				Assert.Equal("Shepherd", game.Text("UI Root/Title/Content/head/userName"));
			}
		}
	}
}
