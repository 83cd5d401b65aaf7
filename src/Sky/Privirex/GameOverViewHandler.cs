using System.Collections.Generic;
using UnityEngine;
using MonsterLove.StateMachine;
using com.melretra.yangyang.protobuf;
using com.melretra.server.yangyang.pub.util.consts;

namespace Sky.Privirex {
    public class GameOverViewHandler : IView {
        /// <summary>
        /// Rank points gained this match, written by Refresh from the settlement report and added
        /// to each player's exp in BALANCE_Enter; they stay 0 if the report has no settle entries.
        /// </summary>
        public int mainTeamAddRank = 0;
        public int viceTeamAddRank = 0;
        public GameObject userAnalyses;
        public List<GameObject> grid;
        public GameObject mainTeam_key;
        public GameObject mainTeam_vaule;
        public GameObject viceTeam_key;
        public GameObject viceTeam_vaule;
        public GameObject tips;
        public List<GameObject> HeadIcon;
        public List<GameObject> ScoreNum;
        public List<GameObject> Reward;
        public UIButton reMatch;
        public UIButton goBack;
        public UISprite ko;
        public GameObject[] rankList;
        public GameObject[] goldList;

		/// <summary>
		/// Created anew in Enter; the state machine calls methods named after each OverStates value
		/// plus _Enter or _Exit.
		/// </summary>
		private StateMachine<OverStates> fsm;
		public StateMachine<OverStates> Fsm
		{
			get { return this.fsm; }
			set { this.fsm = value; }
		}

		/// <summary>
		/// Looked up from child objects by InitTween, so every method that touches these must run
		/// after an Anim_Victory or Anim_Defeat call.
		/// </summary>
		private UIPlayTween anim_victory;
		private UIPlayTween anim_defeat;
		private TweenAlpha anim_btn;
		bool TweenInited = false;


        private void rewardReposition()
        {
            // Only the first two Reward entries are laid out, one for the victory layout and one
            // for the defeat layout.
            for (int i = 0; i < 2; i++)
            {
                Reward[i].GetComponent<UIGrid>().Reposition();
            }
        }

        public void nextOverStates()
        {
            // Each call moves one step, NULL to KO to End to BALANCE; BALANCE has no case, so
            // later calls leave the state unchanged.
            switch (Fsm.State)
            {
                case OverStates.NULL:
                    Fsm.ChangeState(OverStates.KO);
                    break;
                case OverStates.KO:
                    Fsm.ChangeState(OverStates.End);
                    break;
                case OverStates.End:
                    Fsm.ChangeState(OverStates.BALANCE);
                    break;
            }
        }

         void KO_Enter() {
            Debug.Log("KO_Enter");
            // Both scores stay 0 if the report has no entry for that team's first player, which
            // keeps the KO banner hidden.
            int mainScore = 0, viceScore = 0;
            int koBase = 300;
            // The KO threshold is read from a config key chosen by room type, grass rooms using
            // their own key.
            if (RuntimeGameData.Room.roomType == Consts_Fields.ROOM_TYPE_GRASS)
            {
                koBase = 500;
                int.TryParse(SysConfigHelper.Instance.getValue("game.over.ko.grass"), out koBase);
            }
            else
            {
                int.TryParse(SysConfigHelper.Instance.getValue("game.over.ko.classic"), out koBase);
            }
            for (int i = 0; i < RuntimeGameData.SettleRepot.userAnalyses.Count; i++)
            {
                if (RuntimeGameData.SettleRepot.userAnalyses[i].playerId == RuntimeGameData.MainTeam[0].playerInfo.userId)
                {
                    mainScore = RuntimeGameData.SettleRepot.userAnalyses[i].totalScore;
                }
                else if (RuntimeGameData.SettleRepot.userAnalyses[i].playerId == RuntimeGameData.ViceTeam[0].playerInfo.userId)
                {
                    viceScore = RuntimeGameData.SettleRepot.userAnalyses[i].totalScore;
                }
            }
            // winTeam 1 picks team1 and any other value picks team2; the comparisons below use
            // list identity, so a side counts as the winner only when MainTeam or ViceTeam is that
            // very list object.
            List<PlayerInGame> winTeam = RuntimeGameData.SettleRepot.winTeam==1?RuntimeGameData.Room.team1:RuntimeGameData.Room.team2;
            // Example: main team won with totalScore 320 and koBase 300, so the win K/O sprites
            // show and End follows after 4 seconds; with 250 no banner shows and End starts at
            // once.
            if (winTeam == RuntimeGameData.MainTeam && mainScore >= koBase)
            {
                ko.spriteName = "winK";
                ko.gameObject.SetActive(true);
                ko.gameObject.transform.FindChild("O").GetComponent<UISprite>().spriteName = "winO";
                // Invoke calls the method by name after a delay of 4 seconds, so renaming
                // nextOverStates would silently stop the sequence here.
                Invoke("nextOverStates", 4);
            }
            else if (winTeam == RuntimeGameData.ViceTeam &&  viceScore >= koBase)
            {
                ko.spriteName = "defeatK";
                ko.gameObject.SetActive(true);
                ko.gameObject.transform.FindChild("O").GetComponent<UISprite>().spriteName = "defeatO";
                Invoke("nextOverStates", 4);
            }
            else
            {
                // Without a KO the state machine goes straight on to End during this same Enter
                // call.
                nextOverStates();
            }
        }

