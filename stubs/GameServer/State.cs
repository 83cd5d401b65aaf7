// Stand-in for the game's server (absent here): its in-memory state (accounts, tables, invitations, videos) and the game's data tables it prices and rewards by.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using com.melretra.server.yangyang.pub.util.consts;
using com.melretra.yangyang.protobuf;

namespace Stubs
{
	class Account
	{
		public PlayerInfo Info;
		public string ThirdId;
		public bool Robot;
		public Conn Conn;
		public Table Table;
		public readonly Dictionary<int, long> Props = new Dictionary<int, long>();
		// A timed prop's end (Unix ms), from its prop_attr expireSec.
		public readonly Dictionary<int, long> Expires = new Dictionary<int, long>();
		public readonly HashSet<int> Unlocked = new HashSet<int>();
		public readonly List<Prop> Holes = new List<Prop>();
		public int OpenHoles = 1;
		public List<Prop> Prepared;
		public readonly SheepEquipment Clothes = new SheepEquipment();
		public readonly HashSet<long> Follows = new HashSet<long>();
		public readonly List<Email> Mails = new List<Email>();
		public readonly List<NotifyProtocol> Mailbox = new List<NotifyProtocol>();
		public readonly Dictionary<int, int> Counters = new Dictionary<int, int>();
		public readonly HashSet<int> MissionsTaken = new HashSet<int>();
		public int InviteSet = Consts_Fields.SET_ALL, ChatSet = Consts_Fields.SET_ALL;
		public readonly Dictionary<int, UserTreasure> Treasures = new Dictionary<int, UserTreasure>();
		public int ShareDay, TodayTotal, TodayRemain, YesterdayTotal, YesterdayRemain, TotalTaken;
		public bool SignIn;
		public UserChallengeInfo Challenge = new UserChallengeInfo();
		public PlayerMatchInfo Match = new PlayerMatchInfo();
		public int Streak;
		public readonly List<GameRoundRecord> Records = new List<GameRoundRecord>();

		public void Count(int missionType, int n = 1) { Counters[missionType] = Counters.GetValueOrDefault(missionType) + n; }
	}

	class Table
	{
		public long Id;
		public int Room;
		public bool Invite;
		public readonly List<Account>[] Teams = { new List<Account>(), new List<Account>() };
		public int Stage;
		public long Since = State.Now;
		public readonly HashSet<long> Ready = new HashSet<long>(), Loaded = new HashSet<long>();
		public int Seq;
		public long End;
		public bool Crazy, Overtime;
		public readonly List<NotifyProtocol> History = new List<NotifyProtocol>();
		public readonly Dictionary<long, List<Sheepobject>> Cards = new Dictionary<long, List<Sheepobject>>();
		public readonly Dictionary<int, (Account Owner, int Type)> Sheep = new Dictionary<int, (Account, int)>();
		public readonly Dictionary<int, GroundProp> Ground = new Dictionary<int, GroundProp>();
		public readonly Dictionary<long, List<Prop>> Slots = new Dictionary<long, List<Prop>>();
		public readonly Dictionary<long, UserAnalysis> Stats = new Dictionary<long, UserAnalysis>();
		public readonly int[] Score = new int[2];
		public int NextId;
		public long NextGround;
		public readonly Dictionary<long, long> NextBot = new Dictionary<long, long>();

		public const int Waiting = 0, Loading = 1, Playing = 2, Over = 3;
		public IEnumerable<Account> Players { get { return Teams[0].Concat(Teams[1]); } }
		public int TeamOf(Account a) { return Teams[0].Contains(a) ? 0 : 1; }
		public Account Other(Account a) { return Teams[1 - TeamOf(a)].FirstOrDefault(); }
	}

	class State
	{
		public readonly Dictionary<long, Account> Accounts = new Dictionary<long, Account>();
		public readonly List<Table> Tables = new List<Table>();
		public readonly Dictionary<long, List<NotifyProtocol>> Videos = new Dictionary<long, List<NotifyProtocol>>();
		public readonly HashSet<(long From, long To)> Invites = new HashSet<(long, long)>();
		// User ids are never given twice in one process, even by a later server in it (the tests run several).
		static long lastUser = 10000;
		public long NextTable = 1, NextMail = 1, NextOrder = 1;
		public readonly Random Rnd = new Random();
		public static long Now { get { return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(); } }

