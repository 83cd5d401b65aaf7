/*
 * Numeric protocol IDs grouped by module in hundreds: 1xx and 2xx for basic account features, 3xx
 * for rooms, 4xx for props, 5xx for game play and 6xx for community. Most request IDs have a
 * response ID equal to RESP_PROTOCOL_DT plus the request ID, for example 900000 + 101 = 900101.
 * IDs ending in BDC have their own numbers, and no request or response shares them. TRUE and FALSE
 * are copied from Consts_Fields when this class compiles, and SUCCESS and FAIL are the two named
 * result codes.
 */
using com.melretra.server.yangyang.pub.util.consts;

namespace com.melretra.server.yangyang.client
{
	/// <summary>
	/// Every const here is copied into calling code when that code compiles, so changing a const
	/// means rebuilding its callers. The _RESP fields are static readonly, so they are read at run
	/// time instead.
	/// </summary>
	public  static class ProtocolConsts_Fields
	{

		//1为是 0为否
		public const int TRUE = Consts_Fields.TRUE;
		/// <summary>
		/// These resolve to 1 and 0 from Consts_Fields. A later change there reaches this class
		/// only when this class is recompiled.
		/// </summary>
		public const int FALSE = Consts_Fields.FALSE;

		//协议返回代码 200为成功 9999为失败
		public const int SUCCESS = 200;
		/// <summary>
		/// Result codes are plain ints rather than an enum, so any int can travel in this slot;
		/// only 200 and 9999 have names here.
		/// </summary>
		public const int FAIL = 9999;

		//通用的返回协议ID标准为请求ID+偏移量
		public const int RESP_PROTOCOL_DT = 900000;
		/// <summary>
		/// Every ID defined in this class is positive, so -1 cannot collide with any request,
		/// response or broadcast ID.
		/// </summary>
		public const int UNKNOW_RESP_PROTOCOL_ID = -1;

		// 基础模块
		public static readonly int PROTOCOL_CHECK_VERSION_RESP = 900101;
		/// <summary>
		/// The response partner is written as the literal 900101 rather than RESP_PROTOCOL_DT +
		/// 101. Both give the same number, so if a request is renumbered, its response literal must
		/// be edited by hand to stay in step.
		/// </summary>
		public const int PROTOCOL_CHECK_VERSION_REQ = 101;

		/// <summary>
		/// Because _RESP fields are static readonly and not const, a switch over incoming IDs
		/// cannot use them as case labels; compare them with if statements or a lookup table.
		/// </summary>
		public static readonly int PROTOCOL_CHECK_BIND_THIRDID_RESP = 900234;
		/// <summary>
		/// 234 and 235 are declared in the basic block but use 2xx numbers; their responses 900234
		/// and 900235 follow the same offset.
		/// </summary>
		public const int PROTOCOL_CHECK_BIND_THIRDID_REQ = 234;

		public static readonly int PROTOCOL_CHECK_BIND_PLAYER_RESP = 900235;
		public const int PROTOCOL_CHECK_BIND_PLAYER_REQ = 235;

		public static readonly int PROTOCOL_LOGIN_RESP = 900201;
		public const int PROTOCOL_LOGIN_REQ = 201;

		public static readonly int PROTOCOL_REGISTER_RESP = 900202;
		public const int PROTOCOL_REGISTER_REQ = 202;

		public static readonly int PROTOCOL_LOGOUT_RESP = 900203;
		public const int PROTOCOL_LOGOUT_REQ = 203;

		/// <summary>
		/// The AFK broadcast takes 204, and 205 is not defined anywhere in this class.
		/// </summary>
		public const int PROTOCOL_PLAYER_AFK_BDC   = 204;

        public const int PROTOCOL_PLAYER_RESUME_GAME_BDC = 206;

        /// <summary>
        /// The keep-alive request 207 has no response constant; 208 is a separate broadcast ID.
        /// </summary>
        public const int PROTOCOL_PLAYER_KEEP_ALIVE_REQ = 207;

