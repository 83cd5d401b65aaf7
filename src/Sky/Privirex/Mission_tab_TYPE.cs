/*
 * Mission screen tabs, numbered 0 to 4 in declaration order.
 */
namespace Sky.Privirex
{
	
	public enum Mission_tab_TYPE
	{
		MISSION_TAB_TYPE_EVERYDAY,
		MISSION_TAB_TYPE_ACHIEVEMENT,
		MISSION_TAB_TYPE_GOLD,
		MISSION_TAB_TYPE_GLASS,
		MISSION_TAB_TYPE_PROP
	}

}