        void KO_Exit() {
            ko.gameObject.SetActive(false);
        }

        void End_Enter() {
            Debug.Log("GameOver");
            // Show plays the result animation and fades the button bar in; the bar is then hidden
            // again so buttons only appear in BALANCE.
            Show();
            anim_btn.gameObject.SetActive(false);
        }

        void End_Exit() {
            // Hides both result banners so they do not cover the stats panel shown next.
            anim_defeat.gameObject.SetActive(false);
            anim_victory.gameObject.SetActive(false);
            tips.SetActive(false);
        }

        void BALANCE_Enter() {
            Debuger.LogError("用户状态改为结算态");
            // Marks the local user as being in settlement; onClickExit sets it back to free once
            // the start scene is current.
            NetworkGameData.userStatus = UserStatus.settlement;
            anim_defeat.gameObject.SetActive(false);
            anim_victory.gameObject.SetActive(false);
            anim_btn.gameObject.SetActive(true);
            // The save-video button is shown unless the report forbids saving this match.
            anim_btn.gameObject.transform.Find("save").gameObject.SetActive(!RuntimeGameData.SettleRepot.forbidSaveVideo);  //是否开启保存视频
            userAnalyses.SetActive(true);
            // Walks the first seven ENUM_UserAnalysesObj values by index; the enum's name for each
            // value is also the child object name looked up below.
            for (int i = 0; i < 7; i++)
            {
                ENUM_UserAnalysesObj item = (ENUM_UserAnalysesObj)i;
                switch (item)
                {
                    case ENUM_UserAnalysesObj.headicon:
                        // Head icon, name and rank sit beside the value column, under its parent;
                        // the main side uses the local user's head id rather than the team entry.
                        mainTeam_vaule.transform.parent.FindChild(item.ToString()).GetComponent<UISprite>().spriteName = SkyTools.getPropIcon(NetworkGameData.Users.headId);
                        viceTeam_vaule.transform.parent.FindChild(item.ToString()).GetComponent<UISprite>().spriteName = SkyTools.getPropIcon(RuntimeGameData.ViceTeam[0].playerInfo.headId);
                        break;
                    case ENUM_UserAnalysesObj.name:
                        mainTeam_vaule.transform.parent.FindChild(item.ToString()).GetComponent<UILabel>().text = RuntimeGameData.MainTeam[0].playerInfo.nickName;
                        viceTeam_vaule.transform.parent.FindChild(item.ToString()).GetComponent<UILabel>().text = RuntimeGameData.ViceTeam[0].playerInfo.nickName;
                        break;
                    case ENUM_UserAnalysesObj.lv:
                        // Example: exp 1000 with mainTeamAddRank 20 shows the rank name for 1020,
                        // so the label already includes this match's change.
                        mainTeam_vaule.transform.parent.FindChild(item.ToString()).GetComponent<UILabel>().text = SkyTools.GetRankName(RuntimeGameData.MainTeam[0].playerInfo.exp + mainTeamAddRank);
                        viceTeam_vaule.transform.parent.FindChild(item.ToString()).GetComponent<UILabel>().text = SkyTools.GetRankName(RuntimeGameData.ViceTeam[0].playerInfo.exp + viceTeamAddRank);
                        break;
                    case ENUM_UserAnalysesObj.sheepnum:
                        // Each stat row scans the report and writes the main team's first player
                        // and the vice team's first player into their own columns; players not in
                        // the report keep the label's current text.
                        for (int j = 0; j < RuntimeGameData.SettleRepot.userAnalyses.Count; j++)
                        {
                            if (RuntimeGameData.SettleRepot.userAnalyses[j].playerId == RuntimeGameData.MainTeam[0].playerInfo.userId)
                            {
                                mainTeam_vaule.transform.FindChild(item.ToString()).GetComponent<UILabel>().text = RuntimeGameData.SettleRepot.userAnalyses[j].scoreSheepCount + "";
                            }
                            else if (RuntimeGameData.SettleRepot.userAnalyses[j].playerId == RuntimeGameData.ViceTeam[0].playerInfo.userId)
                            {
                                viceTeam_vaule.transform.FindChild(item.ToString()).GetComponent<UILabel>().text = RuntimeGameData.SettleRepot.userAnalyses[j].scoreSheepCount + "";
                            }

                        }
                        break;
                    case ENUM_UserAnalysesObj.score:
                        for (int j = 0; j < RuntimeGameData.SettleRepot.userAnalyses.Count; j++)
                        {
                            if (RuntimeGameData.SettleRepot.userAnalyses[j].playerId == RuntimeGameData.MainTeam[0].playerInfo.userId)
                            {

                                mainTeam_vaule.transform.FindChild(item.ToString()).GetComponent<UILabel>().text = RuntimeGameData.SettleRepot.userAnalyses[j].totalScore + "";
                            }
                            else if (RuntimeGameData.SettleRepot.userAnalyses[j].playerId == RuntimeGameData.ViceTeam[0].playerInfo.userId)
                            {
                                viceTeam_vaule.transform.FindChild(item.ToString()).GetComponent<UILabel>().text = RuntimeGameData.SettleRepot.userAnalyses[j].totalScore + "";
                            }
                        }
                        break;
                    case ENUM_UserAnalysesObj.propnum:
                        for (int j = 0; j < RuntimeGameData.SettleRepot.userAnalyses.Count; j++)
                        {
                            if (RuntimeGameData.SettleRepot.userAnalyses[j].playerId == RuntimeGameData.MainTeam[0].playerInfo.userId)
                            {
                                mainTeam_vaule.transform.FindChild(item.ToString()).GetComponent<UILabel>().text = RuntimeGameData.SettleRepot.userAnalyses[j].usePropCount + "";
                            }
                            else if (RuntimeGameData.SettleRepot.userAnalyses[j].playerId == RuntimeGameData.ViceTeam[0].playerInfo.userId)
                            {
                                viceTeam_vaule.transform.FindChild(item.ToString()).GetComponent<UILabel>().text = RuntimeGameData.SettleRepot.userAnalyses[j].usePropCount + "";
                            }
                        }
                        break;
                    case ENUM_UserAnalysesObj.foodnum:
                        for (int j = 0; j < RuntimeGameData.SettleRepot.userAnalyses.Count; j++)
                        {
                            if (RuntimeGameData.SettleRepot.userAnalyses[j].playerId == RuntimeGameData.MainTeam[0].playerInfo.userId)
                            {
                                mainTeam_vaule.transform.FindChild(item.ToString()).GetComponent<UILabel>().text = RuntimeGameData.SettleRepot.userAnalyses[j].takeFoodCount + "";
                            }
                            else if (RuntimeGameData.SettleRepot.userAnalyses[j].playerId == RuntimeGameData.ViceTeam[0].playerInfo.userId)
                            {
                                viceTeam_vaule.transform.FindChild(item.ToString()).GetComponent<UILabel>().text = RuntimeGameData.SettleRepot.userAnalyses[j].takeFoodCount + "";
                            }
                        }
                        break;
                }

            }
            // Removes optional rows from all four columns: the prop-use row stays only in prop
            // rooms and the food row stays only in grass rooms, based on the chosen room's id.
            for (int i = 0; i < System.Enum.GetNames(typeof(ENUM_UserAnalysesObj)).Length;i++)
            {
                string userAnalysesEnu = System.Enum.GetNames(typeof(ENUM_UserAnalysesObj))[i];
                if (userAnalysesEnu.Equals("propnum"))
                {
                    if (RoomChooseMgr.Instance.CurRoom.id == Consts_Fields.ROOM_TYPE_PROP)
                    {
                        continue;
                    }

                    Destroy(mainTeam_key.transform.FindChild(userAnalysesEnu).gameObject);

                    Destroy(mainTeam_vaule.transform.FindChild(userAnalysesEnu).gameObject);

                    Destroy(viceTeam_key.transform.FindChild(userAnalysesEnu).gameObject);

                    Destroy(viceTeam_vaule.transform.FindChild(userAnalysesEnu).gameObject);

                }
                else if (System.Enum.GetNames(typeof(ENUM_UserAnalysesObj))[i]=="foodnum")

                {
                    if (RoomChooseMgr.Instance.CurRoom.id == Consts_Fields.ROOM_TYPE_GRASS)
                    {
                        continue;
                    }

                    Destroy(mainTeam_key.transform.FindChild(userAnalysesEnu).gameObject);

                    Destroy(mainTeam_vaule.transform.FindChild(userAnalysesEnu).gameObject);

                    Destroy(viceTeam_key.transform.FindChild(userAnalysesEnu).gameObject);

                    Destroy(viceTeam_vaule.transform.FindChild(userAnalysesEnu).gameObject);
                }
            }
            // Destroy takes effect at the end of the frame, so the grids are laid out a moment
            // later to close the gaps left by removed rows.
            Invoke("Reposition",0.01f);
        }

