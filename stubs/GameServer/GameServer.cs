// Stand-in for the game's server (absent here): TCP on 127.0.0.1 with the client's frames (big-endian length, DesUtil body, protobuf-net), the push timer, and the resource-bundle web server.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Threading;
using com.melretra.server.yangyang.pub.util.consts;
using com.melretra.yangyang.protobuf;
using ProtoBuf;
using ProtoBuf.Meta;
using P = com.melretra.server.yangyang.client.ProtocolConsts_Fields;

namespace Stubs
{
	class Conn
	{
		public TcpClient Tcp;
		public Account Account;
		public string Name;
	}

	public partial class GameServer
	{
		const int KeepAliveMs = 5000;
		readonly int tcpPort, httpPort, currentVersion;
		readonly string resourcesDir;
		readonly object gate = new object();
		readonly RuntimeTypeModel model = TypeModel.Create();
		readonly List<Conn> conns = new List<Conn>();
		State st;
		TcpListener listener;
		BundleServer bundles;
		Timer timer;
		long lastAlive;

		// version: the current client version, e.g. "1.1.0" (none: every client is up to date).
		public GameServer(int tcpPort, int httpPort, string resourcesDir, string version = null)
		{
			this.tcpPort = tcpPort;
			this.httpPort = httpPort;
			this.resourcesDir = resourcesDir ?? FindResources();
			currentVersion = string.IsNullOrEmpty(version) ? 0 : int.Parse(version.Replace(".", "") + "000");
		}

		/// <summary>
		/// The repo's Assets/Resources, found upward from the program's folder.
		/// </summary>
		public static string FindResources()
		{
			for (DirectoryInfo d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
				if (Directory.Exists(Path.Combine(d.FullName, "Assets", "Resources")))
					return Path.Combine(d.FullName, "Assets", "Resources");
			throw new DirectoryNotFoundException("Assets/Resources not found above " + AppContext.BaseDirectory);
		}

		public void Start()
		{
			// A restart in the same process (after Stop) keeps the accounts and their state.
			st ??= new State(resourcesDir);
			RegisterHandlers();
			bundles = new BundleServer(httpPort, resourcesDir);
			bundles.Start();
			listener = new TcpListener(IPAddress.Loopback, tcpPort);
			listener.Start();
			new Thread(Accept) { IsBackground = true, Name = "GameServer accept" }.Start();
			timer = new Timer(_ => { lock (gate) Tick(); }, null, 100, 100);
			Console.WriteLine("game server on 127.0.0.1:" + tcpPort + ", bundles on port " + httpPort + " from " + resourcesDir);
		}

		public void Stop()
		{
			timer?.Dispose();
			listener?.Stop();
			bundles?.Stop();
			lock (gate)
				foreach (Conn c in conns.ToList())
					c.Tcp.Close();
		}

		void Accept()
		{
			while (true)
			{
				TcpClient tcp;
				try { tcp = listener.AcceptTcpClient(); }
				catch (Exception e) when (e is SocketException || e is ObjectDisposedException || e is InvalidOperationException) { return; }
				tcp.NoDelay = true;
				Conn c = new Conn { Tcp = tcp, Name = tcp.Client.RemoteEndPoint.ToString() };
				lock (gate) conns.Add(c);
				Console.WriteLine("connection " + c.Name);
				new Thread(() => Read(c)) { IsBackground = true, Name = "GameServer " + c.Name }.Start();
			}
		}

		void Read(Conn c)
		{
			try
			{
				Stream s = c.Tcp.GetStream();
				byte[] head = new byte[4];
				while (true)
				{
					s.ReadExactly(head);
					int len = BinaryPrimitives.ReadInt32BigEndian(head);
					if (len <= 0 || len > 1 << 20) break;
					byte[] body = new byte[len];
					s.ReadExactly(body);
					lock (gate)
						Dispatch(c, (ReqProtocol)model.Deserialize(new MemoryStream(Sky.Privirex.DesUtil.Decrypt(body)), null, typeof(ReqProtocol)));
				}
			}
			catch (Exception e) when (e is IOException || e is EndOfStreamException || e is ObjectDisposedException || e is CryptographicException || e is ProtoException) { }
			lock (gate) Closed(c);
		}

		void Send(Conn c, NotifyProtocol np)
		{
			MemoryStream m = new MemoryStream();
			model.Serialize(m, np);
			byte[] body = Sky.Privirex.DesUtil.Encrypt(m.ToArray());
			byte[] frame = new byte[4 + body.Length];
			BinaryPrimitives.WriteInt32BigEndian(frame, body.Length);
			body.CopyTo(frame, 4);
			try { c.Tcp.GetStream().Write(frame); }
			catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is InvalidOperationException) { }
		}

		void Closed(Conn c)
		{
			if (!conns.Remove(c)) return;
			c.Tcp.Close();
			Console.WriteLine("closed " + c.Name);
			Account a = c.Account;
			if (a == null || a.Conn != c) return;
			a.Conn = null;
			if (a.Table != null && a.Table.Stage == Table.Waiting) Leave(a);
			Changed(a);
		}

		void Tick()
		{
			long now = State.Now;
			if (now - lastAlive >= KeepAliveMs)
			{
				lastAlive = now;
				foreach (Conn c in conns.ToList())
					Send(c, Notify(new KeepAliveBDC { systemTime = now }));
			}
			try { BattleTick(now); }
			catch (Exception e) { Console.WriteLine(e); }
			SeasonTick();
			foreach (Account a in st.Accounts.Values)
				foreach (int id in a.Expires.Where(e => e.Value <= now).Select(e => e.Key).ToList())
				{
					a.Expires.Remove(id);
					a.Props[id] = 0;
					Push(a, new PropExpiredBDC { propId = id }, true);
				}
		}

