// Servers stand-in (not the real game server or portal): portal accounts (SMS code, register, login), the iOS
// pay endpoint, and the lobby's account part: 10_2 login (phone, guest, relogin), 10_0 version push, 10_3 kick,
// 10_7 daily award, roles (10_67/68/69), profile changes (10_40..43, 10_48/49, 10_62/64), money pushes (10_11)
// and the server console. State in memory.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Text.Encodings.Web;
using System.Text.Json;
using game;
using game.GMsg;
using game.GUser;

public static partial class Server
{
	/// <summary>The newest client version the server knows (10_0, 10_2 curVersion, 10_44); env SERVER_VERSION, else the client's 159.</summary>
	public static int Version = int.TryParse(Environment.GetEnvironmentVariable("SERVER_VERSION"), out int v) ? v : 159;
	public static string DownloadUrl = "http://www.portal.example/download/";
	/// <summary>Beans and coins of a new role; the cost of a name or sex change after the first (free) one.</summary>
	public static int NewBeans = 10000, NewGold = 100, ChangeCost = 100, InviteAward = 2000;
	/// <summary>Beans of day 1..7 of a login streak (10_7).</summary>
	public static readonly int[] LoginAwards = { 1000, 1500, 2000, 2500, 3000, 4000, 5000 };
	public const int MaxRoles = 3;
	/// <summary>The receipts the pay endpoint (2068) received and refused, oldest first.</summary>
	public static readonly List<string> Receipts = new List<string>();

	class Account
	{
		public long phone; // 0 = a guest's
		public string pw;
		public int token;
		public long current;
		public readonly List<long> uids = new List<long>();
	}

	static readonly Dictionary<long, Account> accounts = new Dictionary<long, Account>(); // by phone
	static readonly Dictionary<long, Account> accountOf = new Dictionary<long, Account>(); // by uid, guests too
	static readonly Dictionary<long, string> smsCodes = new Dictionary<long, string>();
	static readonly Dictionary<long, int> clientVersions = new Dictionary<long, int>();
	static readonly Dictionary<long, DateTime> vipUntil = new Dictionary<long, DateTime>(), lastAward = new Dictionary<long, DateTime>();
	static readonly Dictionary<long, long> invitedBy = new Dictionary<long, long>();
	static readonly HashSet<long> invisible = new HashSet<long>();
	/// <summary>The portal token of each role's lobby login (0 = guest): another token means another device.</summary>
	static readonly Dictionary<long, int> loginTokens = new Dictionary<long, int>();
	static readonly Random accountRnd = new Random();
	static long nextUid = 10000001; // machine uids are below 10000000

	/// <summary>The account of a role; a role made elsewhere gets one of its own.</summary>
	static Account AccountOf(long uid)
	{
		Account a;
		if (!accountOf.TryGetValue(uid, out a)) { accountOf[uid] = a = new Account { current = uid }; a.uids.Add(uid); }
		return a;
	}

	static MRoleObj Me(Session s) { MRoleObj r; return s.uid != 0 && Roles.TryGetValue(s.uid, out r) ? r : null; }
	static MRoleObj Find(long uid) { MRoleObj r; return Roles.TryGetValue(uid, out r) ? r : null; }
	/// <summary>A lobby handler for a logged-in player.</summary>
	static void OnMe(int evt, Action<Session, MRoleObj, CMsg> h) { On(evt, (s, m) => { MRoleObj r = Me(s); if (r != null) h(s, r, m); }); }

	/// <summary>Invisible mode (10_2 bYinShen, 10_10 type 1): the player wants to be shown offline.</summary>
	public static bool Invisible(long uid) { return invisible.Contains(uid); }
	/// <summary>The server (area) a player logged into (room invites carry it as tid).</summary>
	public static int ServerIdOf(long uid) { int id; return serverOf.TryGetValue(uid, out id) ? id : ServerIds[ServerIds.Length - 1]; }
	public static int LevelOf(long uid) { MRoleObj r = Find(uid); int lv, jd, need; Exp(r, out lv, out jd, out need); return lv; }

