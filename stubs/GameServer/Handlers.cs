// Stand-in for the game's server (absent here): the request dispatcher and a handler per request type (accounts, props, shop, social, missions, records); each answer is computed from the request and the state.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using com.melretra.server.yangyang.pub.util.consts;
using com.melretra.yangyang.protobuf;
using P = com.melretra.server.yangyang.client.ProtocolConsts_Fields;

namespace Stubs
{
	public partial class GameServer
	{
		const int OK = ErrorCodes_Fields.SUCCESS, FAIL = ErrorCodes_Fields.FAIL, NoReply = -1;
		delegate int Handler(Account a, ReqProtocol r, NotifyProtocol np);
		readonly Dictionary<int, (string Name, bool Open, Handler Fn)> handlers = new Dictionary<int, (string, bool, Handler)>();
		Conn cur;
		Action later;

		void On(ProtocolConsts id, string name, Handler fn, bool open = false) { handlers[(int)id] = (name, open, fn); }

		void RegisterHandlers()
		{
			On(ProtocolConsts.PROTOCOL_CHECK_VERSION_REQ, "VersionReq", Version, true);
			On(ProtocolConsts.PROTOCOL_REGISTER_REQ, "RegisterReq", Register, true);
			On(ProtocolConsts.PROTOCOL_LOGIN_REQ, "LoginReq", Login, true);
			On(ProtocolConsts.PROTOCOL_KEEP_ALIVE_REQ, "KeepAliveReq", (a, r, np) => NoReply, true);
			On(ProtocolConsts.PROTOCOL_CHECK_BIND_PLAYER_REQ, "CheckBindPlayerReq", CheckBindPlayer, true);
			On(ProtocolConsts.PROTOCOL_CHECK_BIND_THIRDID_REQ, "CheckBindThirdIdReq", CheckBindThirdId);
			On(ProtocolConsts.PROTOCOL_BIND_THIRDID_REQ, "BindThirdIdReq", BindThirdId);
			On(ProtocolConsts.PROTOCOL_MESSAGE_BOX_REQ, "MsgReGetCommndReq", MessageBox);
			On(ProtocolConsts.PROTOCOL_MODE_GET_REQ, "ModeReq", Modes);
			On(ProtocolConsts.PROTOCOL_ROOM_GET_REQ, "RoomReq", Rooms);
			On(ProtocolConsts.PROTOCOL_ROOM_ENTRY_REQ, "EntryReq", Entry);
			On(ProtocolConsts.PROTOCOL_MATCH_LEADERBOARD_REQ, "MatchLeaderboardReq", MatchLeaderboard);
			On(ProtocolConsts.PROTOCOL_PLAYER_MODIFY_NAME_REQ, "ChangeNameReq", ChangeName);
			On(ProtocolConsts.PROTOCOL_CHANGE_USER_HEAD_REQ, "ChangeHeadReq", ChangeHead);
			On(ProtocolConsts.PROTOCOL_CHANGE_USER_CLOTHES_REQ, "ChangeClothesReq", ChangeClothes);
			On(ProtocolConsts.PROTOCOL_GET_USING_CLOTHES_REQ, "GetMyUseingClothesReq", (a, r, np) => { np.getMyUseingClothesResp = new GetMyUseingClothesResp { usingEquipment = a.Clothes }; return OK; });
			On(ProtocolConsts.PROTOCOL_GET_USER_SETTING_REQ, "GetMyGameSettingReq", (a, r, np) => { np.GetMyGameSettingResp = new GetMyGameSettingResp { inviteSet = a.InviteSet, chatSet = a.ChatSet }; return OK; });
			On(ProtocolConsts.PROTOCOL_UPDATE_USER_SETTING_REQ, "ChangeMyGameSettingReq", ChangeSetting);
			On(ProtocolConsts.PROTOCOL_SHARE_GET_REWARD_INFO_REQ, "GetShareRewardInfoReq", ShareInfo);
			On(ProtocolConsts.PROTOCOL_SHARE_TAKE_REWARD_REQ, "TakeShareRewardReq", TakeShareReward);
			On(ProtocolConsts.PROTOCOL_RECORD_SHARE_REQ, "RecordShareReq", RecordShare);
			On(ProtocolConsts.PROTOCOL_GET_MY_MISSION_STATUS_REQ, "MyMissionStatusReq", MissionStatus);
			On(ProtocolConsts.PROTOCOL_TAKE_MISSION_REWARDS_REQ, "TakeMissionRewardsReq", TakeMissionRewards);
			On(ProtocolConsts.PROTOCOL_PROP_GET_MY_TREASURE_INFO_REQ, "GetUserTreasureInfoReq", (a, r, np) => { np.getUserTreasureInfoResp = new GetUserTreasureInfoResp(); np.getUserTreasureInfoResp.userTreasureInfo.AddRange(a.Treasures.Values); return OK; });
			On(ProtocolConsts.PROTOCOL_PROP_OPEN_TREASURE_REQ, "OpenTreasureBoxReq", OpenTreasure);
			On(ProtocolConsts.PROTOCOL_PROP_BASICINFO_REQ, "PropInfoReq", (a, r, np) => { np.propInfoResp = new PropInfoResp(); return OK; });
			On(ProtocolConsts.PROTOCOL_PROP_MYBAG_REQ, "PropBagReq", PropBag);
			On(ProtocolConsts.PROTOCOL_PROP_UNLOCK_SKILL_REQ, "UnLockSkillReq", UnlockSkill);
			On(ProtocolConsts.PROTOCOL_PROP_BUY_PROP_REQ, "BuyPropReq", BuyProp);
			On(ProtocolConsts.PROTOCOL_PROP_GET_HOLE_REQ, "PropHoleReq", PropHoles);
			On(ProtocolConsts.PROTOCOL_PROP_SAVE_HOLE_REQ, "SavePropHoleReq", SaveHoles);
			On(ProtocolConsts.PROTOCOL_PROP_BUY_HOLE_REQ, "BuyPropHoleReq", BuyHoles);
			On(ProtocolConsts.PROTOCOL_PROP_GET_ALL_PROP_REQ, "GetAllUserPropInfosReq", AllProps);
			On(ProtocolConsts.PROTOCOL_PROP_BUY_MALL_PROP_REQ, "BuyMallPropReq", BuyMall);
			On(ProtocolConsts.PROTOCOL_PROP_CREATE_ORDER_REQ, "CreateOrderReq", CreateOrder);
			On(ProtocolConsts.PROTOCOL_FRIEND_SEARCH_FRIEND_REQ, "SearchFriendReq", Search);
			On(ProtocolConsts.PROTOCOL_FRIEND_GET_ALLFRIEND_REQ, "FriendListReq", FriendList);
			On(ProtocolConsts.PROTOCOL_FRIEND_GET_FRIEND_INFO_REQ, "FriendInfoReq", FriendInfo);
			On(ProtocolConsts.PROTOCOL_FRIEND_FOLLOW_REQ, "FollowReq", Follow);
			On(ProtocolConsts.PROTOCOL_FRIEND_UNFOLLOW_REQ, "CancelFollowReq", CancelFollow);
			On(ProtocolConsts.PROTOCOL_CHAT_SEND_MSG_REQ, "SendChatMsgReq", Chat);
			On(ProtocolConsts.PROTOCOL_GAME_INVITE_FIGHT_REQ, "InvitemessageReq", Invite);
			On(ProtocolConsts.PROTOCOL_GAME_DELETE_INVITE_FIGHT_REQ, "CancelInvitemessageReq", CancelInvite);
			On(ProtocolConsts.PROTOCOL_GAME_AGREE_FIGHT_REQ, "AgreeInvitemessageReq", AnswerInvite);
			On(ProtocolConsts.PROTOCOL_GET_MY_RECORD_LIST_REQ, "GetGameRoundRecordListReq", (a, r, np) => { np.getGameRoundRecordListResp = new GetGameRoundRecordListResp(); np.getGameRoundRecordListResp.gameRoundRecord.AddRange(a.Records); return OK; });
			On(ProtocolConsts.PROTOCOL_GET_MY_RECORD_VIDEO_LIST_REQ, "GetGameRoundRecordVideoListReq", (a, r, np) => { np.getGameRoundRecordVideoListResp = new GetGameRoundRecordVideoListResp(); np.getGameRoundRecordVideoListResp.gameRoundRecord.AddRange(a.Records.Where(x => Saved(a, x))); return OK; });
			On(ProtocolConsts.PROTOCOL_SAVE_VIDEO_REQ, "SetSaveGameRecordVideoReq", SaveVideo);
			On(ProtocolConsts.PROTOCOL_GET_VIDEO_RECORD_REQ, "GetGameRecordVideoReq", Video);
			On(ProtocolConsts.PROTOCOL_GET_MY_CHALLENGE_INFO_REQ, "MyChallengeInfoReq", (a, r, np) => { np.myChallengeInfoResp = new MyChallengeInfoResp { signIn = a.SignIn, userChallengeInfo = a.SignIn ? a.Challenge : null, signFee = new Prop { id = Consts_Fields.GOLD, num = State.ChallengeFee } }; return OK; });
			On(ProtocolConsts.PROTOCOL_SIGN_IN_CHALLENGE_REQ, "SignInChallengeReq", (a, r, np) => { np.signInChallengeResp = new SignInChallengeResp(); return SignChallenge(a); });
			On(ProtocolConsts.PROTOCOL_TAKE_CHALLENGE_REWARD_REQ, "TakeChallengeRewardsReq", TakeChallengeRewards);
			On(ProtocolConsts.PROTOCOL_MATCH_GET_MY_INFO_REQ, "GetMyMatchSeasonInfoReq", (a, r, np) => { np.getMyMatchSeasonInfoResp = new GetMyMatchSeasonInfoResp { myMatchInfo = a.Match }; return OK; });
			handlers[P.PROTOCOL_EMAIL_NEW_GET_REQ] = ("EmailReq", false, (a, r, np) => { np.EmailResp = new EmailResp(); np.EmailResp.email.AddRange(a.Mails); return OK; });
			handlers[P.PROTOCOL_EMAIL_DELETE_REQ] = ("RemoveEmailReq", false, RemoveMail);
			// Sent under names NetWorkManager does not register, so with protocolId 0: told apart by their field.
			handlers[-1] = ("MyClothesReq", false, (a, r, np) => { np.myClothesResp = new MyClothesResp { sheepEquipment = a.Clothes }; return OK; });
			handlers[-2] = ("MyLeaderboardReq", false, (a, r, np) => { np.myLeaderboardResp = new MyLeaderboardResp(); return OK; });
			handlers[-3] = ("GetAllUnlockPropReq", false, (a, r, np) => { np.getAllUnlockPropResp = new GetAllUnlockPropResp(); return OK; });
			RegisterBattle();
		}

