// Servers stand-in (not the real game server): the lobby's features. Zones and servers (10_16, 10_52, 10_76),
// settings (10_10), info tips (10_12/13/15/47/53/63), dialogs (10_17), store, flash sale and skins (10_20/21/22,
// 10_86/87), rankings (10_30/34), tasks (10_31/32), jokes (10_70/71/72), events (10_75), couples (10_85/78),
// help (10_44/46/73), medals (10_55/58/59) and game records (10_60). State in memory, built from Roles.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using game;
using game.GMsg;
using game.GUser;

public static partial class Server
{
	/// <summary>The areas (10_16); a player's area is kept by uid.</summary>
	public static readonly int[] ServerIds = { 1, 2, 3 };
	static readonly Dictionary<long, int> serverOf = new Dictionary<long, int>(), wantServer = new Dictionary<long, int>();
	/// <summary>Zones: logicId, type (the gameType of its tables), img, isFZhan, isJuan, linitDou, limitJiFen.</summary>
	static readonly int[][] zoneDefs =
	{
		new[] { 1, 0, 1, 0, 0, 0, 0 }, new[] { 2, 1, 2, 0, 0, 5000, 0 }, new[] { 3, 2, 3, 0, 1, 0, 0 }, new[] { 4, 3, 4, 1, 0, 20000, 20 },
	};
	/// <summary>Flash sale: every SaleEvery seconds SaleStock lots of SaleBeans beans for SaleGold coins, one a player.</summary>
	public static int SaleEvery = 600, SaleStock = 3, SaleGold = 1, SaleBeans = 100000;
	static DateTime saleOpens = DateTime.Now;
	static int saleLeft = SaleStock;
	static readonly HashSet<long> saleBuyers = new HashSet<long>();
	public static readonly int[] DayGives = { 100000, 80000, 60000, 50000, 40000, 30000, 25000, 20000, 18000, 16000, 14000, 12000, 10000, 9000, 8000, 7000, 6000, 5000, 4000, 3000, 2000, 1000, 500 };
	public static readonly int[] WeekGives = DayGives.Select(x => x * 5).ToArray();
	public static readonly int[] MonthGives = { 30, 20, 15, 10, 7, 5, 3, 1 }; // VIP days
	static string dayKey, weekKey, monthKey;
	static readonly Dictionary<long, int> dayJf = new Dictionary<long, int>(), weekJf = new Dictionary<long, int>(), monthZan = new Dictionary<long, int>();
	static readonly List<MXiaoHuaObj> jokes = new List<MXiaoHuaObj>
	{
		new MXiaoHuaObj { id = 1, name = "开心小编", content = "老师:小明,用“一边……一边……”造句。小明:我一边打牌,一边被妈妈追着打。" },
		new MXiaoHuaObj { id = 2, name = "开心小编", content = "朋友问我升级怎么总输。我说:队友打得好,对手打得更好。" },
	};
	static readonly Dictionary<int, HashSet<long>> jokeLikes = new Dictionary<int, HashSet<long>>();
	static readonly Dictionary<long, int> jokesSeen = new Dictionary<long, int>();
	static readonly HashSet<(long, DateTime)> huoDongSeen = new HashSet<(long, DateTime)>();
	/// <summary>Game records by uid (10_60); the room adds one per bean hand with AddRecord.</summary>
	public static readonly Dictionary<long, MRoleJiLuObj> Records = new Dictionary<long, MRoleJiLuObj>();
	static readonly Dictionary<long, Action<Session>> dialogs = new Dictionary<long, Action<Session>>();
	static long lastDialog;
	static string lastOnlines;
	static int lobbyTicks;