        private void Reposition()
        {
            // Lays out every grid in the grid list, which holds the stats panel columns.
            for (int i = 0; i < grid.Count; i++)
            {
                grid[i].GetComponent<UIGrid>().Reposition();
            }
        }

        /// <summary>指令，点击保存视频</summary>
        public void onClick_Save() {
            // Asks the server to keep the recording of the current room's match.
            BattleReportMgr.Instance.sendSetSaveGameRecordVideoReq(RuntimeGameData.Room.roomId);
        }

        /// <summary>指令，点击关注</summary>
        public void onClickfollow() {
            // Acts as a toggle: if the opponent's id is already in the follower list, the request
            // cancels the follow; otherwise it starts one.
            if (FriendSys.getInstance().follower.Contains(RuntimeGameData.ViceTeam[0].playerInfo.userId))
            {
                FriendSys.getInstance().sendCancelFollowReq(RuntimeGameData.ViceTeam[0].playerInfo.userId);
            }
            else {
                FriendSys.getInstance().sendFollowReq(RuntimeGameData.ViceTeam[0].playerInfo.userId);
            } 
        }

        /// <summary>指令，点击分享</summary>
        public void onClickShare() {
            #region 分享
            // The delegate is handed to the share call and gets the platform, a status code and an
            // error text when sharing finishes.
            Social.ShareDelegate del = new Social.ShareDelegate(ShareCallback);
            // Saves a screenshot to a file before sharing, and the share text comes from the
            // localisation table.
            Application.CaptureScreenshot("Sceenshot.png");

            Platform[] plat = new Platform[2] { Platform.WEIXIN, Platform.WEIXIN_CIRCLE };

            ShareHandler.ScreenshotShare(localization.getValue((int)ENUM_Localization.share_1), NetworkGameData.shareUrl, del);
            #endregion
        }

