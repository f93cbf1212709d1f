// Servers stand-in: the room server (TCP 2065). Entering a zone or one's own room (50_x), the table with
// stand-in players (machine uids below 10000000, GameUtils.isMachine) and the round (60_x); the cards are
// played in Server.Cards.cs.
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;
using game;
using game.GGame;
using game.GRoom;
using game.GFriend;
using game.GMsg;

public static partial class Server
{
	/// <summary>Seconds a player has to play, bury, decide on chao di; the calling window after the deal.</summary>
	public const int TurnTime = 20, BuryTime = 30, ChaoTime = 10, CallTime = 16, DealTime = 11;
	/// <summary>Beans per level won or lost (a set stake plays for gold instead), and the fee of a hand.</summary>
	public const int BeanBase = 100, TableFee = 10;
	/// <summary>The stand-in players by uid (machine uids 1000001 and up, below 10000000).</summary>
	public static readonly Dictionary<long, MRoleObj> StandIns = new Dictionary<long, MRoleObj>();

	static readonly string[] standInNames = { "小明", "阿强", "老王", "丽丽", "大刘", "小芳", "阿杰", "红梅", "建国", "晓燕", "老张", "美玲" };
	static readonly Random roomRnd = new Random();
	static long nextStandIn = 1000001;
	static int nextRoomId = 1, roomNow;
	static readonly List<Table> tables = new List<Table>();
	static readonly List<KeyValuePair<int, Action>> roomTimers = new List<KeyValuePair<int, Action>>();

	class Seat
	{
		public MRoleObj role;
		public bool bot, ready, auto, left;
		public List<int> hand = new List<int>(), last = new List<int>();
		public long uid { get { return role.uid; } }
	}

	class Table
	{
		public int id, gameType, pType = 4, qiyueGold, pifu = -1, state; // state 0 waiting, 1 playing
		public bool own, started, alive = true; // own room; started = a table that plays (a match, or an own room after 50_11)
		public long owner, zhuang;
		public int site1Zhu = 2, site2Zhu = 2, level = 2;
		public readonly Seat[] seats = new Seat[4];
		// the hand: phase 1 calling, 2 burying, 3 burying after chao di, 4 chao di turn, 5 tricks
		public int phase, xian, trump, callStrength, callSeat, burier, chaoSeat, passes, score, turn, winner, lastLead;
		public int gen, deadline, dealtAt, lastCallAt;
		public bool firstGame;
		public List<int> bottom = new List<int>(), fens = new List<int>();
		public readonly List<KeyValuePair<int, List<int>>> trick = new List<KeyValuePair<int, List<int>>>();
		public IEnumerable<Seat> Humans { get { return seats.Where(x => x != null && !x.bot); } }
		public int Index(long uid) { return Array.FindIndex(seats, x => x != null && x.uid == uid); }
		public int GameState { get { return phase == 5 ? 5 : phase >= 3 ? 4 : phase > 0 ? 1 : 0; } }
	}

	static void RegisterRoom()
	{
		On(5001, RoomLogin);
		On(5004, (s, m) => { if (TableOf(s.uid) == null) s.Send(1074, null); else Leave(s.uid, null); });
		On(5005, (s, m) => Ready(s.uid));
		On(5008, ChangeSeat);
		On(5009, SetStake);
		On(5010, SetRoomType);
		On(5011, StartOwnRoom);
		On(2013, CheckStake);
		On(5013, (s, m) => JoinRoom(s, Body<Msg_50_13>(m).uid));
		On(5014, Reconnect);
		On(5015, (s, m) => s.Tell(5015, "约定金币：房主设置后，每局输赢按约定金币结算，四人到齐后开始匹配。"));
		On(5019, CancelQueue);
		On(5020, (s, m) => AtTable(s, (t, i) => { t.pifu = Body<Msg_50_20>(m).pifu; ToAll(t, 5020, new Msg_50_20_ { pifu = t.pifu }); }));
		On(6002, Call);
		On(6004, (s, m) => AtTable(s, (t, i) => Bury(s, t, i, Body<Msg_60_4>(m).cards)));
		On(6008, (s, m) => AtTable(s, (t, i) => PlayCards(s, t, i, Body<Msg_60_8>(m).cards)));
		On(6009, (s, m) => AtTable(s, (t, i) => { if (t.phase == 4 && t.chaoSeat == i) ChaoPass(t); }));
		On(6010, (s, m) => AtTable(s, (t, i) => SetAuto(t, i, false)));
		On(6011, (s, m) => AtTable(s, (t, i) => SetAuto(t, i, !t.seats[i].auto)));
		On(6030, (s, m) => TableChat(s.uid, Body<Msg_60_30>(m).tell, 0));
		KickFromTable = Kick;
		Tick += RoomTick;
		OnClosed += RoomClosed;
	}

