using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using com.melretra.yangyang.protobuf;
using Sky.Privirex;
using UnityEngine;
using Xunit;
using PlayerProgram = Player.Program;

namespace Game.Tests
{
	// The program as a user runs it: the server stand-in and the Player's scenes in this process, on loopback.
	sealed class GameSession : IDisposable
	{
		public readonly Stubs.GameServer Server;
		public readonly int TcpPort = FreePort(), HttpPort = FreePort();
		readonly string proxy = Environment.GetEnvironmentVariable("http_proxy");

		// returning: this device already holds a guest account that has been through the guide, so no tutorial starts.
		// serverVersion: the server's current client version (none: the client is up to date).
		public GameSession(bool returning = true, string serverVersion = null)
		{
			TestEnv.Fresh();
			// What a new process starts with, where an earlier session in this one left other values.
			NetworkGameData.userStatus = UserStatus.free;
			LoginMgr.Instance.Loginmode = LoginCtrl.LoginMode.empty;
			Guide.bGuideLevel = false;
			IngameGuide.curGuideId = 0;
			Server = new Stubs.GameServer(TcpPort, HttpPort, null, serverVersion);
			Server.Start();
			Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + HttpPort);
			PlayerProgram.WriteDev("127.0.0.1:" + TcpPort);
			if (returning)
			{
				PlayerInfo guest = Register("seed-device");
				PlayerPrefs.SetString("UserIDguest", guest.userId.ToString());
				PlayerPrefs.SetString("Tokenguest", guest.token);
				PlayerPrefs.SetInt(guest.userId + "#FirstGuide", 0);
			}
			PlayerProgram.Start();
			Until(() => Find("UI Root/Login/btn_left/Login_local") != null && UnityEngine.Object.FindObjectOfType<NetWorkManager>() != null && UnityEngine.Object.FindObjectOfType<NetWorkManager>().Connected);
		}

		public void LoginAsGuest()
		{
			Click("UI Root/Login/btn_left/Login_local");
			Until(() => Find("UI Root/MainMenu") != null && Find("UI Root/Title/Content/head/userName") != null);
			Assert.True(Find("UI Root/Title/Content/head/userName") != null, "no main menu after the login:\n" + PlayerProgram.Dump());
		}

		public GameObject Find(string path) { return PlayerProgram.Find(path); }

		public string Text(string path) { return Find(path).GetComponent<UILabel>().text; }

		// What a tap on the object does, then one frame.
		public void Click(string path)
		{
			GameObject go = Find(path);
			Assert.True(go != null, "no active object " + path);
			UICamera.Click(go);
			PlayerProgram.Frames(1);
		}

		// Runs the Player's frames until done() holds, for at most 20 s.
		public static void Until(Func<bool> done)
		{
			Stopwatch wait = Stopwatch.StartNew();
			while (!done() && wait.ElapsedMilliseconds < 20000)
				PlayerProgram.Frames(1);
		}

		// A guest account made on the server by another device's register request.
		PlayerInfo Register(string phoneId)
		{
			return OtherDevice(new ReqProtocol { protocolId = (int)ProtocolConsts.PROTOCOL_REGISTER_REQ, registerReq = new RegisterReq { type = 1, phoneID = phoneId } })[0].registerResp.player;
		}

		// Another device: sends the requests one after another on its own connection and returns the answers.
		public NotifyProtocol[] OtherDevice(params ReqProtocol[] requests)
		{
			ProtoBuf.Meta.RuntimeTypeModel ser = ProtoBuf.Meta.TypeModel.Create();
			NotifyProtocol[] answers = new NotifyProtocol[requests.Length];
			using (TcpClient client = new TcpClient("127.0.0.1", TcpPort))
			{
				NetworkStream stream = client.GetStream();
				for (int i = 0; i < requests.Length; i++)
				{
					requests[i].messageId = i + 1;
					MemoryStream plain = new MemoryStream();
					ser.Serialize(plain, requests[i]);
					byte[] body = DesUtil.Encrypt(plain.ToArray());
					stream.Write(new[] { (byte)(body.Length >> 24), (byte)(body.Length >> 16), (byte)(body.Length >> 8), (byte)body.Length }, 0, 4);
					stream.Write(body, 0, body.Length);
					byte[] head = new byte[4];
					while (answers[i] == null)
					{
						stream.ReadExactly(head);
						byte[] answer = new byte[head[0] << 24 | head[1] << 16 | head[2] << 8 | head[3]];
						stream.ReadExactly(answer);
						NotifyProtocol np = (NotifyProtocol)ser.Deserialize(new MemoryStream(DesUtil.Decrypt(answer)), null, typeof(NotifyProtocol));
						if (np.messageId == i + 1) answers[i] = np;
					}
				}
			}
			return answers;
		}

		static int FreePort()
		{
			TcpListener l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int port = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			return port;
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("http_proxy", proxy);
			Server.Stop();
			// A match view still shown stays on MatchMgr's and LoginMgr's lists, which outlive the engine here as a new process would
			// not, and would act on the next session's pushes.
			MatchView match = UnityEngine.Object.FindObjectOfType<MatchView>();
			if (match != null)
				match.Out();
			EngineHost.Reset();
		}
	}
}