        /// <summary>
        /// Only status 200 is treated as success; every other code is logged with its error
        /// message.
        /// </summary>
        static void ShareCallback(Platform platform, int stCode, string errorMsg) {
            if (stCode == 200)
            { //表示分享成功回调
                Debug.Log("直接分享");
            }
            else
            {
                Debug.Log("fail" + errorMsg);
            }
        }

        /// <summary>指令，点击再来一局，再次发送匹配请求</summary>
        public void onClickFightAgain() {
            // Restores normal game speed in case time scaling was changed during the match.
            Time.timeScale = 1;
        }

        /// <summary>指令，点击重新匹配</summary>
        public void onClickReMatch() {
            // Clears match data before leaving, then opens the prop room's ready view for prop
            // rooms and the normal match view for all others.
            Debuger.Log("重新匹配");
            Time.timeScale = 1;
            RuntimeGameData.ClearRunTimeData();

            //跳转到游戏界面,发送匹配请求
            if (RoomChooseMgr.Instance.curRoom.id == Consts_Fields.ROOM_TYPE_PROP)
            {
                ViewManager.JumpTo("start", PropReadyView.PrefabName);
            }
            else
            {
                ViewManager.JumpTo("start", MatchView.PrefabName);
            }
        }

        /// <summary>指令，点击退出</summary>
        public void onClickExit()
        {
            // The view hides itself and clears match data before going back to the previous view.
            Debuger.Log("退出游戏");
            Time.timeScale = 1;
            this.gameObject.SetActive(false);
            RuntimeGameData.ClearRunTimeData();

            ViewManager.BackView();

            //解决快速切换场景导致的变量引用出错问题
            Alarm.SetAlarmAction(() =>
            {
                // Runs once the current view's scene is "start", clearing match data again and
                // setting the user status to free.
                RuntimeGameData.ClearRunTimeData();
                Debuger.LogError("游戏退出成功，回到start场景");
                NetworkGameData.userStatus = UserStatus.free;
            }, () =>
            {
                return (ViewManager.GetCurView().scene == "start");
            });
        }

