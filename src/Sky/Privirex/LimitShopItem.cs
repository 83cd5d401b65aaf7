/*
 * Limited-time shop item kinds; Limit_GameNums is 0 and Limit_Null is 1.
 */
namespace Sky.Privirex
{
	//限时商店
	public enum LimitShopItem
	{
		Limit_GameNums = 0,
		Limit_Null = 1
	}

}
