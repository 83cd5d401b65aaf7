using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using Sky.Privirex;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class StartTests
	{
		static int FreePort()
		{
			TcpListener l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int port = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			return port;
		}

		// Runs the Player's frames until done() holds, for at most 20 s.
		static void Until(Func<bool> done)
		{
			Stopwatch wait = Stopwatch.StartNew();
			while (!done() && wait.ElapsedMilliseconds < 20000)
				global::Player.Program.Frames(1);
		}

		[Fact]
		public void GuestLoginFromTheStartReachesTheMainMenuWithTheServersName()
		{
			TestEnv.Fresh();
			int tcp = FreePort(), http = FreePort();
			Stubs.GameServer server = new Stubs.GameServer(tcp, http, null);
			server.Start();
			string proxy = Environment.GetEnvironmentVariable("http_proxy");
			Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + http);
			try
			{
				global::Player.Program.WriteDev("127.0.0.1:" + tcp);
				global::Player.Program.Start();
				Until(() => global::Player.Program.Find("UI Root/Login/btn_left/Login_local") != null && UnityEngine.Object.FindObjectOfType<NetWorkManager>() != null && UnityEngine.Object.FindObjectOfType<NetWorkManager>().Connected);

				UICamera.Click(global::Player.Program.Find("UI Root/Login/btn_left/Login_local"));
				Until(() => global::Player.Program.Find("UI Root/MainMenu") != null && global::Player.Program.Find("UI Root/Title/Content/head/userName") != null);

				UILabel name = global::Player.Program.Find("UI Root/Title/Content/head/userName").GetComponent<UILabel>();
				Assert.StartsWith("Guest", NetworkGameData.Users.nickName);
				Assert.Equal(NetworkGameData.Users.nickName, name.text);
				Assert.Equal(NetworkGameData.Users.gold.ToString(), global::Player.Program.Find("UI Root/Title/Content/fortune/gold/lbl_num").GetComponent<UILabel>().text);
			}
			finally
			{
				Environment.SetEnvironmentVariable("http_proxy", proxy);
				server.Stop();
				EngineHost.Reset();
			}
		}
	}
}