		public readonly Dictionary<int, JsonElement> Props = new Dictionary<int, JsonElement>();
		public readonly Dictionary<int, JsonElement> Mall = new Dictionary<int, JsonElement>();
		public readonly List<JsonElement> Missions;
		// The season ranks by score, as the client sorts them.
		public readonly List<JsonElement> Ranks;
		public readonly Dictionary<string, string> Config = new Dictionary<string, string>();
		public readonly Dictionary<int, JsonElement> Sheep = new Dictionary<int, JsonElement>();
		public readonly List<ModeInfo> Modes = new List<ModeInfo>();
		public readonly List<RoomInfo> Rooms = new List<RoomInfo>();

		public State(string resourcesDir)
		{
			string dir = Path.Combine(resourcesDir, "GameDate");
			foreach (JsonElement p in Records(dir, "tbl_prop_info.json"))
				Props[Int(p, "prop_id")] = p;
			foreach (JsonElement m in Records(dir, "tbl_prop_mall.json"))
				Mall[Int(m, "id")] = m;
			Missions = Records(dir, "tbl_mission_info.json");
			Ranks = Records(dir, "tbl_season_level_rewards.json").OrderBy(r => Int(r, "score")).ToList();
			foreach (JsonElement c in Records(dir, "tbl_system_config.json"))
				Config[Str(c, "key")] = Str(c, "value");
			string sheep = Path.Combine(dir, "sheepInfo.json");
			if (File.Exists(sheep))
				foreach (JsonProperty s in JsonDocument.Parse(File.ReadAllText(sheep)).RootElement.EnumerateObject())
					Sheep[int.Parse(s.Name.Substring(5))] = s.Value;

			string[] names = { "Classic", "Match", "Grass", "Prop" };
			for (int i = 0; i < names.Length; i++)
				Modes.Add(new ModeInfo { id = i + 1, name = names[i], type = i == 1 ? 1 : 2, picUrl = "", instruction = names[i] + " battle", pointsMinLimit = i == 1 ? MatchMinExp : 0 });
			Rooms.Add(NewRoom(Consts_Fields.ROOM_TYPE_CLASSIC, 1, 10, 20));
			Rooms.Add(NewRoom(Consts_Fields.ROOM_TYPE_GRASS, 3, 20, 40, Consts_Fields.PLAY_MODE_WITH_GRASS));
			Rooms.Add(NewRoom(Consts_Fields.ROOM_TYPE_PROP, 4, 20, 40, Consts_Fields.PLAY_MODE_WITH_PROP));
			RoomInfo challenge = NewRoom(Consts_Fields.ROOM_TYPE_CHALLENGE, 2, 0, 0);
			challenge.isMatchRoom = 1;
			challenge.matchRoomInfo = new MatchRoomInfo { entryFee = ChallengeFee, rewardDescription = "Win in a row", status = 1 };
			Rooms.Add(challenge);
		}

		public const int ChallengeFee = 100, MatchMinExp = 100;

		static RoomInfo NewRoom(int id, int mode, int ticket, int chip, params int[] playMode)
		{
			RoomInfo r = new RoomInfo { id = id, modeId = mode, picurl = "", instruction = "", mapid = 1, gameTime = 180,
				ticket = new Coin { type = Consts_Fields.GOLD, price = ticket }, chip = new Coin { type = Consts_Fields.GOLD, price = chip } };
			r.playMode.AddRange(playMode);
			return r;
		}

		public RoomInfo Room(int id) { return Rooms.Find(r => r.id == id) ?? new RoomInfo { id = id, picurl = "", gameTime = 180 }; }

		static List<JsonElement> Records(string dir, string file)
		{
			string path = Path.Combine(dir, file);
			if (!File.Exists(path))
				return new List<JsonElement>();
			return JsonDocument.Parse(File.ReadAllText(path)).RootElement.GetProperty("RECORDS").EnumerateArray().ToList();
		}

		public static int Int(JsonElement e, string name)
		{
			JsonElement v;
			if (!e.TryGetProperty(name, out v)) return 0;
			return v.ValueKind == JsonValueKind.Number ? (int)v.GetDouble() : v.ValueKind == JsonValueKind.String && int.TryParse(v.GetString(), out int i) ? i : 0;
		}

		public static string Str(JsonElement e, string name)
		{
			JsonElement v;
			return e.TryGetProperty(name, out v) && v.ValueKind == JsonValueKind.String ? v.GetString() : "";
		}

		public int PropType(int id) { return Props.TryGetValue(id, out JsonElement p) ? Int(p, "prop_type") : 0; }
		public IEnumerable<int> PropsOfType(int type) { return Props.Keys.Where(id => PropType(id) == type); }