		void Dispatch(Conn c, ReqProtocol r)
		{
			int id = r.protocolId != 0 ? r.protocolId : r.myClothesReq != null ? -1 : r.myLeaderboardReq != null ? -2 : r.getAllUnlockPropReq != null ? -3 : 0;
			NotifyProtocol np = new NotifyProtocol { protocolId = r.protocolId + P.RESP_PROTOCOL_DT, messageId = r.messageId };
			(string Name, bool Open, Handler Fn) h;
			int result;
			cur = c;
			later = null;
			if (!handlers.TryGetValue(id, out h))
				result = ErrorCodes_Fields.PROTOCOL_NOT_EXISTS;
			else if (c.Account == null && !h.Open)
				result = ErrorCodes_Fields.FAIL_USER_NOT_LOGIN;
			else
			{
				try { result = h.Fn(c.Account, r, np); }
				catch (Exception e)
				{
					Console.WriteLine(e);
					result = FAIL;
				}
			}
			if (h.Name != "KeepAliveReq")
				Console.WriteLine((h.Name ?? "protocol " + r.protocolId) + " " + (result == NoReply ? "-" : result.ToString()));
			// A request sent without a callback has messageId 0; the client's callback 0 is VersionReq's, so only that one is answered.
			if (result != NoReply && (r.messageId != 0 || id == (int)ProtocolConsts.PROTOCOL_CHECK_VERSION_REQ))
			{
				np.result = result;
				if (result != OK && string.IsNullOrEmpty(np.msg))
					np.msg = typeof(ErrorCodes_Fields).GetFields().Where(f => (int)f.GetValue(null) == result).Select(f => f.Name).FirstOrDefault();
				Send(c, np);
			}
			later?.Invoke();
		}

