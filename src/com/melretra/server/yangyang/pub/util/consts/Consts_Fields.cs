/*
 * Shared constants for flags, separators, time spans, room, prop and sheep type codes, prop item
 * IDs, attribute key strings, status codes, limits and mission types. Almost all are const, so
 * code in other assemblies keeps the old value until it is rebuilt. ProtocolConsts_Fields takes
 * its TRUE and FALSE from here.
 */
namespace com.melretra.server.yangyang.pub.util.consts
{
	/// <summary>
	/// A static class, so it cannot be instantiated; each member is either const or static
	/// readonly.
	/// </summary>
	public static class Consts_Fields
	{
		public const string SPLITER = ";";
		public const string SPLITER_KV = "#";
		public const string SPLITER_RANGE = "-";

		public const int TRUE = 1;
		/// <summary>
		/// Evaluates to "1" when the type initializes. It has to be static readonly because int +
		/// "" is not a constant expression and cannot be declared const.
		/// </summary>
		public static readonly string TRUE_STR = TRUE + "";
		public const int FALSE = 0;
		public static readonly string FALSE_STR = FALSE + "";

		//一天等于的秒数
		public const int DAY_1_SECOND = 86400;
		//10天等于的秒数
		public const int DAY_10_SECOND = 10 * DAY_1_SECOND;
		//31天等于的秒数
		public const int DAY_31_SECOND = 31 * DAY_1_SECOND;

		//五分钟监控新的最新邮件，如果玩家一直在线的话
		public const int NEW_EMAIL_MONITOR_TIME = 300 * 1000;

		//游戏类型
		//引导
		public const int ROOM_TYPE_GUIDE = 900;
		//经典
		public const int ROOM_TYPE_CLASSIC = 1;
		//吃草
		public const int ROOM_TYPE_GRASS = 2;
		//道具
		public const int ROOM_TYPE_PROP = 3;
		//好友邀请
		public const int ROOM_TYPE_INVITE = 4;
		//挑战赛
		public const int ROOM_TYPE_CHALLENGE = 5;

		//guest注册
		public const int REGISTER_TYPE_GUEST = 1;
		//第三方账号注册
		public const int REGISTER_TYPE_THIRD = 2;

		//未关联第三方平台账号
		public const int NOT_BIND_THIRDID = 1;
		//已关联第三方平台账号
		public const int BIND_THIRDID = 2;

		//自动登录
		public const int LOGIN_TYPE_AUTO = 1;
		//第三方账号登录
		public const int LOGIN_TYPE_THIRD = 2;

		//强制更新
		public const int FORCE_UPDATE = 1;
		//不强制更新
		public const int NOT_FORCE_UPDATE = 0;

		//测试环境
		public const int PUBLISH_TEST = 1;
		//正式环境
		public const int PUBLISH_NORMAL = 2;

		//和吃草玩法1-
		public const string PLAYMODE_WITH_GRASS = "1";
		//和道具玩法2-
		public const string PLAYMODE_WITH_PROP = "2";

		//吃草玩法1-
		public const int PLAY_MODE_WITH_GRASS = 1;
		//道具玩法2-
		public const int PLAY_MODE_WITH_PROP = 2;

		//道具类型
		//金钱1-
		public const int PROP_TYPE_MONEY = 1;
		//消耗品2-
		public const int PROP_TYPE_USABLILITY = 2;
		//虚拟物品3-
		public const int PROP_TYPE_VIRTUAL = 3;
		//皮肤5-
		public const int PROP_TYPE_SKIN = 5;
		//形象6-
		public const int PROP_TYPE_HEAD = 6;
		//碎片7-
		public const int PROP_TYPE_PIECE = 7;
		//宝箱8-
		public const int PROP_TYPE_TREASURE = 8;
		//已消耗物品9-
		public const int PROP_TYPE_USED = 9;
		//挂件10-
		public const int PROP_TYPE_PENDANT = 10;
		//光效11-
		public const int PROP_TYPE_LIGHTEFFECT = 11;
		//短信12
		public const int PROP_TYPE_SHORT_MSG = 12;

		//已使用
		public const int CLOTHES_STATE_DRESS = 1;
		//未使用
		public const int CLOTHES_STATE_UNLOAD = 2;

		//如果value是sheeptype需要放入以下常量做key，方便解析配置表
		public const int SHEEP_TYPE_ONE = 1;
		/// <summary>
		/// Sheep types run contiguously from 1 to 5. The attribute key paired with them is the
		/// string "sheepType".
		/// </summary>
		public const int SHEEP_TYPE_TWO = 2;
		public const int SHEEP_TYPE_THREE = 3;
		public const int SHEEP_TYPE_FOUR = 4;
		public const int SHEEP_TYPE_FIVE = 5;
        public const string PROP_ATTR_KEY_SHEEP_TYPE = "sheepType";