        public void showVictory()
        {
            // SetTime is scheduled for the next update rather than called now.
            Invoke("SetTime", 0.0f);
            bool result = true;
            if (result)
            {
                Anim_Victory();
            }
            else
            {
                Anim_Defeat();
            }
            gameObject.SetActive(true);
        }

        public void showDefeat()
        {
            Invoke("SetTime", 0.0f);
            bool result = false;
            if (result)
            {
                Anim_Victory();
            }
            else
            {
                Anim_Defeat();
            }
            gameObject.SetActive(true);
        }

		public override void Enter()
		{
            // Starting at NULL and advancing once enters KO, so KO_Enter runs as part of Enter.
            Fsm = StateMachine<OverStates>.Initialize(this, OverStates.NULL);
            nextOverStates();
		}

		public override void Exit()
		{
			// Hides the whole view; the state machine is left as it is until the next Enter
			// replaces it.
			Out();
		}

		void Show()
		{
			// The player wins only when winTeam is not 0 and its list is MainTeam; a winTeam of 0
			// selects team2 here but still forces a defeat.
			List<PlayerInGame> winTeam = RuntimeGameData.SettleRepot.winTeam==1 ? RuntimeGameData.Room.team1 : RuntimeGameData.Room.team2;
			bool result = (RuntimeGameData.SettleRepot.winTeam!=0)&& winTeam == (RuntimeGameData.MainTeam);
			switch (RuntimeGameData.Room.roomType) {
            // Invite, guide and challenge rooms have no rematch, so that button is hidden and the
            // back button moves to the centre at (0, -450, 0).
            case Consts_Fields.ROOM_TYPE_INVITE:
                reMatch.isEnabled = false;
                reMatch.gameObject.SetActive(false);
                goBack.transform.localPosition = new Vector3(0, -450, 0);
                reMatch.transform.parent.GetComponent<UIGrid>().Reposition();
                break;
            case Consts_Fields.ROOM_TYPE_GUIDE:
                reMatch.isEnabled = false;
                reMatch.gameObject.SetActive(false);
                goBack.transform.localPosition = new Vector3(0, -450, 0);
                reMatch.transform.parent.GetComponent<UIGrid>().Reposition();
                break;
            case Consts_Fields.ROOM_TYPE_CHALLENGE:
                reMatch.isEnabled = false;
                reMatch.gameObject.SetActive(false);
                goBack.transform.localPosition = new Vector3(0, -450, 0);
                reMatch.transform.parent.GetComponent<UIGrid>().Reposition();
                break;
			default:
                // All other room types show and enable the rematch button, and the parent grid
                // lays the buttons out again.
                reMatch.isEnabled = true;
                reMatch.gameObject.SetActive(true);
                reMatch.transform.parent.GetComponent<UIGrid>().Reposition();
				break;
			}
            // Both animation paths also call Refresh, so the score and loot panels are filled
            // before the view appears.
            if (result)
            {
                Anim_Victory();
            }
            else
            {
                Anim_Defeat();
            }
			// Goes through the override below, which toggles this component's game object.
			SetActive (true);
		}

		void Out() {
			SetActive (false);
		}

        public override void SetActive(bool active)
        {
            gameObject.SetActive(active);
        }