		// Up to date unless a current version is set: an older client is sent the update page, a newer one is refused.
		int Version(Account a, ReqProtocol r, NotifyProtocol np)
		{
			int local = r.versionReq == null ? 0 : r.versionReq.localVersion;
			if (currentVersion != 0 && local > currentVersion) return ErrorCodes_Fields.VERSION_OVER_MAX;
			bool old = local < currentVersion;
			np.versionResp = new VersionResp { netVersion = Math.Max(local, currentVersion), bUpdate = old, url = old ? "http://127.0.0.1:" + httpPort + "/download" : "" };
			return OK;
		}

		int Register(Account _, ReqProtocol r, NotifyProtocol np)
		{
			RegisterReq q = r.registerReq;
			Account a;
			if (q == null) return FAIL;
			if (q.type == Consts_Fields.REGISTER_TYPE_THIRD)
			{
				if (string.IsNullOrEmpty(q.thirdID)) return ErrorCodes_Fields.FAIL_THIRD_ACCOUNT_IS_EMPTY;
				a = st.Accounts.Values.FirstOrDefault(o => o.ThirdId == q.thirdID);
				if (a == null)
				{
					a = st.NewAccount(q.nickName, q.isRobot);
					a.ThirdId = q.thirdID;
					a.Info.isBindThirdId = Consts_Fields.BIND_THIRDID;
				}
			}
			else
				a = st.NewAccount(q.nickName, q.isRobot);
			SignIn(a);
			np.registerResp = new RegisterResp { player = st.Public(a, true), shareUrl = ShareUrl(a) };
			if (Resumable(a)) { np.registerResp.roomInfo = st.Room(a.Table.Room); np.registerResp.tableId = a.Table.Id; }
			return OK;
		}

		int Login(Account _, ReqProtocol r, NotifyProtocol np)
		{
			LoginReq q = r.loginReq;
			Account a = q == null ? null : q.userID != 0 ? st.Accounts.GetValueOrDefault(q.userID)
				: st.Accounts.Values.FirstOrDefault(o => o.ThirdId != null && o.ThirdId == q.thirdID);
			if (a == null || a.Robot) return ErrorCodes_Fields.USER_NOT_EXIST;
			if (q.userID != 0 && a.Info.token != q.token) return ErrorCodes_Fields.USER_TOKEN_ERROR;
			SignIn(a);
			np.loginResp = new LoginResp { player = st.Public(a, true), shareUrl = ShareUrl(a) };
			if (Resumable(a)) { np.loginResp.roomInfo = st.Room(a.Table.Room); np.loginResp.tableId = a.Table.Id; }
			return OK;
		}

		bool Resumable(Account a) { return a.Table != null && (a.Table.Stage == Table.Loading || a.Table.Stage == Table.Playing); }

		string ShareUrl(Account a) { return "http://127.0.0.1:" + httpPort + "/share?u=" + a.Info.userId; }

		// The connection plays as the account; a connection that had it before is told of the second login.
		void SignIn(Account a)
		{
			if (a.Conn != null && a.Conn != cur)
			{
				Push(a, new UserDupLoginBDC());
				a.Conn.Account = null;
			}
			if (cur.Account != null && cur.Account != a) cur.Account.Conn = null;
			cur.Account = a;
			a.Conn = cur;
			a.Count(Consts_Fields.MISSION_LOGIN);
			Changed(a, false);
		}

		int CheckBindPlayer(Account a, ReqProtocol r, NotifyProtocol np)
		{
			string third = r.checkBindPlayerReq?.thirdId;
			if (string.IsNullOrEmpty(third)) return ErrorCodes_Fields.FAIL_THIRD_ACCOUNT_IS_EMPTY;
			np.checkBindPlayerResp = new CheckBindPlayerResp { binded = st.Accounts.Values.Any(o => o.ThirdId == third) };
			return OK;
		}

		int CheckBindThirdId(Account a, ReqProtocol r, NotifyProtocol np)
		{
			Account o = st.Accounts.GetValueOrDefault(r.checkBindThirdIdReq.playerId);
			if (o == null) return ErrorCodes_Fields.USER_NOT_EXIST;
			np.checkBindThirdIdResp = new CheckBindThirdIdResp { binded = o.ThirdId != null };
			return OK;
		}

		int BindThirdId(Account a, ReqProtocol r, NotifyProtocol np)
		{
			string third = r.bindThirdIdReq?.thirdId;
			if (string.IsNullOrEmpty(third)) return ErrorCodes_Fields.FAIL_THIRD_ACCOUNT_IS_EMPTY;
			if (a.ThirdId != null) return ErrorCodes_Fields.FAIL_USER_HAD_THIRDID;
			if (st.Accounts.Values.Any(o => o.ThirdId == third)) return ErrorCodes_Fields.FAIL_THIRDID_ALREADY_EXIST;
			a.ThirdId = third;
			a.Info.isBindThirdId = Consts_Fields.BIND_THIRDID;
			np.bindThirdIdResp = new BindThirdIdResp();
			return OK;
		}

		int MessageBox(Account a, ReqProtocol r, NotifyProtocol np)
		{
			np.msgReGetCommndResp = new MsgReGetCommndResp();
			np.msgReGetCommndResp.notifyProtocol.AddRange(a.Mailbox);
			a.Mailbox.Clear();
			return OK;
		}

		int Modes(Account a, ReqProtocol r, NotifyProtocol np)
		{
			np.modeResp = new ModeResp();
			np.modeResp.modeInfo.AddRange(st.Modes);
			return OK;
		}

		List<RoomInfo> RoomsOf(Account a, int mode)
		{
			List<RoomInfo> rooms = st.Rooms.FindAll(x => x.modeId == mode);
			foreach (RoomInfo x in rooms.Where(x => x.matchRoomInfo != null))
				x.matchRoomInfo.isEntry = a.SignIn;
			return rooms;
		}

		int Rooms(Account a, ReqProtocol r, NotifyProtocol np)
		{
			int mode = r.roomReq.modeId;
			if (!st.Modes.Exists(m => m.id == mode)) return ErrorCodes_Fields.FAIL_ROOM_MODE_IS_NOT_EXIST;
			np.roomResp = new RoomResp();
			np.roomResp.roomInfo.AddRange(RoomsOf(a, mode));
			return np.roomResp.roomInfo.Count == 0 ? ErrorCodes_Fields.FAIL_ROOM_MODE_NOT_HAVE_ROOM : OK;
		}