		/// <summary>
		/// The offline flags reuse the 1/0 convention of TRUE and FALSE but are separate consts, so
		/// editing one does not change the other.
		/// </summary>
		public const int PLAYER_OFFLINE_TRUE = 1;
		public const int PLAYER_OFFLINE_FALSE = 0;

		/// <summary>
		/// 0 means no prop. It is below every prop ID defined here, the smallest of which is GOLD
		/// at 1001.
		/// </summary>
		public const int PROP_NO_PROP = 0;

		//金币id1001
		public const int GOLD = 1001;
		//钻石id1002
		public const int DIAMOND = 1002;
		//人民币id1003
		public const int RMB = 1003;

		//小草段4001
		public const int PROP_GRASS_SMALL = 4001;

		//大草段4002
		public const int PROP_GRASS_MIDDLE = 4002;

		//超大草段4003
		public const int PROP_GRASS_BIG = 4003;

		//银花朵4004
		public const int PROP_GRASS_SILVER_FLOWER = 4004;

		//金花朵4005
		public const int PROP_GRASS_GOLD_FLOWER = 4005;

		//刷新我的card2001
		public const int PROP_REFESH_MY_CARD = 2001;

		//加速2003
		public const int PROP_SPEED_DOUBLE = 2003;

		//刷新敌人card2002
		public const int PROP_REFESH_ENEMY_CARD = 2002;

		//现在是风2004
		public const int PROP_ADD_WIND = 2004;

		//UFO2005
		public const int PROP_UFO = 2005;

		//分数加倍2006
		public const int PROP_SCORE_DOUBLE = 2006;

		//增加对方冷却时间2007
		public const int PROP_ADD_ENEMY_CD = 2007;

		//陷阱2008
		public const int PROP_TRAP = 2008;

		//个人宝箱8001
		public const int PROP_TREASURE_COMPETITION = 8001;

		//极品宝箱8002
		public const int PROP_TREASURE_SHEEP = 8002;

        //挑战赛通关宝箱8200
        public const int PROP_TREASURE_CHALLENGE = 8200;

		//使用过的陷阱9001
		public const int PROP_USED_TRAP = 9001;

		//改名3011
		public const int PROP_CHANGE_NAME = 3011;
		//改名次数默认1
		public const int PROP_CHANGE_NAME_NUM_DEFAULT = 1;

		//物品属性字段定义 根据物品类型的不同，进行区别
		public const string PROP_ATTR_KEY_SCORE = "score";
		/// <summary>
		/// Attribute keys must match exactly, case included. They mix camelCase such as "oneRatio"
		/// with snake_case such as "upgrade_time_min".
		/// </summary>
		public const string PROP_ATTR_KEY_DURATION = "duration";
		public const string PROP_ATTR_KEY_ONE_RATIO = "oneRatio";
		public const string PROP_ATTR_KEY_TWO_RATIO = "twoRatio";
		public const string PROP_ATTR_KEY_BELONG_SKIN = "belongSkin";
		public const string PROP_ATTR_KEY_UPGRADE_TO = "upgrade_to";
		public const string PROP_ATTR_KEY_UPGRADE_TIME_MIN = "upgrade_time_min";
		public const string PROP_ATTR_KEY_UPGRADE_TIME_MAX = "upgrade_time_max";
		public const string PROP_ATTR_KEY_EXPIRE_SECOND = "expireSec";
        public const string PROP_ATTR_KEY_USE_TIMES = "useTimes";

		public const int PROP_SKIN_DT = 5900;

		//roomstatus
		public const int ROOM_STATUS_INIT = 0;
		/// <summary>
		/// The room status is 0 before play and 1 during it.
		/// </summary>
		public const int ROOM_STATUS_GAMING = 1;

		//round status
		public const int ROUND_STATUS_INIT = 0;
		/// <summary>
		/// The round statuses are listed in ascending order from 0 to 3, so their numeric order
		/// matches the order shown.
		/// </summary>
		public const int ROUND_STATUS_READY = 1;
		public const int ROUND_STATUS_PROP_READY = 2;
		public const int ROUND_STATUS_GAMING = 3;

		//gamestatus
		public const int GAME_STATUS_INIT = 0;
		/// <summary>
		/// The game statuses are not in listed order: GAMING is 3, PROP_PREPARED is 4 and
		/// RESOURCE_LOADED is 5. A test such as status &gt;= GAME_STATUS_GAMING is therefore also
		/// true for the prepared and loaded states, and the value 1 is unused.
		/// </summary>
		public const int GAME_STATUS_READY = 2;
		public const int GAME_STATUS_PROP_PREPARED = 4;
		public const int GAME_STATUS_RESOURCE_LOADED = 5;
		public const int GAME_STATUS_GAMING = 3;

		//proc id
		public const string PROC_ID = "PROCID";
		public const string ROOM_ID = "ROOM_ID";
        
        public const int MAX_LINE_COUNT = 5;
        public const int MAX_PROP_COUNT = 99;
        public const int MAX_PROP_EACH_SLOT = 3;

        public const int NAME_MAX_LENGTH = 12;

