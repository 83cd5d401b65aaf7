/*
 * Registers RankChangeBDC for the ChangePlayerMatchLevelBDC command when the singleton is created,
 * and then records the previous and new fight scores from each successful broadcast. Listeners get
 * both scores through DispachNotify. When the scores differ, Alarm receives an action that enters
 * LevelChangeHandler and clears pending level-change messages. It also receives a condition that
 * is true only in prepare or settlement status.
 */
using com.melretra.yangyang.protobuf;
using UnityEngine;
using UniEventDispatcher;
using com.melretra.server.yangyang.client;

namespace Sky.Privirex{
	public class RankLevelChangeMgr:IMgr {
		/// <summary>
		/// The last score.
		/// </summary>
		public long lastScore{get;private set;}
		public long curScore{get;private set;}
		/// <summary>
		/// Registration runs only here, once, when Instance is initialised.
		/// </summary>
		private RankLevelChangeMgr () {
			Debug.Log ("Register LevelChangeBDC");
			MSG_CommndManager.getInstance ().registerCommndType (320, typeof(ChangePlayerMatchLevelBDC), RankChangeBDC);
		}
		public static readonly RankLevelChangeMgr Instance = new RankLevelChangeMgr ();

		/// <summary>
		/// Ranks the change BDC.
		/// </summary>
		/// <returns><c>true</c>, if change BDC was ranked, <c>false</c> otherwise.</returns>
		/// <param name="notify">Notify.</param>
		private bool RankChangeBDC(NotifyProtocol notify){
			Debug.Log ("RankChangeBDC");
			if (notify.result == ProtocolConsts_Fields.SUCCESS) {
				ChangePlayerMatchLevelBDC data = notify.changePlayerMatchLevelBDC;
				lastScore = data.lastFightScore;
				curScore = data.nowFightScore;
				Debug.Log ("RankChange " + lastScore+" "+curScore);
				AlarmRankChange (new Notification (new object[]{ lastScore, curScore }));
				DispachNotify (MgrNotify.RankLevelChangeMgr_levelChange,new object[]{ lastScore, curScore });
			}
			return true;
		}

		/// <summary>
		/// Reads the scores back from the notification's object array. Equal scores schedule
		/// nothing.
		/// </summary>
		private void AlarmRankChange(Notification notify){
			object[] scores = notify.param as object[];
			lastScore = (long)scores [0];
			curScore = (long)scores [1];

			if (lastScore != curScore) {
				Alarm.SetAlarmAction (delegate {
					LevelChangeHandler.Instance.Enter();
					BDCProccesser.Instance.ClearLevelChangeMsg();
				},()=>{
					UserStatus userStatus = NetworkGameData.userStatus;
					return userStatus == UserStatus.urs_Prepare
						|| userStatus == UserStatus.settlement;
				});
			}
		}
	}
}