	// ---- hooks for the other areas ----

	/// <summary>In-room chat or a red packet (hbid) of uid to its table, the sender included (60_30).</summary>
	public static void TableChat(long uid, string tell, long hbid)
	{
		Table t = TableOf(uid);
		if (t == null) return;
		ToAll(t, 6030, new Msg_60_30_ { uid = uid, tell = tell ?? "", hbid = hbid, name = t.seats[t.Index(uid)].role.name });
	}

	/// <summary>20_1 type 7 (through the social area's KickFromTable): the owner of a room asks uid to leave;
	/// uid gets 10_74, the others 50_4.</summary>
	static void Kick(Session by, long uid)
	{
		Table t = TableOf(uid);
		string no = t == null || TableOf(by.uid) != t ? "该玩家不在您的房间" : t.state == 1 ? "游戏中不能请离玩家"
			: !t.own || t.owner != by.uid ? "只有房主才能请离玩家" : null;
		if (no != null) by.Tell(2001, no);
		else Leave(uid, "您被房主请离了房间");
	}

	/// <summary>The cards uid holds at its table (none when not seated).</summary>
	public static List<int> HandOf(long uid)
	{
		Table t = TableOf(uid);
		return t == null ? new List<int>() : new List<int>(t.seats[t.Index(uid)].hand);
	}

	/// <summary>The zone type (gameType) of the hand uid is playing in, or -1: for the reconnect offer of 10_2.</summary>
	public static int TableGameType(long uid)
	{
		Table t = TableOf(uid);
		return t != null && t.state == 1 ? t.gameType : -1;
	}

	// ---- timers: Tick counts seconds; a table's wait is replaced by the next one ----

	static void RoomTick()
	{
		roomNow++;
		List<KeyValuePair<int, Action>> due = roomTimers.Where(x => x.Key <= roomNow).ToList();
		roomTimers.RemoveAll(x => x.Key <= roomNow);
		foreach (var x in due)
			try { x.Value(); } catch (Exception e) { Console.WriteLine("room timer failed: " + e); }
	}

	static void Later(int sec, Action a) { roomTimers.Add(new KeyValuePair<int, Action>(roomNow + Math.Max(1, sec), a)); }

	static void Wait(Table t, int sec, Action a)
	{
		int g = ++t.gen;
		t.deadline = roomNow + sec;
		Later(sec, () => { if (t.alive && t.gen == g) a(); });
	}

	// ---- sending ----

	static Session RoomOrLobby(long uid) { return Room(uid) ?? Lobby(uid); }

	static void ToAll(Table t, int evt, IExtensible body, long except = 0)
	{
		foreach (Seat x in t.Humans)
		{
			Session s = x.left || x.uid == except ? null : Room(x.uid);
			if (s != null) s.Send(evt, body);
		}
	}

	static void To(Table t, int i, int evt, IExtensible body)
	{
		Seat x = t.seats[i];
		Session s = x.bot || x.left ? null : Room(x.uid);
		if (s != null) s.Send(evt, body);
	}

	static MPlayObj PlayOf(Table t, int i)
	{
		MRoleObj r = t.seats[i].role;
		return new MPlayObj { uid = r.uid, name = r.name, sex = r.sex, head = r.head, vipLevel = r.vipLenTime > 0 ? r.vipLev : 0, level = t.seats[i].bot ? 1 + (r.winNum + r.falseNum) / 20 : LevelOf(r.uid), index = i, ready = t.seats[i].ready ? 1 : 0, familyName = FamilyNameOf(r.familyId) };
	}

	static MRoomObj RoomOf(Table t)
	{
		MRoomObj room = new MRoomObj
		{
			roomId = t.id, state = t.state, gameState = t.GameState, curXian = t.phase == 0 ? 0 : t.xian, zhuangUid = t.zhuang,
			curXianUid = t.phase > 0 && t.callSeat >= 0 ? t.seats[t.callSeat].uid : 0, curZhu = t.level,
			curFen = t.score, doubleXian = t.callStrength >= 2 ? 1 : 0, site1Zhu = t.site1Zhu, site2Zhu = t.site2Zhu,
			pType = t.pType, gameType = t.gameType, qiyueGold = t.qiyueGold, pifu = t.pifu,
		};
		// the owner first: GameTypeManager takes roles[0] as the owner of a room
		room.roles.AddRange(Enumerable.Range(0, 4).Where(i => t.seats[i] != null).OrderBy(i => t.seats[i].uid == t.owner ? 0 : 1).Select(i => PlayOf(t, i)));
		return room;
	}

	// ---- tables and seats ----

