// Stand-in for the game's server (absent here): matching (two players waiting for the same room, or after a short wait an opponent the server plays) and the battle: its pushes in sequence from 2, the time limit, surrender and settlement.
using System;
using System.Collections.Generic;
using System.Linq;
using com.melretra.server.yangyang.pub.util.consts;
using com.melretra.yangyang.protobuf;
using PropType = yangyang.Type.PropType;
using P = com.melretra.server.yangyang.client.ProtocolConsts_Fields;

namespace Stubs
{
	public partial class GameServer
	{
		const int MatchWaitMs = 3000, LoadWaitMs = 10000, FirstBotMs = 3000, CrazyMs = 30000, OvertimeMs = 30000, GroundEveryMs = 8000;
		const int WinScore = 30, LossScore = 20;

		void RegisterBattle()
		{
			On(ProtocolConsts.PROTOCOL_ROOM_ENTER_ROOM_REQ, "EnterTableReq", EnterTable);
			On(ProtocolConsts.PROTOCOL_ROOM_EXIT_ROOM_REQ, "ExitTableReq", ExitTable);
			On(ProtocolConsts.PROTOCOL_GAME_PREPARE_REQ, "GamePrepareReq", Prepare);
			On(ProtocolConsts.PROTOCOL_GAME_PROP_PREPARED_REQ, "PropPreparedReq", PropPrepared);
			On(ProtocolConsts.PROTOCOL_GAME_RESOURCSE_LOAD_REQ, "ResourceLoadedReq", Loaded);
			On(ProtocolConsts.PROTOCOL_GAME_SET_DOWN_SHEEP_REQ, "SetDownSheepReq", SetDownSheep);
			On(ProtocolConsts.PROTOCOL_GAME_COLLISION_PROP_REQ, "CollisionPropReq", Collision);
			On(ProtocolConsts.PROTOCOL_GAME_USE_PROP_REQ, "UsePropReq", UseProp);
			On(ProtocolConsts.PROTOCOL_GAME_REMOVE_SHEEP_REQ, "RemoveSheepReq", RemoveSheep);
			On(ProtocolConsts.PROTOCOL_GAME_PLAYER_PUT_DOWN_REQ, "PlayerGiveUpReq", GiveUp);
			On(ProtocolConsts.PROTOCOL_GAME_GET_OPERATES_REQ, "GameReGetCommndReq", ReGet);
		}

		// A player already at a table (the guide's repeated requests, a resumed game) gets that table again.
		int EnterTable(Account a, ReqProtocol r, NotifyProtocol np)
		{
			EnterTableReq q = r.enterTableReq;
			if (a.Table != null && a.Table.Stage == Table.Over) a.Table = null;
			if (a.Table != null && a.Table.Stage == Table.Waiting && a.Table.Room != q.roomType) Leave(a);
			Table t = a.Table;
			if (t == null)
			{
				if (q.roomType == Consts_Fields.ROOM_TYPE_INVITE || q.tableId != 0)
				{
					t = st.Tables.Find(x => x.Invite && x.Id == q.tableId && x.Stage == Table.Waiting && x.Players.Count() < 2);
					if (t == null) return ErrorCodes_Fields.FAIL_ROOM_NOT_EXIST;
				}
				else
				{
					if (q.roomType != Consts_Fields.ROOM_TYPE_GUIDE && !st.Rooms.Exists(x => x.id == q.roomType)) return ErrorCodes_Fields.FAIL_ROOM_TYPE_NOT_EXIST;
					if (a.Info.gold < st.Room(q.roomType).ticket?.price) return ErrorCodes_Fields.FAIL_USER_GOLD_NOT_ENOUGH;
					if (q.roomType == Consts_Fields.ROOM_TYPE_CHALLENGE && !a.SignIn) return ErrorCodes_Fields.FAIL_CHALLENGE_NOT_SIGN_IN;
					if (q.roomType == Consts_Fields.ROOM_TYPE_CHALLENGE && a.Challenge.completed) return ErrorCodes_Fields.FAIL_CHALLENGE_IS_FINISHED;
					t = st.Tables.Find(x => !x.Invite && x.Room == q.roomType && x.Stage == Table.Waiting && x.Players.Count() == 1);
					if (t == null) st.Tables.Add(t = new Table { Id = st.NextTable++, Room = q.roomType });
				}
				Account other = t.Players.FirstOrDefault();
				Seat(t, a);
				if (other != null) later += () => Push(other, new EnterTableBDC { teamId = t.TeamOf(a) + 1, newPlayer = InGame(t, a) });
			}
			np.enterTableResp = new EnterTableResp { roomType = t.Room, roomId = t.Id };
			np.enterTableResp.team1.AddRange(t.Teams[0].Select(p => InGame(t, p)));
			np.enterTableResp.team2.AddRange(t.Teams[1].Select(p => InGame(t, p)));
			return OK;
		}