		int Entry(Account a, ReqProtocol r, NotifyProtocol np)
		{
			RoomInfo room = st.Rooms.Find(x => x.id == r.entryReq.roomId);
			if (room == null) return ErrorCodes_Fields.FAIL_ROOM_NOT_EXIST;
			if (room.isMatchRoom != 1) return ErrorCodes_Fields.FAIL_ROOM_NOT_COMPETITION_ROOM;
			np.entryResp = new EntryResp();
			return SignChallenge(a);
		}

		// The client reads the room list of this answer too.
		int MatchLeaderboard(Account a, ReqProtocol r, NotifyProtocol np)
		{
			RoomInfo room = st.Rooms.Find(x => x.id == r.matchLeaderboardReq.roomId);
			if (room == null) return ErrorCodes_Fields.FAIL_ROOM_NOT_EXIST;
			np.matchLeaderboardResp = new MatchLeaderboardResp();
			np.roomResp = new RoomResp();
			np.roomResp.roomInfo.AddRange(RoomsOf(a, room.modeId));
			return OK;
		}

		int ChangeName(Account a, ReqProtocol r, NotifyProtocol np)
		{
			string name = (r.changeNameReq?.changeName ?? "").Trim();
			if (name.Length == 0 || name.Sum(ch => ch <= 127 ? 1 : 2) > Consts_Fields.NAME_MAX_LENGTH) return ErrorCodes_Fields.NAME_NOT_CORRECT_RULE;
			if (st.Accounts.Values.Any(o => o.Info.nickName == name)) return ErrorCodes_Fields.NAME_REPEAT;
			if (a.Info.changeNameCard > 0)
				a.Info.changeNameCard--;
			else
			{
				int paid = st.Props.TryGetValue(Consts_Fields.PROP_CHANGE_NAME, out var card) ? st.Pay(a, State.Int(card, "unit_price_type"), State.Int(card, "unit_price")) : FAIL;
				if (paid != OK) return paid;
			}
			a.Info.nickName = name;
			np.changeNameResp = new ChangeNameResp();
			later += () => Changed(a);
			return OK;
		}

		int ChangeHead(Account a, ReqProtocol r, NotifyProtocol np)
		{
			int head = r.changeHeadReq.headId;
			if (st.PropType(head) != Consts_Fields.PROP_TYPE_HEAD) return ErrorCodes_Fields.FAIL_PROP_NOT_EXIST;
			if (st.Count(a, head) <= 0) return ErrorCodes_Fields.FAIL_USER_HEAD_UNLOCK;
			if (a.Info.headId == head) return ErrorCodes_Fields.FAIL_USER_HEAD_HAVE;
			a.Info.headId = head;
			np.changeHeadResp = new ChangeHeadResp();
			later += () => Changed(a);
			return OK;
		}

		// State 1 dresses a sheep type in the prop (in place of one of the same prop type), 2 takes it off (a skin goes back to the default one).
		int ChangeClothes(Account a, ReqProtocol r, NotifyProtocol np)
		{
			ChangeClothesReq q = r.changeClothesReq;
			int sheepType = st.SheepTypeOf(q.clothesId), type = st.PropType(q.clothesId);
			if (sheepType < 1 || sheepType > 5) return ErrorCodes_Fields.FAIL_PROP_NOT_EXIST;
			if (st.Count(a, q.clothesId) <= 0) return ErrorCodes_Fields.FAIL_USER_SKIN_UNLOCK;
			List<long> worn = State.Clothes(a.Clothes)[sheepType - 1];
			if (q.clothesState == Consts_Fields.CLOTHES_STATE_DRESS)
			{
				if (worn.Contains(q.clothesId)) return ErrorCodes_Fields.FAIL_USER_SKIN_HAVE;
				worn.RemoveAll(c => st.PropType((int)c) == type);
				worn.Add(q.clothesId);
			}
			else
			{
				if (!worn.Remove(q.clothesId)) return ErrorCodes_Fields.USER_SKIN_NOT_CHANGE;
				if (type == Consts_Fields.PROP_TYPE_SKIN)
					worn.Add(st.PropsOfType(type).Where(s => st.SheepTypeOf(s) == sheepType).DefaultIfEmpty(q.clothesId).Min());
			}
			np.changeClothesResp = new ChangeClothesResp { clothesState = q.clothesState };
			PlayerClothesInfo info = new PlayerClothesInfo { sheepType = sheepType };
			info.ClothesId.AddRange(worn);
			later += () => Push(a, new ChangeMyClothesBDC { playerClothesInfo = info });
			return OK;
		}

		int ChangeSetting(Account a, ReqProtocol r, NotifyProtocol np)
		{
			// The client sends only the setting it changed; 0 keeps the other.
			ChangeMyGameSettingReq q = r.changeMyGameSettingReq;
			if (q.inviteSet < 0 || q.inviteSet > Consts_Fields.SET_FANS || q.chatSet < 0 || q.chatSet > Consts_Fields.SET_FANS) return FAIL;
			if (q.inviteSet != 0) a.InviteSet = q.inviteSet;
			if (q.chatSet != 0) a.ChatSet = q.chatSet;
			np.ChangeMyGameSettingResp = new ChangeMyGameSettingResp();
			return OK;
		}

		const int SharePrize = 5, SharesADay = 3;

		int ShareInfo(Account a, ReqProtocol r, NotifyProtocol np)
		{
			st.RollShareDay(a);
			np.getShareRewardInfoResp = new GetShareRewardInfoResp { yesterdayTotal = a.YesterdayTotal, yesterdayRemain = a.YesterdayRemain,
				todayTotal = a.TodayTotal, todayRemain = a.TodayRemain, totalTaken = a.TotalTaken };
			return OK;
		}

		// takeDay 1 takes yesterday's grass, 2 today's.
		int TakeShareReward(Account a, ReqProtocol r, NotifyProtocol np)
		{
			st.RollShareDay(a);
			int day = r.takeShareRewardReq.takeDay;
			if (day != 1 && day != 2) return ErrorCodes_Fields.SHARE_TAKE_REWARD_FAIL;
			int n = day == 1 ? a.YesterdayRemain : a.TodayRemain;
			if (n == 0) return ErrorCodes_Fields.SHARE_HAVE_NO_REWARD_TO_TAKE;
			if (day == 1) a.YesterdayRemain = 0; else a.TodayRemain = 0;
			a.TotalTaken += n;
			st.Add(a, Consts_Fields.DIAMOND, n);
			np.takeShareRewardResp = new TakeShareRewardResp { takeCount = n };
			later += () => Sync(a, new[] { Consts_Fields.DIAMOND });
			return OK;
		}