        public const int PROTOCOL_PLAYER_KEEP_ALIVE_BDC = 208;

		public const int PROTOCOL_PLAYER_DUP_LOGIN_BDC = 209;

		public const int PROTOCOL_PLAYER_CHANGED_BDC = 210;

		public static readonly int PROTOCOL_PLAYER_CHANGE_NAME_CARD_RESP = 900211;
		public const int PROTOCOL_PLAYER_CHANGE_NAME_REQ = 211;

		public static readonly int PROTOCOL_USER_CLOTHES_GET_ALL_RESP = 900212;
		public const int PROTOCOL_USER_CLOTHES_GET_ALL_REQ = 212;

		public static readonly int PROTOCOL_CHANGE_USER_HEAD_RESP = 900213;
		public const int PROTOCOL_CHANGE_USER_HEAD_REQ = 213;

		public static readonly int PROTOCOL_CHANGE_USER_CLOTHES_RESP = 900214;
		public const int PROTOCOL_CHANGE_USER_CLOTHES_REQ = 214;

		public static readonly int PROTOCOL_GET_USING_CLOTHES_RESP = 900215;
		public const int PROTOCOL_GET_USING_CLOTHES_REQ = 215;

		public const int PROTOCOL_CHANGE_USER_CLOTHES_BDC = 216;

		public static readonly int PROTOCOL_BIND_THIRDID_RESP = 900217;
		public const int PROTOCOL_BIND_THIRDID_REQ = 217;

		public static readonly int PROTOCOL_GET_USER_SETTING_RESP = 900218;
		public const int PROTOCOL_GET_USER_SETTING_REQ = 218;

		public static readonly int PROTOCOL_UPDATE_USER_SETTING_RESP = 900219;
		public const int PROTOCOL_UPDATE_USER_SETTING_REQ = 219;

        public static readonly int PROTOCOL_MESSAGE_BOX_RESP = 900220;
        public const int PROTOCOL_MESSAGE_BOX_REQ = 220;

        /// <summary>
        /// Broadcast 221 and request 222 are distinct IDs. The response pairs with the request,
        /// which gives 900222, not 900221.
        /// </summary>
        public const int PROTOCOL_EMAIL_NEW_GET_BDC = 221;

		public static readonly int PROTOCOL_EMAIL_NEW_GET_RESP = 900222;
		public const int PROTOCOL_EMAIL_NEW_GET_REQ = 222;

		public static readonly int PROTOCOL_EMAIL_DELETE_RESP = 900223;
		public const int PROTOCOL_EMAIL_DELETE_REQ = 223;

        public const int PROTOCOL_SHARE_REWARD_INFO_REFRESH_BDC = 224;

        public static readonly int PROTOCOL_SHARE_GET_REWARD_INFO_RESP = 900225;
        public const int PROTOCOL_SHARE_GET_REWARD_INFO_REQ = 225;

		public static readonly int PROTOCOL_SHARE_TAKE_REWARD_RESP = 900226;
        public const int PROTOCOL_SHARE_TAKE_REWARD_REQ = 226;
        
        public static readonly int PROTOCOL_RECORD_SHARE_RESP = 900227;
        public const int PROTOCOL_RECORD_SHARE_REQ = 227;

		public static readonly int PROTOCOL_GET_MY_MISSION_STATUS_RESP = 900228;
		public const int PROTOCOL_GET_MY_MISSION_STATUS_REQ = 228;

		public static readonly int PROTOCOL_TAKE_MISSION_REWARDS_RESP = 900229;
		public const int PROTOCOL_TAKE_MISSION_REWARDS_REQ = 229;

		public static readonly int PROTOCOL_PROP_OPEN_TREASURE_RESP = 900230;
		public const int PROTOCOL_PROP_OPEN_TREASURE_REQ = 230;

		/// <summary>
		/// Two treasure broadcasts take adjacent numbers, and neither has a request or a response.
		/// </summary>
		public const int PROTOCOL_PROP_TREASURE_LEVEL_UP_BDC = 231;
		public const int PROTOCOL_PROP_GET_NEW_TREASURE_BDC = 232;