	/// <summary>Level from the games played (20 exp a win, 10 a loss); level L needs 100*L to the next.</summary>
	static void Exp(MRoleObj r, out int level, out int jindu, out int need)
	{
		int exp = r == null ? 0 : 20 * r.winNum + 10 * r.falseNum;
		level = 1;
		need = 100;
		while (exp >= need) { exp -= need; level++; need = 100 * level; }
		jindu = exp;
	}

	/// <summary>10_11: beans, coins, speakers, double cards and level of uid, to its lobby (else room) connection.</summary>
	public static void SendMoney(long uid, string tis = null)
	{
		MRoleObj r = Find(uid);
		Session s = Lobby(uid) ?? Room(uid);
		if (r == null || s == null) return;
		int lv, jd, need;
		Exp(r, out lv, out jd, out need);
		s.Send(10_11, new Msg_10_11_ { huanLeDou = r.huanLeDou, gold = r.gold, lenDoubleNum = r.doubleNum, labaNum = r.labaNum, expJindu = jd, expMax = need, level = lv }, tis);
	}

	/// <summary>10_2 with only the role: the client takes the server's copy, no scene change.</summary>
	static void SendRole(Session s, MRoleObj r, string tis = null) { s.Send(10_02, new Msg_10_2_ { role = Fresh(r) }, tis); }

	/// <summary>The derived parts of a role brought up to date: VIP days left, medals.</summary>
	static MRoleObj Fresh(MRoleObj r)
	{
		DateTime until;
		r.vipLenTime = vipUntil.TryGetValue(r.uid, out until) && until > DateTime.Now ? (int)Math.Ceiling((until - DateTime.Now).TotalDays) : 0;
		r.cjList.Clear();
		r.cjList.AddRange(Medals(r));
		return r;
	}

	static void AddVip(MRoleObj r, int days)
	{
		DateTime until;
		if (!vipUntil.TryGetValue(r.uid, out until) || until < DateTime.Now) until = DateTime.Now;
		vipUntil[r.uid] = until.AddDays(days);
		if (r.vipLev == 0) r.vipLev = 1;
	}

	static MRoleObj NewRole(Account a)
	{
		long uid = nextUid++;
		MRoleObj r = new MRoleObj
		{
			uid = uid, name = (a.phone == 0 ? "游客" : "玩家") + uid % 100000, sex = accountRnd.Next(2), head = 1 + accountRnd.Next(8),
			huanLeDou = NewBeans, gold = NewGold, labaNum = 3, phone = a.phone, buildTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(),
			loginRandom = accountRnd.Next(100000, int.MaxValue),
		};
		r.pifuList.Add(0);
		Roles[uid] = r;
		a.uids.Add(uid);
		accountOf[uid] = a;
		a.current = uid;
		return r;
	}

