/*
 * Integer result codes held as compile-time constants. SUCCESS is 200, FAIL is 9999 and
 * PROTOCOL_NOT_EXISTS is 8000; every other code sits in a band from 10001 upward. Names within a
 * band share a subject: 10xxx user and account, 11xxx money and purchases, 12xxx rooms, 13xxx
 * in-game slots and sheep, 14xxx competitions, 15xxx chat and share, 16xxx follow, 17xxx invite
 * and 18xxx missions. Because these are const, their values are copied into every assembly that
 * uses them, so a changed number takes effect there only after that assembly is rebuilt.
 */
namespace com.melretra.server.yangyang.pub.util.consts {
    public static class ErrorCodes_Fields {
        /// <summary>
        /// The only value below 8000, so a success test is a single comparison with 200.
        /// </summary>
        public const int SUCCESS = 200;
        public const int FAIL = 9999;
        public const int PROTOCOL_NOT_EXISTS = 8000;
        /// <summary>
        /// The user and account band runs from 10001 to 10023 but is declared out of numeric order;
        /// for example, 10016 follows 10021 and 10006 follows that. Look codes up by value, not by
        /// position.
        /// </summary>
        public const int USER_NOT_EXIST = 10001;
        public const int USER_TOKEN_ERROR = 10002;
        public const int FAIL_USER_ALREADY_LOGIN = 10003;
        public const int ACCOUNT_ALREADY_EXIST = 10004;
        public const int FAIL_USER_NOT_LOGIN = 10005;
        public const int FAIL_THIRD_ACCOUNT_IS_EMPTY = 10009;
        public const int FAIL_USER_HEAD_UNLOCK = 10012;
        public const int FAIL_USER_HEAD_HAVE = 10013;
        public const int USER_SKIN_NOT_CHANGE = 10014;
        public const int FAIL_USER_SKIN_UNLOCK = 10015;
        public const int FAIL_USER_LIGHTEFFECT_UNLOCK = 10018;
        public const int FAIL_USER_PENDANT_UNLOCK = 10019;
        public const int FAIL_USER_PENDANT_HAVE = 10020;
        public const int FAIL_USER_LIGHTEFFECT_HAVE = 10021;
        public const int FAIL_USER_SKIN_HAVE = 10016;
        public const int NAME_NOT_CORRECT_RULE = 10006;
        public const int NAME_REPEAT = 10017;
        public const int FAIL_USER_HAD_THIRDID = 10023;
        public const int FAIL_THIRDID_ALREADY_EXIST = 10022;
        public const int VERSION_OVER_MAX = 10007;
        public const int VERSION_NOT_EXIT = 10008;
        /// <summary>
        /// The room band runs from 12001 to 12013, with 12013 declared apart near the end of the
        /// class.
        /// </summary>
        public const int FAIL_ROOM_MODE_IS_NOT_EXIST = 12001;
        public const int FAIL_ROOM_MODE_IS_NOT_UPDATE = 12002;
        public const int FAIL_ROOM_MODE_NOT_HAVE_ROOM = 12003;
        public const int FAIL_ROOM_TYPE_NOT_EXIST = 12004;
        public const int FAIL_ROOM_TYPE_FIGHT_SCORE_INVALID = 12005;
        public const int FAIL_ROOM_NOT_EXIST = 12006;
        public const int FAIL_ROOM_USER_ALREADY_IN_ROOM = 12011;
        public const int FAIL_ROOM_GAMING_CANNOT_EXIT = 12012;
        /// <summary>
        /// The money and purchase band runs from 11001 to 11016. Codes 11010 to 11013 are declared
        /// after 11014 to 11016, at the end of the class.
        /// </summary>
        public const int FAIL_USER_MONEY_NOT_ENOUGH = 11001;
        public const int FAIL_BUY_PROP_COUNT_ERROR = 11002;
        public const int FAIL_BUY_PROP_OVER_MAX = 11003;
        public const int FAIL_PROP_NOT_EXIST = 11004;
        public const int FAIL_PROP_HAVE_UNCLOCK = 11005;
        public const int FAIT_BUY_PROP_SLOT_OVER_MAX = 11006;
        public const int FAIT_BUY_MALL_PROP_DUPLICATE = 11007;
        public const int FAIT_BUY_MALL_PROP_NUMBER_OVER = 11008;
        public const int FAIL_BUY_MALL_PROP_NO_ITEM = 11009;
        /// <summary>
        /// The in-game band runs from 13001 to 13018 and is also out of order: 13004 to 13006 come
        /// after 13007 and 13008.
        /// </summary>
        public const int FAIL_PROP_SLOT_NOT_ENOUGH = 13001;
        public const int FAIL_PROP_COUNT_NOT_ENOUGH = 13002;
        public const int FAIL_SLOT_TAKE_PROP_TOO_MUCH = 13003;
        public const int FAIL_SLOT_HAVE_NO_PROP = 13007;
        public const int FAIL_SLOT_HAVE_HAD_PROP = 13008;
        public const int FAIL_NOT_IN_ROOM = 13004;
        public const int FAIL_GAME_IS_NOT_START = 13005;
        public const int FAIL_GAME_IS_PAUSE = 13006;
        public const int FAIL_SET_DOWN_SHEEP_FROZEN = 13011;
        public const int FAIL_PLAYER_NOT_PREPARED = 13012;
        public const int FAIL_PLAYER_PROP_FROZEN = 13017;
        public const int FAIL_GROUND_PROP_NOT_EXISTS = 13013;
        public const int FAIL_GROUND_SHEEP_NOT_EXISTS = 13014;
        public const int FAIL_SHEEP_CAN_NOT_CHOOSED = 13015;
        public const int FAIL_REMOVE_SHEEP_NOT_EXISTS = 13016;
        public const int FAIL_PROP_USE_NO_GRID = 13017;
        public const int FAIL_PROP_TRAP_NOT_EFF_TEAM = 13018;
        /// <summary>
        /// Competition and challenge codes use two sub-ranges, 14001 to 14010 and 14101 to 14104,
        /// leaving 14011 to 14100 unassigned here.
        /// </summary>
        public const int FAIL_ROOM_NOT_COMPETITION_ROOM = 14001;
        public const int FAIL_NOT_RIGHT_SIGN_TIME = 14002;
        public const int FAIL_SIGN_USER_IS_FULL = 14003;
        public const int RANK_LIST_IS_EMPTY = 14010;
        public const int FAIL_PLAYER_DUP_SIGN_IN = 14101;
        public const int FAIL_CHALLENGE_NOT_SIGN_IN = 14102;
        public const int FAIL_CHALLENGE_NOT_FINISHED = 14103;
        public const int FAIL_CHALLENGE_IS_FINISHED = 14104;
        public const int FAIL_FOLLOW_REPEAT = 16001;
        public const int FAIL_FOLLOW_SELF = 16002;
        public const int FAIL_UNFOLLOW_SELF = 16003;
        public const int FAIL_NOT_FOLLOW_RELATION = 16004;
        public const int FAIL_SEARCH_SELF = 16002;
        /// <summary>
        /// Chat and share codes interleave in 15001 to 15005: 15001, 15004 and 15005 carry chat
        /// names, while 15002 and 15003 carry share names.
        /// </summary>
        public const int CHAT_CONTENT_IS_EMPTY = 15001;
        public const int CHAT_ONLY_WITH_FANS = 15004;
        public const int CHAT_ONLY_WITH_FOLLOWS = 15005;
        public const int SHARE_HAVE_NO_REWARD_TO_TAKE = 15002;
        public const int SHARE_TAKE_REWARD_FAIL = 15003;
        public const int FAIL_INVITE_FIGHT_REPEAT = 17001;
        public const int INVITE_ONLY_WITH_FANS = 17002;
        public const int INVITE_ONLY_WITH_FOLLOWS = 17003;
        public const int FAIL_MISSION_NOT_EXIST = 18001;
        public const int FAIL_MISSION_COMPLETED = 18002;
        public const int FAIL_MISSION_REQUIRED_UNREACH = 18003;
        public const int FAIL_ROOM_INVITE_CANNOT_EXIT = 12013;
        /// <summary>
        /// Gold, diamond and piece shortfalls, 11014 to 11016, extend the 11001 band begun above
        /// rather than opening a new one.
        /// </summary>
        public const int FAIL_USER_GOLD_NOT_ENOUGH = 11014;
        public const int FAIL_USER_DIAMOND_NOT_ENOUGH = 11015;
        public const int FAIL_USER_PIECE_NOT_ENOUGH = 11016;
        public const int FAIL_PROP_NOT_PURCHASED = 11010;
        public const int FAIL_MALL_ITEM_NOT_EXIST = 11011;
        public const int FAIL_MALL_PAY_TYPE_NOT_RMB = 11012;
        public const int FAIL_MALL_PAY_TYPE_IS_RMB = 11013;
    }
}