		static readonly Dictionary<Type, int> PushIds = new Dictionary<Type, int>
		{
			{ typeof(KeepAliveBDC), P.PROTOCOL_PLAYER_KEEP_ALIVE_BDC }, { typeof(UserDupLoginBDC), P.PROTOCOL_PLAYER_DUP_LOGIN_BDC },
			{ typeof(PlayerInfoChangeBDC), P.PROTOCOL_PLAYER_CHANGED_BDC }, { typeof(ChangeMyClothesBDC), P.PROTOCOL_CHANGE_USER_CLOTHES_BDC },
			{ typeof(ShareRewardInfoRefreshBDC), P.PROTOCOL_SHARE_REWARD_INFO_REFRESH_BDC }, { typeof(GetNewTreasureBDC), P.PROTOCOL_PROP_GET_NEW_TREASURE_BDC },
			{ typeof(EnterTableBDC), P.PROTOCOL_ROOM_ENTER_ROOM_BDC }, { typeof(ExitTableBDC), P.PROTOCOL_ROOM_EXIT_ROOM_BDC },
			{ typeof(InvitemessageBDC), P.PROTOCOL_GAME_INVITE_FIGHT_BDC }, { typeof(ChangePlayerMatchLevelBDC), P.PROTOCOL_MATCH_LEVEL_CHANGE_BDC },
			{ typeof(ChangeUserPropBDC), P.PROTOCOL_PROP_CHANGE_BDC }, { typeof(GamePrepareBDC), P.PROTOCOL_GAME_PREPARE_BDC },
			{ typeof(ResourceLoadBDC), P.PROTOCOL_GAME_RESOURCSE_LOAD_BDC }, { typeof(GameStartBDC), P.PROTOCOL_GAME_START_BDC },
			{ typeof(AddSheepInQueueBDC), P.PROTOCOL_GAME_ADD_SHEEP_IN_QUEUE_BDC }, { typeof(SetDownSheepBDC), P.PROTOCOL_GAME_SET_DOWN_SHEEP_BDC },
			{ typeof(SetDownPropBDC), P.PROTOCOL_GAME_SET_DOWN_PROP_BDC }, { typeof(CollisionPropBDC), P.PROTOCOL_GAME_COLLISION_PROP_BDC },
			{ typeof(UsePropBDC), P.PROTOCOL_GAME_USE_PROP_BDC }, { typeof(RemoveSheepBDC), P.PROTOCOL_GAME_REMOVE_SHEEP_BDC },
			{ typeof(SettleRepotBDC), P.PROTOCOL_GAME_SETTLET_REPORT_BDC }, { typeof(PlayerGiveUpBDC), P.PROTOCOL_GAME_GIVE_UP_BDC },
			{ typeof(GameModeChangeBDC), P.PROTOCOL_GAME_MODE_CHANGE_BDC }, { typeof(FollowBDC), P.PROTOCOL_FRIEND_FOLLOW_BDC },
			{ typeof(CancelFollowBDC), P.PROTOCOL_FRIEND_UNFOLLOW_BDC }, { typeof(SendChatMsgBDC), P.PROTOCOL_CHAT_MSG_BDC },
			{ typeof(FriendInfoChangeBDC), P.PROTOCOL_FRIEND_CHANGE_INFO_BDC }, { typeof(PropExpiredBDC), P.PROTOCOL_PROP_DELETE_BDC },
			{ typeof(NewPlayerMatchSeasonBonusBDC), P.PROTOCOL_MATCH_NEW_BONUS_BDC },
		};

		// A push: its protocolId, result 200, and a messageId that no callback of the client uses.
		static NotifyProtocol Notify(object payload)
		{
			NotifyProtocol np = new NotifyProtocol { protocolId = PushIds[payload.GetType()], messageId = -1, result = ErrorCodes_Fields.SUCCESS };
			typeof(NotifyProtocol).GetProperties().First(p => p.PropertyType == payload.GetType()).SetValue(np, payload);
			return np;
		}

		// keep: an offline player finds it in the message box (MsgReGetCommndReq) at the next login.
		void Push(Account a, object payload, bool keep = false)
		{
			if (a.Conn != null) Send(a.Conn, Notify(payload));
			else if (keep && !a.Robot) a.Mailbox.Add(Notify(payload));
		}

		// The player's new counts of the props given, and the player's info.
		void Sync(Account a, IEnumerable<int> ids)
		{
			ChangeUserPropBDC bdc = new ChangeUserPropBDC();
			bdc.props.AddRange(ids.Distinct().Select(id => st.PropOf(a, id)));
			if (bdc.props.Count > 0) Push(a, bdc);
			Push(a, new PlayerInfoChangeBDC { player = st.Public(a, true) });
		}

		// The player's info to the player, and the changed friend entry to the connected fans and follows.
		void Changed(Account a, bool self = true)
		{
			if (self) Push(a, new PlayerInfoChangeBDC { player = st.Public(a, true) });
			foreach (Account o in st.Accounts.Values)
				if (o != a && o.Conn != null && (o.Follows.Contains(a.Info.userId) || a.Follows.Contains(o.Info.userId)))
					Push(o, new FriendInfoChangeBDC { friend = st.FriendOf(o, a) });
		}
	}
}
