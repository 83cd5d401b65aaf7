/*
 * Holds the signed-in player's data, status, share link and per-view notifications in static
 * fields shared across scenes; assigning Users broadcasts a refresh event so listeners can redraw.
 */
using System.Collections.Generic;
using UniEventDispatcher;
using com.melretra.yangyang.protobuf;

namespace Sky.Privirex
{
    /// <summary>
    /// 客户端网络数据
    /// </summary>
    public  static class NetworkGameData
    {
        /// <summary>
        /// Listeners must subscribe with this constant's value, which is spelled differently from
        /// its name.
        /// </summary>
        public const string EVENT_USERINFO_REFELSH = "EVENT_USERINFO_REFRESH";
        public static PlayerInfo Users { 
            get{  return _users;}
            set
            {
                _users = value;
                NotificationCenter.GetInstance().DispatchEvent(EVENT_USERINFO_REFELSH);
            }
        }
        private static PlayerInfo _users = null;

        public static UserStatus userStatus { get{ return _userStatus;} set{
                 _userStatus = value;
            }}
        public static string shareUrl = string.Empty;
        /// <summary>
        /// 界面通知
        /// </summary>
        public static Dictionary<string, NotifyProtocol> UINotifys = new Dictionary<string, NotifyProtocol>();

        private static UserStatus _userStatus = UserStatus.free;

   

    }

}