		public static readonly int PROTOCOL_PROP_GET_MY_TREASURE_INFO_RESP = 900233;
		public const int PROTOCOL_PROP_GET_MY_TREASURE_INFO_REQ = 233;

		// 房间模块
		public static readonly int PROTOCOL_MODE_GET_RESP = 900301;
		/// <summary>
		/// The room module starts at 301, so its responses start at 900301.
		/// </summary>
		public const int PROTOCOL_MODE_GET_REQ = 301;

		public static readonly int PROTOCOL_ROOM_GET_RESP = 900302;
		public const int PROTOCOL_ROOM_GET_REQ = 302;

		public static readonly int PROTOCOL_ROOM_ENTER_ROOM_RESP = 900303;
		public const int PROTOCOL_ROOM_ENTER_ROOM_REQ = 303;

		/// <summary>
		/// Broadcast 304 sits between enter 303 and exit 305, so the IDs in this block are not
		/// strictly request/response pairs in sequence.
		/// </summary>
		public const int PROTOCOL_ROOM_ENTER_ROOM_BDC = 304;


		public static readonly int PROTOCOL_ROOM_EXIT_ROOM_RESP = 900305;
		public const int PROTOCOL_ROOM_EXIT_ROOM_REQ = 305;

		public const int PROTOCOL_ROOM_EXIT_ROOM_BDC = 306;

		public static readonly int PROTOCOL_GET_MY_CHALLENGE_INFO_RESP = 900307;
		public const int PROTOCOL_GET_MY_CHALLENGE_INFO_REQ = 307;

		public static readonly int PROTOCOL_SIGN_IN_CHALLENGE_RESP = 900308;
		public const int PROTOCOL_SIGN_IN_CHALLENGE_REQ = 308;

		public static readonly int PROTOCOL_TAKE_CHALLENGE_REWARD_RESP = 900309;
		public const int PROTOCOL_TAKE_CHALLENGE_REWARD_REQ = 309;

		/// <summary>
		/// The invite broadcast 310 comes before invite request 311, whose response is 900311.
		/// </summary>
		public const int PROTOCOL_GAME_INVITE_FIGHT_BDC = 310;

		public static readonly int PROTOCOL_GAME_INVITE_FIGHT_RESP = 900311;
		public const int PROTOCOL_GAME_INVITE_FIGHT_REQ = 311;

		public static readonly int PROTOCOL_GAME_REMOVE_INVITE_FIGHT_RESP = 900312;
		public const int PROTOCOL_GAME_REMOVE_INVITE_FIGHT_REQ = 312;

		public static readonly int PROTOCOL_GAME_ALLOW_FIGHT_RESP = 900313;
		public const int PROTOCOL_GAME_ALLOW_FIGHT_REQ = 313;

		public static readonly int PROTOCOL_GET_MY_RECORD_LIST_RESP = 900314;
		public const int PROTOCOL_GET_MY_RECORD_LIST_REQ = 314;

		public static readonly int PROTOCOL_GET_VIDEO_RECORD_RESP = 900315;
		public const int PROTOCOL_GET_VIDEO_RECORD_REQ = 315;

		public static readonly int PROTOCOL_SAVE_VIDEO_RESP = 900316;
		public const int PROTOCOL_SAVE_VIDEO_REQ = 316;

		public static readonly int PROTOCOL_GET_MY_RECORD_VIDEO_LIST_RESP = 900317;
		public const int PROTOCOL_GET_MY_RECORD_VIDEO_LIST_REQ = 317;

	    public static readonly int PROTOCOL_MATCH_GET_MY_INFO_RESP = 900318;
		public const int PROTOCOL_MATCH_GET_MY_INFO_REQ = 318;

        /// <summary>
        /// The match broadcasts 319 and 320 end the room block with no paired request.
        /// </summary>
        public const int PROTOCOL_MATCH_NEW_BONUS_BDC = 319;