	static Table TableOf(long uid) { return tables.FirstOrDefault(t => t.seats.Any(x => x != null && x.uid == uid && !x.left)); }

	static void AtTable(Session s, Action<Table, int> a)
	{
		Table t = TableOf(s.uid);
		if (t != null) a(t, t.Index(s.uid));
	}

	static Seat StandIn()
	{
		MRoleObj r = new MRoleObj { uid = nextStandIn++, name = standInNames[roomRnd.Next(standInNames.Length)], sex = roomRnd.Next(2), head = 1 + roomRnd.Next(8), huanLeDou = 100000 };
		r.winNum = roomRnd.Next(300);
		r.falseNum = roomRnd.Next(300);
		StandIns[r.uid] = r;
		return new Seat { role = r, bot = true, ready = true };
	}

	static Table NewTable(bool own, long owner, int gameType)
	{
		Table t = new Table { id = nextRoomId++, own = own, started = !own, owner = owner, gameType = gameType };
		tables.Add(t);
		return t;
	}

	static void FillWithStandIns(Table t, bool tell)
	{
		for (int i = 0; i < 4; i++)
			if (t.seats[i] == null)
			{
				t.seats[i] = StandIn();
				if (tell) { ToAll(t, 5003, Roles3(t, i)); ToAll(t, 5005, new Msg_50_4_ { uid = t.seats[i].uid }); }
			}
	}

	static Msg_50_3_ Roles3(Table t, int i) { Msg_50_3_ m = new Msg_50_3_(); m.role.Add(PlayOf(t, i)); return m; }

	/// <summary>50_2 to one player: type 0 a match table (ready clock), 1 the own-room view, 2 a table without clock.</summary>
	static void ShowTable(Table t, long uid, int type)
	{
		Session s = Room(uid);
		if (s != null) s.Send(5002, new Msg_50_2_ { type = type, room = RoomOf(t) });
	}

	// ---- entering: 50_1 then 50_2 / 50_15 ----

	static void RoomLogin(Session s, CMsg m)
	{
		Msg_50_1 b = Body<Msg_50_1>(m);
		MRoleObj role;
		if (!Roles.TryGetValue(b.uid, out role) || role.loginRandom != b.loginRand) { s.Tell(5001, "进入房间失败,请重新登录"); return; }
		// into a running hand the seat goes over with its catch-up (50_15): nothing of the table reaches this connection first
		if (TableGameType(b.uid) < 0) TakeOver(s, b.uid);
		s.Send(5001, null);
		// the client loads GameScene first and drops room messages until it is there
		Later(2, () =>
		{
			if (!Sessions.Contains(s)) return;
			TakeOver(s, b.uid);
			Table t = TableOf(s.uid);
			if (t != null && t.state == 1) { Reseat(s, t); return; }
			if (t != null) Leave(s.uid, null, false);
			if (b.type == 1 && b.yaoUid != 0 && JoinRoom(s, b.yaoUid)) return;
			if (b.type == 1)
			{
				t = NewTable(true, s.uid, b.gameType);
				t.seats[0] = new Seat { role = role };
				ShowTable(t, s.uid, 1);
				return;
			}
			MatchTable(s.uid, b.gameType);
		});
	}

	/// <summary>This room connection is now the player's: an older one closes without leaving the table.</summary>
	static void TakeOver(Session s, long uid)
	{
		foreach (Session old in Sessions.Where(x => x.room && x.uid == uid && x != s).ToList()) { old.uid = 0; old.Close(); }
		s.uid = uid;
	}

	/// <summary>A match: the player and three stand-in players who are ready at once.</summary>
	static void MatchTable(long uid, int gameType)
	{
		Table t = NewTable(false, 0, gameType);
		t.seats[0] = new Seat { role = Roles[uid] };
		FillWithStandIns(t, false);
		ShowTable(t, uid, 0);
	}

	/// <summary>50_13 or an invitation in 50_1: into the inviter's own room, while it waits and has room.</summary>
	static bool JoinRoom(Session s, long inviter)
	{
		Table t = TableOf(inviter), mine = TableOf(s.uid);
		if (t == null || !Roles.ContainsKey(s.uid) || !t.own || t.started || t == mine || t.Humans.Count() >= t.pType || mine != null && mine.state == 1)
		{
			s.Tell(5013, "房间不存在或已满");
			return false;
		}
		if (mine != null) Leave(s.uid, null, false);
		int i = Array.IndexOf(t.seats, null);
		t.seats[i] = new Seat { role = Roles[s.uid] };
		ShowTable(t, s.uid, 1);
		ToAll(t, 5003, Roles3(t, i), s.uid);
		return true;
	}