	static readonly MGoodObj[] goods =
	{
		Good(1, 0, 0, "1万欢乐豆", 10, "icon_dou1", 10000), Good(2, 0, 1, "5万欢乐豆", 45, "icon_dou2", 50000), Good(3, 0, 2, "20万欢乐豆", 160, "icon_dou3", 200000),
		Good(101, 1, 0, "VIP会员30天", 300, "icon_vip1", 30), Good(102, 1, 1, "VIP会员90天", 800, "icon_vip2", 90),
		Good(201, 2, 0, "喇叭", 20, "good_laba", 10), Good(202, 2, 0, "双倍积分卡", 30, "good_double", 5),
		Good(203, 2, 3, "负场清洗卡", 50, "good_xifu", 1), Good(204, 2, 3, "臭蛋清洗卡", 50, "good_xidan", 1),
		Good(301, 3, 0, "60欢乐币", 600, "icon_gold1", 60), Good(302, 3, 1, "300欢乐币", 3000, "icon_gold2", 300),
	};
	static MGoodObj Good(int id, int type, int mtype, string name, int price, string img, int num)
	{
		return new MGoodObj { id = id, type = type, mtype = mtype, name = name, price = price, img = img, num = num };
	}
	static readonly MPiFuObj[] skins =
	{
		new MPiFuObj { image = 0, name = "经典绿", gold = 0, tips = "默认桌面" }, new MPiFuObj { image = 1, name = "海洋蓝", gold = 200 },
		new MPiFuObj { image = 2, name = "星空紫", gold = 500 }, new MPiFuObj { image = 3, name = "富贵红", gold = 1000, tips = "VIP专享推荐" },
	};
	static readonly Task[] tasks =
	{
		NewTask(1, "初出茅庐", "完成10局游戏", 2000, 1, 10), NewTask(2, "常胜将军", "赢得20局游戏", 5000, 1, 20),
		NewTask(3, "人气之星", "获得10个赞", 20, 2, 10), NewTask(4, "积分达人", "积分达到100", 3, 3, 100),
		NewTask(20, "首充送会员", "首次充值任意金额即送7天会员", 7, 3, 1),
	};
	static Task NewTask(int id, string title, string info, int award, int awardType, int reqNum)
	{
		return new Task { id = id, title = title, info = info, award = award, awardType = awardType, reqNum = reqNum };
	}
	static int TaskProgress(MRoleObj r, int id)
	{
		switch (id) { case 1: return r.winNum + r.falseNum; case 2: return r.winNum; case 3: return r.zhanNum; case 4: return r.jiFen; default: return r.chongzhi; }
	}
	static readonly string[] medalNames = { "", "胜利勋章", "人气勋章", "积分勋章", "对局勋章", "会员勋章", "牵手勋章" };
	static readonly int[][] medalSteps = { null, new[] { 10, 50, 200, 1000 }, new[] { 10, 100, 500, 2000 }, new[] { 50, 200, 1000, 5000 }, new[] { 20, 100, 500, 2000 } };

	/// <summary>The medals (MCJObj, id = img) with the level reached (0 = not yet, shown grey).</summary>
	static List<MCJObj> Medals(MRoleObj r)
	{
		int[] have = { 0, r.winNum, r.zhanNum, r.jiFen, r.winNum + r.falseNum };
		List<MCJObj> list = new List<MCJObj>();
		for (int id = 1; id <= 4; id++) list.Add(new MCJObj { id = id, img = id, velue = medalSteps[id].Count(x => have[id] >= x) });
		list.Add(new MCJObj { id = 5, img = 5, velue = r.vipLenTime > 0 ? r.vipLev : 0 });
		list.Add(new MCJObj { id = 6, img = 6, velue = r.qianshouUid != 0 ? 1 : 0 });
		return list;
	}

	/// <summary>The title of a score (MSeeOtherObj.jifenName, 10_13).</summary>
	public static string TitleOf(int jiFen)
	{
		string[] names = { "新手", "入门", "熟手", "高手", "大师", "宗师", "神" };
		int[] from = { 0, 50, 200, 500, 1000, 3000, 10000 };
		int i = from.Length - 1;
		while (from[i] > jiFen) i--;
		return names[i];
	}

	public static void AddRecord(long uid, MJiLuObj j)
	{
		MRoleJiLuObj rec = RecordOf(uid);
		rec.jilvs.Add(j);
		if (rec.jilvs.Count > 20) rec.jilvs.RemoveAt(0);
		rec.time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
	}
	static MRoleJiLuObj RecordOf(long uid)
	{
		MRoleJiLuObj rec;
		if (!Records.TryGetValue(uid, out rec)) Records[uid] = rec = new MRoleJiLuObj { uid = uid };
		return rec;
	}

	/// <summary>A two-button dialog (10_17 type 4) to uid; OK comes back as 10_17 {id} and runs ok.</summary>
	public static void Dialog(long uid, string tell, string butName, Action<Session> ok)
	{
		Session s = Lobby(uid);
		if (s == null) return;
		dialogs[++lastDialog] = ok;
		s.Send(10_17, new Msg_10_17_ { type = 4, tell = tell, butName = butName ?? "", id = lastDialog });
	}

	static List<MLogicObj> Zones(string host)
	{
		return zoneDefs.Select(z => new MLogicObj { logicId = z[0], type = z[1], url = host, img = z[2], isFZhan = z[3], isJuan = z[4], linitDou = z[5], limitJiFen = z[6], online = ZoneOnline(z[1]) }).ToList();
	}
	/// <summary>Players at a running table of that zone type; -1 (空闲) when none.</summary>
	static int ZoneOnline(int type)
	{
		int n = Sessions.Count(x => x.room && x.uid != 0 && TableGameType(x.uid) == type);
		return n == 0 ? -1 : n;
	}

