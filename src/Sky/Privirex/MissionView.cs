/*
 * Runs the mission screen, which has a daily tab and an achievement tab. Awake labels the activity
 * reward boxes and builds one tab button per Mission_tab_TYPE value. Show asks MissionMgr for
 * mission status and selects the tab stored in the static tagId. The Tab_type setter then calls
 * Refesh, which switches the panels, fills that tab's grid through Refesh_EVERYDAY or
 * Refesh_ACHIEVEMENT, and resets the wrap content; scrolled rows are then filled by OnUpdateItem
 * from the shared temp_tbl_mission_info_Item list. Refresh and award notifications are subscribed
 * in Start and removed in OnDestroy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using QFramework;
using com.melretra.yangyang.protobuf;
using client.util.consts;
using com.melretra.server.yangyang.pub.util.consts;

namespace Sky.Privirex
{
	public class MissionView : IView 
	{

		/// <summary>
		/// Awake gives box i the icon id active_box_id1 + i, so the third box (i = 2) gets
		/// active_box_id1 + 2.
		/// </summary>
		const int active_box_id1 = 8101;

		public MissionView()
		{

		}
		public static readonly string PrefabName = "Mission";


		/// <summary>
		/// The tag identifier.
		/// </summary>
		public static Mission_tab_TYPE tagId;
		/// <summary>
		/// The title.
		/// </summary>
		public GameObject[] title;
		/// <summary>
		/// The comp.
		/// </summary>
		public GameObject[] comp;
		/// <summary>
		/// The alive.
		/// </summary>
		public GameObject alive;
		/// <summary>
		/// The left tabs grid.
		/// </summary>
		public GameObject LeftTabs_Grid;
		/// <summary>
		/// The mission object grid.
		/// </summary>
		public GameObject[]Mission_obj_Grid;
		/// <summary>
		/// Holds the grid for the tab currently shown; Refesh sets it from Mission_obj_Grid before
		/// calling either fill method, which both rely on it.
		/// </summary>
		private GameObject mission_obj_Grid;
		/// <summary>
		/// The type tab.
		/// </summary>
		public Mission_tab[]typeTab;
		/// <summary>
		/// The mission object.
		/// </summary>
		public GameObject mission_obj;
		/// <summary>
		/// The tabs.
		/// </summary>
		public GameObject tabs;


		/// <summary>
		/// The prop info.
		/// </summary>
		public GameObject propInfo;
		/// <summary>
		/// The get awards tip.
		/// </summary>
		public GameObject getAwardsTip;

		/// <summary>
		/// The box.
		/// </summary>
		public GameObject[] box;
		private int tab_type;
		/// <summary>
		/// Gets or sets the type of the tab.
		/// </summary>
		/// <value>The type of the tab.</value>
		public int Tab_type
		{
			get{ 
				return tab_type;
			}
			set{
				// Assigning a tab rebuilds the whole view at once, so Tab_type must not be set
				// before Awake has built typeTab.
				tab_type = value;
				Refesh ((Mission_tab_TYPE)tab_type);
				// The loop runs once per enum name, so typeTab must have at least that many
				// entries, as Awake creates.
				int count = Enum.GetNames (typeof(Mission_tab_TYPE)).Length;
				for (int i = 0; i < count; i++) {
					// Compares the tab's assigned type, not its array index; the selected tab's
					// button is made inactive and all others active.
					if (typeTab [i].type == tab_type) {
						typeTab [i].BtnActive = false;
					} else {
						typeTab [i].BtnActive = true;
					}
				}

				// Reports entry into the daily or achievement tab through UmengHelper; any other
				// value reports nothing.
				switch ((Mission_tab_TYPE)tab_type) {
				case Mission_tab_TYPE.MISSION_TAB_TYPE_EVERYDAY:
					{
						UmengHelper.DailyMissionEnter ();
					}
					break;
				case Mission_tab_TYPE.MISSION_TAB_TYPE_ACHIEVEMENT:
					{
						UmengHelper.AchievementEnter ();
					}
					break;
				}

			}
		}
		public UILabel activeNum;
		public UISlider activeProgress;
		private int user_alive_score;

		/// <summary>
		/// Gets or sets the user alive score.
		/// </summary>
		/// <value>The user alive score.</value>
		public int User_alive_score
		{
			get{ 
				return user_alive_score;
			}
			set
			{
				user_alive_score = value;
				activeNum.text = user_alive_score + "";
				// The 1f factor forces float division: a score of 30 with a maximum of 100 gives
				// 0.3, where integer division would give 0.
				activeProgress.value = (1f*user_alive_score/QSingleton<MissionMgr>.Instance.user_alive_score_Max);

			}
		}


		/// <summary>
		/// Enter this instance.
		/// </summary>
		public override void Enter ()
		{
			base.Enter ();
			Show ();
		}

		/// <summary>
		/// Exit this instance.
		/// </summary>
		public override void Exit ()
		{
			base.Exit ();
			Out ();
		}

		/// <summary>
		/// Out this instance.
		/// </summary>
		public override void Out ()
		{
			base.Out ();
		}

		/// <summary>
		/// Show this instance.
		/// </summary>
		public override void Show ()
		{
			// Status is re-requested on every showing; the lists drawn below come from the records
			// MissionMgr holds at this moment.
			QSingleton<MissionMgr>.Instance.sendMyMissionStatusReq ();
			base.Show ();
			LeftTabs_Grid.GetComponent<UIGrid> ().Reposition ();
			// Going through the setter runs Refesh for the remembered tagId, so the last tab
			// viewed is restored.
			Tab_type = (int)tagId;
			int count = typeTab.Length;
			for (int i = 0; i < count; i++) {
				typeTab [i].redPoint_num.SetActive (false);
			}
			// Arms the one-time midnight re-request that Update checks.
			manualRefesh = true;
		}

		public bool manualRefesh = false;
	


		/// <summary>
		/// While armed, the first frame at 00:00 local time (from GameUtil) re-requests status and
		/// disarms, so at most one request is made per Show.
		/// </summary>
		void Update(){
			DateTime now = GameUtil.GetNowDateTime ();
			if (now.Hour == 0&&now.Minute==0&&manualRefesh) {
				QSingleton<MissionMgr>.Instance.sendMyMissionStatusReq ();
				manualRefesh = false;
			}
		}


		private static MissionView instance = null;



		/// <summary>
		/// Clears the static instance and removes the two listeners that Start adds.
		/// </summary>
		void OnDestroy ()
		{
			instance = null;

			UniEventDispatcher.NotificationCenter.GetInstance ().RemoveEventListener (MissionEvent.missonEvent_Refresh.ToString (), missonEvent_Refresh);
			UniEventDispatcher.NotificationCenter.GetInstance ().RemoveEventListener (MissionEvent.missonEvent_GetAwards.ToString (), missonEvent_GetAwards);

		}

		void Awake ()
		{
			Debuger.Log ("MissionView Awake");
			instance = this;

			// Box i's label shows aliveMission_score[i], so that array must be at least as long as
			// box.
			for (int i = 0; i < box.Length; i++) {

				box [i].GetComponent<propInfoIcon> ().Id = active_box_id1 + i;
				box [i].transform.FindChild ("Label").GetComponent<UILabel> ().text = QSingleton<MissionMgr>.Instance.aliveMission_score [i] + "";

			}
			base.Awake ();
			int count = Enum.GetNames (typeof(Mission_tab_TYPE)).Length;
			typeTab = new Mission_tab[count];
			for (int i = 0; i < count; i++) {
				Debuger.Log (i);
				GameObject temp = NGUITools.AddChild (LeftTabs_Grid, tabs);
				// Types are assigned in reverse: with two enum values, typeTab[0] gets type 1 and
				// typeTab[1] gets type 0.
				temp.GetComponent<Mission_tab> ().type = count - 1 - i;
				typeTab [i] = temp.GetComponent<Mission_tab> ();
			}
		}

		private void missonEvent_Refresh (UniEventDispatcher.Notification notific)
		{
			// Re-renders whichever tab is currently selected.
			Refesh ((Mission_tab_TYPE)Tab_type);
		}

		private void missonEvent_GetAwards (UniEventDispatcher.Notification notific)
		{
			getAwardsTip_View tip = IView.InitInstance<getAwardsTip_View> (getAwardsTip_View.PrefabName, null);
			tip.Props.Clear ();
			// The parameter is either a list of Prop awards or a mission id; a non-list is cast to
			// int.
			List<Prop> prop = notific.param as List<Prop>;
			if (prop != null) {
				tip.Props.AddRange (prop.ConvertAll<Sky.Privirex.awards_Prop> (temp => {
					awards_Prop itm = new awards_Prop ();
					itm.propId = temp.id;
					itm.count = temp.num;
					return itm;
				})
				);
			} else {
				// For a mission id, the tip shows that mission's prop awards plus an activity
				// entry worth its alive_score.
				tbl_mission_info_Item item = QSingleton<MissionMgr>.Instance.MissionList.RECORDS.Find (c => c.id == (int)notific.param);
				tip.Props.AddRange (item.Propawards.array);
				awards_Prop add_alive = new awards_Prop {
					propId = Consts_Fields_Client.PROP_ACTIVE,
					count = item.alive_score
				};
				tip.Props.Add (add_alive);

			}
			tip.Enter ();
		}

		void Start()
		{

			UniEventDispatcher.NotificationCenter.GetInstance ().AddEventListener (MissionEvent.missonEvent_Refresh.ToString (), missonEvent_Refresh);
			UniEventDispatcher.NotificationCenter.GetInstance ().AddEventListener (MissionEvent.missonEvent_GetAwards.ToString (), missonEvent_GetAwards);
		}

		/// <summary>
		/// Orders by descending numeric state, then by ascending id within the same state; for
		/// example, states 2 and 1 put the state-2 mission first.
		/// </summary>
		private int SortMissionState(tbl_mission_info_Item left,tbl_mission_info_Item right)
		{
			if (left.state == right.state) {
				if (left.id < right.id) {
					return -1;
				} else if (left.id > right.id) {
					return 1;
				} else {
					return 0;
				}
			}
			if (left.state < right.state) {
				return 1;
			}
			return -1;
		}

		public void Refesh(Mission_tab_TYPE type)
		{
			// Stores the type so the next Show reopens this tab.
			tagId = type;
			Debuger.Log ("MissionView Refesh "+type);

			alive.SetActive (false);
			// Only two title and comp panels exist, and the one whose index equals the type value
			// is shown.
			int count =2;
			for (int i = 0; i < count; i++) {
				title [i].SetActive ((int)type == i);
				comp [i].SetActive ((int)type == i);
			}
			mission_obj_Grid = Mission_obj_Grid [(int)type];
			switch (type) {
			case Mission_tab_TYPE.MISSION_TAB_TYPE_EVERYDAY:
				{
					alive.SetActive (true);
					Refesh_EVERYDAY ();
				}
				break;
			case Mission_tab_TYPE.MISSION_TAB_TYPE_ACHIEVEMENT:
				{
					Refesh_ACHIEVEMENT ();
				}
				break;
			}
			// After filling, the grid is laid out again, the wrap children are rebound and the
			// scroll view is returned to its start.
			mission_obj_Grid.GetComponent<UIGrid> ().Reposition ();
			Debuger.Log ("RefreshChildData");
			mission_obj_Grid.GetComponent<UIWrapContent> ().RefreshChildData ();
			mission_obj_Grid.transform.parent.GetComponent<UIScrollView> ().ResetPosition ();
		}

		private void OnUpdateItem(GameObject go, int index, int realIndex)
		{
			Debug.Log ("realIndex = " + realIndex);
			Mission_Item missionItem = go.GetComponent<Mission_Item> ();
			// realIndex indexes the current tab's sorted list. Equal min and max bounds leave the
			// wrap content unbounded, so indexes outside the list are skipped.
			if (realIndex < 0 || realIndex >= temp_tbl_mission_info_Item.Count) {
				return;
			}
			missionItem.Item = temp_tbl_mission_info_Item [realIndex];
		}
		/// <summary>
		/// The current tab's sorted list; each fill method replaces it, and OnUpdateItem reads it
		/// by realIndex.
		/// </summary>
		private List<tbl_mission_info_Item> temp_tbl_mission_info_Item;
		void Refesh_EVERYDAY ()
		{
			// Goes through the property so the label and slider update too.
			User_alive_score = QSingleton<MissionMgr>.Instance.User_alive_score;
			UISprite score_sprite=title [0].gameObject.GetComponent<UISprite> ();
			// Shifts the title sprite left by half the score label's width.
			score_sprite.transform.localPosition = new Vector3(- activeNum.gameObject.GetComponent<UILabel> ().width / 2,score_sprite.transform.localPosition.y,score_sprite.transform.localPosition.z);
			// Records with mission_type 1 drive the activity boxes, bound by index in ascending
			// require order; there must be no more of them than boxes.
			List<tbl_mission_info_Item> temp = (QSingleton<MissionMgr>.Instance.MissionList.RECORDS.FindAll (c => c.mission_type == 1));
			temp.Sort ((left, right) => {
				int left1 = left.require;
				int right1 = right.require;
				if (left1 < right1) {
					return -1;
				} else if (left1 == right1) {
					return 0;
				} else {
					return 1;
				}
			});
			for (int i = 0; i < temp.Count; i++) {
				
				box [i].GetComponent<Mission_Item> ().item = temp [i];
				// An unfinished box opens prop info on click, a finished one shows its bg and
				// claims via onClickGet, and a claimed one is disabled.
				switch ((MissionState)temp [i].state) {
				case MissionState.UNFINISHED:
					{
						Debuger.LogError ("活跃宝箱未完成" + i);

						box [i].transform.FindChild ("bg").gameObject.SetActive (false);
						EventDelegate.Set (box [i].GetComponent<UIButton> ().onClick, box [i].GetComponent<propInfoIcon> ().onClickIcon);
						box [i].GetComponent<UIButton> ().isEnabled = true;
					}
					break;
				case MissionState.FINISHED:
					{
						Debuger.LogError ("活跃宝箱已完成" + i);
						box [i].transform.FindChild ("bg").gameObject.SetActive (true);

						EventDelegate.Set (box [i].GetComponent<UIButton> ().onClick, box [i].GetComponent<Mission_Item> ().onClickGet);
						box [i].GetComponent<UIButton> ().isEnabled = true;
					}
					break;
				case MissionState.GETAWARD:
					{
						Debuger.LogError ("活跃宝箱已领取" + i);
						box [i].transform.FindChild ("bg").gameObject.SetActive (false);
						box [i].GetComponent<UIButton> ().isEnabled = false;
					}
					break;
				}
			}
			// The list rows hold the remaining daily-effect missions, excluding box records.
			temp_tbl_mission_info_Item = (QSingleton<MissionMgr>.Instance.MissionList.RECORDS.FindAll (c =>{return c.mission_type != 1 && c.effec_type == Consts_Fields.MISSION_EFFECT_TYPE_DAILY;}));

			temp_tbl_mission_info_Item.Sort (SortMissionState);
			Debuger.Log ("Refesh_EVERYDAY "+ temp_tbl_mission_info_Item.Count);
			// An empty list gives maxIndex -1.
			mission_obj_Grid.GetComponent<UIWrapContent> ().maxIndex = temp_tbl_mission_info_Item.Count - 1;
			mission_obj_Grid.GetComponent<UIWrapContent>().enabled = true;
			mission_obj_Grid.GetComponent<UIWrapContent> ().onInitializeItem = OnUpdateItem;
			// Fills the first five prebuilt rows, named "mission_obj (0)" to "mission_obj (4)",
			// directly; the achievement tab fills seven. Those named children must exist.
			for (int i = 0; i < Mathf.Min(temp_tbl_mission_info_Item.Count,5); i++) {
				Debuger.Log (string.Format ("mission_obj ({0})", i));
				GameObject temp1 = mission_obj_Grid.transform.FindChild (string.Format ("mission_obj ({0})", i)).gameObject;
				temp1.GetComponent<Mission_Item> ().Item = temp_tbl_mission_info_Item [i];
			}

		}

		void Refesh_ACHIEVEMENT ()
		{
			// Achievement rows are the non-box missions with the forever effect type, sorted the
			// same way as the daily ones.
			temp_tbl_mission_info_Item = (QSingleton<MissionMgr>.Instance.MissionList.RECORDS.FindAll (c => {return c.mission_type != 1 && c.effec_type == Consts_Fields.MISSION_EFFECT_TYPE_FOREVER;}));

			temp_tbl_mission_info_Item.Sort (SortMissionState);

			mission_obj_Grid.GetComponent<UIWrapContent> ().maxIndex = temp_tbl_mission_info_Item.Count - 1;
			mission_obj_Grid.GetComponent<UIWrapContent>().enabled = true;
			mission_obj_Grid.GetComponent<UIWrapContent> ().onInitializeItem = OnUpdateItem;

			for (int i = 0; i < Mathf.Min(temp_tbl_mission_info_Item.Count,7); i++) {
				GameObject temp = mission_obj_Grid.transform.FindChild (string.Format ("mission_obj ({0})", i)).gameObject;
				temp.GetComponent<Mission_Item> ().Item = temp_tbl_mission_info_Item [i];
			}

		}

		/// <summary>
		/// Polishs the number bit.
		/// </summary>
		/// <returns>The number bit.</returns>
		/// <param name="currentNumber">Current number.</param>
		/// <param name="polishBit">Polish bit.</param>
		string PolishNumberBit (int currentNumber, int polishBit = 3)
		{
			// Left-pads with zeros: 7 becomes "007" with the default width of 3, and longer
			// numbers are unchanged.
			return currentNumber.ToString ().PadLeft (polishBit, '0');
		}


		/// <summary>
		/// Gets the instance.
		/// </summary>
		/// <value>The instance.</value>
		public static MissionView Instance {
			get {
				return instance;
			}
		}

		public void onClickExit ()
		{
			Debuger.Log ("onClickExit");
			// Leaves through the base view's back navigation.
			BackView ();
		}





	}
}