	/// <summary>Back to a running hand (50_14, or 50_1 of a player still seated): the snapshot 50_15.</summary>
	static void Reconnect(Session s, CMsg m)
	{
		long uid = Body<Msg_50_14>(m).uid;
		Table t = Roles.ContainsKey(uid) ? TableOf(uid) : null;
		if (t == null) { s.Send(1074, null); return; }
		TakeOver(s, uid);
		if (t.state == 1) Reseat(s, t);
		else ShowTable(t, uid, t.own && !t.started ? 1 : 0);
	}

	static void Reseat(Session s, Table t)
	{
		int me = t.Index(s.uid);
		Msg_50_15_ b = new Msg_50_15_ { room = RoomOf(t), curBigUid = t.trick.Count > 0 ? t.seats[t.winner].uid : 0 };
		b.mycards.AddRange(t.seats[me].hand);
		b.fens.AddRange(t.fens);
		foreach (var p in t.trick) { MChuPaiObj c = new MChuPaiObj { uid = t.seats[p.Key].uid }; c.cards.AddRange(p.Value); b.chus.Add(c); }
		int actor = t.phase == 5 ? t.turn : t.phase == 4 ? t.chaoSeat : t.phase == 2 || t.phase == 3 ? t.burier : -1;
		if (actor >= 0) b.chus.Add(new MChuPaiObj { uid = t.seats[actor].uid, lenTime = Math.Max(0, t.deadline - roomNow) });
		s.Send(5015, b);
		if (t.seats[me].auto) SetAuto(t, me, false);
	}

	static void RoomClosed(Session s)
	{
		if (!s.room || s.uid == 0 || Room(s.uid) != null) return;
		Table t = TableOf(s.uid);
		if (t == null) return;
		if (t.state == 1) SetAuto(t, t.Index(s.uid), true); // kept for a reconnect; leaves at the end of the hand
		else Leave(s.uid, null, false);
	}

	/// <summary>Leaving a table (or being asked to): 10_74 to the leaver, 50_4 to the others. During a hand the
	/// seat plays on by itself until the hand ends.</summary>
	static void Leave(long uid, string tis, bool toLobby = true)
	{
		Table t = TableOf(uid);
		if (t == null) return;
		// the reason comes after 10_74: a tip shown with it would go with the table's scene
		if (toLobby) { Session s = RoomOrLobby(uid); if (s != null) { s.Send(1074, null); if (tis != null) s.Tell(1074, tis); } }
		Leave(t, t.Index(uid));
	}

	static void Leave(Table t, int i)
	{
		long uid = t.seats[i].uid;
		if (t.state == 1)
		{
			t.seats[i].left = true;
			SetAuto(t, i, true);
		}
		else
		{
			t.seats[i] = null;
			ToAll(t, 5004, new Msg_50_4_ { uid = uid });
		}
		Seat next = t.Humans.FirstOrDefault(x => !x.left);
		if (next == null) { t.alive = false; tables.Remove(t); return; }
		if (t.state == 1) return;
		if (t.started) { FillWithStandIns(t, true); TryStart(t); }
		else if (t.owner == uid)
		{
			t.owner = next.uid;
			foreach (Seat x in t.Humans) ShowTable(t, x.uid, 1);
		}
	}

	// ---- the waiting table: ready, seats, own room ----

	static void Ready(long uid)
	{
		Table t = TableOf(uid);
		if (t == null || t.state == 1) return;
		t.seats[t.Index(uid)].ready = true;
		ToAll(t, 5005, new Msg_50_4_ { uid = uid });
		TryStart(t);
	}

	static void TryStart(Table t)
	{
		if (t.state == 1 || !t.started || t.seats.Any(x => x == null || !x.ready)) return;
		Later(1, () => { if (t.alive && t.state == 0 && t.seats.All(x => x != null && x.ready)) StartHand(t); });
	}

	/// <summary>50_8: the seat clicked is screen-relative; the answer gives the absolute seat.</summary>
	static void ChangeSeat(Session s, CMsg m)
	{
		AtTable(s, (t, i) =>
		{
			int to = (i + Body<Msg_50_8>(m).site) % 4;
			if (t.state == 1 || t.seats[to] != null) { s.Tell(5008, "该位置已有玩家"); return; }
			t.seats[to] = t.seats[i];
			t.seats[i] = null;
			s.Send(5008, new Msg_50_8_ { site = to });
			ToAll(t, 5003, Roles3(t, to), s.uid);
		});
	}

	static void OwnerOnly(Session s, int evt, Action<Table> a)
	{
		Table t = TableOf(s.uid);
		if (t == null || !t.own || t.started || t.owner != s.uid) s.Tell(evt, "只有房主才能操作");
		else a(t);
	}