	static MMiaoShaObj Sale()
	{
		int len = Math.Max(0, (int)Math.Ceiling((saleOpens - DateTime.Now).TotalSeconds));
		return new MMiaoShaObj { lenTime = len, goodImg = "icon_dou3",
			tell = "每" + SaleEvery / 60 + "分钟开抢:" + SaleGold + "欢乐币抢" + SaleBeans / 10000 + "万欢乐豆,每轮" + SaleStock + "份" + (len == 0 ? ",本轮剩余" + saleLeft + "份" : "") };
	}

	static List<string> HuoDongs(MRoleObj r)
	{
		return new List<string>
		{
			"每日登录奖励:连续登录第1-" + LoginAwards.Length + "天分别领取" + string.Join("/", LoginAwards) + "欢乐豆,您已连续登录" + r.loginAwardNum + "天。",
			"限时秒杀:" + Sale().tell + "。",
			"排行榜奖励:日积分榜前50名每日领取最高" + DayGives[0] / 10000 + "万欢乐豆,周积分榜最高" + WeekGives[0] / 10000 + "万,月人气榜最高" + MonthGives[0] + "天会员。",
			"邀请好友:双方各得" + InviteAward + "欢乐豆。",
		};
	}

	static bool NewJokes(long uid) { int seen; return jokes.Count > 0 && (!jokesSeen.TryGetValue(uid, out seen) || seen < jokes.Max(j => j.id)); }

	static MTopObj TopRow(MRoleObj r, int value, int index)
	{
		return new MTopObj { uid = r.uid, name = r.name, sex = r.sex, head = r.head, viplevel = r.vipLenTime > 0 ? r.vipLev : 0, value = value, index = index, familyName = FamilyNameOf(r.familyId) };
	}
	static List<MTopObj> Ranked(Func<MRoleObj, int> value)
	{
		return Roles.Values.OrderByDescending(value).ThenBy(r => r.uid).Select((r, i) => TopRow(r, value(r), i + 1)).ToList();
	}
	static int Since(Dictionary<long, int> from, long uid, int now) { int b; return now - (from.TryGetValue(uid, out b) ? b : 0); }
	static int DayJf(MRoleObj r) { return Since(dayJf, r.uid, r.jiFen); }
	static int WeekJf(MRoleObj r) { return Since(weekJf, r.uid, r.jiFen); }
	static int MonthZan(MRoleObj r) { return Since(monthZan, r.uid, r.zhanNum); }
	static int GiveIndex(int rank) { return rank <= 20 ? rank - 1 : rank <= 50 ? 20 + (rank - 21) / 10 : -1; }
	static int MonthIndex(int rank) { return rank <= 3 ? rank - 1 : rank <= 50 ? 3 + (rank - 1) / 10 : -1; }

	/// <summary>At the turn of a day, week or month: the rewards of the ranking that ends, then the new start values.</summary>
	static void Periods()
	{
		DateTime now = DateTime.Now;
		string d = now.ToString("yyyyMMdd"), w = ISOWeek.GetYear(now) + "W" + ISOWeek.GetWeekOfYear(now), mo = now.ToString("yyyyMM");
		if (d != dayKey)
		{
			if (dayKey != null) PayRanking(Ranked(DayJf), (r, rank) => r.huanLeDou += DayGives[GiveIndex(rank)], "日积分榜");
			dayKey = d;
			foreach (MRoleObj r in Roles.Values) dayJf[r.uid] = r.jiFen;
		}
		if (w != weekKey)
		{
			if (weekKey != null) PayRanking(Ranked(WeekJf), (r, rank) => r.huanLeDou += WeekGives[GiveIndex(rank)], "周积分榜");
			weekKey = w;
			foreach (MRoleObj r in Roles.Values) weekJf[r.uid] = r.jiFen;
		}
		if (mo != monthKey)
		{
			if (monthKey != null) PayRanking(Ranked(MonthZan), (r, rank) => AddVip(r, MonthGives[MonthIndex(rank)]), "月人气榜");
			monthKey = mo;
			foreach (MRoleObj r in Roles.Values) monthZan[r.uid] = r.zhanNum;
		}
	}
	static void PayRanking(List<MTopObj> ranked, Action<MRoleObj, int> pay, string name)
	{
		foreach (MTopObj t in ranked.Take(50).Where(t => t.value > 0))
		{
			MRoleObj r = Find(t.uid);
			pay(r, t.index);
			Session s = Lobby(r.uid);
			if (s != null) SendRole(s, r);
			SendMoney(r.uid, "恭喜您获得" + name + "第" + t.index + "名,奖励已发放");
		}
	}

