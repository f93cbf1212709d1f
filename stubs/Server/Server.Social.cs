// Servers stand-in (not the real game server): friends, profiles, likes and eggs, gifts, private and world chat,
// room invites and red packets (group 20, and 10_9/35/36/37/56/57/65). State in memory, built from Roles.
using System;
using System.Collections.Generic;
using System.Linq;
using game;
using game.GFriend;
using game.GUser;
using game.GMsg;

public static partial class Server
{
	/// <summary>Friends of each player: friend uid -> note (20_15). Friendship is kept both ways.</summary>
	static readonly Dictionary<long, Dictionary<long, string>> friendNotes = new Dictionary<long, Dictionary<long, string>>();
	/// <summary>Open friend (20_1 type 6) and couple (type 8) requests: (from, to).</summary>
	static readonly HashSet<(long, long)> friendAsks = new HashSet<(long, long)>(), coupleAsks = new HashSet<(long, long)>();
	/// <summary>Private messages each player received or sent (20_8), the newest 50.</summary>
	static readonly Dictionary<long, List<Msg_20_7_>> privateChats = new Dictionary<long, List<Msg_20_7_>>();
	static readonly Dictionary<long, RedPacket> redPackets = new Dictionary<long, RedPacket>();
	static long lastRedPacketId;

	class RedPacket
	{
		public long id, from;
		/// <summary>The shares not taken yet; gets holds uid*10000+amount of those taken (10_36).</summary>
		public List<int> shares;
		public int num;
		public readonly List<long> gets = new List<long>();
		/// <summary>Who may open it; null = everyone (world chat).</summary>
		public HashSet<long> audience;
	}

	/// <summary>Set by the room area: 20_1 type 7, the sender asks to have uid removed from the table.</summary>
	public static Action<Session, long> KickFromTable;

	static readonly int[] likePricesBeans = { 1000, 9000, 95000 }, likePricesGold = { 10, 90, 900 }, likeCounts = { 1, 9, 99 };
	static readonly int[] eggPricesBeans = { 2000, 10000 }, eggPricesGold = { 20, 100 }, eggCounts = { 1, 5 };
	const int WorldPacketShares = 10;

	public static long EpochMs() { return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(); }

	/// <summary>A player's role, or a stand-in player's (the room area's StandIns), or null.</summary>
	static MRoleObj SocialRole(long uid) { MRoleObj r; return Roles.TryGetValue(uid, out r) || StandIns.TryGetValue(uid, out r) ? r : null; }

	/// <summary>1 = in the lobby, 2 = at a table, 0 = offline or invisible (MSeeOtherObj.online).</summary>
	public static int OnlineState(long uid) { return Invisible(uid) ? 0 : Room(uid) != null ? 2 : Lobby(uid) != null ? 1 : 0; }

	static Dictionary<long, string> NotesOf(long uid)
	{
		Dictionary<long, string> d;
		if (!friendNotes.TryGetValue(uid, out d)) friendNotes[uid] = d = new Dictionary<long, string>();
		return d;
	}

	static bool AreFriends(long a, long b) { return NotesOf(a).ContainsKey(b); }

	static MFriendObj FriendObj(MRoleObj r)
	{
		return new MFriendObj { uid = r.uid, name = r.name, sex = r.sex, head = r.head, level = LevelOf(r.uid), vipLevel = VipOf(r) };
	}

	static int VipOf(MRoleObj r) { return r.vipLenTime > 0 ? r.vipLev : 0; }

	/// <summary>
	/// The friends list as the client keeps it (10_2 friends): the first 4 entries are recommended players, the rest are
	/// the player's friends. Recommended are 4 different players: other players (online and not yet friends first), then
	/// the room area's stand-in players, new ones where fewer are known, so that no friend (now or added later by 20_4)
	/// slides into the first 4.
	/// </summary>
	public static List<MFriendObj> FriendsOf(long uid)
	{
		List<MFriendObj> list = new List<MFriendObj>();
		List<MRoleObj> others = Roles.Values.Where(r => r.uid != uid && !GameUtils.isMachine(r.uid))
			.OrderBy(r => AreFriends(uid, r.uid)).ThenBy(r => OnlineState(r.uid) == 0).ThenByDescending(r => r.uid)
			.Concat(StandIns.Values).ToList();
		List<MFriendObj> mine = NotesOf(uid).Keys.Select(SocialRole).Where(r => r != null).Select(FriendObj).ToList();
		while (others.Count < 4) others.Add(StandIn().role);
		for (int i = 0; i < 4; i++) list.Add(FriendObj(others[i]));
		list.AddRange(mine);
		return list;
	}