	static void SetStake(Session s, CMsg m)
	{
		OwnerOnly(s, 5009, t => { t.qiyueGold = Math.Max(0, Body<Msg_50_9>(m).qiyueGold); ToAll(t, 5009, new Msg_50_9_ { qiyueGold = t.qiyueGold }); });
	}

	static void SetRoomType(Session s, CMsg m)
	{
		OwnerOnly(s, 5010, t =>
		{
			int type = Body<Msg_50_10>(m).type == 2 ? 2 : 4;
			if (t.Humans.Count() > type) { s.Tell(5010, "房间人数超过2人，不能切换为2P"); return; }
			t.pType = type;
			ToAll(t, 5010, new Msg_50_10_ { type = type });
		});
	}

	/// <summary>50_11: the owner starts; 50_16, the queue 50_18, then stand-in players fill the room and it plays.</summary>
	static void StartOwnRoom(Session s, CMsg m)
	{
		OwnerOnly(s, 5002, t =>
		{
			if (t.Humans.Any(x => x.uid != t.owner && !x.ready)) { s.Tell(5002, "还有玩家没有准备"); return; }
			t.started = true;
			foreach (Seat x in t.Humans) x.ready = true;
			ToAll(t, 5016, null);
			ToAll(t, 5018, new Msg_50_18_ { type = 0, tips = "正在为您的房间匹配对手..", num = t.Humans.Count() });
			Wait(t, 3, () =>
			{
				FillWithStandIns(t, false);
				ToAll(t, 5019, null);
				foreach (Seat x in t.Humans) ShowTable(t, x.uid, 2);
				TryStart(t);
			});
		});
	}

	/// <summary>20_13 (lobby): before a start with a stake, every player must hold that much gold; 50_17 lets the
	/// client send 50_11, a refusal is only a tip (the 5002 spinner stops on it).</summary>
	static void CheckStake(Session s, CMsg m)
	{
		Msg_20_13 b = Body<Msg_20_13>(m);
		MRoleObj poor = b.uids.Select(u => Roles.ContainsKey(u) ? Roles[u] : null).FirstOrDefault(r => r != null && r.gold < b.qiyueGold);
		if (poor != null) s.Tell(5002, "【" + poor.name + "】的金币不足" + b.qiyueGold + ",不能开始约定金币游戏");
		else s.Send(5017, null);
	}

	static void CancelQueue(Session s, CMsg m)
	{
		Table t = TableOf(s.uid);
		if (t == null || !t.own || !t.started || t.state == 1 || t.seats.All(x => x != null)) { s.Send(5019, null); return; }
		t.gen++;
		t.started = false;
		foreach (Seat x in t.Humans) x.ready = false;
		ToAll(t, 5019, null);
		foreach (Seat x in t.Humans) ShowTable(t, x.uid, 1);
	}

	// ---- the hand ----

	static int TeamLevel(Table t, int seat) { return seat % 2 == 0 ? t.site1Zhu : t.site2Zhu; }
	static bool Machine(Seat x) { return x.bot || x.auto; }
	static int Quick() { return 1 + roomRnd.Next(2); }

	static void StartHand(Table t)
	{
		List<int> deck = Cards.Shuffle();
		int z = t.Index(t.zhuang);
		t.firstGame = z < 0;
		if (t.firstGame) t.zhuang = 0;
		t.state = 1;
		t.phase = 1;
		t.level = t.firstGame ? t.site1Zhu : TeamLevel(t, z);
		t.xian = t.trump = t.callStrength = t.score = 0;
		t.callSeat = -1;
		t.fens.Clear();
		t.trick.Clear();
		t.bottom = deck.GetRange(100, 8);
		for (int i = 0; i < 4; i++)
		{
			Seat x = t.seats[i];
			x.hand = deck.GetRange(i * 25, 25);
			x.last.Clear();
			x.ready = false;
			if (!x.bot)
			{
				if (!x.left) x.auto = false;
				x.role.huanLeDou = Math.Max(0, x.role.huanLeDou - TableFee);
			}
			Msg_60_1_ b = new Msg_60_1_ { curZhuangUid = t.zhuang, qiyueGold = t.qiyueGold, curZhu = t.level, site1Zhu = t.site1Zhu, site2Zhu = t.site2Zhu, eddDou = TableFee };
			b.cards.AddRange(x.hand);
			To(t, i, 6001, b);
		}
		t.dealtAt = roomNow;
		Wait(t, DealTime, () => CallStep(t));
	}