		int RecordShare(Account a, ReqProtocol r, NotifyProtocol np)
		{
			st.RollShareDay(a);
			a.Count(Consts_Fields.MISSION_SHARE);
			if (a.TodayTotal < SharePrize * SharesADay)
			{
				a.TodayTotal += SharePrize;
				a.TodayRemain += SharePrize;
				later += () => Push(a, new ShareRewardInfoRefreshBDC());
			}
			np.recordShareResp = new RecordShareResp();
			return OK;
		}

		int Progress(Account a, MissionRow m)
		{
			return m.Type == Consts_Fields.MISSION_ALIVE ? Missions().Where(x => a.MissionsTaken.Contains(x.Id)).Sum(x => x.Alive) : a.Counters.GetValueOrDefault(m.Type);
		}

		record MissionRow(int Id, int Type, int Require, int Alive, string Awards);

		IEnumerable<MissionRow> Missions()
		{
			return st.Missions.Select(m => new MissionRow(State.Int(m, "id"), State.Int(m, "mission_type"), State.Int(m, "require"), State.Int(m, "alive_score"), State.Str(m, "awards")));
		}

		int MissionStatus(Account a, ReqProtocol r, NotifyProtocol np)
		{
			np.myMissionStatusResp = new MyMissionStatusResp();
			np.myMissionStatusResp.missionStatus.AddRange(Missions().Select(m => new MissionStatus { missionId = m.Id, myProgress = Progress(a, m), completed = a.MissionsTaken.Contains(m.Id) }));
			return OK;
		}

		int TakeMissionRewards(Account a, ReqProtocol r, NotifyProtocol np)
		{
			MissionRow m = Missions().FirstOrDefault(x => x.Id == r.takeMissionRewardsReq.missionId);
			if (m == null) return ErrorCodes_Fields.FAIL_MISSION_NOT_EXIST;
			if (a.MissionsTaken.Contains(m.Id)) return ErrorCodes_Fields.FAIL_MISSION_COMPLETED;
			if (Progress(a, m) < m.Require) return ErrorCodes_Fields.FAIL_MISSION_REQUIRED_UNREACH;
			a.MissionsTaken.Add(m.Id);
			np.takeMissionRewardsResp = new TakeMissionRewardsResp { missionId = m.Id };
			Give(a, State.Awards(m.Awards), np.takeMissionRewardsResp.rewards);
			return OK;
		}

		// Adds the props, lists them in shown, and sends the new counts (and the new chests) after the answer.
		void Give(Account a, List<Prop> props, List<Prop> shown = null)
		{
			foreach (Prop p in props)
				st.Add(a, p.id, p.num);
			shown?.AddRange(props);
			GetNewTreasureBDC got = new GetNewTreasureBDC();
			got.treasureTypeId.AddRange(props.Where(p => p.num > 0 && st.PropType(p.id) == Consts_Fields.PROP_TYPE_TREASURE).Select(p => p.id));
			later += () =>
			{
				Sync(a, props.Select(p => p.id));
				if (got.treasureTypeId.Count > 0) Push(a, got, true);
			};
		}

		// The chest's level gives the loot: treasure_rewards_level_view_<id>_<level> = [[min,max],[prop ids]].
		int OpenTreasure(Account a, ReqProtocol r, NotifyProtocol np)
		{
			int chest = r.openTreasureBoxReq.treasureTypeId;
			if (!a.Treasures.TryGetValue(chest, out UserTreasure t)) return ErrorCodes_Fields.FAIL_PROP_NOT_EXIST;
			if (st.Count(a, chest) <= 0) return ErrorCodes_Fields.FAIL_PROP_COUNT_NOT_ENOUGH;
			st.Add(a, chest, -1);
			List<int[]> loot = st.Arrays("treasure_rewards_level_view_" + chest + "_" + t.treasureLevel);
			np.openTreasureBoxResp = new OpenTreasureBoxResp { treasureTypeId = chest, addExp = 1 };
			if (loot.Count == 2)
				Give(a, loot[1].Select(id => new Prop { id = id, num = st.Rnd.Next(loot[0][0], loot[0][1] + 1) }).ToList(), np.openTreasureBoxResp.lootProp);
			t.treasureExp += np.openTreasureBoxResp.addExp;
			if (t.nextLevelExp > 0 && t.treasureExp >= t.nextLevelExp)
				t.nextLevelExp = st.NextLevelExp(chest, ++t.treasureLevel);
			later += () => Sync(a, new[] { chest });
			return OK;
		}

		int PropBag(Account a, ReqProtocol r, NotifyProtocol np)
		{
			np.propBagResp = new PropBagResp();
			foreach (int id in st.PropsOfType(Consts_Fields.PROP_TYPE_USABLILITY))
			{
				np.propBagResp.props.Add(new Prop { id = id, num = (int)st.Count(a, id) });
				if (!a.Unlocked.Contains(id)) np.propBagResp.lockPropIds.Add(id);
			}
			return OK;
		}

		int UnlockSkill(Account a, ReqProtocol r, NotifyProtocol np)
		{
			int id = r.unLockSkillReq.propId;
			if (st.PropType(id) != Consts_Fields.PROP_TYPE_USABLILITY) return ErrorCodes_Fields.FAIL_PROP_NOT_EXIST;
			if (a.Unlocked.Contains(id)) return ErrorCodes_Fields.FAIL_PROP_HAVE_UNCLOCK;
			int paid = st.Pay(a, State.Int(st.Props[id], "unlock_price_type"), State.Int(st.Props[id], "unlock_price"));
			if (paid != OK) return paid;
			a.Unlocked.Add(id);
			np.unLockSkillResp = new UnLockSkillResp();
			later += () => Sync(a, Enumerable.Empty<int>());
			return OK;
		}

		// Checks that the player can pay every (currency, price) before taking any.
		int PayAll(Account a, IEnumerable<(int Currency, long Price)> prices)
		{
			var sums = prices.GroupBy(p => p.Currency).Select(g => (g.Key, g.Sum(p => p.Price))).ToList();
			foreach (var (currency, sum) in sums)
				if (st.Count(a, currency) < sum) return st.Pay(a, currency, sum);
			foreach (var (currency, sum) in sums)
				st.Pay(a, currency, sum);
			return OK;
		}

