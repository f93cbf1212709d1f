/*
 * Drives the lobby scene of an in-process client against the server double and checks what its
 * console dump shows. Most tests log a guest in, click a menu entry, then poll with Until,
 * UntilShown or Shown until the panel settles. Server-side changes reach the client in two ways:
 * Client.Change with a money push, or Push, which sends a protobuf message on the player's lobby
 * connection under Server.Gate. Uid reads the role the client last logged in, so every helper that
 * uses it needs a finished Guest() first.
 */
using game;
using game.GUser;
using ProtoBuf;
using UnityEngine;
using Xunit;

/// <summary>The lobby's jobs (jobs.md B1-B12) through the client as the start joins it.</summary>
public class LobbyTests
{
	/// <summary>
	/// Tiles is the zone-tile panel under the main menu, where each xuanquN child is one zone.
	/// </summary>
	const string UI = "MainScene/Camera/UI", Menu = UI + "/MainMenu", Tiles = Menu + "/UIXuanQu";

	/// <summary>
	/// Reads the static client state, so it names whichever role logged in last in this process. It
	/// is meaningless before a Guest() call.
	/// </summary>
	internal static long Uid { get { return Game.role.roleObj.uid; } }

	/// <summary>A message the server pushes to the player's lobby connection.</summary>
	static void Push(int evt, IExtensible body) { lock (Server.Gate) Server.Lobby(Uid).Send(evt, body); }

	/// <summary>
	/// Find is checked first, so the text test runs only once the object at path exists. The call
	/// keeps polling until both hold, and returns false if time runs out.
	/// </summary>
	internal static bool Shown(Client c, string path, string what) { return c.Until(() => c.Find(path) != null && c.Show(path).Contains(what)); }

	/// <summary>A guest of an earlier session (offline now): the server's copy of its role.</summary>
	internal static MRoleObj OtherGuest()
	{
		// Disposing the client at the end of the using block leaves this guest offline, which the
		// profile tests rely on when they expect an offline tip.
		using (Client a = new Client())
		{
			a.Guest();
			// This runs inside the using block, while Uid still names this guest. After disposal a
			// later Guest() would change it.
			lock (Server.Gate) return Server.Roles[Uid];
		}
	}

	[Fact]
	public void LobbyShowsTheRoleAndFollowsThePushes()
	{
		using (Client c = new Client())
		{
			c.Guest();
			// The lobby's initial state is asserted only after the level label has appeared, so
			// the tile, badge and particle checks see a finished lobby.
			Assert.True(c.UntilShown("lab_roleLevel [UILabel] label=\"Lv.1\""));
			string s = c.Show("MainScene");
			Assert.Contains(Tiles + "/xuanqu4/lab_online [UILabel] label=\"空闲\"", s);
			Assert.Contains(UI + "/obj_huodongTipNum/num [UILabel] label=\"4\"", s);
			Assert.NotNull(c.Find(Menu + "/obj_xiaoHuaTips"));
			Assert.Null(c.Find(UI + "/particleSys"));

			// The change alone does not reach the client; SendMoney pushes the money so the top
			// bar refreshes. The Lv.2 check follows from winNum 5: at the 20 experience per win
			// quoted by the level tip, 5 wins make the 100 needed at Lv.1.
			Client.Change(Uid, r => { r.huanLeDou = 23456; r.winNum = 5; Server.SendMoney(r.uid); });
			Assert.True(c.UntilShown("lab_roleLevel [UILabel] label=\"Lv.2\""));
			Assert.True(c.UntilShown("Dou/lab_dou [UILabel] label=\"23456\""));
			Msg_10_52_ onlines = new Msg_10_52_();
			// Entries map to tiles in order. The second entry, 7, is expected as the number on
			// xuanqu2. The first, 0, leaves xuanqu1 with a word rather than a count.
			onlines.onlines.AddRange(new[] { 0, 7, -1, 3 });
			Push(10_52, onlines);
			Assert.True(c.UntilShown(Tiles + "/xuanqu2/lab_online [UILabel] label=\"7\""));
			Assert.Contains(Tiles + "/xuanqu1/lab_online [UILabel] label=\"热闹\"", c.Show(Tiles));
			Push(10_42, new Msg_10_42_ { state = 1, sex = 1 }); // its handler fails with the profile closed; the next push still comes
			// 0xFF0000 splits into red 0xFF and green and blue 0. Scaled to 0..1, that gives
			// Color(1, 0, 0) on the particle sprite.
			Push(10_14, new Msg_10_14_ { particleColor = 0xFF0000 });
			Assert.True(c.Until(() => c.Find(UI + "/particleSys") != null));
			Assert.Equal(new Color(1, 0, 0), c.Find(UI + "/particleSys").GetComponent<UIParticleSys>().spx_particle.color);
		}
	}

