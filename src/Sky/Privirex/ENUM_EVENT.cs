/*
 * Event and state codes for networking, friend list refreshes, battle reports, prop animations and
 * challenges.
 */
namespace Sky.Privirex
{

    public enum EVENT_NetWork
    {
        RELOGIN = 1, 
        /// <summary>
        /// Implicitly 2, following RELOGIN = 1.
        /// </summary>
        ServerMSGError,
    }

    //好友界面刷新
    public enum UiMsgType
    {
        RefreshFriend   = 0,
        SearchFriendRefresh,
        FansRefresh,
        FollowRefresh,
        RefreshUserId,
        GetFriendInfo,
        FollowRefresh_Fail,
    }

    //菜单系统
    public enum RefreshBattleReport_TYPE
    {
        BattleReport_Refresh    = 1,
    }

    public enum UIAnimationName
    {
        USE_PROP_REFESH_ENEMY_CARD  = 0,    //刷新对手卡池
        USE_PROP_REFESH_MY_CARD     = 1,    //刷新自己的卡池
        USE_PROP_ADD_ENEMY_CD       = 2,    //对手CD增加
    }


    public enum ChallengeMgr_EVENT_Type
    {
        ChallengeMgr_EVENT_Type_Refresh = 0,
        ChallengeMgr_EVENT_Type_TakeProp,
    }

    public enum ChallengeStates
    {
        ChallengeStatesFree = 0,
        ChallengeStatesJoin,
        ChallengeStatesTake,
        /// <summary>
        /// Value 3, after Free 0, Join 1 and Take 2, so it is not the default value.
        /// </summary>
        ChallengeStatesNULL,
    }

}
