/*
 * Battle report codes: end results, bubble rule steps, share icons and report types.
 */
namespace Sky.Privirex
{
	//战斗后类型
	public enum BattleEndState
	{
		BattleEndState_Lose = 0,
		BattleEndState_GiveUp = 1,
		BattleEndState_Victory = 2,
		BattleEndState_StraightVictory = 3
	}

	//出击规则
	public enum BUBBLE_RULE_TYPE
	{
		/// <summary>
		/// Values are explicit and not in declaration order, so conversions from stored or received
		/// numbers must use these numbers, not positions; only NULL is 0.
		/// </summary>
		BUBBLE_RULE_TYPE_NULL = 0, //空
		BUBBLE_RULE_TYPE_Start = 32, //出发
		BUBBLE_RULE_TYPE_Move = 16, //移动
		BUBBLE_RULE_TYPE_Half = 33, //一半
		BUBBLE_RULE_TYPE_Goal = 34, //射入
		BUBBLE_RULE_TYPE_Hitforward = 64, //正面击破
		BUBBLE_RULE_TYPE_Hitback = 65, //背面击破
		BUBBLE_RULE_TYPE_Hitlong = 48, //当编辑becomelong
		BUBBLE_RULE_TYPE_Hitsupport = 128, //支援
		BUBBLE_RULE_TYPE_GetGlass = 112, //获得玻璃球
		BUBBLE_RULE_TYPE_GetProp = 96, //获得道具
		BUBBLE_RULE_TYPE_RemoveProp = 80 //消失道具
	}

	public enum BattleReport_share_Icon
	{
		BattleReport_share_Bg = 0,
		BattleReport_share_Tip,
		BattleReport_share_Bg1
	}

	public enum BattleReportType
	{
		BattleReportType_Normal = 1,
		BattleReportType_Video = 2,
	}

}