	static Msg_10_85_ Couples(MRoleObj me)
	{
		var pairs = Roles.Values.Where(r => r.qianshouUid > r.uid && Roles.ContainsKey(r.qianshouUid))
			.Select(r => new[] { r.sex == 1 || Roles[r.qianshouUid].sex != 1 ? r : Roles[r.qianshouUid], r.sex == 1 || Roles[r.qianshouUid].sex != 1 ? Roles[r.qianshouUid] : r }).ToList();
		Func<Func<MRoleObj, int>, List<MQianShouTopObj>> rank = value => pairs.OrderByDescending(p => value(p[0]) + value(p[1])).Select((p, i) =>
		{
			int v = value(p[0]) + value(p[1]);
			return new MQianShouTopObj { uid1 = p[0].uid, uid2 = p[1].uid, name1 = p[0].name, name2 = p[1].name, sex1 = p[0].sex, sex2 = p[1].sex, head1 = p[0].head, head2 = p[1].head,
				vipLevel1 = p[0].vipLenTime > 0 ? p[0].vipLev : 0, vipLevel2 = p[1].vipLenTime > 0 ? p[1].vipLev : 0, value = v, index = i + 1, starNum = Math.Min(5, 1 + v / 1000) };
		}).ToList();
		Msg_10_85_ a = new Msg_10_85_ { version = 1, qianshou = rank(r => r.jiFen), other = rank(r => r.zhanNum) };
		a.myJiFen = a.qianshou.FirstOrDefault(q => q.uid1 == me.uid || q.uid2 == me.uid);
		a.myZan = a.other.FirstOrDefault(q => q.uid1 == me.uid || q.uid2 == me.uid);
		a.qianshou = a.qianshou.Take(50).ToList();
		a.other = a.other.Take(50).ToList();
		return a;
	}

