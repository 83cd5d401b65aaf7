using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using com.melretra.yangyang.protobuf;
using Sky.Privirex;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class NetworkTests
	{
		static readonly ProtoBuf.Meta.RuntimeTypeModel ser = ProtoBuf.Meta.TypeModel.Create();

		// The "ctrl" object as the scene holds it, pointed at a listener on loopback; returns the server's end.
		static TcpClient Connect(TcpListener listener, out NetWorkManager net)
		{
			GameObject ctrl = new GameObject("ctrl");
			ctrl.AddComponent<replay>();
			net = ctrl.AddComponent<NetWorkManager>();
			net.Url = "127.0.0.1";
			net.portNo = ((IPEndPoint)listener.LocalEndpoint).Port;
			TestEnv.Frames(1);
			TcpClient server = listener.AcceptTcpClient();
			server.GetStream().ReadTimeout = 5000;
			Stopwatch wait = Stopwatch.StartNew();
			while (!net.Connected && wait.ElapsedMilliseconds < 5000)
				System.Threading.Thread.Sleep(10);
			return server;
		}

		static ReqProtocol ReadRequest(NetworkStream stream)
		{
			byte[] head = new byte[4];
			stream.ReadExactly(head);
			byte[] body = new byte[head[0] << 24 | head[1] << 16 | head[2] << 8 | head[3]];
			stream.ReadExactly(body);
			return (ReqProtocol)ser.Deserialize(new MemoryStream(DesUtil.Decrypt(body)), null, typeof(ReqProtocol));
		}

		static byte[] Frame(NotifyProtocol msg)
		{
			MemoryStream plain = new MemoryStream();
			ser.Serialize(plain, msg);
			byte[] body = DesUtil.Encrypt(plain.ToArray());
			byte[] frame = new byte[4 + body.Length];
			frame[0] = (byte)(body.Length >> 24);
			frame[1] = (byte)(body.Length >> 16);
			frame[2] = (byte)(body.Length >> 8);
			frame[3] = (byte)body.Length;
			body.CopyTo(frame, 4);
			return frame;
		}

		[Fact]
		public void RequestGoesOutAsOneDesFrameWithItsProtocolId()
		{
			TestEnv.Fresh();
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			try
			{
				using (TcpClient server = Connect(listener, out NetWorkManager net))
				{
					net.SendMessage(new LoginReq { type = 1, userID = 42, token = "t0k" }, msg => true);

					ReqProtocol req = ReadRequest(server.GetStream());

					Assert.Equal((int)ProtocolConsts.PROTOCOL_LOGIN_REQ, req.protocolId);
					Assert.Equal(0, req.messageId);
					Assert.Equal(42, req.loginReq.userID);
					Assert.Equal("t0k", req.loginReq.token);
					Assert.Null(req.modeReq);
				}
			}
			finally { listener.Stop(); }
		}

		[Fact]
		public void TwoMessagesInOneReadReachTheirCallbackAndPushHandler()
		{
			TestEnv.Fresh();
			NetworkGameData.Users = null;
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			try
			{
				using (TcpClient server = Connect(listener, out NetWorkManager net))
				{
					NotifyProtocol answer = null;
					net.SendMessage(new ModeReq(), msg => { answer = (NotifyProtocol)msg; return true; });
					ReqProtocol req = ReadRequest(server.GetStream());

					NotifyProtocol resp = new NotifyProtocol { protocolId = req.protocolId + 900000, messageId = req.messageId, result = 200, modeResp = new ModeResp() };
					resp.modeResp.modeInfo.Add(new ModeInfo { id = 1, name = "classic", type = 1 });
					PlayerInfo player = new PlayerInfo { userId = 77, nickName = "pushed", token = "t", gold = 5 };
					NotifyProtocol push = new NotifyProtocol { protocolId = 210, messageId = -1, result = 200, playerInfoChangeBDC = new PlayerInfoChangeBDC { player = player } };
					byte[] first = Frame(resp), second = Frame(push), both = new byte[first.Length + second.Length];
					first.CopyTo(both, 0);
					second.CopyTo(both, first.Length);
					server.GetStream().Write(both, 0, both.Length);

					Stopwatch wait = Stopwatch.StartNew();
					while ((answer == null || NetworkGameData.Users == null || NetworkGameData.Users.userId != 77) && wait.ElapsedMilliseconds < 5000)
					{
						TestEnv.Frames(1);
						System.Threading.Thread.Sleep(10);
					}

					Assert.NotNull(answer);
					Assert.Equal("classic", answer.modeResp.modeInfo[0].name);
					Assert.Equal("pushed", NetworkGameData.Users.nickName);
				}
			}
			finally { listener.Stop(); }
		}
	}
}