		// A skin's sheep type, from its prop_attr {"sheepType":n}.
		public int SheepTypeOf(int skin)
		{
			string attr = Props.TryGetValue(skin, out JsonElement p) ? Str(p, "prop_attr") : "";
			return attr.Length == 0 ? 0 : Int(JsonDocument.Parse(attr).RootElement, Consts_Fields.PROP_ATTR_KEY_SHEEP_TYPE);
		}

		// "[{\"propId\":1001,\"count\":50}]" -> props.
		public static List<Prop> Awards(string json)
		{
			if (string.IsNullOrEmpty(json)) return new List<Prop>();
			return JsonDocument.Parse(json).RootElement.EnumerateArray().Select(e => new Prop { id = Int(e, "propId"), num = Int(e, "count") }).ToList();
		}

		// A config value such as "[[1,2,3],[10,30,60]]" or "[5,10,20]" as nested int lists.
		public List<int[]> Arrays(string key)
		{
			if (!Config.TryGetValue(key, out string v)) return new List<int[]>();
			JsonElement root = JsonDocument.Parse(v).RootElement;
			if (root.GetArrayLength() > 0 && root[0].ValueKind == JsonValueKind.Number)
				return new List<int[]> { root.EnumerateArray().Select(x => x.GetInt32()).ToArray() };
			return root.EnumerateArray().Select(a => a.EnumerateArray().Select(x => x.GetInt32()).ToArray()).ToList();
		}

		public long Count(Account a, int id)
		{
			if (id == Consts_Fields.GOLD) return a.Info.gold;
			if (id == Consts_Fields.DIAMOND) return a.Info.diamond;
			return a.Props.GetValueOrDefault(id);
		}

		// A timed prop given again runs its time on from the later of now and its end.
		public void Add(Account a, int id, long n)
		{
			if (id == Consts_Fields.GOLD) a.Info.gold += n;
			else if (id == Consts_Fields.DIAMOND) a.Info.diamond += n;
			else a.Props[id] = a.Props.GetValueOrDefault(id) + n;
			string attr = Props.TryGetValue(id, out JsonElement p) ? Str(p, "prop_attr") : "";
			int sec = attr.Length == 0 || n <= 0 ? 0 : Int(JsonDocument.Parse(attr).RootElement, "expireSec");
			if (sec > 0) a.Expires[id] = Math.Max(Now, a.Expires.GetValueOrDefault(id)) + sec * 1000L;
		}

		public Prop PropOf(Account a, int id) { return new Prop { id = id, num = (int)Count(a, id), expireDate = a.Expires.GetValueOrDefault(id) }; }

		// Takes price of currency (a prop id); SUCCESS or the shortage's error code.
		public int Pay(Account a, int currency, long price)
		{
			if (price <= 0) return ErrorCodes_Fields.SUCCESS;
			if (Count(a, currency) < price)
				return currency == Consts_Fields.GOLD ? ErrorCodes_Fields.FAIL_USER_GOLD_NOT_ENOUGH : currency == Consts_Fields.DIAMOND ? ErrorCodes_Fields.FAIL_USER_DIAMOND_NOT_ENOUGH
					: PropType(currency) == Consts_Fields.PROP_TYPE_PIECE ? ErrorCodes_Fields.FAIL_USER_PIECE_NOT_ENOUGH : ErrorCodes_Fields.FAIL_USER_MONEY_NOT_ENOUGH;
			Add(a, currency, -price);
			if (currency == Consts_Fields.GOLD) a.Count(Consts_Fields.MISSION_CONSUME_GOLD, (int)price);
			if (currency == Consts_Fields.DIAMOND) a.Count(Consts_Fields.MISSION_CONSUME_DAIMOND, (int)price);
			return ErrorCodes_Fields.SUCCESS;
		}