        public const int PROTOCOL_MATCH_LEVEL_CHANGE_BDC = 320;

		// 道具模块
		public static readonly int PROTOCOL_PROP_BASICINFO_RESP = 900401;
		/// <summary>
		/// The prop module starts at 401.
		/// </summary>
		public const int PROTOCOL_PROP_BASICINFO_REQ = 401;

		public static readonly int PROTOCOL_PROP_BUY_PROP_RESP = 900402;
		public const int PROTOCOL_PROP_BUY_PROP_REQ = 402;

		public static readonly int PROTOCOL_PROP_BUY_MALL_PROP_RESP = 900403;
		public const int PROTOCOL_PROP_BUY_MALL_PROP_REQ = 403;

		public static readonly int PROTOCOL_PROP_CREATE_ORDER_RESP = 900404;
		public const int PROTOCOL_PROP_CREATE_ORDER_REQ = 404;

		/// <summary>
		/// Pay result broadcast 405 sits between create order 404 and get all props 406.
		/// </summary>
		public const int PROTOCOL_PAY_RESULT_BDC = 405;

		public static readonly int PROTOCOL_PROP_GET_ALL_PROP_RESP = 900406;
		public const int PROTOCOL_PROP_GET_ALL_PROP_REQ = 406;

		public static readonly int PROTOCOL_PROP_MYBAG_RESP = 900407;
		public const int PROTOCOL_PROP_MYBAG_REQ = 407;

		public static readonly int PROTOCOL_PROP_GET_HOLE_RESP = 900408;
		public const int PROTOCOL_PROP_GET_HOLE_REQ = 408;

		public static readonly int PROTOCOL_PROP_SAVE_HOLE_RESP = 900409;
		public const int PROTOCOL_PROP_SAVE_HOLE_REQ = 409;

		public static readonly int PROTOCOL_PROP_BUY_HOLE_RESP = 900410;
		public const int PROTOCOL_PROP_BUY_HOLE_REQ = 410;

		public static readonly int PROTOCOL_PROP_UNLOCK_SKILL_RESP = 900411;
		public const int PROTOCOL_PROP_UNLOCK_SKILL_REQ = 411;

		public static readonly int PROTOCOL_PROP_ALL_UNLOCK_RESP = 900412;
		public const int PROTOCOL_PROP_ALL_UNLOCK_REQ = 412;

		public const int PROTOCOL_PROP_CHANGE_BDC = 413;

		public const int PROTOCOL_PROP_DELETE_BDC = 414;

		// 游戏模块
		public const int PROTOCOL_GAME_PREPARE_BDC = 501;

		/// <summary>
		/// In the game block a broadcast often takes the number just below a request: 501 below
		/// prepare 502, and 503 below resource load 504.
		/// </summary>
		public static readonly int PROTOCOL_GAME_PREPARE_RESP = 900502;
		public const int PROTOCOL_GAME_PREPARE_REQ = 502;

		public const int PROTOCOL_GAME_RESOURCSE_LOAD_BDC = 503;

		public static readonly int PROTOCOL_GAME_RESOURCSE_LOAD_RESP = 900504;
		public const int PROTOCOL_GAME_RESOURCSE_LOAD_REQ = 504;

		/// <summary>
		/// The start broadcast 505 and the add-sheep broadcast 506 have no request; the next
		/// request, set down sheep, is 507.
		/// </summary>
		public const int PROTOCOL_GAME_START_BDC = 505;

		public const int PROTOCOL_GAME_ADD_SHEEP_IN_QUEUE_BDC = 506;

		public static readonly int PROTOCOL_GAME_SET_DOWN_SHEEP_RESP = 900507;
		public const int PROTOCOL_GAME_SET_DOWN_SHEEP_REQ = 507;

		public const int PROTOCOL_GAME_SET_DOWN_SHEEP_BDC = 508;

		public const int PROTOCOL_GAME_SET_DOWN_PROP_BDC = 509;