	[Fact]
	public void LevelButtonTellsTheExperience()
	{
		using (Client c = new Client())
		{
			c.Guest();
			c.Do("click " + UI + " ClickOnLevel");
			// A fresh guest is expected at Lv.1 with 0 of 100 experience.
			Assert.StartsWith("您当前等级Lv.1,经验0/100。每局胜利+20经验,失败+10经验。", c.Tip());
		}
	}

	[Fact]
	public void ServerButtonSwitchesTheAreaAndRebuildsTheZones()
	{
		using (Client c = new Client())
		{
			c.Guest();
			// The guest starts in area 3. The click moves it to area 1, and the choice is stored
			// in PlayerPrefs under set_serverid.
			Assert.Contains("sprite=\"icon_server3\"", c.Show(Menu + "/spx_servername"));
			c.Do("click " + Tiles + " ClickOnServerName");
			Assert.StartsWith("您已进入1区", c.Tip());
			Assert.Contains("sprite=\"icon_server1\"", c.Show(Menu + "/spx_servername"));
			Assert.Equal(1, PlayerPrefs.GetInt("set_serverid"));
			// The zone tiles are rebuilt after the switch, so the child count and the xuanqu4
			// title are read only after this short wait.
			c.Do("wait 0.1");
			Assert.Equal(4, c.Find(Tiles).transform.childCount);
			Assert.Contains(Tiles + "/xuanqu4/spx_title [UISprite] sprite=\"icon_qu4\"", c.Show(Tiles));
		}
	}

	[Fact]
	public void ActivitiesShowTheEventsAndClearTheBadge()
	{
		using (Client c = new Client())
		{
			c.Guest();
			c.Do("click " + Menu + " ClickOnHuoDong");
			Assert.True(Shown(c, "UIHuoDong/lab_tell", "1.每日登录奖励"));
			Assert.Contains("4.邀请好友", c.Show("UIHuoDong/lab_tell"));
			// Opening the activities removes the badge object itself, not just its number.
			Assert.Null(c.Find(UI + "/obj_huodongTipNum"));
		}
	}

	[Fact]
	public void MoreGamesListThePortalsGamesWithTheirIcons()
	{
		using (Client c = new Client())
		{
			c.Guest();
			c.Do("click " + Menu + " ClickOnMoreGame");
			Assert.Contains("moregame0/lab_name [UILabel] label=\"欢乐斗地主\"", c.Show("UIMoreGame"));
			Assert.Contains("moregame1/lab_name [UILabel] label=\"欢乐麻将\"", c.Show("UIMoreGame"));
			string icon = "http://www.portal.example/client/user.action?handler=icon&id=1";
			// The icon loads asynchronously into the static imgMap, keyed by its URL. Assert.Same
			// then checks that the row shows that very texture.
			Assert.True(c.Until(() => UIMoreGame.imgMap.ContainsKey(icon)));
			Assert.Same(UIMoreGame.imgMap[icon], c.Find("UIMoreGame/listTran/moregame1/tex_icon").GetComponent<UITexture>().mainTexture);
			Assert.Contains("OpenURL http://www.portal.example/download/doudizhu.apk", c.Do("click UIMoreGame/listTran/moregame0 ClickOnDownload"));
		}
	}