		public Account NewAccount(string name, bool robot)
		{
			long id = System.Threading.Interlocked.Increment(ref lastUser);
			Account a = new Account { Robot = robot };
			a.Info = new PlayerInfo { userId = id, token = Guid.NewGuid().ToString("N"), gold = 1000, diamond = 100, changeNameCard = 1,
				nickName = string.IsNullOrEmpty(name) || Accounts.Values.Any(o => o.Info.nickName == name) ? (robot ? "Robot" : "Guest") + id : name,
				isBindThirdId = Consts_Fields.NOT_BIND_THIRDID };
			List<long>[] clothes = Clothes(a.Clothes);
			foreach (int skin in PropsOfType(Consts_Fields.PROP_TYPE_SKIN).OrderBy(s => s))
			{
				int type = SheepTypeOf(skin);
				if (type >= 1 && type <= 5 && clothes[type - 1].Count == 0)
				{
					clothes[type - 1].Add(skin);
					a.Props[skin] = 1;
				}
			}
			for (int t = 0; t < 5; t++)
				if (clothes[t].Count == 0) clothes[t].Add(5001 + t);
			a.Info.skinId = (int)clothes[0][0];
			a.Info.headId = PropsOfType(Consts_Fields.PROP_TYPE_HEAD).DefaultIfEmpty().Min();
			if (a.Info.headId != 0) a.Props[a.Info.headId] = 1;
			foreach (string phrase in Config.GetValueOrDefault("Phrase.init", "").Split(',', StringSplitOptions.RemoveEmptyEntries))
				a.Props[int.Parse(phrase)] = 1;
			foreach (int battle in PropsOfType(Consts_Fields.PROP_TYPE_USABLILITY))
			{
				a.Props[battle] = 2;
				if (Int(Props[battle], "unlock_price") == 0) a.Unlocked.Add(battle);
			}
			for (int i = 0; i < 3; i++) a.Holes.Add(new Prop());
			// The chests of the chest screen, the ones on sale (the challenge chest is only a reward).
			foreach (int chest in PropsOfType(Consts_Fields.PROP_TYPE_TREASURE).Where(c => Int(Props[c], "unit_price_type") != 0))
				a.Treasures[chest] = new UserTreasure { treasureTypeId = chest, treasureLevel = 1, nextLevelExp = NextLevelExp(chest, 1) };
			a.Match.playerId = id;
			a.Mails.Add(new Email { id = NextMail++, content = "Welcome to the meadow!" });
			a.Mails[0].prop.Add(new Prop { id = Consts_Fields.GOLD, num = 100 });
			Accounts[id] = a;
			return a;
		}

		public static List<long>[] Clothes(SheepEquipment e)
		{
			return new[] { e.sheepEquipment1, e.sheepEquipment2, e.sheepEquipment3, e.sheepEquipment4, e.sheepEquipment5 };
		}

		// treasure_level_viewexp_<id> = [[levels],[exp to reach the next level]].
		public int NextLevelExp(int chest, int level)
		{
			List<int[]> table = Arrays("treasure_level_viewexp_" + chest);
			return table.Count == 2 && level - 1 < table[1].Length ? table[1][level - 1] : 0;
		}

		// The unlock price of each prop slot, slot 0 free.
		public static readonly Coin[] HolePrice = { new Coin { type = Consts_Fields.GOLD, price = 0 },
			new Coin { type = Consts_Fields.GOLD, price = 200 }, new Coin { type = Consts_Fields.DIAMOND, price = 20 } };

		public PlayerInfo Public(Account a, bool own = false)
		{
			PlayerInfo p = ProtoBuf.Serializer.DeepClone(a.Info);
			p.fansNum = Accounts.Values.Count(o => o.Follows.Contains(a.Info.userId));
			p.followNum = a.Follows.Count;
			if (!own) p.token = null;
			return p;
		}

		public Friend FriendOf(Account viewer, Account a)
		{
			int relation = (viewer.Follows.Contains(a.Info.userId) ? (int)yangyang.Type.FriendRelationshipType.FOLLOWER : 0)
				| (a.Follows.Contains(viewer.Info.userId) ? (int)yangyang.Type.FriendRelationshipType.FANS : 0);
			int state = a.Conn == null ? Consts_Fields.PLAYER_STATE_LOGOUT
				: a.Table != null && a.Table.Stage != Table.Over && a.Table.Stage != Table.Waiting ? Consts_Fields.PLAYER_STATE_GAMING : Consts_Fields.PLAYER_STATE_IDLE;
			return new Friend { userid = a.Info.userId, friend = Public(a), relationship = relation, state = state };
		}

		public void RollShareDay(Account a)
		{
			int today = (int)(DateTime.UtcNow - DateTime.UnixEpoch).TotalDays;
			if (a.ShareDay == today) return;
			a.YesterdayTotal = a.ShareDay == today - 1 ? a.TodayTotal : 0;
			a.YesterdayRemain = a.ShareDay == today - 1 ? a.TodayRemain : 0;
			a.TodayTotal = a.TodayRemain = 0;
			a.ShareDay = today;
		}
	}
}