		/// <summary>初始化动画组件</summary>
		void InitTween() {
			// Finds the victory, defeat and Btn children by name; resetIfDisabled lets a tween
			// start over when its object is switched back on.
			if (TweenInited == false) {
				anim_victory = transform.Find("victory").GetComponent<UIPlayTween> ();
				anim_defeat = transform.Find("defeat").GetComponent<UIPlayTween> ();
				anim_btn = transform.Find("Btn").GetComponent<TweenAlpha> ();
				anim_victory.resetIfDisabled = true;
				anim_defeat.resetIfDisabled = true;
			}
		}

		/// <summary>
		/// 刷掉，生成战利品
		/// </summary>
		/// <param name="spoils">Spoils.</param>
		/// <param name="list">prop表的id</param>
		void spawnReward(GameObject spoils, List<Prop> list, int type = 0) {
			// 战利品处理
			string pre = "+";
			// Type 1 and the default 0 both label amounts with "+", and type 2 uses "x" for
			// multipliers.
			if (type == 1) { // 能获取的战利品
				pre = "+";
			}
			if (type == 2) { // 翻倍
				pre = "x";
			}
			// The first item reuses the template object; each later item clones it into the same
			// parent at the same position, and the grid laid out in rewardReposition spreads them.
			// Example: three loots give the template plus two clones, labelled x2, x3 and so on
			// from each num.
			for (int i = 0; i < list.Count; i++) {
				if (i == 0) {
					Debuger.Log("spawnReward " + list [i].id);
					Debuger.Log("spawnReward " + SkyTools.getPropIcon(list[i].id));
					spoils.transform.FindChild ("Sprite").GetComponent<UISprite> ().spriteName = SkyTools.getPropIcon( list [i].id);
					Transform num = spoils.transform.FindChild ("num");
					num.GetComponent<UILabel> ().text = pre + list [0].num;
				} else {
					GameObject go = GameObject.Instantiate (spoils) as GameObject;
					go.transform.parent = spoils.transform.parent;
					go.transform.localPosition = spoils.transform.localPosition;
					go.transform.FindChild ("Sprite").GetComponent<UISprite> ().spriteName = SkyTools.getPropIcon(list [i].id);
					Transform num = go.transform.FindChild ("num");
					num.GetComponent<UILabel> ().text = pre + list [i].num;
				}
			}
		}

        /// <summary>获取奖励处理</summary>
        void Anim_Victory() {
			// Plays the win music once, not looping.
			SoundManager.Instance.playBgSound(SoundManager.SoundEnum.win, false);
			InitTween ();
			// resetOnPlay makes the banner animation restart from the beginning each time it
			// plays.
			anim_victory.resetOnPlay = true;
			anim_btn.ResetToBeginning ();
            anim_defeat.gameObject.SetActive(false);
            anim_victory.gameObject.SetActive(true);
            anim_victory.Play(true);
			// EndStates.NULL picks index 0 in HeadIcon, ScoreNum, Reward, rankList and goldList,
			// the victory layout's copies.
			Refresh (EndStates.NULL);
			anim_btn.PlayForward ();
        }

