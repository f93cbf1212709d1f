// Servers stand-in (not the real game server): families (group 30): find, create, apply and accept, chat, news,
// ranks, welfare, warehouse, the family war sign-up list, rename and disband. State in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;
using game;
using game.GFamily;
using game.GUser;

public static partial class Server
{
	static readonly Dictionary<int, MFamily> families = new Dictionary<int, MFamily>();
	static int lastFamilyId = 10000;
	/// <summary>Family war sign-ups by the day the family fights (the day after signing up), in sign-up order.</summary>
	static readonly Dictionary<DateTime, List<int>> warSignups = new Dictionary<DateTime, List<int>>();
	const int FamilyCreateGold = 100, FamilyTransferGold = 1000, FamilyWarFee = 100000, FamilyNameMax = 8;
	const int Leader = 1, Elder = 3, Member = 4;

	public static string FamilyNameOf(int familyId) { MFamily f; return families.TryGetValue(familyId, out f) ? f.familyName : ""; }

	static MFamily FamilyOf(long uid) { MRoleObj r = SocialRole(uid); MFamily f; return r != null && families.TryGetValue(r.familyId, out f) ? f : null; }
	static MFamilyObj MemberOf(MFamily f, long uid) { return f == null ? null : f.familys.FirstOrDefault(o => o.uid == uid); }
	static int FamilyCap(MFamily f) { return 20 + f.level * 10; }

	static void ToFamily(MFamily f, int evt, IExtensible body, string tis = null)
	{
		foreach (MFamilyObj o in f.familys.ToList()) { Session s = Lobby(o.uid); if (s != null) s.Send(evt, body, tis); }
	}

	static void FamilyNews(MFamily f, string tell)
	{
		MFamilyDongTaiObj d = new MFamilyDongTaiObj { time = EpochMs(), tell = tell };
		f.dongtais.Add(d);
		if (f.dongtais.Count > 30) f.dongtais.RemoveAt(0);
		ToFamily(f, 30_09, new Msg_30_9_ { dongtai = d });
	}

	/// <summary>Level, welfare and member cards follow the state: level 1 + jifen/1000000 (max 10), 500 beans a level.</summary>
	static void FamilyRefresh(MFamily f)
	{
		f.level = Math.Min(10, 1 + f.jifen / 1000000);
		f.giveDou = 500 * f.level;
		foreach (MFamilyObj o in f.familys)
		{
			MRoleObj r = SocialRole(o.uid);
			if (r != null) { o.name = r.name; o.head = r.head; o.sex = r.sex; }
			o.jfLevel = Math.Min(9, o.jifen / 100000);
		}
	}

	/// <summary>What a viewer sees of a family: chats and news for members, join requests for officers only.</summary>
	static MFamily FamilyView(MFamily f, long viewer)
	{
		FamilyRefresh(f);
		MFamilyObj me = MemberOf(f, viewer);
		MFamily v = new MFamily
		{
			familyId = f.familyId, familyName = f.familyName, jifen = f.jifen, level = f.level,
			gonggao = f.gonggao, giveDou = f.giveDou, dou = f.dou, autoBM = f.autoBM,
		};
		v.familys.AddRange(f.familys);
		if (me != null) { v.chats.AddRange(f.chats); v.dongtais.AddRange(f.dongtais); }
		if (me != null && me.zhiwei <= Elder) v.adds.AddRange(f.adds);
		return v;
	}

	/// <summary>The family ranking by points (MTopObj uid = family id, value = points); myTop = the viewer's family.</summary>
	static MFamilyTopObj FamilyTop(long viewer)
	{
		MFamilyTopObj t = new MFamilyTopObj();
		int index = 0;
		foreach (MFamily f in families.Values.OrderByDescending(f => f.jifen).ThenBy(f => f.familyId))
		{
			MTopObj o = new MTopObj { uid = f.familyId, name = f.familyName, value = f.jifen, index = ++index };
			if (index <= 50) t.tops.Add(o);
			if (MemberOf(f, viewer) != null) t.myTop = o;
		}
		return t;
	}