	[Fact]
	public void CouplesBoardShowsTheCoupleItsStarsAndTheBreakUp()
	{
		// The partner must exist, and be offline, before this player's client starts.
		MRoleObj other = OtherGuest();
		using (Client c = new Client())
		{
			c.Guest();
			c.Do("click " + Menu + " ClickOnQianShou");
			Assert.True(c.Until(() => c.Find("UIQianShou") != null));
			// With no couple, the board has no myTop entry, and the break-up button only gives a
			// tip.
			Assert.Null(c.Find("UIQianShou/tran_myTop/myTop"));
			c.Do("click UIQianShou ClickOnFenShou");
			Assert.StartsWith("您还没有牵手对象！", c.Tip());
			long me = Uid;
			// The link is set on both roles, with opposite sexes, so each points at the other.
			Client.Change(me, r => { r.sex = 1; r.qianshouUid = other.uid; other.sex = 0; other.qianshouUid = me; });
			c.Do("click UIQianShou ClickOnClose");
			// The board is reopened after a fresh boot and login, so what it shows comes from the
			// roles as changed on the server.
			c.Boot();
			c.Guest();
			c.Do("click " + Menu + " ClickOnQianShou");
			Assert.True(Shown(c, "UIQianShou/tran_myTop/myTop/lab_name2", "label=\"" + other.name + "\""));
			Assert.Contains("label=\"" + Game.role.roleObj.name + "\"", c.Show("UIQianShou/tran_myTop/myTop/lab_name1"));
			c.Do("click UIQianShou/tran_myTop/myTop/tranStarList/start0 ClickOnStar");
			// A couple with 0 points is at 1 star, and the tip names the 1000 points still needed
			// for star 2.
			Assert.StartsWith("您与" + other.name + "的牵手星级为1星,积分合计0,再获得1000积分升到2星。", c.Tip());
			c.Do("click UIQianShou ClickOnFenShou");
			Assert.Contains("label=\"您确定要解除牵手关系吗？\"", c.Show("TipsTwoButs"));
			c.Do("click TipsTwoButs ClickOnOk");
			// Confirming the break-up closes both the confirmation dialog and the board.
			Assert.True(c.Until(() => c.Find("UIQianShou") == null && c.Find("TipsTwoButs") == null));
		}
	}

	[Fact]
	public void TasksShowTheirProgressAndRefreshOnTheNextOpen()
	{
		using (Client c = new Client())
		{
			c.Guest();
			c.Do("click " + Menu + " ClickOnTask");
			Assert.True(c.UntilShown("lab_title [UILabel] label=\"初出茅庐\""));
			string s = c.Show("UITask/listTran");
			Assert.Contains("obj_finish/prefab_jindu(Clone)/lab_tell [UILabel] label=\"0/10\"", s);
			Assert.Contains("lab_award [UILabel] label=\"送会员啦！\"", s);
			c.Do("click UITask ClickOnClose");
			// The wins change while the task panel is closed. The counts 3/10 and 3/20 after
			// reopening show the panel rereads progress on each open.
			Client.Change(Uid, r => r.winNum = 3);
			c.Do("wait 0.1");
			c.Do("click " + Menu + " ClickOnTask");
			Assert.True(c.UntilShown("lab_tell [UILabel] label=\"3/20\""));
			Assert.Contains("lab_tell [UILabel] label=\"3/10\"", c.Show("UITask/listTran"));
		}
	}

	/// <summary>The jokes board opened from the lobby.</summary>
	static void Jokes(Client c)
	{
		c.Do("click " + Menu + " ClickOnKaiXin");
		// A like count on the first row means the jokes list has arrived.
		Assert.True(c.Until(() => c.Find("UIXiaoHua/tran_list/xiaohua_prefab(Clone)/lab_zanNum") != null));
	}

	/// <summary>
	/// The default row is the first joke. The suffix "#2" is how the console names the second row
	/// with the same name.
	/// </summary>
	static int Likes(Client c, string row = "xiaohua_prefab(Clone)") { return int.Parse(c.Find("UIXiaoHua/tran_list/" + row + "/lab_zanNum").GetComponent<UILabel>().text); }

	[Fact]
	public void JokesBoardShowsTheJokesAndClearsTheBadge()
	{
		using (Client c = new Client())
		{
			c.Guest();
			Jokes(c);
			string s = c.Show("UIXiaoHua/tran_list");
			Assert.Contains("lab_name [UILabel] label=\"开心小编\"", s);
			Assert.Contains("lab_qi/lab_tell [UILabel] label=\"共", s);
			Assert.Null(c.Find(Menu + "/obj_xiaoHuaTips"));
		}
	}