		void Seat(Table t, Account a)
		{
			t.Teams[t.Teams[0].Count == 0 ? 0 : 1].Add(a);
			a.Table = t;
			t.Since = State.Now;
		}

		PlayerInGame InGame(Table t, Account a)
		{
			PlayerInGame p = new PlayerInGame { playerInfo = st.Public(a), headId = a.Info.headId, sheepEquipment = a.Clothes,
				gameStatus = t.Stage == Table.Playing ? Consts_Fields.GAME_STATUS_GAMING : t.Ready.Contains(a.Info.userId) ? Consts_Fields.GAME_STATUS_READY : Consts_Fields.GAME_STATUS_INIT,
				isOffLine = a.Conn == null && !a.Robot ? Consts_Fields.PLAYER_OFFLINE_TRUE : Consts_Fields.PLAYER_OFFLINE_FALSE };
			if (t.Slots.TryGetValue(a.Info.userId, out List<Prop> slots)) p.props.AddRange(slots);
			for (int type = 1; type <= 5; type++)
			{
				bool known = st.Sheep.TryGetValue(type, out var s);
				p.sheepTypeInfo.Add(new SheepTypeInfo { typeId = type, weight = known ? State.Int(s, "kg") : 10 * type, speed = known ? State.Int(s, "velocity") : 100 });
			}
			return p;
		}

		int ExitTable(Account a, ReqProtocol r, NotifyProtocol np)
		{
			if (a.Table != null && (a.Table.Stage == Table.Loading || a.Table.Stage == Table.Playing)) return ErrorCodes_Fields.FAIL_ROOM_GAMING_CANNOT_EXIT;
			if (a.Table != null) Leave(a);
			np.exitTableResp = new ExitTableResp();
			return OK;
		}

		void Leave(Account a)
		{
			Table t = a.Table;
			a.Table = null;
			if (t.Stage != Table.Waiting) return;
			t.Teams[t.TeamOf(a)].Remove(a);
			t.Ready.Remove(a.Info.userId);
			t.Since = State.Now;
			foreach (Account o in t.Players)
				Push(o, new ExitTableBDC { playerId = a.Info.userId });
			if (t.Players.All(p => p.Robot))
			{
				foreach (Account o in t.Players) o.Table = null;
				st.Tables.Remove(t);
			}
		}

		int Prepare(Account a, ReqProtocol r, NotifyProtocol np)
		{
			Table t = a.Table;
			if (t == null || t.Stage == Table.Over) return ErrorCodes_Fields.FAIL_NOT_IN_ROOM;
			np.gamePrepareResp = new GamePrepareResp();
			if (t.Stage != Table.Waiting)
				later += () => Send(a.Conn, t.History[0]);
			else if (t.Ready.Add(a.Info.userId))
				later += () =>
				{
					foreach (Account o in t.Players.Where(o => o != a))
						Push(o, new GamePrepareBDC { userId = a.Info.userId });
					TryLoad(t);
				};
			return OK;
		}