	/// <summary>uid*10 for a member in the lobby, uid*10+1 at a table (Msg_30_22_).</summary>
	static List<long> FamilyOnlines(MFamily f)
	{
		return f.familys.Where(o => OnlineState(o.uid) != 0).Select(o => o.uid * 10 + (OnlineState(o.uid) == 2 ? 1 : 0)).ToList();
	}

	static int HourIndex() { return (int)(DateTimeOffset.UtcNow.ToUnixTimeSeconds() / 3600); }
	/// <summary>Seconds until the welfare can be claimed again (0 = now).</summary>
	static int WelfareLeft(MRoleObj r) { long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds(); return r.familyLingTime == HourIndex() ? (int)(3600 - now % 3600) : 0; }

	/// <summary>A 10_2 with only the role (the account area's SendRole): refreshes roleObj (familyId, money), no scene change.</summary>
	static void RefreshRole(long uid)
	{
		Session s = Lobby(uid);
		MRoleObj r;
		if (s != null && Roles.TryGetValue(uid, out r)) SendRole(s, r);
	}

	static void SendFamily(Session s, MFamily f, string tis = null)
	{
		MRoleObj me = SocialRole(s.uid);
		Msg_30_3_ a = new Msg_30_3_ { family = FamilyView(f, s.uid), top = FamilyTop(s.uid), fuLiLenTime = me == null ? 0 : WelfareLeft(me) };
		a.onlines.AddRange(FamilyOnlines(f));
		s.Send(30_03, a, tis);
	}

	static string FamilyNameError(string name)
	{
		if (string.IsNullOrWhiteSpace(name)) return "家族名字不能为空";
		if (name.Trim().Length > FamilyNameMax) return "家族名字不能超过" + FamilyNameMax + "个字";
		if (families.Values.Any(f => f.familyName == name.Trim())) return "家族名字【" + name.Trim() + "】已存在";
		return null;
	}

	/// <summary>r joins f: 30_11 with the new member to the members, 10_2 (familyId) and 30_3 of the family to r.</summary>
	static void FamilyJoin(MFamily f, MRoleObj r, string tell)
	{
		foreach (MFamily o in families.Values) o.adds.RemoveAll(a => a.uid == r.uid);
		MFamilyObj m = new MFamilyObj { uid = r.uid, name = r.name, head = r.head, sex = r.sex, zhiwei = f.familys.Count == 0 ? Leader : Member };
		ToFamily(f, 30_11, new Msg_30_11_ { type = 1, uid = r.uid, role = m });
		f.familys.Add(m);
		r.familyId = f.familyId;
		RefreshRole(r.uid);
		Session s = Lobby(r.uid);
		if (s != null) SendFamily(s, f, tell);
		FamilyNews(f, "【" + r.name + "】加入了家族");
	}

	/// <summary>Takes uid out of the family (left, kicked, disbanded): 30_11 {type 1, uid} to the members and to uid.</summary>
	static void FamilyRemove(MFamily f, long uid, string tell)
	{
		MFamilyObj m = MemberOf(f, uid);
		if (m == null) return;
		ToFamily(f, 30_11, new Msg_30_11_ { type = 1, uid = uid });
		f.familys.Remove(m);
		MRoleObj r = SocialRole(uid);
		if (r != null) r.familyId = 0;
		RefreshRole(uid);
		Session s = Lobby(uid);
		if (s != null && tell != null) s.Tell(30_11, tell);
	}

	static MFamilyZhan FamilyWar()
	{
		DateTime today = DateTime.Today;
		List<int> tod, tom;
		warSignups.TryGetValue(today, out tod);
		warSignups.TryGetValue(today.AddDays(1), out tom);
		Func<IEnumerable<int>, IEnumerable<MFamilyZhanObj>> rows = ids => (ids ?? new List<int>()).Where(families.ContainsKey)
			.Select(id => new MFamilyZhanObj { familyId = id, familyName = families[id].familyName, jifen = families[id].jifen });
		MFamilyZhan z = new MFamilyZhan { baoMingDou = FamilyWarFee };
		z.todays.AddRange(rows(tod).OrderByDescending(o => o.jifen));
		z.tomrrows.AddRange(rows(tom));
		z.jiangjin = z.todays.Count * FamilyWarFee;
		z.jiangjin2 = z.tomrrows.Count * FamilyWarFee;
		return z;
	}

