/*
 * Keeps the state of the current match in static fields: the room response, retry room, mode and
 * table ids, map rocks and settlement report. MainTeam and ViceTeam are worked out lazily from the
 * room by finding the local player from NetworkGameData.Users, and setting Room drops both so they
 * are found again. ClearRunTimeData resets everything between matches, and CreatLocalRunTimeData
 * builds a two-player room locally.
 */
using System.Collections.Generic;
using com.melretra.yangyang.protobuf;
using com.melretra.server.yangyang.pub.util.consts;

namespace Sky.Privirex
{


    public class RuntimeGameData
    {

        private static com.melretra.yangyang.protobuf.RoomInfo mRetryRoom;

        public static com.melretra.yangyang.protobuf.RoomInfo RetryRoom { get{ return mRetryRoom;} set{ mRetryRoom = value;} }

        private static int mModeId;

        public static int ModeId { 
            get { return mModeId; } 
            set {
            mModeId = value; 
            } }

        private static long mTableId;

        public static long TableId { 
            get { return mTableId; } 
            set {
            mTableId = value;
            } }

        /// <summary>
        /// Relies on MainTeam, so Room and NetworkGameData.Users must be set, or MainTeam is null.
        /// Example: with MainTeam holding players 7 and 9, userid 9 gives true and 5 gives false.
        /// </summary>
        public static bool IsInMainTeam(long userid)
        {
            for (int i = 0; i < MainTeam.Count; i++)
            {

                if (MainTeam[i].playerInfo.userId == userid)
                {
                    return true;
                }
            }
            return false;
        }

        private static EnterTableResp room;
        public static EnterTableResp Room { 
            get { return room; } 
            set {

                // Clearing the cached teams makes MainTeam and ViceTeam recompute against the new
                // room.
                mainTeam = null;
                viceTeam = null;
                room = value;
            } }

        private static List<GroundRock> gameGroundRock;
        /// <summary>
        /// 地图石头数据
        /// </summary>
        public static List<GroundRock> GameGroundRock {
            get { return gameGroundRock;}
            set {

                // The setter copies the items into a list it owns, so later changes to the
                // caller's list don't show here; null or empty leaves it empty. Before the first
                // set the getter returns null.
                if (gameGroundRock == null)
                {
                    gameGroundRock = new List<GroundRock>();
                }
                else { gameGroundRock.Clear(); }
                if (value != null && value.Count > 0) gameGroundRock.AddRange(value);
            }
        }

        private static SettleRepotBDC settleRepot;
        /// <summary>
        /// 结算信息
        /// </summary>
        public static SettleRepotBDC SettleRepot { 
            get { return settleRepot; } 
            set { settleRepot = value; } }
        private static List<PlayerInGame> mainTeam;
        /// <summary>
        /// 主队的信息
        /// </summary>
        public static List<PlayerInGame> MainTeam {
            get {
                if (mainTeam == null)
                {

                    // A null result is not cached, so the team is looked up again once Users and
                    // Room are set.
                    if (NetworkGameData.Users == null)
                    {
                        mainTeam = null;
                        return mainTeam;
                    }
                    if (Room == null)
                    {
                        mainTeam = null;
                        return mainTeam;
                    }
                    else
                    {
                        // If the local player is in neither team, team2 is chosen; ViceTeam then
                        // gives team1, so the two never pick the same list.
                        mainTeam = Room.team1.Find((c) => c.playerInfo.userId == NetworkGameData.Users.userId) != null ? Room.team1 : Room.team2;
                    }

                }
                return mainTeam; 
            }
        }

        private static List<PlayerInGame> viceTeam;
        /// <summary>
        /// 副队的信息
        /// </summary>
        public static List<PlayerInGame> ViceTeam {
            get {
                if (viceTeam == null)
                {
                    if (NetworkGameData.Users == null)
                    {
                        viceTeam = null;
                        return viceTeam;
                    }
                    if (Room == null)
                    {
                        viceTeam = null;
                        return viceTeam;
                    }
                    else
                    {
                        viceTeam = Room.team1.Find((c) => c.playerInfo.userId == NetworkGameData.Users.userId) != null ? Room.team2 : Room.team1;
                    }

                }
                return viceTeam; 
            }
        }
        /// <summary>
        /// 清除运行时数据
        /// </summary>
        public static void ClearRunTimeData() 
        {        
            // Going through the Room setter also clears the cached teams.
            Room = null;
            settleRepot = null;

            mRetryRoom = null;
            mModeId = 0;
            TableId = 0;
            // Leaves an empty list rather than null.
            GameGroundRock = null;
        }

        /// <summary>
        /// 创建的本地的运行数据
        /// </summary>
        public static void CreatLocalRunTimeData(long team1,PlayerInfo enemy)
        {
            // Needs NetworkGameData.Users set, since its userId decides the sides. Example: team1
            // 42 with a local userId of 42 puts the local player in team1 and enemy in team2; any
            // other value swaps them.
            ClearRunTimeData();
            Room = new EnterTableResp();

            if (team1 == NetworkGameData.Users.userId) {

                Room.team1.Add(new PlayerInGame(){ playerInfo=NetworkGameData.Users,gameStatus=Consts_Fields.GAME_STATUS_GAMING });
                Room.team2.Add(new PlayerInGame(){ playerInfo=enemy,gameStatus=Consts_Fields.GAME_STATUS_GAMING });
            } else {
                Room.team2.Add(new PlayerInGame(){ playerInfo=NetworkGameData.Users,gameStatus=Consts_Fields.GAME_STATUS_GAMING });
                Room.team1.Add(new PlayerInGame(){ playerInfo=enemy,gameStatus=Consts_Fields.GAME_STATUS_GAMING });
            }
        }
    }

}
