/*
 * Drives a running client through the ranking and help windows, sending click, type and wait
 * commands with Client.Do and reading back its widget dump with Client.Show. Points and likes are
 * written straight into Server.Roles under Server.Gate before a window opens, so the lists the
 * client fetches hold known values. Top and Help open a window and wait for a known widget. Tab
 * clicks a title by index. Row and Panels boil the dump down to short strings that the asserts
 * compare whole.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class RankingHelpTests
{
	/// <summary>
	/// These paths are my own row and the list's first two rows. Row uses each one as the prefix of
	/// its child widgets, and Top waits for Mine.
	/// </summary>
	const string Mine = "UITop/tran_myTop/TopObjPrefab(Clone)", First = "UITop/listTran/TopObj0", Second = "UITop/listTran/TopObj1";

	[Fact]
	public void RankingShowsTheListsMyPlaceAndTheRewardsAndRefreshesEveryTab()
	{
		// The first client's uid and name are kept after it is disposed, so the second client can
		// be ranked against that player.
		long other;
		string otherName;
		using (Client c = new Client())
		{
			c.Guest();
			other = Game.role.roleObj.uid;
			otherName = Game.role.roleObj.name;
			Top(c); // the server's day, week and month begin before the points below
		}
		using (Client c = new Client())
		{
			c.Guest();
			long me = Game.role.roleObj.uid;
			string name = Game.role.roleObj.name;
			// The other player gets twice my points and all the likes. That puts it first and me
			// second on every points tab, and first on the likes tabs.
			lock (Server.Gate) { Server.Roles[other].jiFen = 2000000; Server.Roles[other].zhanNum = 100000; Server.Roles[me].jiFen = 1000000; }
			Top(c);
			// The fields come in Row's order: name, value, reward, place sprite. On tab 0 the
			// reward differs by place.
			Assert.Equal(otherName + " 2000000积分 10万豆 icon_top_1", Row(c, First));
			Assert.Equal(name + " 1000000积分 8万豆 icon_top_2", Row(c, Second));
			Assert.Equal(name + " 1000000积分 奖励豆豆 icon_top_2", Row(c, Mine));
			// Tab 1 shows the same points with its own rewards. My row still shows a reward label
			// rather than an amount.
			Tab(c, "UITop", 1);
			Assert.Equal(otherName + " 2000000积分 50万豆 icon_top_1", Row(c, First));
			Assert.Equal(name + " 1000000积分 奖励豆豆 icon_top_2", Row(c, Mine));
			Tab(c, "UITop", 2);
			// Tabs 2 and 3 rank by likes (zhanNum). Tab 2 pays days as its reward and tab 3 has no
			// reward column at all.
			Assert.Equal(otherName + " 100000赞 30天 icon_top_1", Row(c, First));
			Assert.Contains("奖励会员", Row(c, Mine));
			Tab(c, "UITop", 3);
			Assert.Equal(otherName + " 100000赞 icon_top_1", Row(c, First));
			Assert.DoesNotContain("奖励", Row(c, Mine));
			Tab(c, "UITop", 4);
			Assert.Equal(otherName + " 2000000积分 icon_top_1", Row(c, First));
			c.Do("click UITop/tran_second/UISecondBG ClickOnClose");
			Assert.True(c.Until(() => c.Find("UITop") == null));
			// Opened again: the lists come without the rewards, which the client keeps.
			lock (Server.Gate) Server.Roles[me].jiFen = 3000000;
			Top(c);
			Assert.Equal(name + " 3000000积分 10万豆 icon_top_1", Row(c, First));
			Tab(c, "UITop", 4);
			Assert.Equal(name + " 3000000积分 icon_top_1", Row(c, First));
			Assert.Equal(name + " 3000000积分 icon_top_1", Row(c, Mine));
			Game.role.topData.myList[4].index = 0; // unranked today, as a server sends it
			Tab(c, "UITop", 0);
			// Index 0 leaves a trailing 0 after tab 0's reward label, with no icon_top_ sprite
			// after it.
			Assert.EndsWith(" 奖励豆豆 0", Row(c, Mine));
		}
	}

	[Fact]
	public void AwardTipsAndARankedPlayersProfile()
	{
		using (Client c = new Client())
		{
			c.Guest();
			Top(c);
			// ClickOnAwradTell on my row raises a tip that states the shown tab's reward rule, so
			// the tip changes with the tab.
			c.Do("click " + Mine + " ClickOnAwradTell");
			Assert.StartsWith("日积分榜:每天0点按当天积分排名发放奖励,第1名100000欢乐豆", c.Tip());
			Tab(c, "UITop", 2);
			c.Do("click " + Mine + " ClickOnAwradTell");
			Assert.StartsWith("月人气榜:每月1日0点按本月获赞排名发放会员,第1名30天", c.Tip());
			// Row joins its fields with spaces, so the first space-separated part is the first
			// row's name.
			string name = Row(c, First).Split(' ')[0];
			c.Do("click " + First + " ClickOnTop");
			Assert.True(c.UntilShown("UISeeOther/lab_name [UILabel] label=\"昵称:" + name + "\""));
		}
	}

	[Fact]
	public void HelpShowsTheVersionsAndSwitchesTabs()
	{
		// Server.Version is saved so that the finally below can restore it after a server command
		// raises it.
		int version = Server.Version;
		using (Client c = new Client())
		{
			c.Guest();
			Help(c);
			string help = c.Show("UIHelp");
			// Client and server versions agree here. So the up-to-date mark shows and the
			// newest-version label does not.
			Assert.Contains("UIHelp/lab_curVersion [UILabel] label=\"当前版本:1.59\"", help);
			Assert.Contains("UIHelp/lab_vername [UILabel] label=\"欢乐升级 V1.59\"", help);
			Assert.Contains("UIHelp/obj_isNewVersion", help);
			Assert.DoesNotContain("obj_NewsetVersion", help);
			Assert.DoesNotContain("lab_pinjia", help); // the rating line is for the iPhone
			// Panels lists each obj_panelN found in the dump. Exactly one shows per tab.
			Assert.Equal("obj_panel1", Panels(c));
			Tab(c, "UIHelp", 1);
			Assert.Equal("obj_panel2", Panels(c));
			Tab(c, "UIHelp", 2);
			Assert.Equal("obj_panel3", Panels(c));
			c.Do("click UIHelp/tran_second/UISecondBG ClickOnClose");
			Assert.True(c.Until(() => c.Find("UIHelp") == null));
			// Reopening the help window starts it back on panel 1, whichever tab was last open.
			Help(c);
			Assert.Equal("obj_panel1", Panels(c));
		}
		using (Client c = new Client())
		{
			c.Guest();
			// A server version one above the client's makes the client see a newer release.
			Server.Command("version " + (Game.version + 1));
			try
			{
				Help(c);
				Assert.Contains("UIHelp/obj_NewsetVersion [UILabel] label=\"最新版本:1.60\"", c.Show("UIHelp"));
				Assert.DoesNotContain("obj_isNewVersion", c.Show("UIHelp"));
				Assert.DoesNotContain("lab_pinjia", c.Show("UIHelp")); // only an up-to-date client shows it
			}
			finally { Server.Version = version; }
		}
	}

	[Fact]
	public void FeedbackChecksItsTextThenGoesToTheServer()
	{
		using (Client c = new Client())
		{
			c.Guest();
			Help(c);
			Tab(c, "UIHelp", 1);
			c.Do("click UIHelp ClickOnTiJiao");
			Assert.Equal("请点击上方输入框输入您想对我们反馈的内容", c.Tip());
			// 101 characters are refused and exactly 100 are accepted, which puts the limit at
			// 100.
			c.Do("type UIHelp/input_give " + new string('好', 101));
			c.Do("click UIHelp ClickOnTiJiao");
			Assert.Equal("您的内容太长!", c.Tip());
			c.Do("type UIHelp/input_give " + new string('好', 100));
			c.Do("click UIHelp ClickOnTiJiao");
			// A sent feedback clears the input field.
			Assert.Contains("UIHelp/input_give [UIInput] input=\"\"", c.Show("UIHelp"));
			Assert.Equal("感谢您的反馈,我们会尽快处理!", c.Tip());
		}
	}

	[Fact]
	public void HelpLinksOpenTheDownloadTheAccountSiteAndTheRating()
	{
		int version = Server.Version;
		using (Client c = new Client())
		{
			// This registers a phone account, so the account link has a phone and a password to
			// carry.
			string phone = StoreTests.PhoneAccount(c, "abc123");
			Help(c);
			Assert.Contains("OpenURL " + Server.DownloadUrl, c.Do("click UIHelp ClickOnDownload"));
			// The link carries the phone and the MD5 of the password, which is computed here with
			// CommonUtils.Md5 for comparison.
			Assert.Contains("OpenURL https://www.portal.example/Ucenter/login.jsp?phone=" + phone + "&gameid=1&pw=" + CommonUtils.Md5("abc123"), c.Do("click UIHelp ClickOnUrl"));
			c.Do("click UIHelp ClickOnPinJia");
			Assert.Equal("感谢您的评价!", c.Tip());
			c.Do("click UIHelp ClickOnSeeNewClient");
			Assert.Equal("您当前已是最新版本", c.Tip());
			Server.Command("version " + (Game.version + 1));
			// After the server version goes up, the same button opens the download link. The
			// output of wait 1 is appended so an OpenURL logged during that second still counts.
			try { Assert.Contains("OpenURL " + Server.DownloadUrl, c.Do("click UIHelp ClickOnSeeNewClient") + c.Do("wait 1")); }
			finally { Server.Version = version; }
		}
	}

	static void Top(Client c)
	{
		// Opens the ranking from the lobby menu. It treats my own row appearing as the list having
		// arrived.
		c.Do("click MainScene/Camera/UI/MainMenu ClickOnTop");
		Assert.True(c.Until(() => c.Find(Mine) != null));
	}

	static void Help(Client c)
	{
		c.Do("click MainScene/Camera/UI/MainMenu ClickOnHelp");
		Assert.True(c.Until(() => c.Find("UIHelp/lab_curVersion") != null));
	}

	static void Tab(Client c, string window, int index)
	{
		// Every tabbed window keeps its titles at tran_second/UISecondBG/titleList/titleN.
		c.Do("click " + window + "/tran_second/UISecondBG/titleList/title" + index + " ClickOnTitle");
	}

	/// <summary>A ranking row as it shows: name, value, reward or its label, place.</summary>
	static string Row(Client c, string path)
	{
		// Each name is looked up as path/name followed by a bracketed UI type and its first
		// attribute. For example `path/lab_name [UILabel] label="x"` gives x. Widgets that are
		// missing or empty drop out, so no double spaces appear.
		string show = c.Show(path);
		return string.Join(" ", new[] { "lab_name", "lab_value", "lab_awrad", "lab_awradTell", "no/lab_NO", "no/spx_NO" }
			.Select(n => Regex.Match(show, Regex.Escape(path + "/" + n) + " \\[UI\\w+\\] \\w+=\"([^\"]*)\"").Groups[1].Value).Where(v => v.Length > 0));
	}

	static string Panels(Client c)
	{
		// Returns the names of the help panels present in the dump, in dump order.
		return string.Join(" ", Regex.Matches(c.Show("UIHelp"), "UIHelp/(obj_panel\\d) ").Select(m => m.Groups[1].Value));
	}
}