	[Fact]
	public void LikingAJokeNeedsBeansAndReachesTheServer()
	{
		using (Client c = new Client())
		{
			c.Guest();
			Jokes(c);
			const string zan = "click UIXiaoHua/tran_list/xiaohua_prefab(Clone) ClickOnZan";
			Client.Change(Uid, r => { r.huanLeDou = 999; Server.SendMoney(r.uid); });
			// The click waits until the client holds the pushed amount; otherwise the bean check
			// could still see the earlier value.
			Assert.True(c.Until(() => Game.role.roleObj.huanLeDou == 999));
			c.Do(zan);
			// At 999 beans the like is refused. At 1000 it goes through, so the limit includes
			// 1000.
			Assert.StartsWith("您的欢乐豆不足1000，不能点赞！", c.Tip());
			Client.Change(Uid, r => { r.huanLeDou = 1000; Server.SendMoney(r.uid); });
			Assert.True(c.Until(() => Game.role.roleObj.huanLeDou == 1000));
			int likes = Likes(c);
			c.Do(zan);
			Assert.Equal(likes + 1, Likes(c));
			// After a like, the row's like button is disabled, so the same joke cannot be liked
			// twice from this view.
			Assert.False(c.Find("UIXiaoHua/tran_list/xiaohua_prefab(Clone)/spx_zan").GetComponent<BoxCollider>().enabled);
			int second = Likes(c, "xiaohua_prefab(Clone)#2"); // the second joke's row, as the console names it
			c.Do("click UIXiaoHua/tran_list/xiaohua_prefab(Clone)#2 ClickOnZan");
			Assert.Equal(second + 1, Likes(c, "xiaohua_prefab(Clone)#2"));
			c.Do("click UIXiaoHua ClickOnClose");
			c.Do("wait 0.1");
			Jokes(c);
			// The first row's count is read after closing and reopening the board, so the extra
			// like must have come back from the server.
			Assert.Equal(likes + 1, Likes(c));
		}
	}

	[Fact]
	public void SubmittingAJokeNeedsText()
	{
		using (Client c = new Client())
		{
			c.Guest();
			Jokes(c);
			c.Do("click UIXiaoHua ClickOnAddTiJiao");
			Assert.StartsWith("请输入您要分享给大家的内容！", c.Tip());
			c.Do("type UIXiaoHua/mInput 同桌问我:你怎么总是出对子?我说:因为我不想一个人。");
			c.Do("click UIXiaoHua OnSubmit");
			Assert.StartsWith("分享成功,您的笑话已发布到开心一刻!", c.Tip());
			// After a successful share, the input box is empty again.
			Assert.Contains("input=\"\"", c.Show("UIXiaoHua/mInput"));
		}
	}

	[Fact]
	public void QuickStartEntersTheZoneChosenLast()
	{
		using (Client c = new Client())
		{
			// The zone is stored before Boot so the booted client finds it. Quick start then
			// enters that zone, so curGameType becomes 1.
			PlayerPrefs.SetInt("set_beforqu", 1);
			c.Boot();
			c.Guest();
			c.Do("click " + Menu + " ClickOnQuick");
			Assert.True(c.UntilShown("label=\"正在根据您上次选区纪录匹配房间中..\""));
			Assert.True(c.Until(() => Application.loadedLevelName == "GameScene", 15));
			Assert.True(c.Until(() => Game.role.curGameType == 1));
		}
	}

	[Fact]
	public void ServerDialogsLinksAndGuideAct()
	{
		using (Client c = new Client())
		{
			c.Guest();
			Server.Command("dialog " + Uid + " 系统维护通知");
			Assert.True(Shown(c, "TipsTwoButs/lab_tell", "label=\"系统维护通知\""));
			c.Do("click TipsTwoButs ClickOnOk");
			Assert.StartsWith("已确认", c.Tip());
			// A type 4 push carries a URL. Confirming it opens that URL, which shows in the text
			// the click prints.
			Push(10_17, new Msg_10_17_ { type = 4, tell = "新版本", url = "http://www.portal.example/download/" });
			Assert.True(Shown(c, "TipsTwoButs/lab_tell", "label=\"新版本\""));
			Assert.Contains("OpenURL http://www.portal.example/download/", c.Do("click TipsTwoButs ClickOnOk"));
			// The wait lets the dialog close before the next push, which opens a dialog of its
			// own.
			c.Do("wait 0.1");
			Push(10_76, new Msg_10_76_ { tell = "是否切换到1区?" });
			Assert.True(Shown(c, "TipsTwoButs/lab_tell", "label=\"是否切换到1区?\""));
			c.Do("click TipsTwoButs ClickOnOk");
			Assert.StartsWith("您已进入1区", c.Tip());
			Push(10_46, new Msg_10_46_ { url = "http://www.portal.example/news" });
			string printed = "";
			// This push opens the page without any click, so OpenURL turns up in the output of one
			// of the waits. The loop collects that output for at most 50 waits of 0.1 seconds.
			for (int i = 0; i < 50 && !printed.Contains("OpenURL http://www.portal.example/news"); i++) printed += c.Do("wait 0.1");
			Assert.Contains("OpenURL http://www.portal.example/news", printed);
			Server.Command("guide " + Uid + " 1 点击这里开始游戏");
			Assert.True(Shown(c, "UIShowYinDao/lab_tell", "label=\"点击这里开始游戏\""));
		}
	}
}