	static string Json(object o) { return JsonSerializer.Serialize(o, new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping }); }
	static string Code(int code) { return Json(new { code }); }
	static long PhoneArg(string s) { long p; return s != null && s.Length == 11 && long.TryParse(s, out p) && p > 0 ? p : 0; }
	static string Token(Account a)
	{
		a.token = accountRnd.Next(100000, int.MaxValue);
		return Json(new { code = 1000, data = new { username = a.phone.ToString(), token = a.token } });
	}

	static void RegisterAccount()
	{
		// ---- the portal (HTTP 80, handler=...) and the pay endpoint (HTTP 2068, header handler) ----
		OnHttp("requestCode", q =>
		{
			long phone = PhoneArg(q["username"]);
			if (phone == 0) return Code(1001);
			smsCodes[phone] = accountRnd.Next(100000, 1000000).ToString();
			Console.WriteLine("SMS " + phone + ": " + smsCodes[phone]);
			return Code(1000);
		});
		OnHttp("register", q =>
		{
			long phone = PhoneArg(q["username"]);
			if (phone == 0 || string.IsNullOrEmpty(q["password"])) return Code(1001);
			if (accounts.ContainsKey(phone)) return Code(1002);
			string code;
			if (!smsCodes.TryGetValue(phone, out code) || code != (q["randcode"] ?? "").Trim()) return Code(1003);
			smsCodes.Remove(phone);
			return Token(accounts[phone] = new Account { phone = phone, pw = q["password"] });
		});
		OnHttp("login", q =>
		{
			long phone = PhoneArg(q["username"]);
			Account a;
			if (phone == 0) return Code(1003);
			if (!accounts.TryGetValue(phone, out a)) return Code(1006);
			if (!string.Equals(a.pw, q["password"], StringComparison.OrdinalIgnoreCase)) return Code(1009);
			return Token(a);
		});
		OnHttp("getMoreGames", q => Json(moreGames.Select((g, i) => new
		{
			name = g[0], tell = g[1], iconurl = "http://www.portal.example/client/user.action?handler=icon&id=" + i,
			downurl = "http://www.portal.example/download/" + g[2],
		})));
		OnHttp("icon", q =>
		{
			int i;
			string text = int.TryParse(q["id"], out i) && i >= 0 && i < moreGames.Length ? moreGames[i][0].Substring(0, 1) : "?";
			return "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"96\" height=\"96\"><rect width=\"96\" height=\"96\" rx=\"16\" fill=\"#c33\"/>"
				+ "<text x=\"48\" y=\"64\" font-size=\"48\" text-anchor=\"middle\" fill=\"#fff\">" + text + "</text></svg>";
		});
		OnHttp("iospay", q =>
		{
			Console.WriteLine("iospay uid=" + q["uid"] + " transid=" + q["transid"] + " receipt=" + q["receipt"] + ": not credited");
			Receipts.Add(q["receipt"]);
			return Json(new { code = 1001, paid = 0 });
		});

		// ---- login ----
		On(10_05, (s, m) => { }); // heartbeat, no reply
		On(10_02, (s, m) =>
		{
			Msg_10_2 b = Body<Msg_10_2>(m);
			if (b.isReconn == 0 && b.version < Version)
			{
				s.Send(10_00, new Msg_10_0_ { state = 1, tell = "发现新版本" + Version / 100 + "." + (Version % 100).ToString("00") + ",请您下载更新后再进入游戏。", url = DownloadUrl });
				return;
			}
			MRoleObj r = null;
			Account a;
			if (b.isReconn == 1)
			{
				r = Find(b.uid);
				if (r == null || r.loginRandom != b.rand) { s.Send(10_03, new Msg_10_3_ { tell = "登录已失效,请重新登录" }); return; }
			}
			else if (b.phone != 0)
			{
				if (!accounts.TryGetValue(b.phone, out a) || a.token == 0 || a.token != b.rand) { s.Tell(10_02, "帐号验证失败,请重新登录"); return; }
				r = Find(a.current) ?? a.uids.Select(Find).FirstOrDefault(x => x != null) ?? NewRole(a);
			}
			else
			{
				if (accountOf.TryGetValue(b.uid, out a) && a.phone == 0) r = Find(b.uid);
				r = r ?? NewRole(new Account());
			}
			AccountOf(r.uid).current = r.uid;
			bool fresh = b.isReconn != 1;
			// another device: a phone login with another portal token than the connection it replaces
			int token0, token = b.phone != 0 ? b.rand : 0;
			bool other = token != 0 && loginTokens.TryGetValue(r.uid, out token0) && token0 != 0 && token0 != token;
			LoginAs(s, r, fresh, b.version, other);
			if (fresh) loginTokens[r.uid] = token;
			serverOf[r.uid] = ServerIds.Contains(b.serverId) ? b.serverId : ServerIdOf(r.uid);
			if (b.bYinShen == 1) invisible.Add(r.uid); else invisible.Remove(r.uid);

			int lv, jd, need;
			Exp(r, out lv, out jd, out need);
			Msg_10_2_ a2 = new Msg_10_2_ { role = Fresh(r), curVersion = Version, roleLevel = lv, expJinDu = jd, expNeed = need,
				huodongNum = huoDongSeen.Contains((r.uid, DateTime.Today)) ? 0 : HuoDongs(r).Count, bXiaoHuaTips = NewJokes(r.uid) ? 1 : 0 };
			a2.friends.AddRange(FriendsOf(r.uid));
			// a relogin at the table keeps the client there (an empty zone list changes no scene), also while its room connection is still coming back
			if (fresh || Room(r.uid) == null && TableGameType(r.uid) < 0) a2.logicList.AddRange(Zones(s.host));
			int playing = TableGameType(r.uid);
			if (fresh && playing >= 0) a2.reconnId = (zoneDefs.FirstOrDefault(z => z[1] == playing) ?? zoneDefs[0])[0] * 10000;
			s.Send(10_02, a2);
			if (fresh) LoginAward(s, r);
		});
		OnClosed += s =>
		{
			MRoleObj r = s.room ? null : Me(s);
			if (r == null || Lobby(r.uid) != null) return;
			r.online = 0;
			r.downLineTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
		};

		// ---- roles of the account ----
		OnMe(10_67, (s, r, m) => s.Send(10_67, RoleList(r)));
		OnMe(10_68, (s, r, m) =>
		{
			long uid = Body<Msg_10_68>(m).uid;
			Account a = AccountOf(r.uid);
			if (Room(r.uid) != null || TableGameType(r.uid) >= 0) { s.Tell(10_68, "游戏中不能切换角色"); return; }
			MRoleObj to = uid == 0 ? (a.uids.Count < MaxRoles ? NewRole(a) : null) : a.uids.Contains(uid) ? Find(uid) : null;
			if (to == null) { s.Tell(10_68, uid == 0 ? "角色数量已达上限" : "角色不存在"); return; }
			a.current = to.uid;
			int token = loginTokens.GetValueOrDefault(r.uid);
			LoginAs(s, to, true, clientVersions.GetValueOrDefault(r.uid, Version), loginTokens.GetValueOrDefault(to.uid) != token);
			loginTokens[to.uid] = token;
			serverOf[to.uid] = ServerIdOf(r.uid);
			Msg_10_2_ a2 = new Msg_10_2_ { role = Fresh(to) };
			a2.friends.AddRange(FriendsOf(to.uid));
			s.Send(10_02, a2);
			SendMoney(to.uid);
			s.Send(10_68, new Msg_10_68_ { tips = "您已切换到角色【" + to.name + "】" });
			LoginAward(s, to);
		});
		OnMe(10_69, (s, r, m) =>
		{
			long uid = Body<Msg_10_69>(m).uid;
			Account a = AccountOf(r.uid);
			if (uid == r.uid || !a.uids.Contains(uid) || Lobby(uid) != null) { s.Tell(10_69, "不能删除该角色"); return; }
			a.uids.Remove(uid);
			accountOf.Remove(uid);
			Roles.Remove(uid);
			s.Send(10_67, RoleList(r), "角色已删除");
		});

		// ---- profile ----
		OnMe(10_40, (s, r, m) =>
		{
			int head = Body<Msg_10_40>(m).head;
			if (head < 1 || head > 8) { s.Send(10_40, new Msg_10_40_ { state = 0 }, "没有这个头像"); return; }
			r.head = head;
			s.Send(10_40, new Msg_10_40_ { state = 1, head = head });
		});
		OnMe(10_41, (s, r, m) =>
		{
			string name = (Body<Msg_10_41>(m).name ?? "").Trim();
			string no = name.Length == 0 || name.Length > 8 ? "昵称须为1-8个字" : Roles.Values.Any(x => x.name == name && x.uid != r.uid) ? "该昵称已被使用"
				: r.changeNameNum > 0 && r.gold < ChangeCost ? "再次修改昵称需要" + ChangeCost + "欢乐币,您的欢乐币不足" : null;
			if (no != null) { s.Send(10_41, new Msg_10_41_ { state = 0 }, no); return; }
			bool paid = r.changeNameNum++ > 0;
			if (paid) r.gold -= ChangeCost;
			r.name = name;
			s.Send(10_41, new Msg_10_41_ { state = 1, name = name });
			if (paid) SendMoney(r.uid);
		});
		OnMe(10_42, (s, r, m) =>
		{
			int sex = Body<Msg_10_42>(m).sex;
			string no = sex != 0 && sex != 1 || sex == r.sex ? "性别没有变化" : r.changeSexNum > 0 && r.gold < ChangeCost ? "再次修改性别需要" + ChangeCost + "欢乐币,您的欢乐币不足" : null;
			if (no != null) { s.Send(10_42, new Msg_10_42_ { state = 0 }, no); return; }
			bool paid = r.changeSexNum++ > 0;
			if (paid) r.gold -= ChangeCost;
			r.sex = sex;
			s.Send(10_42, new Msg_10_42_ { state = 1, sex = sex });
			if (paid) SendMoney(r.uid);
		});
		OnMe(10_43, (s, r, m) =>
		{
			Msg_10_43 b = Body<Msg_10_43>(m);
			string code;
			if (!smsCodes.TryGetValue(b.phone, out code) || code != b.rand.ToString()) { s.Tell(10_43, "验证码错误,请重新获取"); return; }
			if (Roles.Values.Any(x => x.phone == b.phone && AccountOf(x.uid) != AccountOf(r.uid))) { s.Tell(10_43, "该手机号已绑定其他帐号"); return; }
			smsCodes.Remove(b.phone);
			r.phone = b.phone;
			SendRole(s, r, "手机绑定成功");
		});
		OnMe(10_48, (s, r, m) => { string sign = Body<Msg_10_48>(m).sign ?? ""; if (sign.Length <= 16) r.sign = sign; });
		OnMe(10_49, (s, r, m) => { int age = Body<Msg_10_49>(m).age; if (age >= 0 && age <= 99) r.age = age; });
		OnMe(10_62, (s, r, m) =>
		{
			long phone = Body<Msg_10_62>(m).phone;
			Account a;
			MRoleObj by = accounts.TryGetValue(phone, out a) ? Find(a.current) : Roles.Values.FirstOrDefault(x => x.phone == phone);
			string no = r.taoNum != 0 ? "您已经填写过邀请人" : by == null ? "该手机号还没有注册游戏" : AccountOf(by.uid) == AccountOf(r.uid) ? "不能填写自己的手机号" : null;
			if (no != null) { s.Tell(10_62, no); return; }
			r.taoNum = 1;
			invitedBy[r.uid] = by.uid;
			r.huanLeDou += InviteAward;
			by.huanLeDou += InviteAward;
			SendRole(s, r);
			SendMoney(r.uid, "填写成功,您和邀请人【" + by.name + "】各获得" + InviteAward + "欢乐豆");
			SendMoney(by.uid, "【" + r.name + "】填写您为邀请人,您获得" + InviteAward + "欢乐豆");
		});
		OnMe(10_64, (s, r, m) => s.Tell(10_64, "邀请好友：好友在个人信息中填写您的手机号作为邀请人,双方各得" + InviteAward
			+ "欢乐豆。" + (r.phone == 0 ? "请先绑定手机号。" : "您的手机号：" + r.phone + ",") + "已邀请" + invitedBy.Values.Count(x => x == r.uid) + "人。"));

		// ---- console ----
		OnCommand("version", w => { if (w.Length > 0) Version = int.Parse(w[0]); Console.WriteLine("version " + Version); });
		OnCommand("who", w =>
		{
			foreach (Session s in Sessions.Where(x => x.uid != 0))
				Console.WriteLine((s.room ? "room  " : "lobby ") + s.uid + " " + Find(s.uid)?.name + " via " + s.host);
		});
		OnCommand("kick", w =>
		{
			Session s = Lobby(long.Parse(w[0]));
			if (s == null) { Console.WriteLine("not online"); return; }
			s.Send(10_03, new Msg_10_3_ { tell = "您已被管理员请出游戏" });
			s.uid = 0;
		});
		OnCommand("quit-all", w => { foreach (Session s in Sessions.Where(x => !x.room && x.uid != 0).ToList()) { s.Send(10_51, null); s.uid = 0; } });
		OnCommand("push", w =>
		{
			string[] e = w[1].Split('_');
			int evt = e.Length == 2 ? int.Parse(e[0]) * 100 + int.Parse(e[1]) : int.Parse(w[1]);
			string tis = w.Length > 2 ? string.Join(" ", w.Skip(2)) : null;
			foreach (Session s in Sessions.Where(x => x.uid != 0 && (w[0] == "all" || x.uid.ToString() == w[0]) && x.room == (evt / 100 == 50 || evt / 100 == 60)).ToList())
			{
				s.Send(evt, null, tis);
				if (evt == 10_51) s.uid = 0; // forced out: a later login is not a second device
			}
		});
	}

	/// <summary>s becomes r's connection. r's older connection is let go, left open (a client that makes a new connection
	/// keeps the old one, and both feed the same message list); when it is another device's, it is told (10_3). A fresh
	/// login draws a new login random, so the old device cannot relogin with its own.</summary>
	static void LoginAs(Session s, MRoleObj r, bool fresh, int version, bool otherDevice)
	{
		foreach (Session old in Sessions.Where(x => !x.room && x.uid == r.uid && x != s).ToList())
		{
			old.uid = 0;
			if (otherDevice) old.Send(10_03, new Msg_10_3_ { tell = "您的帐号在其他地方登录,您已被迫下线。" });
		}
		if (fresh) r.loginRandom = accountRnd.Next(100000, int.MaxValue);
		s.uid = r.uid;
		clientVersions[r.uid] = version;
		r.online = 1;
		r.loginTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
	}

	/// <summary>10_7 once a day: the streak's day gets its beans.</summary>
	static void LoginAward(Session s, MRoleObj r)
	{
		DateTime last;
		bool had = lastAward.TryGetValue(r.uid, out last);
		if (had && last == DateTime.Today) return;
		r.loginAwardNum = had && last == DateTime.Today.AddDays(-1) ? r.loginAwardNum % LoginAwards.Length + 1 : 1;
		lastAward[r.uid] = DateTime.Today;
		r.huanLeDou += LoginAwards[r.loginAwardNum - 1];
		Msg_10_7_ a = new Msg_10_7_ { has = r.loginAwardNum };
		a.list.AddRange(LoginAwards);
		s.Send(10_07, a);
		SendMoney(r.uid);
	}

	static Msg_10_67_ RoleList(MRoleObj me)
	{
		Account a = AccountOf(me.uid);
		Msg_10_67_ m = new Msg_10_67_();
		foreach (MRoleObj r in a.uids.Select(Find).Where(x => x != null))
			m.roles.Add(new MChangeRoleObj { uid = r.uid, name = r.name, sex = r.sex, head = r.head, level = LevelOf(r.uid) });
		if (a.uids.Count < MaxRoles) m.roles.Add(new MChangeRoleObj());
		return m;
	}

	static readonly string[][] moreGames =
	{
		new[] { "欢乐斗地主", "经典三人斗地主,天天送豆", "doudizhu.apk" },
		new[] { "欢乐麻将", "四人血战到底,好友约局", "majiang.apk" },
	};
}