		int CheckSlots(Account a, List<Prop> props)
		{
			if (props.Count > a.OpenHoles) return ErrorCodes_Fields.FAIL_PROP_SLOT_NOT_ENOUGH;
			if (props.Any(h => h.num > Consts_Fields.MAX_PROP_EACH_SLOT)) return ErrorCodes_Fields.FAIL_SLOT_TAKE_PROP_TOO_MUCH;
			if (props.Where(h => h.id != 0).GroupBy(h => h.id).Any(g => st.Count(a, g.Key) < g.Sum(h => h.num))) return ErrorCodes_Fields.FAIL_PROP_COUNT_NOT_ENOUGH;
			return OK;
		}

		int PropPrepared(Account a, ReqProtocol r, NotifyProtocol np)
		{
			List<Prop> props = r.propPreparedReq.Props;
			int err = CheckSlots(a, props);
			if (err != OK) return err;
			a.Prepared = props.Select(p => new Prop { id = p.id, num = p.num }).ToList();
			return OK;
		}

		// Everyone seated and ready: the level loads (ResourceLoadBDC, sequence 1) and the tickets are paid.
		void TryLoad(Table t)
		{
			if (t.Stage != Table.Waiting || t.Teams[0].Count == 0 || t.Teams[1].Count == 0 || !t.Players.All(p => t.Ready.Contains(p.Info.userId))) return;
			t.Stage = Table.Loading;
			t.Since = State.Now;
			int ticket = st.Room(t.Room).ticket?.price ?? 0;
			foreach (Account p in t.Players)
			{
				long id = p.Info.userId;
				p.Info.gold -= Math.Min(p.Info.gold, ticket);
				t.Stats[id] = new UserAnalysis { playerId = id };
				t.Cards[id] = new List<Sheepobject>();
				t.Slots[id] = new List<Prop>();
				if (t.Room == Consts_Fields.ROOM_TYPE_PROP && !p.Robot)
					t.Slots[id].AddRange((p.Prepared ?? p.Holes.Take(p.OpenHoles)).Select(h => new Prop { id = h.id, num = (int)Math.Min(h.num, st.Count(p, h.id)) }));
			}
			ResourceLoadBDC bdc = new ResourceLoadBDC();
			bdc.playerInGame.AddRange(t.Players.Select(p => InGame(t, p)));
			Cmd(t, bdc);
			foreach (Account p in t.Players.Where(p => !p.Robot).ToList())
			{
				Sync(p, new[] { Consts_Fields.GOLD });
				Changed(p, false);
			}
		}

		// A battle push: the next sequence, the server's time, kept for GameReGetCommndReq and the video.
		void Cmd(Table t, object payload, long time = 0)
		{
			payload.GetType().GetProperty("sequence").SetValue(payload, ++t.Seq);
			payload.GetType().GetProperty("systemTime").SetValue(payload, time != 0 ? time : State.Now);
			NotifyProtocol np = Notify(payload);
			t.History.Add(np);
			foreach (Account p in t.Players)
				if (p.Conn != null) Send(p.Conn, np);
		}

		int Loaded(Account a, ReqProtocol r, NotifyProtocol np)
		{
			if (a.Table == null || a.Table.Stage == Table.Waiting || a.Table.Stage == Table.Over) return ErrorCodes_Fields.FAIL_NOT_IN_ROOM;
			a.Table.Loaded.Add(a.Info.userId);
			np.resourceLoadedResp = new ResourceLoadedResp();
			return OK;
		}

		void Begin(Table t, long now)
		{
			t.Stage = Table.Playing;
			t.End = now + (t.Room == Consts_Fields.ROOM_TYPE_GUIDE ? 60 : st.Room(t.Room).gameTime) * 1000L;
			Cmd(t, new GameStartBDC(), now);
			AddSheepInQueueBDC deal = new AddSheepInQueueBDC();
			deal.addSheepInfo.AddRange(t.Players.Select(p => Deal(t, p, Consts_Fields.SHEEP_QUEUE_MIN_COUNT)).ToList());
			Cmd(t, deal);
			foreach (Account p in t.Players.Where(p => p.Robot))
				t.NextBot[p.Info.userId] = now + FirstBotMs;
			t.NextGround = now + GroundEveryMs;
		}