	static void RegisterFamily()
	{
		// 30_1: find a family by id, or (id 0) the recommended one, with the ranking and the creation price.
		On(30_01, (s, m) =>
		{
			int id = Body<Msg_30_1>(m).familyId;
			MFamily f;
			if (id == 0) f = families.Values.Where(o => o.familys.Count < FamilyCap(o)).OrderByDescending(o => o.jifen).ThenByDescending(o => o.familys.Count).FirstOrDefault();
			else families.TryGetValue(id, out f);
			Msg_30_1_ a = new Msg_30_1_ { type = id == 0 ? 1 : 0, createNeedGold = FamilyCreateGold, top = FamilyTop(s.uid) };
			if (f != null)
			{
				FamilyRefresh(f);
				MFamilyObj leader = f.familys.FirstOrDefault(o => o.zhiwei == Leader);
				a.familyId = f.familyId; a.familyName = f.familyName; a.level = f.level;
				if (leader != null) { a.builderUid = leader.uid; a.builderName = leader.name; }
			}
			if (id != 0 && f == null) s.Tell(30_01, "没有找到ID为" + id + "的家族");
			else s.Send(30_01, a);
		});

		// 30_2: create a family (name check, price in gold) -> 10_2 (role with familyId) then 30_3 of the new family.
		On(30_02, (s, m) =>
		{
			string name = Body<Msg_30_2>(m).name;
			MRoleObj me = SocialRole(s.uid);
			if (me == null) return;
			string error = me.familyId != 0 && families.ContainsKey(me.familyId) ? "您已经有家族了" : FamilyNameError(name);
			if (error == null && me.gold < FamilyCreateGold) error = "创建家族需要" + FamilyCreateGold + "欢乐币，您的欢乐币不足";
			if (error != null) { s.Tell(30_02, error); return; }
			me.gold -= FamilyCreateGold;
			MFamily f = new MFamily { familyId = ++lastFamilyId, familyName = name.Trim() };
			families[f.familyId] = f;
			FamilyRefresh(f);
			FamilyJoin(f, me, "家族【" + f.familyName + "】创建成功");
		});

		// 30_3: a family's page (0 = one's own).
		On(30_03, (s, m) =>
		{
			int id = Body<Msg_30_3>(m).familyId;
			MFamily f;
			if (id == 0) f = FamilyOf(s.uid); else families.TryGetValue(id, out f);
			if (f == null) s.Tell(30_03, "该家族不存在");
			else SendFamily(s, f);
		});

		// 30_4: apply to join -> 30_5 to the officers online (or straight in when the family accepts automatically).
		On(30_04, (s, m) =>
		{
			MFamily f;
			MRoleObj me = SocialRole(s.uid);
			if (me == null) return;
			if (!families.TryGetValue(Body<Msg_30_4>(m).familyId, out f)) { s.Tell(30_04, "该家族不存在"); return; }
			if (FamilyOf(me.uid) != null) { s.Tell(30_04, "您已经有家族了"); return; }
			if (f.familys.Count >= FamilyCap(f)) { s.Tell(30_04, "该家族成员已满"); return; }
			if (f.autoBM == 1) { FamilyJoin(f, me, "您已加入家族【" + f.familyName + "】"); return; }
			if (f.adds.Any(a => a.uid == me.uid)) { s.Tell(30_04, "您已经申请过了，请等待审核"); return; }
			MFamilyAddObj add = new MFamilyAddObj { time = EpochMs(), uid = me.uid, name = me.name };
			f.adds.Add(add);
			if (f.adds.Count > 20) f.adds.RemoveAt(0);
			foreach (MFamilyObj o in f.familys.Where(o => o.zhiwei <= Elder)) { Session os = Lobby(o.uid); if (os != null) os.Send(30_05, new Msg_30_5_ { add = add }); }
			s.Tell(30_04, "申请已发送，请等待家族审核");
		});

		// 30_6: leave (a leader with members must hand over or disband first).
		On(30_06, (s, m) =>
		{
			MFamily f = FamilyOf(s.uid);
			MFamilyObj me = MemberOf(f, s.uid);
			if (me == null) { s.Tell(30_06, "您还没有家族"); return; }
			if (me.zhiwei == Leader && f.familys.Count > 1) { s.Tell(30_06, "族长需要先移交族长职位或解散家族"); return; }
			FamilyRemove(f, s.uid, "您已退出家族【" + f.familyName + "】");
			if (f.familys.Count == 0) families.Remove(f.familyId);
			else FamilyNews(f, "【" + me.name + "】退出了家族");
		});

		// 30_7: family chat (or red packet) -> 30_7 to every member online.
		On(30_07, (s, m) =>
		{
			Msg_30_7 req = Body<Msg_30_7>(m);
			MFamily f = FamilyOf(s.uid);
			MRoleObj me = SocialRole(s.uid);
			if (f == null || me == null) { s.Tell(30_07, "您还没有家族"); return; }
			if (string.IsNullOrEmpty(req.tell)) return;
			MFamilyChatObj chat = new MFamilyChatObj { time = EpochMs(), uid = me.uid, name = me.name, tell = req.tell };
			if (req.hongbao > 0)
			{
				RedPacket p = NewRedPacket(s, me, req.hongbao, f.familys.Count, f.familys.Select(o => o.uid));
				if (p == null) return;
				chat.hbuid = p.id;
				SendMoney(me.uid);
			}
			f.chats.Add(chat);
			if (f.chats.Count > 50) f.chats.RemoveAt(0);
			ToFamily(f, 30_07, new Msg_30_7_ { chat = chat });
		});

		// 30_8: claim the hourly welfare -> 30_8 (hour, beans) and 30_23 (countdown to the next hour, beans).
		On(30_08, (s, m) =>
		{
			MFamily f = FamilyOf(s.uid);
			MRoleObj me = SocialRole(s.uid);
			if (f == null || me == null) { s.Tell(30_08, "您还没有家族"); return; }
			if (WelfareLeft(me) > 0) { s.Send(30_23, new Msg_30_23_ { fuLiLenTime = WelfareLeft(me), huanleDou = me.huanLeDou }, "本小时的福利已经领取过了"); return; }
			FamilyRefresh(f);
			me.huanLeDou += f.giveDou;
			me.familyLingTime = HourIndex();
			s.Send(30_08, new Msg_30_8_ { lingquHour = me.familyLingTime, dout = me.huanLeDou });
			s.Send(30_23, new Msg_30_23_ { fuLiLenTime = WelfareLeft(me), huanleDou = me.huanLeDou }, "领取了" + f.giveDou + "欢乐豆整点福利");
		});

		// 30_11: 1 accept / 2 reject a request, 3 kick, 4 promote to elder, 5 demote, 6 hand the leadership over.
		On(30_11, (s, m) =>
		{
			Msg_30_11 req = Body<Msg_30_11>(m);
			MFamily f = FamilyOf(s.uid);
			MFamilyObj me = MemberOf(f, s.uid), other = MemberOf(f, req.uid);
			MRoleObj target = SocialRole(req.uid);
			if (me == null || me.zhiwei > Elder || target == null) { s.Tell(30_11, "您没有权限"); return; }
			if (req.type == 1 || req.type == 2)
			{
				if (f.adds.RemoveAll(a => a.uid == req.uid) == 0) { s.Tell(30_11, "该申请已处理"); return; }
				Session ts = Lobby(req.uid);
				if (req.type == 2) { if (ts != null) ts.Tell(30_11, "家族【" + f.familyName + "】拒绝了您的申请"); return; }
				if (FamilyOf(req.uid) != null) { s.Tell(30_11, "对方已经加入了其他家族"); return; }
				if (f.familys.Count >= FamilyCap(f)) { s.Tell(30_11, "家族成员已满"); return; }
				FamilyJoin(f, target, "您已加入家族【" + f.familyName + "】");
				return;
			}
			if (other == null || other.zhiwei <= me.zhiwei) { s.Tell(30_11, "您没有权限"); return; }
			if (req.type == 3)
			{
				FamilyRemove(f, other.uid, "您被移出了家族【" + f.familyName + "】");
				FamilyNews(f, "【" + other.name + "】被移出了家族");
				return;
			}
			if (me.zhiwei != Leader) { s.Tell(30_11, "只有族长可以这样做"); return; }
			MRoleObj leader = SocialRole(s.uid);
			if (req.type == 4 || req.type == 5)
			{
				if ((req.type == 4) != (other.zhiwei == Member)) { s.Tell(30_11, req.type == 4 ? "对方已经是长老了" : "对方不是长老"); return; }
				other.zhiwei = req.type == 4 ? Elder : Member;
				FamilyNews(f, "【" + other.name + "】" + (req.type == 4 ? "被提升为长老" : "被取消了长老职位"));
			}
			else if (req.type == 6)
			{
				if (leader.gold < FamilyTransferGold) { s.Tell(30_11, "移交族长需要" + FamilyTransferGold + "欢乐币，您的欢乐币不足"); return; }
				leader.gold -= FamilyTransferGold;
				SendMoney(leader.uid);
				other.zhiwei = Leader;
				me.zhiwei = Elder;
				ToFamily(f, 30_11, new Msg_30_11_ { type = 6, uid = me.uid, role = me });
				FamilyNews(f, "【" + me.name + "】把族长职位移交给了【" + other.name + "】");
			}
			else return;
			ToFamily(f, 30_11, new Msg_30_11_ { type = req.type, uid = other.uid, role = other });
		});

		// 30_12: the notice (officers) -> 30_12 to the members.
		On(30_12, (s, m) =>
		{
			MFamily f = FamilyOf(s.uid);
			MFamilyObj me = MemberOf(f, s.uid);
			if (me == null || me.zhiwei > Elder) { s.Tell(30_12, "您没有权限"); return; }
			f.gonggao = Body<Msg_30_12>(m).gonggao ?? "";
			ToFamily(f, 30_12, new Msg_30_12_ { gongao = f.gonggao });
		});

		// 30_13: the info buttons of the family page (tis only).
		On(30_13, (s, m) =>
		{
			Msg_30_13 req = Body<Msg_30_13>(m);
			MFamily f;
			if (!families.TryGetValue(req.familyId, out f)) { s.Tell(30_13, "该家族不存在"); return; }
			FamilyRefresh(f);
			MFamilyObj me = MemberOf(f, s.uid);
			string[] tells =
			{
				"家族等级" + f.level + "，成员上限" + FamilyCap(f) + "人；家族积分每满1000000升一级",
				"家族成员每小时可领取" + f.giveDou + "欢乐豆整点福利（每级500）",
				"家族积分" + f.jifen + "，来自成员向家族仓库的捐献",
				"您的家族贡献：" + (me == null ? 0 : me.jifen),
				"成员星级按累计贡献计算，每100000贡献升一星",
			};
			s.Tell(30_13, req.type >= 0 && req.type < tells.Length ? tells[req.type] : "家族【" + f.familyName + "】");
		});

		// 30_14: donate beans to the warehouse -> 30_14 (warehouse) to the members + 10_11 to the donor.
		On(30_14, (s, m) =>
		{
			int num = Body<Msg_30_14>(m).num;
			MFamily f = FamilyOf(s.uid);
			MFamilyObj me = MemberOf(f, s.uid);
			MRoleObj r = SocialRole(s.uid);
			if (me == null || r == null) { s.Tell(30_14, "您还没有家族"); return; }
			if (num <= 0 || r.huanLeDou < num) { s.Tell(30_14, "您的欢乐豆不足"); return; }
			r.huanLeDou -= num;
			f.dou += num;
			f.jifen += num;
			me.jifen += num;
			FamilyRefresh(f);
			SendMoney(r.uid);
			ToFamily(f, 30_14, new Msg_30_14_ { num = f.dou });
			FamilyNews(f, "【" + r.name + "】向家族仓库捐献了" + num + "欢乐豆");
		});

		// 30_15: the family war lists; 30_16: sign up for tomorrow (fee from the warehouse) -> 30_16 (warehouse) + 30_15.
		On(30_15, (s, m) => s.Send(30_15, new Msg_30_15_ { zhan = FamilyWar() }));
		On(30_16, (s, m) =>
		{
			MFamily f = FamilyOf(s.uid);
			MFamilyObj me = MemberOf(f, s.uid);
			if (me == null || me.zhiwei > Elder) { s.Tell(30_16, me == null ? "您还没有家族" : "只有族长和长老可以报名"); return; }
			DateTime day = DateTime.Today.AddDays(1);
			List<int> list;
			if (!warSignups.TryGetValue(day, out list)) warSignups[day] = list = new List<int>();
			if (list.Contains(f.familyId)) { s.Tell(30_16, "您的家族已经报名了"); return; }
			if (f.dou < FamilyWarFee) { s.Tell(30_16, "家族仓库欢乐豆不足" + FamilyWarFee); return; }
			f.dou -= FamilyWarFee;
			list.Add(f.familyId);
			foreach (DateTime old in warSignups.Keys.Where(d => d < DateTime.Today).ToList()) warSignups.Remove(old);
			ToFamily(f, 30_16, new Msg_30_14_ { num = f.dou });
			s.Send(30_15, new Msg_30_15_ { zhan = FamilyWar() }, "报名成功，明天参加家族战");
			FamilyNews(f, "【" + me.name + "】为家族报名了明天的家族战");
		});
		On(30_17, (s, m) => s.Tell(30_17, "今日奖金" + FamilyWar().jiangjin + "豆，由参战家族的报名费组成，按排名发放"));
		On(30_20, (s, m) => s.Tell(30_20, "参战家族按家族积分排名，家族积分来自成员的捐献"));
		On(30_21, (s, m) => s.Tell(30_21, "报名费" + FamilyWarFee + "豆由家族仓库扣除，报名后第二天参战"));

		// 30_18: disband (leader) -> 30_11 {type 1, own uid} and 10_2 to every member.
		On(30_18, (s, m) =>
		{
			MFamily f = FamilyOf(s.uid);
			MFamilyObj me = MemberOf(f, s.uid);
			if (me == null || me.zhiwei != Leader) { s.Tell(30_18, "只有族长可以解散家族"); return; }
			foreach (MFamilyObj o in f.familys.ToList())
			{
				f.familys.Remove(o);
				MRoleObj r = SocialRole(o.uid);
				if (r != null) r.familyId = 0;
				Session os = Lobby(o.uid);
				if (os != null) os.Send(30_11, new Msg_30_11_ { type = 1, uid = o.uid }, "家族【" + f.familyName + "】已解散");
				RefreshRole(o.uid);
			}
			families.Remove(f.familyId);
		});

		// 30_19: rename (leader) -> 30_19 to the members.
		On(30_19, (s, m) =>
		{
			string name = Body<Msg_30_19>(m).name;
			MFamily f = FamilyOf(s.uid);
			MFamilyObj me = MemberOf(f, s.uid);
			if (me == null || me.zhiwei != Leader) { s.Tell(30_19, "只有族长可以修改家族名字"); return; }
			string error = FamilyNameError(name);
			if (error != null) { s.Tell(30_19, error); return; }
			f.familyName = name.Trim();
			ToFamily(f, 30_19, new Msg_30_19_ { name = f.familyName });
			FamilyNews(f, "家族改名为【" + f.familyName + "】");
		});

		// 30_22: the members online; 30_24: accept applications automatically (leader).
		On(30_22, (s, m) =>
		{
			MFamily f = FamilyOf(s.uid);
			if (f == null) { s.Tell(30_22, "您还没有家族"); return; }
			Msg_30_22_ a = new Msg_30_22_();
			a.onlines.AddRange(FamilyOnlines(f));
			s.Send(30_22, a);
		});
		On(30_24, (s, m) =>
		{
			MFamily f = FamilyOf(s.uid);
			MFamilyObj me = MemberOf(f, s.uid);
			if (me != null && me.zhiwei == Leader) f.autoBM = Body<Msg_30_24>(m).auto == 1 ? 1 : 0;
		});
	}
}