	static void RegisterLobby()
	{
		Tick += () =>
		{
			try { Periods(); } catch (Exception e) { Console.WriteLine("rankings: " + e.Message); }
			if (++lobbyTicks % 30 != 0) return;
			Msg_10_52_ a = new Msg_10_52_();
			a.onlines.AddRange(zoneDefs.Select(z => ZoneOnline(z[1])));
			string now = string.Join(",", a.onlines);
			if (now == lastOnlines) return;
			lastOnlines = now;
			foreach (Session s in Sessions.Where(x => !x.room && x.uid != 0).ToList()) s.Send(10_52, a);
		};

		// ---- areas and zones ----
		OnMe(10_16, (s, r, m) =>
		{
			int to;
			if (!wantServer.TryGetValue(r.uid, out to)) to = ServerIds[(Array.IndexOf(ServerIds, ServerIdOf(r.uid)) + 1) % ServerIds.Length];
			wantServer.Remove(r.uid);
			serverOf[r.uid] = to;
			Msg_10_16_ a = new Msg_10_16_ { serverId = to };
			a.logicList.AddRange(Zones(s.host));
			s.Send(10_16, a, "您已进入" + to + "区");
		});
		OnMe(10_76, (s, r, m) =>
		{
			MRoleObj other = Find(Body<Msg_10_76>(m).uid);
			if (other == null || Lobby(other.uid) == null && Room(other.uid) == null) { s.Tell(10_76, "对方已经离线"); return; }
			int sid = ServerIdOf(other.uid);
			if (sid == ServerIdOf(r.uid))
			{
				s.Send(10_77, new Msg_10_77_ { tell = "正在为您寻找目标房间..", uid = other.uid, url = s.host, type = 1, gameType = Math.Max(0, TableGameType(other.uid)) });
				return;
			}
			wantServer[r.uid] = sid;
			s.Send(10_76, new Msg_10_76_ { tell = "【" + other.name + "】在" + sid + "区,是否切换到" + sid + "区?切换后请再次点击邀请加入房间。" });
		});
		OnMe(10_63, (s, r, m) =>
		{
			int type = Body<Msg_10_63>(m).gametype;
			int[] z = zoneDefs.FirstOrDefault(x => x[1] == type);
			s.Tell(10_63, z == null ? "没有这个专区" : "本专区" + (z[5] > 0 ? "需要" + z[5] + "欢乐豆" : "不限欢乐豆") + "," + (z[6] > 0 ? "需要" + z[6] + "积分" : "不限积分")
				+ (type == 2 ? ",乱斗区隐藏玩家信息,不能邀请好友" : "") + (type == 3 ? ",从5开始打" : ",从2开始打") + ",当前" + Math.Max(0, ZoneOnline(type)) + "人在游戏。");
		});

		// ---- settings and info tips ----
		OnMe(10_10, (s, r, m) =>
		{
			Msg_10_10 b = Body<Msg_10_10>(m);
			if (b.type == 0) r.setWorldChat = b.setWorldChat;
			else if (b.setWorldChat == 1) invisible.Add(r.uid);
			else invisible.Remove(r.uid);
		});
		OnMe(10_12, (s, r, m) =>
		{
			if (clientVersions.GetValueOrDefault(r.uid, Version) < Version) s.Send(10_46, new Msg_10_46_ { url = DownloadUrl });
			else s.Tell(10_12, "您当前已是最新版本");
		});
		OnMe(10_13, (s, r, m) =>
		{
			MRoleObj o = Find(Body<Msg_10_13>(m).uid) ?? r;
			s.Tell(10_13, "【" + o.name + "】积分" + o.jiFen + ",称号:" + TitleOf(o.jiFen) + "。称号随积分提升:新手0,入门50,熟手200,高手500,大师1000,宗师3000,神10000。");
		});
		OnMe(10_15, (s, r, m) =>
		{
			int lv, jd, need;
			Exp(r, out lv, out jd, out need);
			string[] tips =
			{
				"",
				"喇叭用于世界聊天,每条消耗1个。您当前有" + r.labaNum + "个喇叭,可在商城道具中购买。",
				"好友上限为30人,VIP每级增加20人。您当前的好友上限为" + (30 + 20 * (r.vipLenTime > 0 ? r.vipLev : 0)) + "人。",
				"双倍积分卡:每局积分翻倍。您还剩" + r.doubleNum + "局,可在商城道具中购买。",
				"您共获得" + r.zhanNum + "个赞,本月" + MonthZan(r) + "个。赞越多,人气榜排名越高。",
				"您当前等级Lv." + lv + ",经验" + jd + "/" + need + "。每局胜利+20经验,失败+10经验。",
				"欢乐券可在活动中兑换奖品,您当前有" + r.huanlejuan + "张。",
				"双倍:该局使用了双倍积分卡,积分翻倍。",
				"牵手:该局与牵手对象同桌,获得额外积分。",
				"家族战:该局为家族战对局,积分计入家族。",
				"当前版本" + clientVersions.GetValueOrDefault(r.uid, Version) / 100 + "." + (clientVersions.GetValueOrDefault(r.uid, Version) % 100).ToString("00") + ",最新版本" + Version / 100 + "." + (Version % 100).ToString("00") + "。",
			};
			int type = Body<Msg_10_15>(m).type;
			s.Tell(10_15, type > 0 && type < tips.Length ? tips[type] : "暂无说明");
		});
		OnMe(10_47, (s, r, m) =>
		{
			MRoleObj o = Fresh(Find(Body<Msg_10_47>(m).uid) ?? r);
			string who = o.uid == r.uid ? "您" : "【" + o.name + "】";
			s.Tell(10_47, (o.vipLenTime > 0 ? who + "是VIP" + o.vipLev + "会员,还剩" + o.vipLenTime + "天。" : who + "还不是VIP会员。")
				+ "VIP特权:好友上限每级+20,专属勋章,每日更多奖励。");
		});
		OnMe(10_17, (s, r, m) =>
		{
			long id = Body<Msg_10_17>(m).id;
			Action<Session> ok;
			if (!dialogs.TryGetValue(id, out ok)) { s.Tell(10_17, "该操作已过期"); return; }
			dialogs.Remove(id);
			ok(s);
		});

		// ---- store, flash sale, skins ----
		OnMe(10_20, (s, r, m) =>
		{
			Msg_10_20_ a = new Msg_10_20_ { miaosha = Sale() };
			bool first = Body<Msg_10_20>(m).type == 0;
			if (first) a.goods.AddRange(goods);
			s.Send(10_20, a);
			if (first) s.Send(10_22, new Msg_10_22_ { miaosha = a.miaosha }); // ReveGetStoreData reads miaosha only from a reply without goods
		});
		OnMe(10_21, (s, r, m) =>
		{
			MGoodObj g = goods.FirstOrDefault(x => x.id == Body<Msg_10_21>(m).goodId);
			if (g == null || g.type == 3) { s.Tell(10_21, g == null ? "商品不存在" : "欢乐币请通过充值获得"); return; }
			if (r.gold < g.price) { s.Send(10_15, new Msg_10_15_ { type = 3, tips = "购买【" + g.name + "】需要" + g.price + "欢乐币,您的欢乐币不足,是否前往充值?" }); return; }
			r.gold -= g.price;
			switch (g.id)
			{
				case 101: case 102: AddVip(r, g.num); r.vipExp += g.price; r.vipLev = Math.Min(6, 1 + r.vipExp / 500); break;
				case 201: r.labaNum += g.num; break;
				case 202: r.doubleNum += g.num; break;
				case 203: r.falseNum = 0; break;
				case 204: r.chouNum = 0; break;
				default: r.huanLeDou += g.num; break;
			}
			if (g.type != 0) SendRole(s, r);
			SendMoney(r.uid, "购买成功,您获得了【" + g.name + "】" + (g.type == 2 && g.num > 1 ? "x" + g.num : ""));
		});
		OnMe(10_22, (s, r, m) =>
		{
			MMiaoShaObj sale = Sale();
			string no = sale.lenTime > 0 ? "秒杀还没有开始" : saleBuyers.Contains(r.uid) ? "您本轮已经抢到了,请等待下一轮" : null;
			if (no != null) { s.Send(10_22, new Msg_10_22_ { miaosha = sale }, no); return; }
			if (r.gold < SaleGold) { s.Send(10_15, new Msg_10_15_ { type = 3, tips = "秒杀需要" + SaleGold + "欢乐币,您的欢乐币不足,是否前往充值?" }); return; }
			r.gold -= SaleGold;
			r.huanLeDou += SaleBeans;
			saleBuyers.Add(r.uid);
			if (--saleLeft <= 0) { saleOpens = DateTime.Now.AddSeconds(SaleEvery); saleLeft = SaleStock; saleBuyers.Clear(); }
			s.Send(10_22, new Msg_10_22_ { miaosha = Sale() });
			SendMoney(r.uid, "秒杀成功,您获得" + SaleBeans + "欢乐豆");
		});
		OnMe(10_87, (s, r, m) => s.Send(10_87, SkinList(r)));
		OnMe(10_86, (s, r, m) =>
		{
			Msg_10_86 b = Body<Msg_10_86>(m);
			MPiFuObj k = skins.FirstOrDefault(x => x.image == b.pifu);
			bool has = r.pifuList.Contains(b.pifu);
			if (k == null) { s.Tell(10_86, "没有这个皮肤"); return; }
			if (b.type == 0)
			{
				if (!has) { s.Tell(10_86, "您还没有这个皮肤"); return; }
				r.curPiFu = b.pifu;
				s.Send(10_87, SkinList(r));
				return;
			}
			if (has) { s.Tell(10_86, "您已经拥有这个皮肤"); return; }
			if (r.gold < k.gold) { s.Send(10_15, new Msg_10_15_ { type = 3, tips = "购买【" + k.name + "】需要" + k.gold + "欢乐币,您的欢乐币不足,是否前往充值?" }); return; }
			r.gold -= k.gold;
			r.pifuList.Add(b.pifu);
			s.Send(10_87, SkinList(r));
			SendMoney(r.uid, "购买成功,您获得了皮肤【" + k.name + "】");
		});

		// ---- rankings ----
		OnMe(10_30, (s, r, m) =>
		{
			Periods();
			Msg_10_30_ a = new Msg_10_30_ { topVersion = int.Parse(dayKey) };
			List<MTopObj> dayL = Ranked(DayJf), weekL = Ranked(WeekJf), monthL = Ranked(MonthZan), zanL = Ranked(x => x.zhanNum), jfL = Ranked(x => x.jiFen);
			foreach (List<MTopObj> l in new[] { weekL, zanL, monthL, jfL, dayL }) a.myList.Add(l.First(t => t.uid == r.uid));
			a.jifendayList.AddRange(dayL.Take(50));
			a.jifenList.AddRange(weekL.Take(50));
			a.zhanYueList.AddRange(monthL.Take(50));
			a.zhanList.AddRange(zanL.Take(50));
			a.jfAllList.AddRange(jfL.Take(50));
			a.winList.AddRange(Ranked(x => x.winNum).Take(50));
			if (Body<Msg_10_30>(m).topVersion == a.topVersion) { s.Send(10_30, a); return; } // the client keeps the rewards of its version
			a.daygives.AddRange(DayGives);
			a.zhougives.AddRange(WeekGives);
			a.monthgives.AddRange(MonthGives);
			s.Send(10_30, a);
		});
		OnMe(10_34, (s, r, m) =>
		{
			int type = Body<Msg_10_34>(m).type;
			Func<int[], string, string> list = (g, unit) => "第1名" + g[0] + unit + ",第2名" + g[1] + unit + ",第3名" + g[2] + unit + "……第41-50名" + g[g.Length - 1] + unit + "。";
			s.Tell(10_34, type == 0 ? "日积分榜:每天0点按当天积分排名发放奖励," + list(DayGives, "欢乐豆")
				: type == 1 ? "周积分榜:每周一0点按本周积分排名发放奖励," + list(WeekGives, "欢乐豆")
				: type == 2 ? "月人气榜:每月1日0点按本月获赞排名发放会员," + list(MonthGives, "天")
				: "总榜展示玩家的累计成绩,不发放奖励。");
		});

		// ---- tasks ----
		OnMe(10_31, (s, r, m) =>
		{
			TaskAwards(r);
			Msg_10_31_ a = new Msg_10_31_();
			a.tasks.AddRange(tasks.Select(t => new Task { id = t.id, title = t.title, info = t.info, award = t.award, awardType = t.awardType, reqNum = t.reqNum,
				finishNum = Math.Min(t.reqNum, TaskProgress(r, t.id)) }));
			s.Send(10_31, a);
		});
		OnMe(10_32, (s, r, m) =>
		{
			TaskAwards(r);
			Msg_10_32_ a = new Msg_10_32_();
			a.task.AddRange(tasks.Select(t => Math.Min(t.reqNum, TaskProgress(r, t.id))));
			s.Send(10_32, a);
		});

		// ---- jokes ----
		OnMe(10_70, (s, r, m) =>
		{
			Msg_10_70_ a = new Msg_10_70_();
			if (Body<Msg_10_70>(m).type == 0)
			{
				a.xiaoHuas.AddRange(jokes);
				a.qi = DateTime.Today.ToString("M月d日") + " 开心一刻";
				a.tell = "共" + jokes.Count + "条笑话,点赞需要1000欢乐豆,分享您的笑话让大家开心一下!";
				if (jokes.Count > 0) jokesSeen[r.uid] = jokes.Max(j => j.id);
			}
			else a.zhanList.AddRange(jokes.Select(j => j.zhan));
			s.Send(10_70, a);
		});
		OnMe(10_71, (s, r, m) =>
		{
			MXiaoHuaObj j = jokes.FirstOrDefault(x => x.id == Body<Msg_10_71>(m).id);
			if (j == null) { s.Tell(10_71, "该笑话不存在"); return; }
			if (r.huanLeDou < 1000) { s.Tell(10_71, "您的欢乐豆不足1000,不能点赞!"); return; }
			HashSet<long> by;
			if (!jokeLikes.TryGetValue(j.id, out by)) jokeLikes[j.id] = by = new HashSet<long>();
			if (!by.Add(r.uid)) { s.Tell(10_71, "您已经赞过了"); return; }
			j.zhan++;
		});
		OnMe(10_72, (s, r, m) =>
		{
			string text = (Body<Msg_10_72>(m).content ?? "").Trim();
			if (text.Length == 0 || text.Length > 200) { s.Tell(10_72, text.Length == 0 ? "请输入您要分享给大家的内容!" : "内容太长了"); return; }
			jokes.Add(new MXiaoHuaObj { id = jokes.Count == 0 ? 1 : jokes.Max(j => j.id) + 1, uid = r.uid, name = r.name, content = text });
			s.Tell(10_72, "分享成功,您的笑话已发布到开心一刻!");
		});

		// ---- events, couples ----
		OnMe(10_75, (s, r, m) =>
		{
			huoDongSeen.Add((r.uid, DateTime.Today));
			s.Send(10_75, new Msg_10_75_ { tell = string.Join("\n", HuoDongs(r).Select((h, i) => (i + 1) + "." + h)) });
		});
		OnMe(10_85, (s, r, m) => s.Send(10_85, Couples(r)));
		OnMe(10_78, (s, r, m) =>
		{
			MQianShouTopObj q = Couples(r).myJiFen;
			s.Tell(10_78, q == null ? "牵手星级:牵手双方的积分之和每1000分升一星,最高5星。"
				: "您与" + (q.uid1 == r.uid ? q.name2 : q.name1) + "的牵手星级为" + q.starNum + "星,积分合计" + q.value
				+ (q.starNum < 5 ? ",再获得" + (q.starNum * 1000 - q.value) + "积分升到" + (q.starNum + 1) + "星。" : ",已达最高星级。"));
		});

		// ---- help ----
		OnMe(10_44, (s, r, m) => s.Send(10_44, new Msg_10_44_ { newVersion = Version, url = DownloadUrl, vername = "欢乐升级 V" + Version / 100 + "." + (Version % 100).ToString("00") }));
		OnMe(10_46, (s, r, m) =>
		{
			string tell = (Body<Msg_10_46>(m).tell ?? "").Trim();
			if (tell.Length == 0 || tell.Length > 100) { s.Tell(10_46, tell.Length == 0 ? "请输入您想对我们反馈的内容" : "您的内容太长!"); return; }
			Console.WriteLine("feedback " + r.uid + " " + r.name + ": " + tell);
			s.Tell(10_46, "感谢您的反馈,我们会尽快处理!");
		});
		OnMe(10_73, (s, r, m) => s.Tell(10_73, "感谢您的评价!"));

		// ---- medals, records ----
		OnMe(10_55, (s, r, m) => { Msg_10_55_ a = new Msg_10_55_(); a.cJList.AddRange(Fresh(r).cjList); s.Send(10_55, a); });
		OnMe(10_58, (s, r, m) =>
		{
			int i = Body<Msg_10_58>(m).index;
			if (i == 1) r.cj1 = 0; else if (i == 2) r.cj2 = 0; else if (i == 3) r.cj3 = 0; else return;
			s.Send(10_58, new Msg_10_58_ { index = i });
		});
		OnMe(10_59, (s, r, m) =>
		{
			int id = Body<Msg_10_59>(m).xid;
			MCJObj c = Fresh(r).cjList.FirstOrDefault(x => x.id == id);
			string no = c == null || c.velue == 0 ? "您还没有获得该勋章" : r.cj1 == id || r.cj2 == id || r.cj3 == id ? "该勋章已经展示了"
				: r.cj1 != 0 && r.cj2 != 0 && r.cj3 != 0 ? "展示位已满,请先取下一个勋章" : null;
			if (no != null) { s.Tell(10_59, no); return; }
			if (r.cj1 == 0) r.cj1 = id; else if (r.cj2 == 0) r.cj2 = id; else r.cj3 = id;
			s.Send(10_59, new Msg_10_59_ { cj1 = r.cj1, cj2 = r.cj2, cj3 = r.cj3 });
		});
		OnMe(10_53, (s, r, m) =>
		{
			Msg_10_53 b = Body<Msg_10_53>(m);
			MRoleObj o = Find(b.uid) ?? r;
			MCJObj c = Medals(Fresh(o)).FirstOrDefault(x => x.id == b.id);
			s.Tell(10_53, c == null ? "没有这个勋章" : "【" + o.name + "】的" + medalNames[c.id] + (c.velue > 0 ? ":" + c.velue + "级" : ":尚未获得"));
		});
		OnMe(10_60, (s, r, m) =>
		{
			long uid = Body<Msg_10_60>(m).uid;
			MRoleJiLuObj rec = RecordOf(uid == 0 ? r.uid : uid);
			s.Send(10_60, new Msg_10_60_ { uid = uid, jilu = rec });
		});

		OnCommand("dialog", w =>
		{
			long uid = long.Parse(w[0]);
			string tell = string.Join(" ", w.Skip(1));
			Dialog(uid, tell, null, s => { Console.WriteLine("dialog ok from " + s.uid + ": " + tell); s.Tell(10_17, "已确认"); });
		});
		// the guide (10_45): guide <uid> <type> <text>
		OnCommand("guide", w =>
		{
			Session s = Lobby(long.Parse(w[0]));
			if (s == null) Console.WriteLine("not online");
			else s.Send(10_45, new Msg_10_45_ { type = int.Parse(w[1]), tell = string.Join(" ", w.Skip(2)) });
		});
	}

	static Msg_10_87_ SkinList(MRoleObj r)
	{
		Msg_10_87_ a = new Msg_10_87_();
		a.pifuList.AddRange(skins.Select(k => new MPiFuObj { image = k.image, name = k.name, gold = k.gold, tips = k.tips ?? "", bHas = r.pifuList.Contains(k.image) ? 1 : 0 }));
		return a;
	}

	/// <summary>Finished tasks not yet rewarded (the ids in MRoleObj.task) get their award now.</summary>
	static void TaskAwards(MRoleObj r)
	{
		List<string> done = new List<string>();
		foreach (Task t in tasks.Where(t => t.id / 10 != 2 && !r.task.Contains(t.id) && TaskProgress(r, t.id) >= t.reqNum))
		{
			r.task.Add(t.id);
			if (t.awardType == 2) r.gold += t.award; else if (t.awardType == 3) AddVip(r, t.award); else r.huanLeDou += t.award;
			done.Add("【" + t.title + "】");
		}
		if (done.Count == 0) return;
		Session s = Lobby(r.uid);
		if (s != null) SendRole(s, r);
		SendMoney(r.uid, "完成任务" + string.Join("", done) + ",奖励已发放");
	}
}