        /// <summary>
        /// 刷掉，用于刷新数据
        /// </summary>
        /// <param name="type">类型0我，1敌</param>
        private void Refresh(EndStates type) {
			// 显示：关注，头像
			GameObject followBtn = transform.FindChild("Btn").transform.FindChild ("follow").gameObject;
			// The follow button is set up for the opponent, the vice team's first player.
			followBtn.GetComponent<followBtn> ().init ( followBtn.transform.FindChild ("Label").GetComponent<UILabel>(), RuntimeGameData.ViceTeam[0].playerInfo.userId);
			// Only the victory layout gets the local user's head icon here.
			if (type == EndStates.NULL) {
				HeadIcon [(int)type].GetComponent<UISprite> ().spriteName = SkyTools.getPropIcon( NetworkGameData.Users.headId);		
			}

			// 结算显示：分数，获取的奖励
			for (int i = 0; i < RuntimeGameData.SettleRepot.userAnalyses.Count; i++) {
				// Shows the main team's first player's total score and stops at the first match.
				if (RuntimeGameData.SettleRepot.userAnalyses [i].playerId == RuntimeGameData.MainTeam [0].playerInfo.userId) {
					ScoreNum [(int)type].GetComponent<UILabel> ().text = RuntimeGameData.SettleRepot.userAnalyses [i].totalScore + "";
					break;
				}
			}


			GameObject spoils = Reward[(int)type].transform.FindChild ("spoils").gameObject;
            GameObject rank = rankList[(int)type];
            GameObject gold = goldList[(int)type];

            // Invite, challenge and guide rooms hide the rank change and lay out its grid again.
            switch (RuntimeGameData.Room.roomType) {
            case Consts_Fields.ROOM_TYPE_INVITE:
            case Consts_Fields.ROOM_TYPE_CHALLENGE:
            case Consts_Fields.ROOM_TYPE_GUIDE:
                rank.SetActive(false);
                rank.transform.parent.GetComponent<UIGrid>().Reposition();
                break;
            default:
                break;
            }

            Debuger.Log("playerSettleInfo Count = " + RuntimeGameData.SettleRepot.playerSettleInfo.Count);

            // With no settle entries the rank, roll loot and usual loot objects are removed, and
            // both add-rank fields keep their old values.
            if (RuntimeGameData.SettleRepot.playerSettleInfo.Count == 0) {
                Destroy(rank);
                Destroy(spoils);
                Destroy(gold);
            } else {
                // Entries are scanned until the main player is found; every earlier entry
                // overwrites viceTeamAddRank. Example: entries [vice −12, main +20] give
                // viceTeamAddRank −12, mainTeamAddRank 20 and a "+20" label.
                for (int i = 0; i < RuntimeGameData.SettleRepot.playerSettleInfo.Count; i++) {
                    Debuger.Log("SettleRepot playerId = " + RuntimeGameData.SettleRepot.playerSettleInfo[i].playerId);
                    if (RuntimeGameData.SettleRepot.playerSettleInfo[i].playerId == RuntimeGameData.MainTeam[0].playerInfo.userId) {

                        Debuger.Log("Count = " + RuntimeGameData.SettleRepot.playerSettleInfo[i].rollLoots.Count);
                        int scoreValue = RuntimeGameData.SettleRepot.playerSettleInfo[i].fightScore;
                        // Zero or gains get an explicit "+", while losses already carry their own
                        // minus sign.
                        if (scoreValue >= 0)
                        {
                            rank.transform.FindChild("num").GetComponent<UILabel>().text =  "+" + scoreValue;
                        }
                        else
                        {
                            rank.transform.FindChild("num").GetComponent<UILabel>().text = scoreValue + "";
                        }

                        mainTeamAddRank = RuntimeGameData.SettleRepot.playerSettleInfo[i].fightScore;

                        if (RuntimeGameData.SettleRepot.playerSettleInfo[i].rollLoots.Count == 0)
                        {
                            Destroy(spoils);
                        }
                        else
                        {
                            // Roll loots are shown as multipliers, so spawnReward gets type 2.
                            spawnReward(spoils, RuntimeGameData.SettleRepot.playerSettleInfo[i].rollLoots, 2);
                        }
                        if (RuntimeGameData.SettleRepot.playerSettleInfo[i].usualLoots.Count == 0)
                        {
                            Destroy(gold);
                            // Destroy is deferred to the end of the frame, so the object's parent
                            // can still be read here to lay out the grid again.
                            gold.transform.parent.GetComponent<UIGrid>().Reposition();
                        }
                        else
                        {
                            spawnReward(gold, RuntimeGameData.SettleRepot.playerSettleInfo[i].usualLoots, 1);
                        }
                        break;
                    }
                    else {
                        viceTeamAddRank = RuntimeGameData.SettleRepot.playerSettleInfo[i].fightScore;
                    }
                }
            }
            // Lays out the reward grids a moment later, after deferred destroys and new clones
            // have settled.
            Invoke("rewardReposition", 0.01f);
        }

        /// <summary>
        /// 失败奖励处理
        /// </summary>
        void Anim_Defeat() {
			// Mirrors Anim_Victory with the defeat banner and sound, and fills the
			// EndStates.Defeat copies of each panel.
			SoundManager.Instance.playBgSound(SoundManager.SoundEnum.lose, false);
			Debuger.Log ("Anim_Defeat");
			InitTween ();
			anim_defeat.resetOnPlay = true;
			anim_btn.ResetToBeginning ();
			anim_victory.gameObject.SetActive(false);
            anim_defeat.gameObject.SetActive(true);
            anim_defeat.Play(true);
			Refresh (EndStates.Defeat);
			anim_btn.PlayForward ();
        }
    }
}
