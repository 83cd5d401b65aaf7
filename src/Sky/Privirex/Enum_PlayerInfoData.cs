/*
 * Player info fields, card positions, online statuses and profile tabs.
 */
namespace Sky.Privirex
{
	public enum ENUM_UserAnalysesObj
	{
		headicon = 0,
		name = 1,
		lv	= 2,
		sheepnum	= 3,
		score = 4,
		propnum = 5,
		foodnum = 6,
	}

//背包卡牌类型
	public enum GETCARDTYPE
	{
		GETCARD_HEAD,
		GETCARD_END,
	}

//在线状态
	public enum UserStatus
	{
		free,
		matching,
		fighting,
		settlement,
		urs_Prepare
	}

//个人信息显示的类型
	public enum Userinfo_type
	{
		/// <summary>
		/// Declaration order differs from values: report is 1 and video is 2.
		/// </summary>
		userInfo_info = 0,
		userInfo_video = 2,
		userInfo_report = 1,
	}
}