		public static readonly int PROTOCOL_GAME_COLLISION_PROP_RESP = 900510;
		public const int PROTOCOL_GAME_COLLISION_PROP_REQ = 510;

		public const int PROTOCOL_GAME_COLLISION_PROP_BDC = 511;

		public static readonly int PROTOCOL_GAME_USE_PROP_RESP = 900512;
		public const int PROTOCOL_GAME_USE_PROP_REQ = 512;

		public const int PROTOCOL_GAME_USE_PROP_BDC = 513;

		public const int PROTOCOL_GAME_BUFF_EXPIRE_BDC = 514;

		public static readonly int PROTOCOL_GAME_REMOVE_SHEEP_RESP = 900515;
		public const int PROTOCOL_GAME_REMOVE_SHEEP_REQ = 515;

		public const int PROTOCOL_GAME_REMOVE_SHEEP_BDC = 516;

		public const int PROTOCOL_GAME_SETTLET_REPORT_BDC = 517;

		/// <summary>
		/// Give up uses three consecutive IDs: request 518, response 519 and broadcast 520.
		/// </summary>
		public const int PROTOCOL_GAME_GIVE_UP_REQ = 518;

		/// <summary>
		/// This response is the const 519 and is not built with the 900000 offset, so it does not
		/// pair with 518 the way the _RESP fields pair with their requests.
		/// </summary>
		public const int PROTOCOL_GAME_GIVE_UP_RESP = 519;

		public const int PROTOCOL_GAME_GIVE_UP_BDC = 520;

		public static readonly int PROTOCOL_GAME_GET_OPERATES_RESP = 900521;
		public const int PROTOCOL_GAME_GET_OPERATES_REQ = 521;

		/// <summary>
		/// The mode change broadcast 522 closes the game block.
		/// </summary>
		public const int PROTOCOL_GAME_MODE_CHANGE_BDC = 522;

		// 社区模块
		public static readonly int PROTOCOL_FRIEND_FOLLOW_RESP = 900601;
		/// <summary>
		/// The community module starts at 601; follow and unfollow each have a request, a response
		/// and a broadcast (601/900601/602 and 603/900603/604).
		/// </summary>
		public const int PROTOCOL_FRIEND_FOLLOW_REQ = 601;

		public const int PROTOCOL_FRIEND_FOLLOW_BDC = 602;

		public static readonly int PROTOCOL_FRIEND_UNFOLLOW_RESP = 900603;
		public const int PROTOCOL_FRIEND_UNFOLLOW_REQ = 603;

		public const int PROTOCOL_FRIEND_UNFOLLOW_BDC = 604;

		public static readonly int PROTOCOL_FRIEND_GET_ALLFRIEND_RESP = 900605;
		public const int PROTOCOL_FRIEND_GET_ALLFRIEND_REQ = 605;

		public static readonly int PROTOCOL_FRIEND_GET_FRIEND_INFO_RESP = 900606;
		public const int PROTOCOL_FRIEND_GET_FRIEND_INFO_REQ = 606;

		public static readonly int PROTOCOL_FRIEND_SEARCH_FRIEND_RESP = 900607;
		public const int PROTOCOL_FRIEND_SEARCH_FRIEND_REQ = 607;

		public static readonly int PROTOCOL_CHAT_SEND_MSG_RESP = 900608;
		public const int PROTOCOL_CHAT_SEND_MSG_REQ = 608;

		/// <summary>
		/// Chat messages arrive on broadcast 609, separate from the send request 608 and its
		/// response 900608.
		/// </summary>
		public const int PROTOCOL_CHAT_MSG_BDC = 609;

		public const int PROTOCOL_FRIEND_CHANGE_INFO_BDC = 610;

		public static readonly int PROTOCOL_FRIEND_INVITE_MESSAGE_RESP = 900611;
		/// <summary>
		/// The last pair is 611 and 900611; a new community request would take 612 and, by the
		/// offset rule, 900612.
		/// </summary>
		public const int PROTOCOL_FRIEND_INVITE_MESSAGE_REQ = 611;
	}
}