	/// <summary>Another player's profile as 20_1 shows it, seen by viewer.</summary>
	static MSeeOtherObj SeeOtherObj(long viewer, MRoleObj r)
	{
		MSeeOtherObj o = new MSeeOtherObj
		{
			uid = r.uid, name = r.name, sex = r.sex, head = r.head, vipLevel = VipOf(r), age = r.age, level = LevelOf(r.uid),
			xinLevel = Math.Min(5, 1 + r.zhanNum / 100), winNum = r.winNum, falseNum = r.falseNum, zhanNum = r.zhanNum,
			chouNum = r.chouNum, jifen = r.jiFen, jifenName = TitleOf(r.jiFen), sign = r.sign, online = GameUtils.isMachine(r.uid) ? 2 : OnlineState(r.uid),
			isFriend = AreFriends(viewer, r.uid) ? 1 : 0, qianshouUid = r.qianshouUid, familyId = r.familyId,
			familyName = FamilyNameOf(r.familyId),
		};
		o.cj1 = r.cj1 == 0 ? null : r.cjList.FirstOrDefault(c => c.id == r.cj1);
		o.cj2 = r.cj2 == 0 ? null : r.cjList.FirstOrDefault(c => c.id == r.cj2);
		o.cj3 = r.cj3 == 0 ? null : r.cjList.FirstOrDefault(c => c.id == r.cj3);
		return o;
	}

	/// <summary>A chat line from r (20_7 answer); head carries sex*100+head as MessageObj reads it.</summary>
	static Msg_20_7_ ChatLine(MRoleObj r, string tell, int type)
	{
		return new Msg_20_7_ { uid = r.uid, name = r.name, tell = tell ?? "", type = type, time = EpochMs(), head = r.sex * 100 + r.head, color = Math.Min(7, VipOf(r)) };
	}

	/// <summary>Keeps a private line in the history of uid (20_8) and sends it to uid when online.</summary>
	static void ToPrivate(long uid, Msg_20_7_ line, bool notice)
	{
		List<Msg_20_7_> list;
		if (!privateChats.TryGetValue(uid, out list)) privateChats[uid] = list = new List<Msg_20_7_>();
		list.Add(line);
		if (list.Count > 50) list.RemoveAt(0);
		Session s = Lobby(uid);
		if (s == null) return;
		s.Send(20_07, line);
		if (notice) s.Send(10_50, new Msg_10_50_ { uid = line.uid, name = line.name, tips = line.hbuid != 0 ? "[红包]" + line.tell : line.tell });
	}

	/// <summary>Takes gold from the sender (the caller sends 10_11) and splits it into num random shares (each 1..9999); null when not allowed.</summary>
	static RedPacket NewRedPacket(Session s, MRoleObj me, int gold, int num, IEnumerable<long> audience)
	{
		if (num < 1 || gold < num || gold > num * 9999) { s.Tell(20_07, "红包金额需在" + num + "到" + num * 9999 + "币之间"); return null; }
		if (me.gold < gold) { s.Tell(20_07, "您的欢乐币不足"); return null; }
		me.gold -= gold;
		Random rnd = new Random();
		List<int> shares = new List<int>();
		int left = gold;
		for (int i = num; i > 1; i--)
		{
			int max = Math.Min(9999, Math.Min(left - (i - 1), 2 * left / i));
			int share = Math.Max(1, rnd.Next(1, Math.Max(1, max) + 1));
			share = Math.Max(share, left - (i - 1) * 9999);
			shares.Add(share);
			left -= share;
		}
		shares.Add(left);
		RedPacket p = new RedPacket { id = ++lastRedPacketId, from = me.uid, shares = shares, num = num, audience = audience == null ? null : new HashSet<long>(audience) };
		redPackets[p.id] = p;
		return p;
	}

