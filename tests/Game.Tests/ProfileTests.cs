/*
 * Drives the profile panel and the other-player card of an in-process client against the server
 * double. Profile() and Mine() log a fresh guest in and open one of the two views; each test
 * disposes the returned client. Role edits go through Client.Change. Server-side results are read
 * from Server.Roles under Server.Gate, sometimes polled, since they arrive after the click.
 * Several inputs are checked three ways: bad input with a tip, bad input with no tip (NoTip), and
 * a repeat of the saved value, which should also stay silent.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using game;
using UnityEngine;
using Xunit;
using static LobbyTests;

/// <summary>The profile's jobs (jobs.md C1-C20) through the client as the start joins it.</summary>
public class ProfileTests
{
	/// <summary>
	/// Info is the profile's main panel, and Roles is its role-list sub-panel.
	/// </summary>
	const string Info = "UIInfo/Camera/UI/MainInfo", Menu = "MainScene/Camera/UI/MainMenu", Roles = Info + "/infoChangeRole";

	/// <summary>A new guest with its profile open.</summary>
	static Client Profile()
	{
		// The client is returned undisposed, so each caller must wrap it in a using block.
		Client c = new Client();
		c.Guest();
		c.Do("click " + Menu + " ClickOnInfo");
		Assert.NotNull(c.Find(Info));
		return c;
	}

	/// <summary>
	/// The check only waits half a second, so a tip that shows later than that would go unnoticed
	/// here.
	/// </summary>
	static void NoTip(Client c) { Assert.False(c.UntilShown("Tips/lab_tell", 0.5f)); }

	/// <summary>
	/// This reads the label's text directly, not the console dump, so it compares exact strings.
	/// </summary>
	static string Label(Client c, string path) { return c.Find(path).GetComponent<UILabel>().text; }

	/// <summary>Another player's profile, from their row among the lobby's recommended players.</summary>
	static void SeeOther(Client c, MRoleObj other)
	{
		// The lobby's recommended-players rows are named FriendObj plus a digit, and the regex
		// captures that row name from the line whose label is the other player's name. The name is
		// escaped for the regex, and on failure the assert shows every row.
		string rows = c.Show("MainScene/Camera/UI/UIFriend/listTransfrom");
		Match row = Regex.Match(rows, @"(FriendObj\d)/lab_name \[UILabel\] label=""" + Regex.Escape(other.name) + "\"");
		Assert.True(row.Success, rows);
		c.Do("click MainScene/Camera/UI/UIFriend/listTransfrom/" + row.Groups[1].Value + " ClickOnFriend");
		// Success means the other-player card opened with the nickname label for this player.
		Assert.True(Shown(c, "UISeeOther/lab_name", "label=\"昵称:" + other.name + "\""));
	}

	[Fact]
	public void MyProfileShowsTheRoleAndCloses()
	{
		using (Client c = Profile())
		{
			string s = c.Show(Info);
			Assert.Contains("lab_name [UILabel] label=\"" + Game.role.roleObj.name + "\"", s);
			Assert.Contains("lab_sex [UILabel] label=\"" + (Game.role.roleObj.sex == 1 ? "男" : "女") + "\"", s);
			Assert.Contains("lab_winRet [UILabel] label=\"0.00%\"", s);
			Assert.Contains("mInput/Label [UILabel] label=\"0\"", s);
			Assert.Contains(Info + "/obj_yaoqing", s);
			Assert.Null(c.Find(Info + "/infoHead"));
			// The first Escape is expected to close only the head sub-panel and return to
			// infoMain; the second closes the whole profile.
			c.Do("click " + Info + " ClickOnHead");
			c.Do("key Escape");
			Assert.True(c.Until(() => c.Find(Info + "/infoHead") == null && c.Find(Info + "/infoMain") != null));
			c.Do("key Escape");
			Assert.True(c.Until(() => c.Find("UIInfo") == null));
			c.Do("click " + Menu + " ClickOnInfo");
			c.Do("click " + Info + " ClickOnClose");
			Assert.True(c.Until(() => c.Find("UIInfo") == null));
			c.Do("click " + Menu + "/UIXuanQu/xuanqu1 ClickOnXuanQu"); // at the table: my profile from my seat, then my info
			// Seat clicks wait until the table scene has a room, up to 15 seconds.
			Assert.True(c.Until(() => c.Find("GameScene/Camera/UI") != null && c.Find("GameScene/Camera/UI").GetComponent<UIRoom>().room != null, 15));
			// The first seat is expected to be this player. From that card, the change-name button
			// leads back into this player's own profile.
			c.Do("click GameScene/Camera/UI/tran_role0 ClickOnHead");
			Assert.True(c.Until(() => c.Find("UISeeOther") != null));
			c.Do("click UISeeOther ClickOnChangeName");
			Assert.True(c.Until(() => c.Find(Info + "/infoMain") != null));
			c.Do("click " + Info + " ClickOnBack");
			Assert.True(c.Until(() => c.Find("UIInfo") == null));
		}
	}

	[Fact]
	public void ChangingTheHeadMovesTheMarkAndTheLobbysHead()
	{
		using (Client c = Profile())
		{
			c.Do("click " + Info + " ClickOnHead");
			// The next head number wraps over 1 to 8: head 3 gives 4, head 8 gives 1. So the
			// chosen head differs from the current one whenever the current one is in that range.
			int head = Game.role.roleObj.head % 8 + 1;
			// The sprite name is the sex prefix plus the head number, which is why the same name
			// is checked in the grid and on the lobby's top bar.
			string sex = Game.role.roleObj.sex == 1 ? "icon_nan" : "icon_nv";
			Assert.True(Shown(c, Info + "/infoHead/listTran/head" + head, "sprite=\"" + sex + head + "\""));
			c.Do("click " + Info + "/infoHead/listTran/head" + head + " ClickOnHead");
			Assert.StartsWith("修改成功!", c.Tip());
			Assert.NotNull(c.Find(Info + "/infoHead/listTran/head" + head + "/obj_choise"));
			Assert.Contains("sprite=\"" + sex + head + "\"", c.Show(Menu + "/RoleInfoTop/spx_head"));
			lock (Server.Gate) Assert.Equal(head, Server.Roles[Uid].head);
		}
	}

	[Fact]
	public void ChangingTheSexCountsTheChange()
	{
		using (Client c = Profile())
		{
			// Sex is 0 or 1, so 1 - sex flips it.
			int sex = 1 - Game.role.roleObj.sex;
			c.Do("click " + Info + " ClickOnSex");
			c.Do("wait 0.1");
			// Submitting before any choice is made gives no tip.
			c.Do("click " + Info + "/infoSex ClickOnSubmit");
			NoTip(c);
			c.Do("click " + Info + "/infoSex " + (sex == 1 ? "ClickOnNan" : "ClickOnNv"));
			c.Do("click " + Info + "/infoSex ClickOnSubmit");
			Assert.StartsWith("修改成功!", c.Tip());
			// After one sex change, the counter label reports one change.
			Assert.Equal("您已修改过1次性别", Label(c, Info + "/infoSex/lab_num"));
			Assert.StartsWith(sex == 1 ? "icon_nan" : "icon_nv", c.Find(Menu + "/RoleInfoTop/spx_head").GetComponent<UISprite>().spriteName);
			c.Do("click " + Info + " ClickOnBack");
			Assert.Equal(sex == 1 ? "男" : "女", Label(c, Info + "/lab_sex"));
		}
	}

	[Fact]
	public void ChangingTheNameNeedsAName()
	{
		using (Client c = Profile())
		{
			// Ticks modulo a million add up to six digits, which makes the name unlikely to clash
			// with one from an earlier run.
			string name = "名" + DateTime.Now.Ticks % 1000000;
			c.Do("click " + Info + " ClickOnChangeName");
			c.Do("click " + Info + "/infoName ClickOnSubmit");
			Assert.StartsWith("请您输入新名字不能为空!", c.Tip());
			c.Do("type " + Info + "/infoName/mInput " + name);
			// The plain submit handler is used here, while the empty case went through
			// ClickOnSubmit. Both paths are expected to reach the same check.
			c.Do("click " + Info + "/infoName submit");
			Assert.StartsWith("修改成功!", c.Tip());
			Assert.Equal(name, Label(c, Info + "/infoName/lab_name"));
			Assert.Equal("您已修改过1次昵称", Label(c, Info + "/infoName/lab_num"));
			Assert.Equal(name, Label(c, Menu + "/RoleInfoTop/lab_name"));
		}
	}

	[Fact]
	public void AgeTakesOneOrTwoDigits()
	{
		using (Client c = Profile())
		{
			// Three digits are refused with no tip. A non-digit gets the 0-99 tip, and 25 is
			// saved.
			c.Do("type " + Info + "/mInput 100");
			c.Do("click " + Info + " submit");
			NoTip(c);
			c.Do("type " + Info + "/mInput 2a");
			c.Do("click " + Info + " submit");
			Assert.StartsWith("请您输入0-99的数字年龄", c.Tip());
			c.Do("type " + Info + "/mInput 25");
			c.Do("click " + Info + " submit");
			Assert.StartsWith("修改年龄成功!", c.Tip());
			Assert.True(c.Until(() => { lock (Server.Gate) return Server.Roles[Uid].age == 25; }));
			// Submitting the saved age again sends nothing, so no tip appears.
			c.Do("click " + Info + " submit");
			NoTip(c);
		}
	}

	[Fact]
	public void BindingAPhoneNeedsTheSmsCode()
	{
		using (Client c = Profile())
		{
			const string Phone = Info + "/infoPhone";
			c.Do("click " + Info + " ClickOnPhone");
			// Seven digits are refused before any code is sent, because the number needs eleven
			// digits.
			c.Do("type " + Phone + "/input_phone 1390000");
			c.Do("click " + Phone + " ClickOnGetRand");
			Assert.StartsWith("请您输入正确的11位手机号码.", c.Tip());
			string phone = Client.NewPhone();
			c.Do("type " + Phone + "/input_phone " + phone);
			StringWriter console = new StringWriter();
			TextWriter saved = Console.Out;
			// The server double writes the SMS code to Console.Out. The output is captured only
			// around the request click and restored in finally, even if the click throws.
			Console.SetOut(console);
			try { c.Do("click " + Phone + " ClickOnGetRand"); }
			finally { Console.SetOut(saved); }
			Assert.StartsWith("验证码已通过手机短信发送至您手机", c.Tip());
			string code = Regex.Match(console.ToString(), "SMS " + phone + ": (\\d+)").Groups[1].Value;
			// Adding one modulo a million always gives a different number, for example 999999
			// becomes 0. So this submission is always wrong.
			c.Do("type " + Phone + "/input_rand " + (int.Parse(code) + 1) % 1000000);
			c.Do("click " + Phone + " ClickOnSubmit");
			Assert.StartsWith("验证码错误,请重新获取", c.Tip());
			c.Do("type " + Phone + "/input_rand " + code);
			c.Do("click " + Phone + " submit");
			Assert.StartsWith("手机绑定成功", c.Tip());
			Assert.Equal(long.Parse(phone), Game.role.roleObj.phone);
		}
	}

	[Fact]
	public void InvitersPhoneMustBeElevenDigitsOfAPlayer()
	{
		MRoleObj other = OtherGuest();
		string phone = Client.NewPhone();
		Client.Change(other.uid, r => r.phone = long.Parse(phone));
		using (Client c = Profile())
		{
			// A seven-digit number and an eleven-character one containing a letter both get the
			// eleven-digit tip.
			foreach (string wrong in new[] { "1380000", "1380000000a" })
			{
				c.Do("type " + Info + "/input_yaoqing " + wrong);
				c.Do("click " + Info + " submityaoqing");
				Assert.StartsWith("请您输入11位手机号码", c.Tip());
			}
			// A fresh number that no player has bound gives the not-registered tip. Only the phone
			// given to the other guest is accepted.
			c.Do("type " + Info + "/input_yaoqing " + Client.NewPhone());
			c.Do("click " + Info + " submityaoqing");
			Assert.StartsWith("该手机号还没有注册游戏", c.Tip());
			c.Do("type " + Info + "/input_yaoqing " + phone);
			c.Do("click " + Info + " submityaoqing");
			Assert.StartsWith("填写成功,您和邀请人【" + other.name + "】各获得2000欢乐豆", c.Tip());
			// taoNum counts the inviter filled in, and becomes 1 after a successful entry.
			Assert.Equal(1, Game.role.roleObj.taoNum);
		}
	}

	[Fact]
	public void InviteFriendsTellsTheReward()
	{
		using (Client c = Profile())
		{
			c.Do("click " + Info + " ClickOnYaoPenYou");
			Assert.StartsWith("邀请好友：好友在个人信息中填写您的手机号作为邀请人,双方各得2000欢乐豆。请先绑定手机号。已邀请0人。", c.Tip());
		}
	}

	[Fact]
	public void VipShortcutsTellAndOpenTheStore()
	{
		using (Client c = Profile())
		{
			c.Do("click " + Info + " ClickOnVIP");
			Assert.StartsWith("您还不是VIP会员。", c.Tip());
			c.Do("click " + Info + " ClickOnChouDan");
			Assert.Contains("【臭蛋清洗卡】", c.Show("TipsTwoButs/lab_tell"));
			c.Do("click TipsTwoButs ClickOnOk");
			Assert.True(c.Until(() => c.Find("UIStore") != null));
			// The become-VIP button replaces the profile with the store, so UIInfo is gone while
			// UIStore is shown.
			c.Do("click " + Info + " ClickOnBecomeVIP");
			Assert.True(c.Until(() => c.Find("UIInfo") == null && c.Find("UIStore") != null));
		}
	}

	[Fact]
	public void RoleListShowsMyRoleAndTheFreeSlot()
	{
		using (Client c = Profile())
		{
			// A new guest owns one role. Row 0 is marked as current, row 1 offers creation, and
			// the list replaces infoMain.
			c.Do("click " + Info + " ClickOnChangeRole");
			Assert.True(Shown(c, Roles + "/lab_tips", "label=\"（您当前拥有1个角色,还可以创建一个角色）\""));
			Assert.Equal(Game.role.roleObj.name, Label(c, Roles + "/tranList/changeRole0/lab_name"));
			Assert.NotNull(c.Find(Roles + "/tranList/changeRole0/obj_cur"));
			Assert.NotNull(c.Find(Roles + "/tranList/changeRole1/obj_create"));
			Assert.Null(c.Find(Roles + "/tranList/changeRole1/obj_cur"));
			Assert.Null(c.Find(Info + "/infoMain"));
		}
	}

	/// <summary>The role list of the open profile, then a click on a row.</summary>
	static void OnRole(Client c, int row, string method)
	{
		// Switching roles closes the profile, so it is reopened here when needed before the role
		// list is opened.
		if (c.Find("UIInfo") == null) c.Do("click " + Menu + " ClickOnInfo");
		c.Do("click " + Info + " ClickOnChangeRole");
		Assert.True(c.Until(() => c.Find(Roles + "/tranList/changeRole" + row) != null));
		c.Do("click " + Roles + "/tranList/changeRole" + row + " " + method);
	}

	[Fact]
	public void SwitchingRolesLogsTheOtherIn()
	{
		using (Client c = Profile())
		{
			string first = Game.role.roleObj.name;
			// Choosing the creation row logs a second role in, which is seen as a changed name,
			// and closes the profile.
			OnRole(c, 1, "ClickOnChoise");
			Assert.True(c.Until(() => Game.role.roleObj.name != first));
			string second = Game.role.roleObj.name;
			Assert.StartsWith("您已切换到角色【" + second + "】", c.Tip());
			Assert.Null(c.Find("UIInfo"));
			Assert.Equal(second, Label(c, Menu + "/RoleInfoTop/lab_name"));
			// Row 0 still holds the first role, and choosing it logs that role back in.
			OnRole(c, 0, "ClickOnChoise");
			Assert.StartsWith("您已切换到角色【" + first + "】", c.Tip());
			Assert.Equal(first, Label(c, Menu + "/RoleInfoTop/lab_name"));
		}
	}

	[Fact]
	public void DeletingARoleAsksFirstAndKeepsTheCurrentOne()
	{
		using (Client c = Profile())
		{
			OnRole(c, 1, "ClickOnChoise");
			Assert.StartsWith("您已切换到角色", c.Tip());
			// Row 1 is now the current role, and deleting it is refused.
			OnRole(c, 1, "ClickOnDel");
			c.Do("click " + Roles + " ClickOnDelOk");
			Assert.StartsWith("不能删除该角色", c.Tip());
			// Deleting row 0 first asks for confirmation. Cancelling hides the question, and
			// confirming removes the first role.
			c.Do("click " + Roles + "/tranList/changeRole0 ClickOnDel");
			Assert.Contains("删除后将无法恢复", Label(c, Roles + "/lab_Del_tips"));
			c.Do("click " + Roles + " ClickOnDelCancel");
			Assert.Null(c.Find(Roles + "/obj_delTips"));
			c.Do("click " + Roles + "/tranList/changeRole0 ClickOnDel");
			c.Do("click " + Roles + " ClickOnDelOk");
			Assert.StartsWith("角色已删除", c.Tip());
			Assert.Equal("（您当前拥有1个角色,还可以创建一个角色）", Label(c, Roles + "/lab_tips"));
			// After the delete, the remaining current role sits in row 0, and one slot is free
			// again.
			Assert.Equal(Game.role.roleObj.name, Label(c, Roles + "/tranList/changeRole0/lab_name"));
		}
	}

	[Fact]
	public void AnotherPlayersProfileShowsTheirStateAndMedal()
	{
		MRoleObj other = OtherGuest();
		// Ten wins and cj1 = 1 are expected to give the other guest's card a level 1 win medal.
		// The card also shows the signature.
		Client.Change(other.uid, r => { r.winNum = 10; r.cj1 = 1; r.sign = "牌友你好"; });
		using (Client c = new Client())
		{
			c.Guest();
			SeeOther(c, other);
			Assert.Equal("签名:牌友你好", Label(c, "UISeeOther/lab_sign"));
			// For a stranger, the card offers neither renaming nor the records button.
			Assert.Null(c.Find("UISeeOther/obj_nameChange"));
			Assert.Null(c.Find("UISeeOther/but_seeJiLu"));
			c.Do("click UISeeOther ClickOnOnline");
			// The other guest's client was disposed in OtherGuest, so the online tip reports them
			// as offline.
			Assert.StartsWith("该玩家当前不在线或隐身！", c.Tip());
			c.Do("click UISeeOther/xzListTran/prefab_xz(Clone) ClickOnXZ");
			Assert.StartsWith("【" + other.name + "】的胜利勋章:1级", c.Tip());
		}
	}

	/// <summary>My own profile (the name on my profile).</summary>
	static Client Mine()
	{
		Client c = Profile();
		// Clicking one's own name opens the card in its own-player form, which obj_mysign marks.
		c.Do("click " + Info + " ClickOnName");
		Assert.True(c.Until(() => c.Find("UISeeOther/obj_mysign") != null));
		return c;
	}

	[Fact]
	public void MySignatureIsSentWhenShortAndNew()
	{
		using (Client c = Mine())
		{
			Assert.Contains("label=\"点击修改签名\"", c.Show("UISeeOther/mInput"));
			// Seventeen characters are refused with no tip, while a six-character signature is
			// saved.
			c.Do("type UISeeOther/mInput 一二三四五六七八九十一二三四五六七");
			c.Do("click UISeeOther submit");
			NoTip(c);
			c.Do("type UISeeOther/mInput 今天手气不错");
			c.Do("click UISeeOther submit");
			Assert.StartsWith("修改成功!", c.Tip());
			Assert.True(c.Until(() => { lock (Server.Gate) return Server.Roles[Uid].sign == "今天手气不错"; }));
			// Resubmitting the signature already saved sends nothing, so no tip appears.
			c.Do("click UISeeOther submit");
			NoTip(c);
		}
	}

	[Fact]
	public void ProfileTipsTellOnlineTitleAndVip()
	{
		using (Client c = Mine())
		{
			c.Do("click UISeeOther ClickOnOnline");
			Assert.StartsWith("该玩家当前在线！", c.Tip());
			c.Do("click UISeeOther ClickOnSeeJifenName");
			Assert.StartsWith("【" + Game.role.roleObj.name + "】积分0,称号:新手。", c.Tip());
			c.Do("click UISeeOther ClickOnVip");
			Assert.StartsWith("您还不是VIP会员。", c.Tip());
		}
	}

	[Fact]
	public void AchievementsListTheMedals()
	{
		using (Client c = Mine())
		{
			c.Do("click UISeeOther ClickOnMyChenJiu");
			Assert.True(c.Until(() => c.Find("UIMyChengJiu") != null && c.Find("UISeeOther") == null));
			// The medal list holds six entries, and the sixth sprite is among them.
			Assert.Equal(6, c.Find("UIMyChengJiu/sysTran").transform.childCount);
			Assert.Contains("sprite=\"icon_xuzhang6\"", c.Show("UIMyChengJiu/sysTran"));
		}
	}

	[Fact]
	public void WearingAMedalNeedsItEarnedAndRemovingEmptiesTheSlot()
	{
		using (Client c = Mine())
		{
			c.Do("click UISeeOther ClickOnMyChenJiu");
			Assert.True(c.Until(() => c.Find("UIMyChengJiu/sysTran/CJObj") != null));
			c.Do("click UIMyChengJiu/sysTran/CJObj ClickOnXZ");
			// Wearing a medal not yet earned gives a tip. After wins and games are raised to 10 on
			// the server, the same click puts it in slot 1.
			Assert.StartsWith("您还没有获得该勋章", c.Tip());
			Client.Change(Uid, r => { r.winNum = 10; r.zhanNum = 10; });
			c.Do("click UIMyChengJiu/sysTran/CJObj ClickOnXZ");
			Assert.True(c.Until(() => c.Find("UIMyChengJiu/tran_cj1/CJObj") != null));
			Assert.Contains("sprite=\"icon_xuzhang1\"", c.Show("UIMyChengJiu/tran_cj1"));
			Assert.NotNull(c.Find("UIMyChengJiu/obj_del1"));
			c.Do("click UIMyChengJiu ClickOnDel1");
			Assert.True(c.Until(() => c.Find("UIMyChengJiu/tran_cj1/CJObj") == null && c.Find("UIMyChengJiu/obj_del1") == null));
			// Removing the medal also clears cj1 on the server, not only the slot on screen.
			lock (Server.Gate) Assert.Equal(0, Server.Roles[Uid].cj1);
			c.Do("click UIMyChengJiu/sysTran/CJObj#2 ClickOnXZ"); // the second medal's row, as the console names it
			Assert.True(c.Until(() => c.Find("UIMyChengJiu/tran_cj1/CJObj") != null));
			Assert.Contains("sprite=\"icon_xuzhang2\"", c.Show("UIMyChengJiu/tran_cj1"));
			c.Do("click UIMyChengJiu/sysTran/CJObj ClickOnXZ"); // into slot 2: slot 1 still shows one badge
			Assert.True(c.Until(() => c.Find("UIMyChengJiu/tran_cj2/CJObj") != null));
			// Slot 1 still has a single badge after slot 2 is filled, so wearing a second medal
			// does not add another badge to slot 1.
			Assert.Null(c.Find("UIMyChengJiu/tran_cj1/CJObj#2"));
		}
	}

	[Fact]
	public void GameRecordsShowMineAndAnotherPlayers()
	{
		MRoleObj other = OtherGuest();
		// Times are stored as hhmm numbers: 2105 is shown as 21:05, and 930 as 09:30 with a
		// leading zero.
		lock (Server.Gate) Server.AddRecord(other.uid, new MJiLuObj { win = 0, dou = -50, jifen = -2, time = 2105 });
		using (Client c = Mine())
		{
			// This record is added after login but before the records panel opens, and it shows as
			// row 0, so the panel loads records when it opens.
			lock (Server.Gate) Server.AddRecord(Uid, new MJiLuObj { win = 1, dou = 120, jifen = 3, time = 930, doublejf = 1 });
			c.Do("click UISeeOther ClickOnSeeJiLu");
			Assert.True(Shown(c, "UIRoleJiLu/listTran/jilu0/lab_time", "label=\"09:30\""));
			string s = c.Show("UIRoleJiLu/listTran/jilu0");
			Assert.Contains("lab_dou [UILabel] label=\"+120\"", s);
			Assert.Contains("spx_win [UISprite] sprite=\"icon_win\"", s);
			Assert.Null(c.Find("UIRoleJiLu/obj_none"));
			SeeOther(c, other);
			// the records button shows to friends; it calls the panel's method
			c.Do("click UISeeOther ClickOnSeeJiLu");
			// The other player's own loss record replaces this player's list, showing its negative
			// points.
			Assert.True(Shown(c, "UIRoleJiLu/listTran/jilu0/lab_time", "label=\"21:05\""));
			Assert.Contains("lab_jifen [UILabel] label=\"积分-2\"", c.Show("UIRoleJiLu/listTran/jilu0"));
		}
	}
}