		UserSheeps Deal(Table t, Account a, int n)
		{
			UserSheeps u = new UserSheeps { userId = a.Info.userId };
			for (int i = 0; i < n; i++)
				u.sheepobject.Add(new Sheepobject { id = ++t.NextId, type = st.Rnd.Next(1, 6) });
			t.Cards[a.Info.userId].AddRange(u.sheepobject);
			return u;
		}

		// The player's next card goes down on the lane, and a new card takes its place in the queue.
		void Put(Table t, Account a, int line)
		{
			List<Sheepobject> cards = t.Cards[a.Info.userId];
			t.Sheep[cards[0].id] = (a, cards[0].type);
			cards.RemoveAt(0);
			Cmd(t, new SetDownSheepBDC { userId = a.Info.userId, lineId = line });
			AddSheepInQueueBDC deal = new AddSheepInQueueBDC();
			deal.addSheepInfo.Add(Deal(t, a, 1));
			Cmd(t, deal);
		}

		int Playing(Account a)
		{
			return a.Table == null || a.Table.Stage == Table.Over ? ErrorCodes_Fields.FAIL_NOT_IN_ROOM : a.Table.Stage != Table.Playing ? ErrorCodes_Fields.FAIL_GAME_IS_NOT_START : OK;
		}

		int SetDownSheep(Account a, ReqProtocol r, NotifyProtocol np)
		{
			int err = Playing(a), line = r.setDownSheepReq.lineId;
			if (err != OK) return err;
			if (line < 1 || line > Consts_Fields.MAX_LINE_COUNT)
			{
				np.msg = "no lane " + line;
				return FAIL;
			}
			Table t = a.Table;
			np.setDownSheepResp = new SetDownSheepResp();
			later += () => Put(t, a, line);
			return OK;
		}

		// Both players' clients report a sheep that leaves the field; the first report removes it, and a sheep that reached the end scores for its owner's team.
		int RemoveSheep(Account a, ReqProtocol r, NotifyProtocol np)
		{
			int err = Playing(a);
			if (err != OK) return err;
			Table t = a.Table;
			RemoveSheepReq q = r.removeSheepReq;
			List<int> gone = q.sheepId.Where(t.Sheep.ContainsKey).Distinct().ToList();
			if (gone.Count == 0) return ErrorCodes_Fields.FAIL_REMOVE_SHEEP_NOT_EXISTS;
			RemoveSheepBDC bdc = new RemoveSheepBDC();
			bdc.sheepId.AddRange(gone);
			if (q.isScore && gone.Count == 1)
			{
				var (owner, type) = t.Sheep[gone[0]];
				bdc.score = new Score { addScore = st.Sheep.TryGetValue(type, out var s) ? State.Int(s, "score") : type };
				AddScore(t, owner, bdc.score.addScore);
				t.Stats[owner.Info.userId].scoreSheepCount++;
			}
			foreach (int id in gone)
				t.Sheep.Remove(id);
			np.removeSheepResp = new RemoveSheepResp();
			later += () => { Cmd(t, bdc); CheckKo(t); };
			return OK;
		}

		void AddScore(Table t, Account owner, int score)
		{
			t.Score[t.TeamOf(owner)] += score;
			t.Stats[owner.Info.userId].totalScore += score;
		}

		// game.over.ko.grass / game.over.ko.classic: the score that ends the battle at once.
		void CheckKo(Table t)
		{
			string key = t.Room == Consts_Fields.ROOM_TYPE_GRASS ? "game.over.ko.grass" : "game.over.ko.classic";
			if (!int.TryParse(st.Config.GetValueOrDefault(key), out int ko) || ko <= 0) return;
			for (int team = 0; team < 2; team++)
				if (t.Score[team] >= ko)
				{
					Settle(t, team + 1, true);
					return;
				}
		}