	/// <summary>Calling trump: during and after the deal; stand-in players call once the cards are out.</summary>
	static void CallStep(Table t)
	{
		if (t.phase != 1) return;
		foreach (int i in Enumerable.Range(0, 4).OrderBy(_ => roomRnd.Next()))
		{
			Seat x = t.seats[i];
			if (!x.bot || (t.callSeat >= 0 && t.callSeat % 2 == i % 2) || roomRnd.Next(3) == 0) continue;
			int zhu = Cards.BestCall(x.hand, t.level, t.callStrength + 1, 8);
			if (zhu != 0) { MakeCall(t, i, zhu); break; }
		}
		if (roomNow - t.dealtAt >= CallTime && roomNow - t.lastCallAt >= 3) EndCalling(t);
		else Wait(t, 1, () => CallStep(t));
	}

	static void Call(Session s, CMsg m)
	{
		AtTable(s, (t, i) =>
		{
			int zhu = Body<Msg_60_2>(m).zhu;
			List<int> hand = t.seats[i].hand;
			bool chao = t.phase == 4 && t.chaoSeat == i;
			if (chao && zhu == 0) ChaoPass(t);
			else if ((t.phase != 1 && !chao) || Cards.CallStrength(hand, zhu, t.level) <= t.callStrength) s.Tell(6002, "您不能亮这个主");
			else if (chao) ChaoCall(t, i, zhu);
			else MakeCall(t, i, zhu);
		});
	}

	static void MakeCall(Table t, int i, int zhu, bool chao = false)
	{
		t.callStrength = Cards.CallStrength(t.seats[i].hand, zhu, t.level);
		t.xian = zhu;
		t.trump = zhu <= 4 ? zhu : 0;
		t.callSeat = i;
		t.lastCallAt = roomNow;
		bool banker = t.firstGame && !chao;
		if (banker) t.zhuang = t.seats[i].uid;
		ToAll(t, 6002, new Msg_60_2_ { zhu = zhu, doubleXian = t.callStrength >= 2 ? 1 : 0, xianUid = t.seats[i].uid, gameState = chao ? 4 : 1, time = chao ? BuryTime : 0, zhuang = banker ? 1 : 0 });
	}

	/// <summary>End of calling: no call plays without a trump suit (the client shows it as 6); the banker takes the bottom.</summary>
	static void EndCalling(Table t)
	{
		bool announce = t.zhuang == 0;
		int z = announce ? (t.callSeat >= 0 ? t.callSeat : roomRnd.Next(4)) : t.Index(t.zhuang);
		t.zhuang = t.seats[z].uid;
		if (t.callSeat < 0)
		{
			t.xian = 6;
			ToAll(t, 6002, new Msg_60_2_ { zhu = 6, xianUid = t.zhuang, gameState = 1, zhuang = announce ? 1 : 0, noXian = 1 });
		}
		GiveBottom(t, z, false);
	}

	static void GiveBottom(Table t, int i, bool chao)
	{
		t.phase = chao ? 3 : 2;
		t.burier = i;
		t.seats[i].hand.AddRange(t.bottom);
		Msg_60_3_ b = new Msg_60_3_ { time = BuryTime };
		b.cards.AddRange(t.bottom);
		To(t, i, 6003, b);
		BuryWait(t);
	}

	static void BuryWait(Table t)
	{
		Seat x = t.seats[t.burier];
		Wait(t, Machine(x) ? 2 : BuryTime + 1, () =>
		{
			if (!Machine(x)) SetAuto(t, t.burier, true);
			else DoBury(t, Cards.ChooseBury(x.hand, t.trump, t.level));
		});
	}

	static void Bury(Session s, Table t, int i, List<int> cards)
	{
		if ((t.phase != 2 && t.phase != 3) || t.burier != i) return;
		if (cards.Count != 8 || !Cards.Holds(t.seats[i].hand, cards)) { s.Tell(6004, "请选择8张牌埋底"); return; }
		DoBury(t, cards);
	}

	static void DoBury(Table t, List<int> cards)
	{
		int i = t.burier;
		foreach (int c in cards) t.seats[i].hand.Remove(c);
		t.bottom = new List<int>(cards);
		Msg_60_4_ b = new Msg_60_4_ { gameState = t.phase == 3 ? 4 : 1 };
		b.cards.AddRange(t.seats[i].hand);
		To(t, i, 6004, b);
		Msg_60_12_ see = new Msg_60_12_();
		see.diCards.AddRange(t.bottom);
		To(t, i, 6012, see);
		t.phase = 4;
		t.passes = 0;
		t.chaoSeat = (i + 1) % 4;
		ToAll(t, 6009, new Msg_60_9_ { uid = t.seats[t.chaoSeat].uid, time = ChaoTime });
		ChaoWait(t);
	}