		int BuyProp(Account a, ReqProtocol r, NotifyProtocol np)
		{
			List<Prop> buy = r.buyPropReq.prop;
			if (buy.Count == 0 || buy.Any(p => p.num <= 0)) return ErrorCodes_Fields.FAIL_BUY_PROP_COUNT_ERROR;
			if (buy.Any(p => !st.Props.ContainsKey(p.id))) return ErrorCodes_Fields.FAIL_PROP_NOT_EXIST;
			if (buy.Any(p => State.Int(st.Props[p.id], "unit_price_type") == 0)) return ErrorCodes_Fields.FAIL_PROP_NOT_PURCHASED;
			if (buy.Any(p => st.PropType(p.id) == Consts_Fields.PROP_TYPE_USABLILITY && !a.Unlocked.Contains(p.id)))
			{
				np.msg = "prop locked";
				return FAIL;
			}
			if (buy.Any(p => st.Count(a, p.id) + p.num > Consts_Fields.MAX_PROP_COUNT)) return ErrorCodes_Fields.FAIL_BUY_PROP_OVER_MAX;
			int paid = PayAll(a, buy.Select(p => (State.Int(st.Props[p.id], "unit_price_type"), (long)State.Int(st.Props[p.id], "unit_price") * p.num)));
			if (paid != OK) return paid;
			np.buyPropResp = new BuyPropResp();
			Give(a, buy);
			np.buyPropResp.prop.AddRange(buy.Select(p => new Prop { id = p.id, num = (int)st.Count(a, p.id) }));
			return OK;
		}

		int PropHoles(Account a, ReqProtocol r, NotifyProtocol np)
		{
			np.propHoleResp = new PropHoleResp { unLockNum = a.OpenHoles };
			np.propHoleResp.holes.AddRange(a.Holes);
			np.propHoleResp.unLockPrice.AddRange(State.HolePrice);
			return OK;
		}

		int SaveHoles(Account a, ReqProtocol r, NotifyProtocol np)
		{
			List<Prop> holes = r.savePropHoleReq.holes;
			if (holes.Count > a.OpenHoles) return ErrorCodes_Fields.FAIL_PROP_SLOT_NOT_ENOUGH;
			if (holes.Any(h => h.num > Consts_Fields.MAX_PROP_EACH_SLOT)) return ErrorCodes_Fields.FAIL_SLOT_TAKE_PROP_TOO_MUCH;
			if (holes.Where(h => h.id != 0).GroupBy(h => h.id).Any(g => st.Count(a, g.Key) < g.Sum(h => h.num))) return ErrorCodes_Fields.FAIL_PROP_COUNT_NOT_ENOUGH;
			for (int i = 0; i < holes.Count; i++)
				a.Holes[i] = new Prop { id = holes[i].id, num = holes[i].num };
			np.savePropHoleResp = new SavePropHoleResp();
			return OK;
		}

		int BuyHoles(Account a, ReqProtocol r, NotifyProtocol np)
		{
			int n = r.buyPropHoleReq.num;
			if (n <= 0 || a.OpenHoles + n > State.HolePrice.Length) return ErrorCodes_Fields.FAIT_BUY_PROP_SLOT_OVER_MAX;
			int paid = PayAll(a, State.HolePrice.Skip(a.OpenHoles).Take(n).Select(c => (c.type, (long)c.price)));
			if (paid != OK) return paid;
			a.OpenHoles += n;
			np.buyPropHoleResp = new BuyPropHoleResp();
			later += () => Sync(a, Enumerable.Empty<int>());
			return OK;
		}

		int AllProps(Account a, ReqProtocol r, NotifyProtocol np)
		{
			np.getAllUserPropInfosResp = new GetAllUserPropInfosResp();
			np.getAllUserPropInfosResp.props.Add(new Prop { id = Consts_Fields.GOLD, num = (int)a.Info.gold });
			np.getAllUserPropInfosResp.props.Add(new Prop { id = Consts_Fields.DIAMOND, num = (int)a.Info.diamond });
			np.getAllUserPropInfosResp.props.AddRange(a.Props.Where(p => p.Value > 0).Select(p => st.PropOf(a, p.Key)));
			return OK;
		}

		int BuyMall(Account a, ReqProtocol r, NotifyProtocol np)
		{
			List<int> ids = r.buyMallPropReq.mallId;
			if (ids.Count == 0) return ErrorCodes_Fields.FAIL_BUY_MALL_PROP_NO_ITEM;
			if (ids.Distinct().Count() != ids.Count) return ErrorCodes_Fields.FAIT_BUY_MALL_PROP_DUPLICATE;
			if (!ids.All(st.Mall.ContainsKey)) return ErrorCodes_Fields.FAIL_MALL_ITEM_NOT_EXIST;
			List<JsonElement> rows = ids.Select(id => st.Mall[id]).ToList();
			if (rows.Any(m => State.Int(m, "price_type") == Consts_Fields.RMB)) return ErrorCodes_Fields.FAIL_MALL_PAY_TYPE_IS_RMB;
			if (rows.Any(m => State.Int(m, "count") <= 0)) return ErrorCodes_Fields.FAIT_BUY_MALL_PROP_NUMBER_OVER;
			int[] once = { Consts_Fields.PROP_TYPE_SKIN, Consts_Fields.PROP_TYPE_HEAD };
			if (rows.Any(m => once.Contains(st.PropType(State.Int(m, "prop_id"))) && st.Count(a, State.Int(m, "prop_id")) > 0)) return ErrorCodes_Fields.FAIT_BUY_MALL_PROP_DUPLICATE;
			int paid = PayAll(a, rows.Select(m => (State.Int(m, "price_type"), (long)State.Int(m, "price"))));
			if (paid != OK) return paid;
			List<Prop> bought = rows.Select(m => new Prop { id = State.Int(m, "prop_id"), num = State.Int(m, "count") }).ToList();
			Give(a, bought);
			np.buyMallPropResp = new BuyMallPropResp();
			np.buyMallPropResp.props.AddRange(bought.Select(p => st.PropOf(a, p.id)));
			return OK;
		}