		GroundProp NewGround(Table t, int type)
		{
			GroundProp g = new GroundProp { objectId = ++t.NextId, propType = type, lineId = st.Rnd.Next(1, Consts_Fields.MAX_LINE_COUNT + 1), posX = st.Rnd.Next(-2, 3) };
			t.Ground[g.objectId] = g;
			return g;
		}

		// A sheep meets a ground prop: grass scores, a trap takes the sheep, a battle prop goes to its owner's slots.
		int Collision(Account a, ReqProtocol r, NotifyProtocol np)
		{
			int err = Playing(a);
			if (err != OK) return err;
			Table t = a.Table;
			CollisionPropReq q = r.collisionPropReq;
			if (!t.Ground.TryGetValue(q.propId, out GroundProp g)) return ErrorCodes_Fields.FAIL_GROUND_PROP_NOT_EXISTS;
			if (!t.Sheep.TryGetValue(q.sheepId, out var sheep)) return ErrorCodes_Fields.FAIL_GROUND_SHEEP_NOT_EXISTS;
			t.Ground.Remove(q.propId);
			Account owner = sheep.Owner;
			List<Prop> slots = t.Slots[owner.Info.userId];
			CollisionPropBDC bdc = new CollisionPropBDC { propId = q.propId, sheepId = q.sheepId, success = true, score = new Score(), slotId = -1 };
			if (g.propType >= (int)PropType.S_GRASS && g.propType <= (int)PropType.XXL_GRASS)
			{
				bdc.score.addScore = (g.propType - Consts_Fields.PROP_GRASS_SMALL + 1) * 5;
				AddScore(t, owner, bdc.score.addScore);
				t.Stats[owner.Info.userId].takeFoodCount++;
			}
			else if (g.propType == Consts_Fields.PROP_USED_TRAP)
				t.Sheep.Remove(q.sheepId);
			else
			{
				int slot = slots.FindIndex(s => s.id == g.propType && s.num < Consts_Fields.MAX_PROP_EACH_SLOT);
				if (slot < 0) slot = slots.FindIndex(s => s.num == 0);
				bdc.success = slot >= 0;
				bdc.slotId = slot;
				if (slot >= 0)
				{
					slots[slot].id = g.propType;
					slots[slot].num++;
					st.Add(owner, g.propType, 1);
				}
			}
			bdc.leftProps.AddRange(slots);
			np.collisionPropResp = new CollisionPropResp();
			later += () => { Cmd(t, bdc); CheckKo(t); };
			return OK;
		}

		// The prop in the slot the request names.
		int UseProp(Account a, ReqProtocol r, NotifyProtocol np)
		{
			int err = Playing(a);
			if (err != OK) return err;
			Table t = a.Table;
			long me = a.Info.userId;
			int at = r.usePropReq.slotId;
			Prop slot = at >= 0 && at < t.Slots[me].Count ? t.Slots[me][at] : null;
			if (slot == null || slot.id == 0 || slot.num <= 0) return ErrorCodes_Fields.FAIL_PROP_COUNT_NOT_ENOUGH;
			int used = slot.id;
			slot.num--;
			if (st.Count(a, used) > 0) st.Add(a, used, -1);
			t.Stats[me].usePropCount++;
			Account foe = t.Other(a);
			PropType type = (PropType)used;
			UsePropBDC bdc = new UsePropBDC { userId = me, propType = type, lineId = st.Rnd.Next(1, Consts_Fields.MAX_LINE_COUNT + 1), durationTime = 5000 };
			bdc.tagUserId.Add(type == PropType.DOUBLE_SCORE || type == PropType.SPEED_DOUBLE ? me : foe.Info.userId);
			if (type == PropType.REFESH_MY_CARD || type == PropType.REFESH_ENEMY_CARD)
			{
				Account who = type == PropType.REFESH_MY_CARD ? a : foe;
				t.Cards[who.Info.userId].Clear();
				bdc.newSheepQueue.Add(Deal(t, who, Consts_Fields.SHEEP_QUEUE_MIN_COUNT));
			}
			if (type == PropType.SPEED_DOUBLE) bdc.sheepId.AddRange(t.Sheep.Where(s => s.Value.Owner == a).Select(s => s.Key));
			if (type == PropType.UFO) bdc.sheepId.AddRange(t.Sheep.Where(s => s.Value.Owner == foe).Select(s => s.Key).Take(1));
			if (type == PropType.TRAP) bdc.groundProps.Add(NewGround(t, Consts_Fields.PROP_USED_TRAP));
			bdc.leftProps.AddRange(t.Slots[me]);
			np.usePropResp = new UsePropResp();
			later += () =>
			{
				Cmd(t, bdc);
				Sync(a, new[] { used });
			};
			return OK;
		}

