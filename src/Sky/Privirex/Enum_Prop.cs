/*
 * Prop hole ids and mission event codes.
 */
namespace Sky.Privirex
{

	public enum INGAMEPROPHOLEID
	{
		INGAMEPROPHOLEID_ERROR = -1,
		/// <summary>
		/// Starts at 0 after ERROR = -1, so holes 1–3 map to values 0–2.
		/// </summary>
		INGAMEPROPHOLEID1, //基地道具unity孔号
		INGAMEPROPHOLEID2,
		INGAMEPROPHOLEID3
	}

	public enum MissionEvent
	{
		missonEvent_Refresh,
		missonEvent_GetAwards,
		missonEvent_RedPoint_Box,
		missonEvent_RedPoint_FOREVER,
		missonEvent_RedPoint_EVERYDAY,
		missonEvent_RedPoint_Total
	}

}