	static void RegisterSocial()
	{
		// 20_1: profile, like, egg, accept / delete / ask friend, kick (room area), couple request.
		On(20_01, (s, m) =>
		{
			Msg_20_1 req = Body<Msg_20_1>(m);
			MRoleObj me = SocialRole(s.uid), other = SocialRole(req.uid);
			if (req.type == 7) { if (KickFromTable != null) KickFromTable(s, req.uid); else s.Tell(20_01, "对方不在您的房间"); return; }
			if (me == null) return;
			if (other == null) { s.Tell(20_01, "该玩家不存在"); return; }
			Session os = Lobby(other.uid);
			switch (req.type)
			{
				case 1:
					s.Send(20_01, new Msg_20_1_ { role = SeeOtherObj(me.uid, other) });
					break;
				case 2:
				case 3:
					if (req.type == 2) other.zhanNum++; else other.chouNum++;
					if (os != null) os.Send(req.type == 2 ? 20_02 : 20_03, new Msg_20_2_ { uid = me.uid, num = req.type == 2 ? other.zhanNum : other.chouNum });
					break;
				case 4:
					if (!friendAsks.Remove((other.uid, me.uid))) { s.Tell(20_01, "好友请求已失效"); return; }
					if (AreFriends(me.uid, other.uid)) { s.Tell(20_01, "你们已经是好友了"); return; }
					if (!HasRoomForFriend(me) || !HasRoomForFriend(other)) { s.Tell(20_01, "好友数量已达上限"); return; }
					NotesOf(me.uid)[other.uid] = "";
					NotesOf(other.uid)[me.uid] = "";
					s.Send(20_04, new Msg_20_4_ { role = FriendObj(other) }, "你和【" + other.name + "】已成为好友");
					if (os != null) os.Send(20_04, new Msg_20_4_ { role = FriendObj(me) }, "【" + me.name + "】同意了您的好友请求");
					break;
				case 5:
					NotesOf(me.uid).Remove(other.uid);
					NotesOf(other.uid).Remove(me.uid);
					s.Send(20_05, new Msg_20_5_ { uid = other.uid });
					if (os != null) os.Send(20_05, new Msg_20_5_ { uid = me.uid });
					break;
				case 6:
					if (other.uid == me.uid || GameUtils.isMachine(other.uid)) { s.Tell(20_01, "不能添加该玩家为好友"); return; }
					if (AreFriends(me.uid, other.uid)) { s.Tell(20_01, "对方已经是您的好友"); return; }
					if (!HasRoomForFriend(me)) { s.Tell(20_01, "您的好友数量已达上限"); return; }
					friendAsks.Add((me.uid, other.uid));
					ToPrivate(other.uid, ChatLine(me, "【" + me.name + "】请求添加您为好友", 1), true);
					s.Tell(20_01, "好友请求已发送，等待对方同意");
					break;
				case 8:
					if (other.uid == me.uid || GameUtils.isMachine(other.uid)) { s.Tell(20_01, "不能向该玩家发出签收请求"); return; }
					if (me.qianshouUid != 0 || other.qianshouUid != 0) { s.Tell(20_01, me.qianshouUid != 0 ? "您已经签收了" : "对方已经签收了"); return; }
					coupleAsks.Add((me.uid, other.uid));
					Msg_20_7_ ask = ChatLine(me, "【" + me.name + "】想与您签收", 8);
					ask.buts = "同意&拒绝";
					ToPrivate(other.uid, ask, true);
					s.Tell(20_01, "签收请求已发送");
					break;
			}
		});

		// 20_6: search a player by nickname -> that player's profile.
		On(20_06, (s, m) =>
		{
			string name = (Body<Msg_20_6>(m).name ?? "").Trim();
			MRoleObj other = Roles.Values.FirstOrDefault(r => r.name == name && r.uid != s.uid && !GameUtils.isMachine(r.uid));
			if (other == null) s.Tell(20_06, "没有找到昵称为【" + name + "】的玩家");
			else s.Send(20_01, new Msg_20_1_ { role = SeeOtherObj(s.uid, other) });
		});

		// 20_7: world chat (uid 0, one speaker, to everyone who has not blocked it) or private chat (target + echo).
		On(20_07, (s, m) =>
		{
			Msg_20_7 req = Body<Msg_20_7>(m);
			MRoleObj me = SocialRole(s.uid);
			if (me == null || string.IsNullOrEmpty(req.tell)) return;
			if (req.uid == 0)
			{
				if (me.labaNum <= 0) { s.Tell(20_07, "您的喇叭数量不足，请到商城购买"); return; }
				Msg_20_7_ line = ChatLine(me, req.tell, 100);
				if (req.hongbao > 0)
				{
					RedPacket p = NewRedPacket(s, me, req.hongbao, WorldPacketShares, null);
					if (p == null) return;
					line.hbuid = p.id;
				}
				me.labaNum--;
				me.setWorldChat = 0;
				foreach (Session o in Sessions.Where(o => !o.room && o.uid != 0).ToList())
				{
					MRoleObj r = SocialRole(o.uid);
					if (r != null && r.setWorldChat == 0) o.Send(20_07, line);
				}
				SendMoney(me.uid);
				return;
			}
			MRoleObj other = SocialRole(req.uid);
			if (other == null || other.uid == me.uid || GameUtils.isMachine(other.uid)) { s.Tell(20_07, "无法给该玩家发送私聊"); return; }
			Msg_20_7_ msg = ChatLine(me, req.tell, 0);
			if (req.hongbao > 0)
			{
				RedPacket p = NewRedPacket(s, me, req.hongbao, 1, new[] { other.uid });
				if (p == null) return;
				msg.hbuid = p.id;
				SendMoney(me.uid);
			}
			ToPrivate(other.uid, msg, true);
			// The sender's copy names the partner, so that reopening the chat keeps replying to them (UISiLiao.init).
			Msg_20_7_ echo = ChatLine(me, req.tell, 0);
			echo.uid = other.uid;
			echo.name = "我→" + other.name;
			echo.hbuid = msg.hbuid;
			ToPrivate(me.uid, echo, false);
			if (Lobby(other.uid) == null) s.Tell(20_07, "对方不在线，上线后可看到您的消息");
		});

		// 20_8: the private chat history up to this login (what came since was pushed, and the client keeps it); 10_65: clear it.
		On(20_08, (s, m) =>
		{
			List<Msg_20_7_> list;
			Msg_20_8_ a = new Msg_20_8_();
			MRoleObj me = SocialRole(s.uid);
			if (me != null && privateChats.TryGetValue(s.uid, out list)) a.chats.AddRange(list.Where(l => l.time < me.loginTime));
			s.Send(20_08, a);
		});
		On(10_65, (s, m) => privateChats.Remove(s.uid));

		// 10_9: the friends one can invite to one's room (those online).
		On(10_09, (s, m) =>
		{
			Msg_10_9_ a = new Msg_10_9_();
			a.friends.AddRange(NotesOf(s.uid).Keys.Where(u => OnlineState(u) != 0).Select(SocialRole).Where(r => r != null).Select(FriendObj));
			s.Send(10_09, a);
		});

		// 20_9: invite friends to a room -> a type 2 line to each invitee (tid = server id).
		On(20_09, (s, m) =>
		{
			Msg_20_9 req = Body<Msg_20_9>(m);
			MRoleObj me = SocialRole(s.uid);
			if (me == null) return;
			int sent = 0;
			foreach (long uid in req.uids.Distinct())
			{
				if (SocialRole(uid) == null || uid == me.uid || GameUtils.isMachine(uid)) continue;
				Msg_20_7_ line = ChatLine(me, "【" + me.name + "】邀请您进入房间一起游戏", 2);
				line.tid = ServerIdOf(me.uid);
				ToPrivate(uid, line, true);
				sent++;
			}
			s.Tell(20_09, sent > 0 ? "邀请已发送" : "没有可邀请的玩家");
		});

		// 20_10: a custom button of a chat line; the couple request's 同意 / 拒绝.
		On(20_10, (s, m) =>
		{
			Msg_20_10 req = Body<Msg_20_10>(m);
			MRoleObj me = SocialRole(s.uid), other = SocialRole(req.uid);
			if (me == null || other == null || req.type != 8 || !coupleAsks.Remove((other.uid, me.uid))) { s.Tell(20_10, "该消息已失效"); return; }
			Session os = Lobby(other.uid);
			if (req.but != "同意") { if (os != null) os.Tell(20_10, "【" + me.name + "】拒绝了您的签收请求"); s.Tell(20_10, "已拒绝"); return; }
			if (me.qianshouUid != 0 || other.qianshouUid != 0) { s.Tell(20_10, "对方或您已经签收了"); return; }
			me.qianshouUid = other.uid;
			other.qianshouUid = me.uid;
			s.Tell(20_10, "您与【" + other.name + "】签收成功");
			if (os != null) os.Tell(20_10, "【" + me.name + "】同意了您的签收请求");
		});

		// 20_11: give gold to a player -> 10_11 to both and a line to the receiver.
		On(20_11, (s, m) =>
		{
			Msg_20_11 req = Body<Msg_20_11>(m);
			MRoleObj me = SocialRole(s.uid), other = SocialRole(req.uid);
			if (me == null) return;
			if (other == null || other.uid == me.uid || GameUtils.isMachine(other.uid)) { s.Tell(20_11, "无法赠送给该玩家"); return; }
			if (req.num <= 0 || me.gold < req.num) { s.Tell(20_11, "您的欢乐币不足"); return; }
			me.gold -= req.num;
			other.gold += req.num;
			SendMoney(me.uid);
			SendMoney(other.uid);
			ToPrivate(other.uid, ChatLine(me, "【" + me.name + "】赠送给您" + req.num + "欢乐币", 0), true);
			s.Tell(20_11, "成功赠送【" + other.name + "】" + req.num + "欢乐币");
		});

		// 20_12: likes (type 0: 1/9/99) or eggs (type 1: 1/5), paid in beans (paytype 0) or gold (1).
		On(20_12, (s, m) =>
		{
			Msg_20_12 req = Body<Msg_20_12>(m);
			MRoleObj me = SocialRole(s.uid), other = SocialRole(req.uid);
			if (me == null) return;
			if (other == null || other.uid == me.uid) { s.Tell(20_12, "不能给自己点赞或扔蛋"); return; }
			bool like = req.type == 0;
			int i = Array.IndexOf(like ? likeCounts : eggCounts, req.num);
			if (i < 0) { s.Tell(20_12, "数量不正确"); return; }
			int price = (req.paytype == 1 ? (like ? likePricesGold : eggPricesGold) : (like ? likePricesBeans : eggPricesBeans))[i];
			if ((req.paytype == 1 ? me.gold : me.huanLeDou) < price) { s.Tell(20_12, req.paytype == 1 ? "您的欢乐币不足" : "您的欢乐豆不足"); return; }
			if (req.paytype == 1) me.gold -= price; else me.huanLeDou -= price;
			if (like) other.zhanNum += req.num; else other.chouNum += req.num;
			SendMoney(me.uid);
			Session os = Lobby(other.uid);
			if (os != null) os.Send(like ? 20_02 : 20_03, new Msg_20_2_ { uid = me.uid, num = like ? other.zhanNum : other.chouNum }, "【" + me.name + "】" + (like ? "给您点了" + req.num + "个赞" : "扔了您" + req.num + "个臭蛋"));
			s.Tell(20_12, like ? "您给【" + other.name + "】点了" + req.num + "个赞" : "您扔了【" + other.name + "】" + req.num + "个臭蛋");
		});

		// 20_14: a red packet to the players the client names at the sender's table -> 60_30 with hbid to the table (room area's TableChat).
		On(20_14, (s, m) =>
		{
			Msg_20_14 req = Body<Msg_20_14>(m);
			MRoleObj me = SocialRole(s.uid);
			Table table = TableOf(s.uid);
			List<long> uids = req.uids.Where(u => !GameUtils.isMachine(u) && Room(u) != null && table != null && TableOf(u) == table).Distinct().ToList();
			if (me == null || Room(me.uid) == null || uids.Count == 0) { s.Tell(20_14, "没有可以领取红包的玩家"); return; }
			RedPacket p = NewRedPacket(s, me, req.hongbao, uids.Count, uids);
			if (p == null) return;
			SendMoney(me.uid);
			TableChat(me.uid, req.message, p.id);
		});

		// 20_15: a friend's note (kept for 10_57).
		On(20_15, (s, m) =>
		{
			Msg_20_15 req = Body<Msg_20_15>(m);
			Dictionary<long, string> notes = NotesOf(s.uid);
			if (notes.ContainsKey(req.uid)) notes[req.uid] = req.beizhu ?? "";
		});

		// 10_56: the friends online; 10_57: every friend with the notes.
		On(10_56, (s, m) =>
		{
			Msg_10_56_ a = new Msg_10_56_ { type = 1 };
			a.onlines.AddRange(NotesOf(s.uid).Keys.Where(u => OnlineState(u) != 0).Select(SocialRole).Where(r => r != null).Select(FriendObj));
			s.Send(10_56, a);
		});
		On(10_57, (s, m) =>
		{
			Msg_10_57_ a = new Msg_10_57_ { roleFriend = new MRoleFriendObj() };
			foreach (KeyValuePair<long, string> f in NotesOf(s.uid))
			{
				MRoleObj r = SocialRole(f.Key);
				if (r == null) continue;
				a.friends.Add(FriendObj(r));
				a.roleFriend.friends.Add(new MFriendSaveObj { uid = f.Key, beizhu = f.Value });
			}
			s.Send(10_57, a);
		});

		// 10_35: look at a red packet; 10_37: open it (one share); 10_36: who took what.
		On(10_35, (s, m) =>
		{
			RedPacket p;
			if (!redPackets.TryGetValue(Body<Msg_10_35>(m).uid, out p)) { s.Tell(10_35, "红包不存在"); return; }
			MRoleObj from = SocialRole(p.from);
			long mine = p.gets.FirstOrDefault(g => g / 10000 == s.uid);
			s.Send(10_35, new Msg_10_35_
			{
				hbuid = p.id, state = p.shares.Count == 0 || (p.audience != null && !p.audience.Contains(s.uid)) ? 1 : 0, uid = p.from,
				head = from == null ? 0 : from.head, sex = from == null ? 0 : from.sex, name = from == null ? "" : from.name, igetgold = (int)(mine % 10000),
			});
		});
		On(10_37, (s, m) =>
		{
			RedPacket p;
			MRoleObj me = SocialRole(s.uid);
			if (me == null || !redPackets.TryGetValue(Body<Msg_10_37>(m).hbuid, out p)) { s.Tell(10_37, "红包不存在"); return; }
			if (p.audience != null && !p.audience.Contains(me.uid)) { s.Tell(10_37, "这个红包不是发给您的"); return; }
			if (p.gets.Any(g => g / 10000 == me.uid)) { s.Tell(10_37, "您已经领取过这个红包了"); return; }
			if (p.shares.Count == 0) { s.Tell(10_37, "红包已被抢光了"); return; }
			int share = p.shares[0];
			p.shares.RemoveAt(0);
			p.gets.Add(me.uid * 10000 + share);
			me.gold += share;
			s.Send(10_37, new Msg_10_37_ { gold = me.gold, getGold = share });
		});
		On(10_36, (s, m) =>
		{
			RedPacket p;
			if (!redPackets.TryGetValue(Body<Msg_10_36>(m).hbuid, out p)) { s.Tell(10_36, "红包不存在"); return; }
			Msg_10_36_ a = new Msg_10_36_ { hb = new MHongBaoObj { uid = p.id, num = p.num } };
			a.hb.gets.AddRange(p.gets);
			foreach (long g in p.gets)
			{
				MRoleObj r = SocialRole(g / 10000);
				a.gets.Add(new MTopObj { uid = g / 10000, name = r == null ? "" : r.name, value = (int)(g % 10000) });
			}
			s.Send(10_36, a);
		});
	}

	/// <summary>Friend cap as UIDelFriend shows it: 30, plus 20 per VIP level while VIP lasts.</summary>
	static bool HasRoomForFriend(MRoleObj r) { return NotesOf(r.uid).Count < 30 + 20 * VipOf(r); }
}