		// The answer's protocolId is the game's give-up answer id (519); userId, when set, names who gives up.
		int GiveUp(Account a, ReqProtocol r, NotifyProtocol np)
		{
			np.protocolId = P.PROTOCOL_GAME_GIVE_UP_RESP;
			int err = Playing(a);
			if (err != OK) return err;
			Table t = a.Table;
			Account giver = t.Players.FirstOrDefault(p => p.Info.userId == r.playerGiveUpReq?.userId) ?? a;
			np.playerGiveUpResp = new PlayerGiveUpResp();
			later += () =>
			{
				Cmd(t, new PlayerGiveUpBDC { userId = giver.Info.userId });
				Settle(t, 2 - t.TeamOf(giver), false, giver);
			};
			return OK;
		}

		int ReGet(Account a, ReqProtocol r, NotifyProtocol np)
		{
			Table t = a.Table;
			if (t == null) return ErrorCodes_Fields.FAIL_NOT_IN_ROOM;
			if (t.Stage == Table.Waiting) return ErrorCodes_Fields.FAIL_GAME_IS_NOT_START;
			np.gameReGetCommndResp = new GameReGetCommndResp();
			np.gameReGetCommndResp.notifyProtocol.AddRange(t.History.Skip(Math.Max(0, r.gameReGetCommndReq.startSequence - 1)));
			return OK;
		}

		void BattleTick(long now)
		{
			foreach (Table t in st.Tables.ToList())
			{
				if (t.Stage == Table.Waiting && !t.Invite && t.Players.Count() == 1 && now - t.Since >= (t.Room == Consts_Fields.ROOM_TYPE_GUIDE ? 0 : MatchWaitMs))
					AddBot(t);
				else if (t.Stage == Table.Loading && (t.Players.All(p => p.Robot || p.Conn == null || t.Loaded.Contains(p.Info.userId)) || now - t.Since >= LoadWaitMs))
					Begin(t, now);
				else if (t.Stage == Table.Playing)
					Play(t, now);
			}
		}

		void AddBot(Table t)
		{
			Account human = t.Players.First();
			Account bot = st.Accounts.Values.FirstOrDefault(o => o.Robot && o.Table == null) ?? st.NewAccount(null, true);
			bot.Info.exp = human.Info.exp;
			Seat(t, bot);
			t.Ready.Add(bot.Info.userId);
			Push(human, new EnterTableBDC { teamId = t.TeamOf(bot) + 1, newPlayer = InGame(t, bot) });
			Push(human, new GamePrepareBDC { userId = bot.Info.userId });
			TryLoad(t);
		}

