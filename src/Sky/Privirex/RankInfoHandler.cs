/*
 * Shows the player's ranked-season screen. Each Show sends a request for the player's season match
 * info, and the response callback assigns Info, whose setter redraws the view. RefreshDate fills
 * in the win count, the win rate and the days left in the current month. It then calls
 * RefreshSubSection, which works out the tier, score, reward amounts and the rotated strip of tier
 * icons from the user's cached exp. Every refresh writes to labels looked up in Awake, so Awake
 * must run first. The button handlers go back or jump to the rule, reward and data views.
 */
namespace Sky.Privirex
{
	using System;
	using System.Collections.Generic;

	using UnityEngine;

	using com.melretra.yangyang.protobuf;
	using com.melretra.server.yangyang.client;
	using com.melretra.server.yangyang.pub.util.consts;

	/// <summary>
	/// 段位赛界面
	/// </summary>
	public class RankInfoHandler : IView
	{
		public static readonly string PrefabName = "RankInfo";
		private static RankInfoHandler instance;

		#region 当前标签页

		[SerializeField]
		private PlayerMatchInfo info;

		public PlayerMatchInfo Info {
			get { return info; }
			set {
				info = value;
				// Every assignment redraws the screen at once, including the server response in
				// MatchSeasonInfoResp.
				RefreshDate();
			}
		}

		/// <summary>
		/// 缓存经验值
		/// </summary>
		[SerializeField]
		private long exp;

		#endregion

		#region UI 成员物体

		private UILabel lbl_time_tip;	// 剩余时间提示标签
		private UILabel lbl_time;		// 剩余时间标签
		private UILabel lbl_leftTitle;	// 比赛数据标题
		private UILabel lbl_wins;
		private UILabel lbl_winrate;

		private UILabel lbl_level;
		private UILabel lbl_score;

		private UISprite icon_reward1;
		private UILabel lbl_reward1;
		private UISprite icon_reward2;
		private UILabel lbl_reward2;

		private Transform scoreGrid;
		/// <summary>
		/// This is the slot in the icon strip that gets the player's own tier; the higher tiers
		/// fill the following slots, wrapping around.
		/// </summary>
		private int selectIndex = 2;		// 指向当前赛季中心的段位下标
		/// <summary>
		/// Sprite names in ascending tier order; the rank's image name is matched against these to
		/// find the tier index.
		/// </summary>
		private string[] subsecName = { "tbl_rank_info_img_bronze",
										"tbl_rank_info_img_silver",
										"tbl_rank_info_img_gold",
										"tbl_rank_info_img_platnum",
										"tbl_rank_info_img_diamond",
										"tbl_rank_info_img_challenger" };
		private List<UISprite> icon_subsection;

		#endregion

		#region 重定义方法

		/// <summary>
		/// 获取当前界面实例
		/// </summary>
		public static RankInfoHandler Instance
		{
			get
			{
				if (instance == null)
				{
					instance = InitInstance<RankInfoHandler>(PrefabName);
				}
				return instance;
			}
		}

		protected override void Awake()
		{
			base.Awake();

			lbl_time_tip = transform.Find("content/lbl_time").GetComponent<UILabel>();
			lbl_time = transform.Find("content/lbl_time/lbl_time").GetComponent<UILabel>();
			lbl_leftTitle = transform.Find("content/left/title").GetComponent<UILabel>();
			lbl_wins = transform.Find("content/left/wins/lbl_val").GetComponent<UILabel>();
			lbl_winrate = transform.Find("content/left/winrate/lbl_val").GetComponent<UILabel>();

			lbl_level = transform.Find("content/podium/lbl_level").GetComponent<UILabel>();
			lbl_score = transform.Find("content/podium/lbl_score").GetComponent<UILabel>();

			icon_reward1 = transform.Find("content/right/reward_gold/icon").GetComponent<UISprite>();
			lbl_reward1 = transform.Find("content/right/reward_gold/lbl_val").GetComponent<UILabel>();
			icon_reward2 = transform.Find("content/right/reward_grass/icon").GetComponent<UISprite>();
			lbl_reward2 = transform.Find("content/right/reward_grass/lbl_val").GetComponent<UILabel>();

			scoreGrid = transform.Find("content/Grid");
		}
		public override void Enter()
		{
            base.Enter();
			Show();
		}

		public override void Exit()
		{
            base.Exit();
			Out();
		}

		public override void Show()
		{
			base.Show();
			// Every show asks for fresh season data; the labels change only when the response
			// arrives.
			MatchSeasonInfoReq();
		}

		public override void Out()
		{
			base.Out();
		}

		#endregion

		#region 刷新数据分支

		/// <summary>
		/// 业务->数据层
		/// 获取玩家段位赛全局信息
		/// </summary>
		private void MatchSeasonInfoReq()
		{
			GetMyMatchSeasonInfoReq req = new GetMyMatchSeasonInfoReq();
			NetWorkManager.GetInstance().SendMessage<GetMyMatchSeasonInfoReq>(req, MatchSeasonInfoResp);
		}

		/// <summary>
		/// 业务->数据层
		/// 获取玩家段位赛全局信息
		/// </summary>
		private bool MatchSeasonInfoResp(object obj)
		{
			NotifyProtocol notify = obj as NotifyProtocol;
			// On failure Info is left unchanged and the server message is shown in a popup; both
			// paths return true.
			if (notify.result == ProtocolConsts_Fields.SUCCESS)
			{
				GetMyMatchSeasonInfoResp resp = notify.getMyMatchSeasonInfoResp;
				Info = resp.myMatchInfo;                // 数据层->视图层
			}
			else
			{
				PopupTips(string.Empty, notify.msg, "确定");
			}

			return true;
		}