        public const int SHEEP_QUEUE_MIN_COUNT = 8;

		//游戏模式：普通
		public const int GAME_MODE_NORMAL = 0;
		//游戏模式：fever
		public const int GAME_MODE_CRAZY = 1;
		//游戏模式：overtime
		public const int GAME_MODE_EXTRA_TIME = 2;

		//上下场来线场区编号 场区编号 1 2 3 
		public const int AREA_A1 = 1;
		/// <summary>
		/// The areas are numbered 1 to 3, with two A areas and one B area.
		/// </summary>
		public const int AREA_A2 = 2;
		public const int AREA_B = 3;

        //玩家还没登录
		public const int PLAYER_STATE_LOGOUT = 0;
		//玩家已登录但是未进入状态PLAYER_STATE_IDLE
		public const int PLAYER_STATE_IDLE = 1;
		/// <summary>
		/// The player states run from 0 (logged out) to 2, and IDLE at 1 lies between them.
		/// </summary>
		public const int PLAYER_STATE_GAMING = 2;

		//关注 1为关注 0为未关注
		public const int PLAYER_FOLLOW_TURE = 1;
		/// <summary>
		/// The follow flags reuse 1 and 0 rather than referencing TRUE and FALSE.
		/// </summary>
		public const int PLAYER_FOLLOW_FALSE = 0;

		//查找玩家的方式
		public const int SEARCH_PLAYER_TYPE_ALL = 0;
		public const int SEARCH_PLAYER_TYPE_FOLLOW = 1;
		public const int SEARCH_PLAYER_TYPE_FANS = 2;

		//功能类型 请求邀请和移除邀请
		public const int INVITE_FIGHT_REQ_SEND = 1;
		/// <summary>
		/// The invite codes run from 1 to 4 across the request and response groups without overlap,
		/// so one int can hold any of them unambiguously.
		/// </summary>
		public const int INVITE_FIGHT_REQ_REMOVE = 2;

		//功能类型 答应邀请和拒绝邀请
		public const int INVITE_FIGHT_RESP_ACCEPT = 3;
		public const int INVITE_FIGHT_RESP_REFUSE = 4;

		//设置类型 全部 关注的人 粉丝
		public const int SET_ALL = 1;
		/// <summary>
		/// SET_ALL starts at 1, while SEARCH_PLAYER_TYPE_ALL above is 0, even though both cover
		/// all, follows and fans; the two groups are not interchangeable.
		/// </summary>
		public const int SET_FOLLOWS = 2;
		public const int SET_FANS = 3;

		//数量限制 经典赛战绩 录像
		public const int RECORD_COUNT_LIMIT = 20;
		/// <summary>
		/// Two independent caps: 20 for records and 5 for videos.
		/// </summary>
		public const int RECORD_VIDEO_COUNT_LIMIT = 5;

		//战绩分组 经典战之战绩分组
		public const int NOT_KO = 0;
		/// <summary>
		/// 0 means no knockout; 1 and 2 say which team knocked out the other.
		/// </summary>
		public const int TEAM1_KO_TEAM2 = 1;
		public const int TEAM2_KO_TEAM1 = 2;

		//功能分组 邮件的类型 好友聊天 和临时聊天 1私聊 2识途消息
		public const int CHAT_TARGET_PRIVATE = 1;
		/// <summary>
		/// Chat targets 1 and 2 are distinct from the invite and set codes only by context, since
		/// the numbers overlap.
		/// </summary>
		public const int CHAT_TARGET_SHORT_MSG = 2;

		//生效时间 分组 重复性是随天 永久是永久
		public const int MISSION_EFFECT_TYPE_DAILY = 1;
		public const int MISSION_EFFECT_TYPE_FOREVER = 2;

		//内容类型 添加内容类型 和添加任务类型
		public const int MISSION_ALIVE = 1;
		/// <summary>
		/// Mission content types run contiguously from 1 to 17, ending at MISSION_INVITE_FIGHT, so
		/// the next one would take 18.
		/// </summary>
		public const int MISSION_LOGIN = 2;
		public const int MISSION_ONLINE_TIME = 3;
		public const int MISSION_CONSUME_GOLD = 4;
		public const int MISSION_CONSUME_DAIMOND = 5;
		public const int MISSION_CHARGE = 6;
		public const int MISSION_SHARE = 7;
		public const int MISSION_NORMAL_WIN = 8;
		public const int MISSION_NORMAL_FIRST_WIN = 9;
		public const int MISSION_NROMAL_STREAK_WIN = 10;
		public const int MISSION_CHALLENGE_FIGHT = 11;
		public const int MISSION_ALLL_FIGHT = 12;
		public const int MISSION_ALL_ENTER_SHEEP = 13;
		public const int MISSION_CLASSIC_FIGHT = 14;
		public const int MISSION_PROP_FIGHT = 15;
		public const int MISSION_GRASS_FIGHT = 16;
		public const int MISSION_INVITE_FIGHT = 17;

	}
}