		// The server's own player puts a sheep down now and then; ground props appear in the grass and prop rooms; the time limit ends the battle (a draw first gets overtime).
		void Play(Table t, long now)
		{
			foreach (Account bot in t.Players.Where(p => p.Robot).ToList())
				if (now >= t.NextBot[bot.Info.userId])
				{
					Put(t, bot, st.Rnd.Next(1, Consts_Fields.MAX_LINE_COUNT + 1));
					t.NextBot[bot.Info.userId] = now + st.Rnd.Next(2000, 4500);
				}
			if ((t.Room == Consts_Fields.ROOM_TYPE_GRASS || t.Room == Consts_Fields.ROOM_TYPE_PROP) && now >= t.NextGround)
			{
				t.NextGround = now + GroundEveryMs;
				int[] kinds = t.Room == Consts_Fields.ROOM_TYPE_GRASS ? st.Props.Keys.Where(id => id >= (int)PropType.S_GRASS && id <= (int)PropType.XXL_GRASS).ToArray()
					: st.PropsOfType(Consts_Fields.PROP_TYPE_USABLILITY).ToArray();
				if (t.Ground.Count < 3 && kinds.Length > 0)
				{
					SetDownPropBDC bdc = new SetDownPropBDC();
					bdc.groundProps.Add(NewGround(t, kinds[st.Rnd.Next(kinds.Length)]));
					Cmd(t, bdc);
				}
			}
			if (!t.Crazy && now >= t.End - CrazyMs)
			{
				t.Crazy = true;
				Cmd(t, new GameModeChangeBDC { gameMode = Consts_Fields.GAME_MODE_CRAZY });
			}
			if (now < t.End) return;
			if (t.Score[0] == t.Score[1] && !t.Overtime)
			{
				t.Overtime = true;
				t.End += OvertimeMs;
				Cmd(t, new GameModeChangeBDC { gameMode = Consts_Fields.GAME_MODE_EXTRA_TIME });
			}
			else
				Settle(t, t.Score[0] > t.Score[1] ? 1 : t.Score[1] > t.Score[0] ? 2 : 0, false);
		}