		// An order for a cash item; there is no payment here, so no PayResultBDC ever follows.
		int CreateOrder(Account a, ReqProtocol r, NotifyProtocol np)
		{
			if (!st.Mall.TryGetValue(r.createOrderReq.mallId, out JsonElement m)) return ErrorCodes_Fields.FAIL_MALL_ITEM_NOT_EXIST;
			if (State.Int(m, "price_type") != Consts_Fields.RMB) return ErrorCodes_Fields.FAIL_MALL_PAY_TYPE_NOT_RMB;
			np.createOrderResp = new CreateOrderResp { notifyId = "order" + st.NextOrder++, extInfo = a.Info.userId.ToString(), spPayPoint = State.Str(m, "sky_pay_point"),
				skyPayPoint = State.Str(m, "sky_pay_point"), fee = State.Int(m, "price"), feeDesc = State.Str(m, "product_name") };
			return OK;
		}

		int Search(Account a, ReqProtocol r, NotifyProtocol np)
		{
			SearchFriendReq q = r.searchFriendReq;
			string key = (q.keyWord ?? "").Trim();
			if (key.Length == 0)
			{
				np.msg = "empty keyword";
				return FAIL;
			}
			List<Account> found = st.Accounts.Values.Where(o => !o.Robot && (o.Info.userId.ToString() == key || o.Info.nickName.Contains(key, StringComparison.OrdinalIgnoreCase))).ToList();
			if (found.Count == 1 && found[0] == a)
			{
				np.msg = nameof(ErrorCodes_Fields.FAIL_SEARCH_SELF);
				return ErrorCodes_Fields.FAIL_SEARCH_SELF;
			}
			found.Remove(a);
			if (q.searchType == (int)yangyang.Type.SearchType.SearchFOLLOWER) found.RemoveAll(o => !a.Follows.Contains(o.Info.userId));
			if (q.searchType == (int)yangyang.Type.SearchType.SearchFANS) found.RemoveAll(o => !o.Follows.Contains(a.Info.userId));
			if (found.Count == 0) return ErrorCodes_Fields.USER_NOT_EXIST;
			np.searchFriendResp = new SearchFriendResp { searchType = q.searchType };
			np.searchFriendResp.friend.AddRange(found.Select(o => st.FriendOf(a, o)));
			return OK;
		}

		int FriendList(Account a, ReqProtocol r, NotifyProtocol np)
		{
			np.friendListResp = new FriendListResp();
			np.friendListResp.fans.AddRange(st.Accounts.Values.Where(o => o.Follows.Contains(a.Info.userId)).Select(o => st.FriendOf(a, o)));
			np.friendListResp.follower.AddRange(a.Follows.Select(id => st.FriendOf(a, st.Accounts[id])));
			return OK;
		}

		int FriendInfo(Account a, ReqProtocol r, NotifyProtocol np)
		{
			np.friendInfoResp = new FriendInfoResp();
			np.friendInfoResp.info.AddRange(r.friendInfoReq.userid.Where(st.Accounts.ContainsKey).Select(id => st.FriendOf(a, st.Accounts[id])));
			return OK;
		}

		int Follow(Account a, ReqProtocol r, NotifyProtocol np)
		{
			long id = r.followReq.taguserid;
			if (id == a.Info.userId) return ErrorCodes_Fields.FAIL_FOLLOW_SELF;
			if (!st.Accounts.TryGetValue(id, out Account t)) return ErrorCodes_Fields.USER_NOT_EXIST;
			if (!a.Follows.Add(id)) return ErrorCodes_Fields.FAIL_FOLLOW_REPEAT;
			np.followResp = new FollowResp { tagfriend = st.FriendOf(a, t) };
			later += () =>
			{
				Push(t, new FollowBDC { followfriend = st.FriendOf(t, a) }, true);
				Sync(a, Enumerable.Empty<int>());
				Sync(t, Enumerable.Empty<int>());
			};
			return OK;
		}

		int CancelFollow(Account a, ReqProtocol r, NotifyProtocol np)
		{
			long id = r.cancelFollowReq.taguserid;
			if (id == a.Info.userId) return ErrorCodes_Fields.FAIL_UNFOLLOW_SELF;
			if (!a.Follows.Remove(id)) return ErrorCodes_Fields.FAIL_NOT_FOLLOW_RELATION;
			Account t = st.Accounts[id];
			np.cancelFollowResp = new CancelFollowResp { tagUserid = id };
			later += () =>
			{
				Push(t, new CancelFollowBDC { followUserid = a.Info.userId }, true);
				Sync(a, Enumerable.Empty<int>());
				Sync(t, Enumerable.Empty<int>());
			};
			return OK;
		}

		// Target 1 is a private message (the receiver's chat setting may refuse it), 2 a battle phrase (a phrase prop) to both players of the table.
		int Chat(Account a, ReqProtocol r, NotifyProtocol np)
		{
			SendChatMsgReq q = r.sendChatMsgReq;
			ChatMsgInfo msg = new ChatMsgInfo { userid = a.Info.userId, text = q.text ?? "", target = q.target };
			if (q.target == Consts_Fields.CHAT_TARGET_SHORT_MSG)
			{
				if (st.Count(a, q.propId) <= 0) return ErrorCodes_Fields.FAIL_PROP_COUNT_NOT_ENOUGH;
				if (a.Table == null || a.Table.Stage != Table.Playing) return ErrorCodes_Fields.FAIL_GAME_IS_NOT_START;
				msg.text = State.Str(st.Props[q.propId], "prop_name");
				Table t = a.Table;
				later += () => { foreach (Account o in t.Players) Push(o, new SendChatMsgBDC { msg = msg }); };
			}
			else
			{
				if (msg.text.Trim().Length == 0) return ErrorCodes_Fields.CHAT_CONTENT_IS_EMPTY;
				if (!st.Accounts.TryGetValue(q.tagUserid, out Account t)) return ErrorCodes_Fields.USER_NOT_EXIST;
				if (t.ChatSet == Consts_Fields.SET_FOLLOWS && !t.Follows.Contains(a.Info.userId)) return ErrorCodes_Fields.CHAT_ONLY_WITH_FOLLOWS;
				if (t.ChatSet == Consts_Fields.SET_FANS && !a.Follows.Contains(t.Info.userId)) return ErrorCodes_Fields.CHAT_ONLY_WITH_FANS;
				later += () => Push(t, new SendChatMsgBDC { msg = msg }, true);
			}
			np.sendChatMsgResp = new SendChatMsgResp();
			return OK;
		}