	/// <summary>Chao di: in turn after the burier, each may overcall (a stronger call, as XianMenu allows) and take
	/// the bottom, or pass.</summary>
	static void ChaoWait(Table t)
	{
		int i = t.chaoSeat;
		Seat x = t.seats[i];
		Wait(t, Machine(x) ? Quick() : ChaoTime + 1, () =>
		{
			if (!Machine(x)) { SetAuto(t, i, true); return; }
			int zhu = x.bot ? Cards.BestCall(x.hand, t.level, Math.Max(2, t.callStrength + 1), 9) : 0;
			if (zhu != 0) ChaoCall(t, i, zhu);
			else ChaoPass(t);
		});
	}

	static void ChaoCall(Table t, int i, int zhu)
	{
		To(t, t.burier, 6013, null);
		MakeCall(t, i, zhu, true);
		GiveBottom(t, i, true);
	}

	static void ChaoPass(Table t)
	{
		int passer = t.chaoSeat;
		t.chaoSeat = (passer + 1) % 4;
		if (++t.passes < 3)
		{
			ToAll(t, 6009, new Msg_60_9_ { uid = t.seats[t.chaoSeat].uid, time = ChaoTime, beforUid = t.seats[passer].uid });
			ChaoWait(t);
			return;
		}
		// the last pass opens the tricks; the banker leads
		To(t, t.burier, 6013, null);
		t.phase = 5;
		t.turn = t.Index(t.zhuang);
		ToAll(t, 6008, new Msg_60_8_ { uid = t.seats[passer].uid, nextUid = t.zhuang, time = TurnTime });
		TurnWait(t, 1);
	}

	static void TurnWait(Table t, int extra)
	{
		int i = t.turn;
		Seat x = t.seats[i];
		Wait(t, extra + (Machine(x) ? Quick() : TurnTime + 1), () =>
		{
			if (!Machine(x)) { SetAuto(t, i, true); return; }
			List<int> cards = t.trick.Count == 0 ? Cards.ChooseLead(x.hand, t.trump, t.level)
				: Cards.ChooseFollow(x.hand, t.trick[0].Value, t.seats[t.winner].last, t.winner % 2 == i % 2, t.trump, t.level);
			DoPlay(t, i, cards);
		});
	}

	static void PlayCards(Session s, Table t, int i, List<int> cards)
	{
		if (t.phase != 5 || t.turn != i) { s.Tell(6008, "还没轮到您出牌"); return; }
		string no = t.trick.Count > 0 ? Cards.CheckFollow(t.seats[i].hand, t.trick[0].Value, cards, t.trump)
			: !Cards.Holds(t.seats[i].hand, cards) ? "您没有这些牌" : Cards.GroupOf(cards, t.trump) == 0 ? "首出的牌必须是同一花色" : null;
		if (no != null) { s.Tell(6008, no); return; }
		DoPlay(t, i, cards);
	}

	static void DoPlay(Table t, int i, List<int> cards)
	{
		Seat x = t.seats[i];
		bool lead = t.trick.Count == 0;
		int next = (i + 1) % 4;
		List<int> ld = lead ? cards : t.trick[0].Value;
		if (lead)
		{
			List<int> small = Cards.FailedThrow(cards, Enumerable.Range(1, 3).Select(k => t.seats[(i + k) % 4].hand), t.trump, t.level);
			if (small != null)
			{
				// a throw another hand can beat: its smallest beaten part is played instead
				Msg_60_11_ f = new Msg_60_11_ { uid = x.uid, nextUid = t.seats[next].uid, time = TurnTime };
				f.allCards.AddRange(cards);
				f.cards.AddRange(small);
				ToAll(t, 6011, f);
				cards = small;
			}
		}
		foreach (int c in cards) x.hand.Remove(c);
		if (lead || Cards.Value(ld, cards, t.trump, t.level) > Cards.Value(ld, t.seats[t.winner].last, t.trump, t.level)) t.winner = i;
		x.last = cards;
		t.trick.Add(new KeyValuePair<int, List<int>>(i, cards));
		if (lead && cards != ld)
		{
			t.turn = next;
			TurnWait(t, 2);
			return;
		}
		Msg_60_8_ b = new Msg_60_8_ { uid = x.uid, clear = lead ? 1 : 0, time = TurnTime, biger = t.winner == i ? 1 : 0, contidui = Cards.HasTractor(cards, t.trump, t.level) ? 1 : 0 };
		b.cards.AddRange(cards);
		if (t.trick.Count < 4)
		{
			t.turn = next;
			b.nextUid = t.seats[next].uid;
			b.score = t.score;
			ToAll(t, 6008, b);
			TurnWait(t, 0);
			return;
		}
		List<int> all = t.trick.SelectMany(p => p.Value).ToList();
		if (t.winner % 2 != t.Index(t.zhuang) % 2)
		{
			t.score += Cards.Points(all);
			t.fens.AddRange(all.Where(c => Cards.Points(c) > 0));
		}
		bool over = t.seats.All(s => s.hand.Count == 0);
		t.lastLead = t.trick[0].Value.Count;
		t.trick.Clear();
		t.turn = t.winner;
		b.nextUid = over ? 0 : t.seats[t.winner].uid;
		b.score = t.score;
		ToAll(t, 6008, b);
		if (over) Wait(t, 2, () => EndHand(t));
		else TurnWait(t, 2);
	}

