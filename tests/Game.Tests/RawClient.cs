using System;
using System.IO;
using System.Net.Sockets;
using com.melretra.yangyang.protobuf;
using Sky.Privirex;

namespace Game.Tests
{
	// Another player's client on the server: a plain connection sending the requests that player's client would.
	sealed class RawClient : IDisposable
	{
		static readonly ProtoBuf.Meta.RuntimeTypeModel ser = ProtoBuf.Meta.TypeModel.Create();
		readonly TcpClient tcp;
		int nextId = 1;
		public PlayerInfo Player;

		RawClient(int port)
		{
			tcp = new TcpClient("127.0.0.1", port);
			tcp.GetStream().ReadTimeout = 10000;
		}

		// A new guest account, signed in on this connection.
		public static RawClient Guest(int port, string device)
		{
			RawClient c = new RawClient(port);
			c.Player = c.Ask(ProtocolConsts.PROTOCOL_REGISTER_REQ, r => r.registerReq = new RegisterReq { type = 1, phoneID = device }).registerResp.player;
			return c;
		}

		// The account with that id and token, signed in on this connection.
		public static RawClient Login(int port, long userId, string token)
		{
			RawClient c = new RawClient(port);
			c.Player = c.Ask(ProtocolConsts.PROTOCOL_LOGIN_REQ, r => r.loginReq = new LoginReq { type = 1, userID = userId, token = token }).loginResp.player;
			return c;
		}

		// Sends a request and returns its answer.
		public NotifyProtocol Ask(ProtocolConsts id, Action<ReqProtocol> fill)
		{
			ReqProtocol req = new ReqProtocol { protocolId = (int)id, messageId = nextId++ };
			fill(req);
			MemoryStream plain = new MemoryStream();
			ser.Serialize(plain, req);
			byte[] body = DesUtil.Encrypt(plain.ToArray());
			NetworkStream stream = tcp.GetStream();
			stream.Write(new[] { (byte)(body.Length >> 24), (byte)(body.Length >> 16), (byte)(body.Length >> 8), (byte)body.Length }, 0, 4);
			stream.Write(body, 0, body.Length);
			return Until(np => np.messageId == req.messageId);
		}

		// Reads answers and pushes until one matches.
		public NotifyProtocol Until(Func<NotifyProtocol, bool> match)
		{
			NetworkStream stream = tcp.GetStream();
			byte[] head = new byte[4];
			while (true)
			{
				stream.ReadExactly(head);
				byte[] body = new byte[head[0] << 24 | head[1] << 16 | head[2] << 8 | head[3]];
				stream.ReadExactly(body);
				NotifyProtocol np = (NotifyProtocol)ser.Deserialize(new MemoryStream(DesUtil.Decrypt(body)), null, typeof(NotifyProtocol));
				if (match(np)) return np;
			}
		}

		public void Dispose() { tcp.Close(); }
	}
}