		int Invite(Account a, ReqProtocol r, NotifyProtocol np)
		{
			long id = r.invitemessageReq.taguserid;
			if (!st.Accounts.TryGetValue(id, out Account t) || t == a) return ErrorCodes_Fields.USER_NOT_EXIST;
			if (t.Conn == null || t.Table != null && t.Table.Stage != Table.Over)
			{
				np.msg = t.Conn == null ? "offline" : "busy";
				return FAIL;
			}
			if (t.InviteSet == Consts_Fields.SET_FOLLOWS && !t.Follows.Contains(a.Info.userId)) return ErrorCodes_Fields.INVITE_ONLY_WITH_FOLLOWS;
			if (t.InviteSet == Consts_Fields.SET_FANS && !a.Follows.Contains(id)) return ErrorCodes_Fields.INVITE_ONLY_WITH_FANS;
			if (!st.Invites.Add((a.Info.userId, id))) return ErrorCodes_Fields.FAIL_INVITE_FIGHT_REPEAT;
			np.invitemessageResq = new InvitemessageResq { taguserid = id };
			later += () => Push(t, new InvitemessageBDC { handleMsg = (int)yangyang.Type.HandleMsg.Wait_For_Accept, playerInfo = st.Public(a) });
			return OK;
		}

		int CancelInvite(Account a, ReqProtocol r, NotifyProtocol np)
		{
			long id = r.cancelInvitemessageReq.taguserid;
			if (!st.Invites.Remove((a.Info.userId, id))) return FAIL;
			np.cancelInvitemessageResp = new CancelInvitemessageResp();
			later += () => Push(st.Accounts[id], new InvitemessageBDC { handleMsg = (int)yangyang.Type.HandleMsg.Cancel, playerInfo = st.Public(a) });
			return OK;
		}

		// Accepting makes a table of room type 4 that both players then enter by its id.
		int AnswerInvite(Account a, ReqProtocol r, NotifyProtocol np)
		{
			AgreeInvitemessageReq q = r.agreeInvitemessageReq;
			if (q.handleMsg != (int)yangyang.Type.HandleMsg.Accept && q.handleMsg != (int)yangyang.Type.HandleMsg.Refuse) return FAIL;
			if (!st.Invites.Remove((q.inviterid, a.Info.userId))) return FAIL;
			np.agreeInvitemessageResp = new AgreeInvitemessageResp { inviterid = q.inviterid, handleMsg = q.handleMsg };
			if (q.handleMsg == (int)yangyang.Type.HandleMsg.Accept)
			{
				Table t = new Table { Id = st.NextTable++, Room = Consts_Fields.ROOM_TYPE_INVITE, Invite = true };
				st.Tables.Add(t);
				np.agreeInvitemessageResp.roomId = t.Id;
			}
			InvitemessageBDC bdc = new InvitemessageBDC { handleMsg = q.handleMsg, playerInfo = st.Public(a), roomId = np.agreeInvitemessageResp.roomId };
			later += () => Push(st.Accounts[q.inviterid], bdc);
			return OK;
		}

		bool Saved(Account a, GameRoundRecord x) { return x.settleDetail.Exists(d => d.userId == a.Info.userId && d.saveVideo); }

		int SaveVideo(Account a, ReqProtocol r, NotifyProtocol np)
		{
			SetSaveGameRecordVideoReq q = r.setSaveGameRecordVideoReq;
			GameRoundRecord rec = a.Records.Find(x => x.roomId == q.roomId);
			if (rec == null) return ErrorCodes_Fields.FAIL_ROOM_NOT_EXIST;
			if (q.saveRecordVideo && !Saved(a, rec) && a.Records.Count(x => Saved(a, x)) >= Consts_Fields.RECORD_VIDEO_COUNT_LIMIT)
			{
				np.msg = "too many videos";
				return FAIL;
			}
			rec.settleDetail.Find(d => d.userId == a.Info.userId).saveVideo = q.saveRecordVideo;
			np.setSaveGameRecordVideoResp = new SetSaveGameRecordVideoResp();
			return OK;
		}

		int Video(Account a, ReqProtocol r, NotifyProtocol np)
		{
			long room = r.getGameRecordReq.roomId;
			if (!st.Videos.TryGetValue(room, out List<NotifyProtocol> pushes)) return ErrorCodes_Fields.FAIL_ROOM_NOT_EXIST;
			np.getGameRecordVideoResp = new GetGameRecordVideoResp { roomId = room };
			np.getGameRecordVideoResp.notifyProtocol.AddRange(pushes);
			return OK;
		}

		int SignChallenge(Account a)
		{
			if (a.SignIn) return ErrorCodes_Fields.FAIL_PLAYER_DUP_SIGN_IN;
			int paid = st.Pay(a, Consts_Fields.GOLD, State.ChallengeFee);
			if (paid != OK) return paid;
			a.SignIn = true;
			a.Challenge = new UserChallengeInfo();
			later += () => Sync(a, new[] { Consts_Fields.GOLD });
			return OK;
		}

		int TakeChallengeRewards(Account a, ReqProtocol r, NotifyProtocol np)
		{
			if (!a.SignIn) return ErrorCodes_Fields.FAIL_CHALLENGE_NOT_SIGN_IN;
			if (!a.Challenge.completed) return ErrorCodes_Fields.FAIL_CHALLENGE_NOT_FINISHED;
			a.SignIn = false;
			np.takeChallengeRewardsResp = new TakeChallengeRewardsResp();
			Give(a, State.Awards(st.Config.GetValueOrDefault("challenge_rewards_win_counts_" + a.Challenge.winCount)), np.takeChallengeRewardsResp.rewards);
			return OK;
		}

		int RemoveMail(Account a, ReqProtocol r, NotifyProtocol np)
		{
			List<Email> mails = a.Mails.Where(m => r.removeEmailReq.id.Contains(m.id)).ToList();
			if (mails.Count == 0) return FAIL;
			np.removeEmailResp = new RemoveEmailResp();
			foreach (Email m in mails)
			{
				a.Mails.Remove(m);
				Give(a, m.prop);
				np.removeEmailResp.id.Add(m.id);
			}
			return OK;
		}
	}
}