	/// <summary>60_11 / 60_10: auto-play on or off (a timeout or a dropped connection turns it on).</summary>
	static void SetAuto(Table t, int i, bool on)
	{
		Seat x = t.seats[i];
		if (x.bot || t.state != 1) return;
		x.auto = on;
		ToAll(t, 6010, new Msg_60_10_ { state = on ? 2 : 1, uid = x.uid }, x.left ? x.uid : 0);
		// the player who acts now gets the move made, or full time back
		if (t.phase == 5 && t.turn == i) TurnWait(t, 0);
		else if (t.phase == 4 && t.chaoSeat == i) ChaoWait(t);
		else if ((t.phase == 2 || t.phase == 3) && t.burier == i) BuryWait(t);
	}

	/// <summary>The result: points of the defenders (with the bottom when they take the last trick), levels,
	/// beans or the stake, 10_11 and 60_20, then the next hand once all are ready again.</summary>
	static void EndHand(Table t)
	{
		int z = t.Index(t.zhuang), bank = z % 2;
		bool dug = t.winner % 2 != bank;
		int fangBei = dug ? t.lastLead : 0;
		if (dug) t.score += Cards.Points(t.bottom) * fangBei;
		bool bankWins = t.score < 80;
		int steps = bankWins ? (t.score == 0 ? 3 : t.score < 40 ? 2 : 1) : Math.Min(3, (t.score - 80) / 40);
		int team = bankWins ? bank : 1 - bank;
		if (team == 0) t.site1Zhu += steps; else t.site2Zhu += steps;
		if (t.site1Zhu > 14 || t.site2Zhu > 14) t.site1Zhu = t.site2Zhu = 2;
		int nz = bankWins ? (z + 2) % 4 : (z + 1) % 4;
		t.zhuang = t.seats[nz].uid;
		t.level = TeamLevel(t, nz);
		int mult = Math.Max(1, steps), unit = t.qiyueGold > 0 ? t.qiyueGold : BeanBase;
		Msg_60_20_ result = new Msg_60_20_ { fangBei = fangBei, score = t.score, next = new MNextGameInfo { zhuangUid = t.zhuang, site1Zhu = t.site1Zhu, site2Zhu = t.site2Zhu, curZhu = t.level, qiyueGold = t.qiyueGold } };
		if (dug) result.diCards.AddRange(t.bottom);
		for (int i = 0; i < 4; i++)
		{
			Seat x = t.seats[i];
			bool win = i % 2 == team;
			MRoleObj role = x.role;
			int have = t.qiyueGold > 0 ? role.gold : role.huanLeDou;
			int add = win ? unit * mult : -Math.Min(have, unit * mult);
			if (t.qiyueGold > 0) role.gold += add; else role.huanLeDou += add;
			role.jiFen = Math.Max(0, role.jiFen + (win ? mult : -mult));
			if (win) role.winNum++; else role.falseNum++;
			MPlayResultObj row = new MPlayResultObj { uid = x.uid, addDou = add, addJiFen = win ? mult : -mult, addType = t.qiyueGold > 0 ? 1 : 0, biger = i == t.winner ? 1 : 0 };
			row.cards.AddRange(x.last);
			result.results.Add(row);
			// the player's game record (10_60), a bean hand as the client records it: time is hour*100+minute
			if (!x.bot && t.qiyueGold == 0) AddRecord(x.uid, new MJiLuObj { win = win ? 1 : 0, dou = add, jifen = row.addJiFen, time = DateTime.Now.Hour * 100 + DateTime.Now.Minute });
		}
		t.state = 0;
		t.phase = 0;
		foreach (Seat x in t.Humans) { SendMoney(x.uid); To(t, t.Index(x.uid), 6020, result); }
		// who left or dropped during the hand leaves now; the stand-in players are ready again once the panel is up
		for (int i = 0; i < 4; i++)
			if (t.alive && !t.seats[i].bot && (t.seats[i].left || Room(t.seats[i].uid) == null)) Leave(t, i);
		if (!t.alive) return;
		foreach (Seat x in t.Humans) x.auto = false;
		Wait(t, 9, () =>
		{
			foreach (Seat x in t.seats.Where(x => x != null && x.bot)) { x.ready = true; ToAll(t, 5005, new Msg_50_4_ { uid = x.uid }); }
			TryStart(t);
		});
	}
}