		#endregion

		#region 刷新视图分支

		/// <summary>
		/// 刷新界面数据
		/// </summary>
		public void RefreshDate()
		{
			// Without user data the refresh stops before touching any label, so the earlier values
			// stay shown.
			if (NetworkGameData.Users == null)
			{
				return;
			}

			PlayerInfo info = NetworkGameData.Users;
			// Tier, score and rewards come from the user's exp, not from Info.
			exp = info.exp;

			lbl_wins.text = Info.matchWinFightCount.ToString();
			// Win rate is shown as a percentage with two decimals: 7 wins in 20 fights gives 0.35,
			// shown as 35.00%; with no fights the value is 0, shown as 0.00%.
			lbl_winrate.text = string.Format("{0:0.00%}", Info.matchFightCount != 0 ? (float)Info.matchWinFightCount / Info.matchFightCount : 0);

			RefreshSubSection();
			lbl_time_tip.text = GameUtil.GetNowDateTime().Month + "月赛季距离结束还有";
			// Days left is the number of days in the current month minus today's day, so the 12th
			// of a 30-day month shows 18 and the last day shows 0.
			lbl_time.text = (DateTime.DaysInMonth(GameUtil.GetNowDateTime().Year, GameUtil.GetNowDateTime().Month) - GameUtil.GetNowDateTime().Day).ToString();
			lbl_leftTitle.text = GameUtil.GetNowDateTime().Month + "月赛季数据";
		}

		/// <summary>
		/// 刷新当前玩家段位信息
		/// </summary>
		public void RefreshSubSection()
		{
            // The icons are gathered from the grid once, on the first refresh.
            if (icon_subsection == null)
                CatcheSubSectionObj();

			Dictionary<string, object> rankInfo = SkyTools.GetRankInfo(exp);
			lbl_level.text = "等级:" + (rankInfo["lv"] as string);

			// The tier index is the position of the rank's image name in subsecName; a name that
			// is not found falls back to 0, bronze.
			int selectSection = Array.FindIndex(subsecName, (c) => { return c.Equals(rankInfo["image"] as string); });
			selectSection = selectSection >= 0 ? selectSection : 0;

			List<System.Object> rankList = PlayRankHelper.Instance.GetRankList();
			// The lambda compares by reference, so it only matches when the dictionary is the very
			// object stored in rankList.
			int currentRankIndex = rankList.FindIndex((c) => { return c == rankInfo; });
			// The score target comes from the matched entry; when nothing matches, or the match is
			// the last entry, 99999 is shown as the target.
			if (currentRankIndex >= 0 && currentRankIndex < rankList.Count - 1)
			{
				lbl_score.text = string.Format("{0}/{1}", exp, (rankList[currentRankIndex] as Dictionary<string, object>)["score"]);
			}
			else
			{
				lbl_score.text = string.Format("{0}/{1}", exp, 99999);
			}
			for (int i = 0; i < icon_subsection.Count; ++i)
			{
				// Example with 5 icons and tier 3: i=0 puts tier 3 in slot 2, i=1 puts tier 4 in
				// slot 3, i=2 puts tier 5 in slot 4, i=3 wraps to tier 0 in slot 0, and i=4 puts
				// tier 1 in slot 1.
				int slotIndex = (selectIndex + i) % icon_subsection.Count;
				int sectionIndex = (selectSection + i) % this.subsecName.Length;
				icon_subsection[slotIndex].spriteName = this.subsecName[sectionIndex];
			}
			
			icon_reward1.spriteName = SkyTools.getPropIcon(Consts_Fields.GOLD);
			lbl_reward1.text = rankInfo["gold"].ToString();
			icon_reward2.spriteName = SkyTools.getPropIcon(Consts_Fields.DIAMOND);
			lbl_reward2.text = rankInfo["diamond"].ToString();
		}

		/// <summary>
		/// 缓存段位对应图标，便于刷新
		/// </summary>
		private void CatcheSubSectionObj()
		{
			if (icon_subsection == null)
				icon_subsection = new List<UISprite>();
			// Clearing first means a repeated call rebuilds the list instead of appending
			// duplicates.
			icon_subsection.Clear();

			for (int i = 0, count = scoreGrid.childCount; i < count; ++i)
			{
				UISprite obj = scoreGrid.GetChild(i).FindChild("icon").GetComponent<UISprite>();
				icon_subsection.Add(obj);
			}
		}
		#endregion

		#region 触发回调方法

		/// <summary>
		/// 退出界面
		/// </summary>
		public void onClickExit()
		{
			BackView();
		}

		/// <summary>
		/// 查看赛季规则界面
		/// </summary>
		public void onClickSeasonRule()
		{
			ViewManager.JumpTo(SeasonRuleHandler.PrefabName, ViewType.levitate);
		}

		/// <summary>
		/// 查看赛季奖励界面
		/// </summary>
		public void onClickSeasonReward()
		{
			ViewManager.JumpTo(SeasonRewardHandler.PrefabName, ViewType.levitate);
		}

		/// <summary>
		/// 查看赛季数据详情界面
		/// </summary>
		public void onClickSeasonData()
		{
			ViewManager.JumpTo(SeasonDataHandler.PrefabName, ViewType.levitate);
			// Hands this screen's season info to the data view after jumping to it.
			SeasonDataHandler.Instance.Info = this.Info;
		}
		#endregion
	}
}
