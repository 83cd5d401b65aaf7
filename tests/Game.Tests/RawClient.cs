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

		// The returning guest of a GameSession (its saved id and token), signed in on this connection before the Player logs in.
		public static RawClient Returning(int port)
		{
			return Login(port, long.Parse(UnityEngine.PlayerPrefs.GetString("UserIDguest")), UnityEngine.PlayerPrefs.GetString("Tokenguest"));
		}

		// from invites to, to accepts: the id of their table.
		public static long Invite(RawClient from, RawClient to)
		{
			from.Ask(ProtocolConsts.PROTOCOL_GAME_INVITE_FIGHT_REQ, r => r.invitemessageReq = new InvitemessageReq { taguserid = to.Player.userId });
			return to.Ask(ProtocolConsts.PROTOCOL_GAME_AGREE_FIGHT_REQ, r => r.agreeInvitemessageReq = new AgreeInvitemessageReq { inviterid = from.Player.userId, handleMsg = (int)yangyang.Type.HandleMsg.Accept }).agreeInvitemessageResp.roomId;
		}

		// The two sit at a table of the room (the invited table when table is set), load, loser puts a sheep in the lane (when set) and gives up: the table's id.
		public static long Fight(RawClient loser, RawClient winner, int room, long table = 0, int lane = 0)
		{
			RawClient[] both = { loser, winner };
			foreach (RawClient c in both)
				table = c.Ask(ProtocolConsts.PROTOCOL_ROOM_ENTER_ROOM_REQ, r => r.enterTableReq = new EnterTableReq { roomType = room, tableId = room == 4 ? table : 0 }).enterTableResp.roomId;
			foreach (RawClient c in both)
				c.Ask(ProtocolConsts.PROTOCOL_GAME_PREPARE_REQ, r => r.gamePrepareReq = new GamePrepareReq());
			foreach (RawClient c in both)
			{
				c.Until(np => np.resourceLoadBDC != null);
				c.Ask(ProtocolConsts.PROTOCOL_GAME_RESOURCSE_LOAD_REQ, r => r.resourceLoadedReq = new ResourceLoadedReq());
			}
			loser.Until(np => np.gameStartBDC != null);
			if (lane != 0)
				loser.Ask(ProtocolConsts.PROTOCOL_GAME_SET_DOWN_SHEEP_REQ, r => r.setDownSheepReq = new SetDownSheepReq { lineId = lane });
			loser.Ask(ProtocolConsts.PROTOCOL_GAME_PLAYER_PUT_DOWN_REQ, r => r.playerGiveUpReq = new PlayerGiveUpReq());
			loser.Until(np => np.settleRepotBDC != null);
			return table;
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
