/*
 * Shared game enums and delegates: sheep ownership, modes, sheep kinds, UFO, invite, game and end
 * states, lines and view flags.
 */
namespace Sky.Privirex
{
	public enum sheepOwner
	{
		/// <summary>
		/// Owners have opposite signs, -1 for MySheep and 1 for EnemySheep.
		/// </summary>
		MySheep = -1,
		EnemySheep = 1,
	}

	public delegate void dlg_OnAssetBundleDownLoadOver();
	public delegate void ProgressEvent(string name, float num);

	//主界面
	public enum ModeType
	{
		Classics = 1,
		Eat = 3,
		Prop = 4
	}

	public enum SheepType
	{
		sheep_1 = 1,
		sheep_2,
		sheep_3,
		sheep_4,
		sheep_5
	}

	public enum UfoStates
	{
		FLYTOSHEEP,
		SUCK,
		LEAVE
	}

	//邀请类型
	public enum INVITETYPE
	{
		ENTER_INVITE, //进房邀请提示
		LEAVE_INVITE, //离开后没人邀请提示
		ENTER_ROOM, //进入邀请房间
		ADD_INVITT_POPUP, //生成被邀请提示
		REMOVE_INVITT_POPUP, //消除被邀请提示
	}

	public enum SheepStates
	{
		Run,
		Hit
	}

	public enum GameStates
	{
		NULL,
		Prepare,
		Play,
		Pause,
		Over
	}

	public enum EndStates
	{
		/// <summary>
		/// NULL and Victory share 0, so a zero value reads as either.
		/// </summary>
		NULL = 0,
		Victory = 0,
		Defeat = 1
	}

	public enum OverStates
	{
		NULL,
		KO,
		End,
		BALANCE
	}

	public enum GameMode
	{
		Normal,
		Crazy,
		Overtime
	}

	public enum LineId
	{
		LineIdStart = 0,
		LineId1 = 1,
		LineId2 = 2,
		LineId3 = 3,
		LineId4 = 4,
		LineId5 = 5,
		LineIdEnd = 6
	}

	/// <summary>
	/// Bit flags combined with OR: fortune is 8|2 = 10, slide is 256|2 = 258, joinToHistory equals
	/// cantBack (2), fortune_head is 24 and fortune_back is 40.
	/// </summary>
	public enum ViewType
	{
		levitate = 1,
		cantBack = 2,
		hideTitle = 4,
		withFortune = 8,
		withHead = 16,
		withBackBtn = 32,
		full = 64,
		fortune = withFortune | cantBack,
		slide = 256 | cantBack,
		joinToHistory = cantBack,
		fortune_head = withFortune | withHead,
		fortune_back = withFortune | withBackBtn
	}

}