		// winTeam 1 or 2 (0 a draw): the report, then each player's new info, rank score, loot and chests.
		void Settle(Table t, int win, bool ko, Account giver = null)
		{
			if (t.Stage == Table.Over) return;
			t.Stage = Table.Over;
			st.Tables.Remove(t);
			RoomInfo room = st.Room(t.Room);
			SettleRepotBDC report = new SettleRepotBDC { winTeam = win };
			GameRoundRecord rec = new GameRoundRecord { roomId = t.Id, roomTypeId = t.Room, team1Score = t.Score[0], team2Score = t.Score[1], winTeam = win, ko = ko };
			rec.team1.AddRange(t.Teams[0].Select(p => p.Info.userId));
			rec.team2.AddRange(t.Teams[1].Select(p => p.Info.userId));
			int maxWins = st.Config.Keys.Count(k => k.StartsWith("challenge_rewards_win_counts_")) - 1;
			List<Action> after = new List<Action>();
			foreach (Account p in t.Players)
			{
				long id = p.Info.userId;
				bool won = t.TeamOf(p) + 1 == win, lost = win != 0 && !won;
				UserAnalysis mine = t.Stats[id], theirs = t.Stats[t.Other(p).Info.userId];
				int delta = won ? WinScore : lost ? -(int)Math.Min(LossScore, p.Info.exp) : 0;
				PlayerSettleInfo info = new PlayerSettleInfo { playerId = id, fightScore = delta };
				report.userAnalyses.Add(mine);
				report.playerSettleInfo.Add(info);
				rec.settleDetail.Add(new SettleDetail { userId = id, fightScoreLoot = delta, winStreak = won && p.Streak >= 1, escape = p == giver });
				if (p.Robot)
				{
					p.Table = null;
					continue;
				}
				long lastExp = p.Info.exp;
				List<int> chests = new List<int>();
				p.Info.exp += delta;
				p.Info.fightCount++;
				p.Streak = won ? p.Streak + 1 : 0;
				if (won) p.Info.winCount++;
				if (won && room.chip != null && room.chip.price > 0)
				{
					info.usualLoots.Add(new Prop { id = room.chip.type, num = room.chip.price });
					st.Add(p, room.chip.type, room.chip.price);
				}
				if (won && st.Props.ContainsKey(Consts_Fields.PROP_TREASURE_COMPETITION))
				{
					info.rollLoots.Add(new Prop { id = Consts_Fields.PROP_TREASURE_COMPETITION, num = 1 });
					chests.Add(Consts_Fields.PROP_TREASURE_COMPETITION);
				}
				if (p.Treasures.TryGetValue(Consts_Fields.PROP_TREASURE_SHEEP, out UserTreasure daily))
				{
					int before = daily.enterSheepCountToday;
					daily.enterSheepCountToday += mine.scoreSheepCount;
					foreach (int step in st.Arrays("treasure." + Consts_Fields.PROP_TREASURE_SHEEP + ".sheep.array").SelectMany(x => x))
						if (before < step && daily.enterSheepCountToday >= step) chests.Add(Consts_Fields.PROP_TREASURE_SHEEP);
				}
				foreach (int chest in chests)
					st.Add(p, chest, 1);
				PlayerMatchInfo m = p.Match;
				m.matchFightCount++;
				m.matchWinFightCount += won ? 1 : 0;
				m.matchFightScoreCount += delta;
				m.matchWinStreakCount = Math.Max(m.matchWinStreakCount, p.Streak);
				m.matchWinKOCount += ko && won ? 1 : 0;
				m.matchFailKOCount += ko && lost ? 1 : 0;
				m.matchEnterSheepCount += mine.scoreSheepCount;
				m.matchRevEnterSheepCount += theirs.scoreSheepCount;
				m.matchEatGrassCount += mine.takeFoodCount;
				m.matchUsePropCount += mine.usePropCount;
				m.matchRevUsePropCount += theirs.usePropCount;
				p.Count(Consts_Fields.MISSION_ALLL_FIGHT);
				p.Count(Consts_Fields.MISSION_ALL_ENTER_SHEEP, mine.scoreSheepCount);
				if (won) p.Count(Consts_Fields.MISSION_NORMAL_WIN);
				if (won && p.Info.winCount == 1) p.Count(Consts_Fields.MISSION_NORMAL_FIRST_WIN);
				if (won && p.Streak > 1) p.Count(Consts_Fields.MISSION_NROMAL_STREAK_WIN);
				int[] roomMission = { Consts_Fields.ROOM_TYPE_CLASSIC, Consts_Fields.MISSION_CLASSIC_FIGHT, Consts_Fields.ROOM_TYPE_GRASS, Consts_Fields.MISSION_GRASS_FIGHT,
					Consts_Fields.ROOM_TYPE_PROP, Consts_Fields.MISSION_PROP_FIGHT, Consts_Fields.ROOM_TYPE_CHALLENGE, Consts_Fields.MISSION_CHALLENGE_FIGHT };
				for (int i = 0; i < roomMission.Length; i += 2)
					if (t.Room == roomMission[i]) p.Count(roomMission[i + 1]);
				if (t.Room == Consts_Fields.ROOM_TYPE_CHALLENGE && p.SignIn && !p.Challenge.completed)
				{
					if (won) p.Challenge.winCount++;
					else p.Challenge.failCount++;
					p.Challenge.completed = p.Challenge.failCount > 0 || p.Challenge.winCount >= maxWins;
				}
				p.Records.Insert(0, rec);
				if (p.Records.Count > Consts_Fields.RECORD_COUNT_LIMIT) p.Records.RemoveAt(p.Records.Count - 1);
				p.Prepared = null;
				after.Add(() =>
				{
					Sync(p, chests.Append(room.chip?.type ?? Consts_Fields.GOLD));
					Push(p, new ChangePlayerMatchLevelBDC { lastFightScore = lastExp, nowFightScore = p.Info.exp });
					if (chests.Count > 0)
					{
						GetNewTreasureBDC got = new GetNewTreasureBDC();
						got.treasureTypeId.AddRange(chests);
						Push(p, got, true);
					}
					Changed(p, false);
				});
			}
			Cmd(t, report);
			st.Videos[t.Id] = t.History;
			foreach (Action x in after) x();
		}
	}
}
