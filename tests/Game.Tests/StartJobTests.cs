/*
 * Checks the popups shown at start-up. With internet reachability forced off through an
 * environment variable, confirming the popup reloads the start scene. With a GameSession whose
 * server reports a different version, confirming either opens the server's download URL or quits.
 * EngineHost records opened URLs and quit requests, and the asserts read those records.
 */
using System;
using Sky.Privirex;
using UnityEngine;
using Xunit;
using PlayerProgram = Player.Program;

namespace Game.Tests
{
	public class StartJobTests
	{
		[Fact]
		public void WithoutNetworkThePopupReloadsTheStartScene()
		{
			TestEnv.Fresh();
			// Set after Fresh and cleared in finally, so the forced state does not leak into later
			// tests.
			Environment.SetEnvironmentVariable("UNITY_INTERNET_REACHABILITY", "NotReachable");
			try
			{
				PlayerProgram.Start();
				PlayerProgram.Frames(2);
				GameLoadResource first = UnityEngine.Object.FindObjectOfType<GameLoadResource>();
				Assert.Equal("无法连接更新服务器，请检查网络", PlayerProgram.Find("UI Root/PopupTip/Content/lbl_content").GetComponent<UILabel>().text);

				UICamera.Click(PlayerProgram.Find("UI Root/PopupTip/btn_confirm"));
				PlayerProgram.Frames(3);

				// A destroyed Unity object compares as false, so this checks that the first loader
				// was destroyed by the reload.
				Assert.False(first);
				Assert.NotNull(UnityEngine.Object.FindObjectOfType<GameLoadResource>());
				Assert.NotNull(PlayerProgram.Find("UI Root/PopupTip"));
				Assert.False(EngineHost.QuitRequested);
			}
			finally
			{
				Environment.SetEnvironmentVariable("UNITY_INTERNET_REACHABILITY", null);
			}
		}

		[Fact]
		public void AnOlderClientGetsTheUpdatePopupWhoseConfirmOpensTheServersUrl()
		{
			using (GameSession game = new GameSession(serverVersion: "1.1.0"))
			{
				GameSession.Until(() => game.Find("UI Root/PopupTip") != null);
				Assert.Equal("客户端需要更新", game.Text("UI Root/PopupTip/Content/lbl_content"));
				Assert.Equal("取消", game.Text("UI Root/PopupTip/btn_cancel/Label"));

				game.Click("UI Root/PopupTip/btn_confirm");

				// The URL is built from the session's local HTTP port, so it points at this test's
				// server.
				Assert.Equal("http://127.0.0.1:" + game.HttpPort + "/download", EngineHost.LastOpenedUrl);
				Assert.False(EngineHost.QuitRequested);
			}
		}

		[Fact]
		public void AVersionErrorShowsAPopupWhoseOnlyButtonQuits()
		{
			using (GameSession game = new GameSession(serverVersion: "0.9.0"))
			{
				GameSession.Until(() => game.Find("UI Root/PopupTip") != null);
				// With neither cancel nor exit present, confirm is the only way out.
				Assert.Null(game.Find("UI Root/PopupTip/btn_cancel"));
				Assert.Null(game.Find("UI Root/PopupTip/btn_exit"));

				game.Click("UI Root/PopupTip/btn_confirm");

				Assert.True(EngineHost.QuitRequested);
			}
		}
	}
}
