// Stand-in for the game's missing yangyang.Type enums: the members the client uses, with the values of Consts_Fields where it has them.
namespace yangyang.Type
{
	public enum PropType
	{
		REFESH_MY_CARD = 2001,
		REFESH_ENEMY_CARD = 2002,
		SPEED_DOUBLE = 2003,
		ADD_WIND = 2004,
		WIND = ADD_WIND,
		UFO = 2005,
		SCORE_DOUBLE = 2006,
		DOUBLE_SCORE = SCORE_DOUBLE,
		ADD_ENEMY_CD = 2007,
		PROP_TRAP = 2008,
		TRAP = PROP_TRAP,
		C_PADDLE_SHORTEN = 2009,
		C_PADDLE_LENGTHEN = 2010,
		P_PADDLE_P2 = 2011,
		S_GRASS = 4001,
		M_GRASS = 4002,
		L_GRASS = 4003,
		XL_GRASS = 4004,
		XXL_GRASS = 4005,
	}

	public enum CoinType
	{
		GOLD = 1001,
		JEW = 1002,
	}

	public enum FriendStateType
	{
		OFFLINE = 0,
		FREE = 1,
		BUSY = 2,
	}

	public enum FriendRelationshipType
	{
		STRANGER = 0,
		FOLLOWER = 1,
		FANS = 2,
	}

	public enum SearchType
	{
		SearchALL = 0,
		SearchFOLLOWER = 1,
		SearchFANS = 2,
	}

	public enum HandleMsg
	{
		Wait_For_Accept = 1,
		Cancel = 2,
		Accept = 3,
		Refuse = 4,
	}
}
