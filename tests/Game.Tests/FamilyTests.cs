/*
 * Drives the family screens through the in-process server with one or two simulated clients, one
 * test at a time, and checks both the UI dump and the static Game.role state. Most tests start
 * from Lobby (a fresh guest in the main scene) and build on Create, which opens the find panel
 * when needed and waits for the family panel. Applying and Joined add a Peer as a second player
 * who asks to join the client's family. Each chained helper relies on Game.role still holding the
 * client's role after the peer logs in. Tests that need an offline family or leader finish one
 * client's using block before starting the next.
 */
using System;
using System.Linq;
using game;
using Xunit;

public class FamilyTests
{
	/// <summary>
	/// Find is the search/create panel, shown to a player without a family; Fam is the family panel
	/// itself; Icon is the lobby command that opens whichever of the two applies.
	/// </summary>
	const string Find = "UIFamily/obj_find", Fam = "UIFamily/Camera/UI/Family", Icon = "click MainScene/Camera/UI/fIconNum ClickOnFamily";

	static Client Lobby() { Client c = new Client(); c.Guest(); return c; }

	static int names;
	/// <summary>
	/// Builds names of exactly 8 characters, the longest the create check accepts: a millisecond
	/// count of 1234567890123 gives 90123, and a counter of 7 gives "07", so "F9012307". The
	/// counter only wraps after 100 calls.
	/// </summary>
	static string NewName() { return "F" + (DateTime.Now.Ticks / 10000 % 100000).ToString("D5") + (++names % 100).ToString("D2"); }

	/// <summary>
	/// Waits up to the default ten seconds for the find panel, so it only succeeds for a player who
	/// has no family yet.
	/// </summary>
	static void OpenFind(Client c) { c.Do(Icon); Assert.True(c.Until(() => c.Find(Find) != null)); }

	/// <summary>
	/// Both steps are sent at once, with no frame between typing and clicking.
	/// </summary>
	static void Enter(Client c, string input, string text, string click) { c.Do("type " + input + " " + text); c.Do("click " + click); }

	/// <summary>Each value entered and submitted gives its tip.</summary>
	static void Checks(Client c, string input, string click, params string[] valueTips)
	{
		// valueTips holds pairs (input, expected tip), so ("", tipA, "abc", tipB) makes two
		// rounds. An odd count makes the final i + 1 index fail.
		for (int i = 0; i < valueTips.Length; i += 2)
		{
			Enter(c, input, valueTips[i], click);
			// Tip also closes the tip it finds, so the next value starts with no tip open.
			Assert.True(c.Tip(valueTips[i + 1]) != null, valueTips[i + 1]);
		}
	}

	/// <summary>Creates a family from the find panel (opened when needed); returns its id.</summary>
	static int Create(Client c, string name)
	{
		// The find panel may already be open from an earlier check, as in I3, where it still holds
		// the earlier rejected inputs.
		if (c.Find(Find) == null) OpenFind(c);
		Enter(c, Find + "/input_c", name, Find + " ClickOnCreate");
		// Both the role's family data and the family panel must exist. Waiting only for the panel
		// could read familyId before the server's reply set it.
		Assert.True(c.Until(() => Game.role.family != null && c.Find(Fam) != null));
		// The id comes from the client's role state after the reply, not from the UI.
		return Game.role.roleObj.familyId;
	}

	/// <summary>A family of another player, who then goes offline; returns its id.</summary>
	static int OtherFamily(string name) { using (Client o = Lobby()) return Create(o, name); }

	/// <summary>Searches a family by id on the find panel and asks to join it (a client or a peer).</summary>
	static void Apply(Action<string> run, Func<string, bool> shown, int id)
	{
		// The Action and Func parameters let one body serve both a Client (Do, UntilShown) and a
		// Peer (Do, Until).
		run(Icon);
		// Only a player without a family reaches the find panel's tips label, so this also checks
		// that the applicant has none.
		Assert.True(shown("obj_find/lab_tips"));
		run("type " + Find + "/input " + id);
		run("click " + Find + " ClickOnSubmit");
		// The search tip starts with the "found family" text, so matching its prefix is enough
		// whatever name follows.
		Assert.True(shown("label=\"查找到家族"));
		run("click " + Find + " ClickOnAskAdd");
	}

	/// <summary>The client leads a new family (with auto-accept on, I16, when asked) and a peer asks to join it.</summary>
	static Peer Applying(Client c, out string name, bool auto = false)
	{
		// The out parameter is assigned inside the call, so the caller's name is set before the
		// family exists.
		Create(c, name = NewName());
		if (auto)
		{
			// Turns auto-accept on in the manager panel and closes it, so the peer's request below
			// is accepted without the leader acting.
			c.Do("click " + Fam + "/buts_our ClickOnZZSet");
			c.Do("click UIFamilyManager ClickOnAuto");
			c.Do("click UIFamilyManager ClickOnClose");
		}
		Peer p = new Peer();
		p.Guest();
		// This is the id of the client's family. Game.role is read after the peer's guest login
		// and still describes the client.
		Apply(p.Do, s => p.Until(s), Game.role.roleObj.familyId);
		return p;
	}

	/// <summary>A peer who joined the client's new family.</summary>
	static Peer Joined(Client c, out string name)
	{
		Peer p = Applying(c, out name, true);
		// The peer counts as joined once its own family panel shows the family's name.
		Assert.True(p.Until(Fam + "/lab_name [UILabel] label=\"" + name + "\""));
		// Two members means the leader plus the peer. Other tests read member rows and Other()
		// only after this.
		Assert.True(c.Until(() => Game.role.family.familys.Count == 2));
		return p;
	}

	/// <summary>
	/// First throws when the leader is the only member, which is why the callers wait for two
	/// members first.
	/// </summary>
	static string Other() { return Game.role.family.familys.First(o => o.uid != Game.role.roleObj.uid).name; }

	[Fact] // I1
	public void FamilyIconShowsTheFindPanelThenTheOwnFamily()
	{
		using (Client c = Lobby())
		{
			c.Do(Icon);
			// A family-less player sees the recommended list first, along with the creation cost.
			Assert.True(c.UntilShown(Find + "/lab_tips [UILabel] label=\"推荐家族\""));
			Assert.Contains("lab_createNeed [UILabel] label=\"（花费100欢乐币创建家族）\"", c.Show(Find));
			int id = Create(c, NewName());
			c.Do("click UIFamily ClickOnClose");
			c.Do(Icon);
			// After closing and reopening, the icon leads to the own family with the leader
			// online.
			Assert.True(c.UntilShown(Fam + "/buts_our/lab_onlines [UILabel] label=\"在线:1\""));
			string s = c.Show(Fam);
			Assert.Contains(Fam + "/lab_id [UILabel] label=\"ID:" + id + "\"", s);
			Assert.Contains(Fam + "/listTran/FamilyObj0/lab_zw [UILabel] label=\"族长\"", s);
			// The manager button and the applications tab button belong to the leader. I9 checks
			// that a plain member lacks them.
			Assert.Contains(Fam + "/but_ZZManger", s);
			Assert.Contains(Fam + "/but3", s);
			Assert.DoesNotContain(Fam + "/buts_other", s);
		}
	}

	[Fact] // I2
	public void SearchChecksTheIdAndShowsTheFamilyFound()
	{
		string name = NewName();
		int id = OtherFamily(name);
		using (Client c = Lobby())
		{
			OpenFind(c);
			// Three rejected ids in turn: empty, non-numeric, and a five-digit id no family has.
			Checks(c, Find + "/input", Find + " ClickOnSubmit", "", "请您输入要查找帮派的id", "abc", "请您输入要查找的帮派id(五位数字)",
				"99999", "没有找到ID为99999的家族");
			// Failed searches leave the recommended list in place.
			Assert.Contains(Find + "/lab_tips [UILabel] label=\"推荐家族\"", c.Show(Find));
			Enter(c, Find + "/input", "" + id, Find + " ClickOnSubmit");
			Assert.True(c.UntilShown(Find + "/lab_tips [UILabel] label=\"查找到家族【" + name + "】\""));
			Assert.Contains(Find + "/obj_findObj", c.Show(Find));
			Assert.Contains(Find + "/lab_name [UILabel] label=\"" + name + "\"", c.Show(Find));
		}
	}

	[Fact] // I3
	public void CreateChecksTheNameAndTheGold()
	{
		using (Client c = Lobby())
		{
			OpenFind(c);
			// The server's gold is set one below the 100 that creation costs, so the third check
			// hits the gold tip rather than the name checks.
			Client.Change(Game.role.roleObj.uid, r => r.gold = 99);
			Checks(c, Find + "/input_c", Find + " ClickOnCreate", "", "请您输入要创建帮派的名字", "123456789", "家族名字不能超过8个字",
				NewName(), "创建家族需要100欢乐币，您的欢乐币不足");
			Client.Change(Game.role.roleObj.uid, r => r.gold = 100);
			string name = NewName();
			// With exactly 100 gold, creation succeeds and must leave the client with 0.
			Assert.True(Create(c, name) > 0);
			Assert.NotNull(c.Tip("家族【" + name + "】创建成功"));
			Assert.Equal(0, Game.role.roleObj.gold);
			Assert.Contains(Fam + "/lab_name [UILabel] label=\"" + name + "\"", c.Show(Fam));
		}
	}

	[Fact] // I4
	public void AskToJoinReachesTheLeaderWhoRefuses()
	{
		using (Client c = Lobby())
		using (Peer p = Applying(c, out string name))
		{
			Assert.True(p.Tip("申请已发送，请等待家族审核"));
			// askNoSeeObj counts unseen applications; here it shows the peer's single request.
			Assert.True(c.UntilShown(Fam + "/familyMsgTips/askNoSeeObj [UILabel] label=\"1\""));
			c.Do("click " + Fam + " ClickOnBut3");
			Assert.True(c.UntilShown(Fam + "/panel3/listTran/MessageObj/lab_name [UILabel] label=\"" + Game.role.family.adds[0].name + "\""));
			// #2 would mark a second row with the same name, so only one application row is
			// listed.
			Assert.DoesNotContain("MessageObj#2", c.Show(Fam + "/panel3"));
			c.Do("click " + Fam + "/panel3/listTran/MessageObj ClickOnJuJue");
			Assert.True(p.Tip("家族【" + name + "】拒绝了您的申请"));
			// After the refusal the applications panel shows its empty-list label.
			Assert.True(c.UntilShown(Fam + "/panel3/lab_hasNo"));
		}
	}

	[Fact] // I5
	public void AnotherFamilyShowsItsJoinButtonAndFounder()
	{
		string name = NewName();
		int id = OtherFamily(name);
		using (Client c = Lobby())
		{
			OpenFind(c);
			Enter(c, Find + "/input", "" + id, Find + " ClickOnSubmit");
			Assert.True(c.UntilShown("label=\"查找到家族【" + name));
			// The founder's profile (UISeeOther) names the family. The find panel stays open for
			// the next click.
			c.Do("click " + Find + " ClickOnSeeBuilder");
			Assert.True(c.UntilShown("UISeeOther/lab_family [UILabel] label=\"" + name + "\""));
			c.Do("click " + Find + " ClickOnSeeFamily");
			Assert.True(c.UntilShown(Fam + "/lab_name [UILabel] label=\"" + name + "\""));
			string s = c.Show(Fam);
			// Viewing another family shows the other-family buttons and menu, not the member
			// buttons.
			Assert.Contains(Fam + "/buts_other", s);
			Assert.Contains(Fam + "/menuSee", s);
			Assert.DoesNotContain(Fam + "/buts_our", s);
			c.Do("click " + Fam + " ClickOnAskAdd");
			Assert.NotNull(c.Tip("申请已发送，请等待家族审核"));
			// Once the request is sent, the join button row is hidden.
			Assert.DoesNotContain(Fam + "/buts_other", c.Show(Fam));
		}
	}

	[Fact] // I6
	public void TabsShowOnePanelEach()
	{
		using (Client c = Lobby())
		{
			Create(c, NewName());
			string[] panels = { "panel0", "panel1", "panel2", "panel3", "panelTop" };
			// Tabs 0 to 4 map in order onto panel0 to panel3 and panelTop.
			for (int i = 0; i < 5; i++)
			{
				c.Do("click " + Fam + " ClickOnBut" + i);
				// A condition that is already true makes Until run exactly one 0.1 s frame, which
				// lets the click take effect.
				c.Until(() => true);
				string s = c.Show(Fam);
				for (int j = 0; j < 5; j++)
				{
					// The trailing " [" matches the node's own dump line, so only panel j and the
					// highlighted button of tab j are open, and only when j equals i.
					Assert.Equal(i == j, s.Contains(Fam + "/" + panels[j] + " ["));
					Assert.Equal(i == j, s.Contains(Fam + "/but" + j + "/but1 ["));
				}
			}
		}
	}

	[Fact] // I7
	public void FamilyChatReachesTheOtherMember()
	{
		using (Client c = Lobby())
		using (Peer p = Joined(c, out string name))
		{
			c.Do("click " + Fam + " ClickOnBut1");
			c.Do("click " + Fam + "/panel1 ClickOnSend");
			// An empty message is refused with a tip and nothing is sent.
			Assert.NotNull(c.Tip("请输您想对大家说的内容"));
			Enter(c, Fam + "/panel1/input", "hello all", Fam + "/panel1 ClickOnSend");
			Assert.True(c.UntilShown(Fam + "/panel1/listTran/MessageObj/lab_tell [UILabel] label=\"hello all\""));
			// chatNoSeeObj is the peer's unseen-chat count for the message sent while its chat tab
			// was closed.
			Assert.True(p.Until(Fam + "/familyMsgTips/chatNoSeeObj [UILabel] label=\"1\""));
			p.Do("click " + Fam + " ClickOnBut1"); // its chat tab opened for the first time: the unseen chat once
			Assert.True(p.Until(Fam + "/panel1/listTran/MessageObj/lab_tell [UILabel] label=\"hello all\""));
			// Waiting two seconds without a second row shows the message was added once, not
			// twice.
			Assert.False(p.Until(Fam + "/panel1/listTran/MessageObj#2", 2));
			p.Do("type " + Fam + "/panel1/input hi leader");
			p.Do("click " + Fam + "/panel1 ClickOnSend");
			// The peer's reply becomes the leader's second row, under the peer's name.
			Assert.True(c.UntilShown(Fam + "/panel1/listTran/MessageObj#2/lab_tell [UILabel] label=\"hi leader\""));
			Assert.Contains("lab_name [UILabel] label=\"" + Other() + "\"", c.Show(Fam + "/panel1"));
		}
	}

	[Fact] // I8
	public void OfficersPostTheNoticeMembersSeeIt()
	{
		int id;
		using (Client c = Lobby())
		{
			Create(c, NewName());
			c.Do("click " + Fam + "/buts_our ClickOnZZSet");
			c.Do("click UIFamilyManager ClickOnAuto");
			c.Do("click " + Fam + " ClickOnBut2");
			// The notice tab's submit with an empty input must give the empty-content tip.
			c.Do("click " + Fam + "/panel2 submit");
			Assert.NotNull(c.Tip("请输公告内容"));
			Enter(c, Fam + "/panel2/input", "meet at 8", Fam + "/panel2 submit");
			Assert.True(c.UntilShown(Fam + "/panel2/lab_gonggao [UILabel] label=\"meet at 8\""));
			id = Game.role.roleObj.familyId;
			// A condition that never holds runs frames for 0.3 s, so pending messages leave before
			// the using block closes the leader's client.
			c.Until(() => false, 0.3f);
		}
		using (Client m = Lobby())
		{
			// Auto-accept was turned on above, so the member gets in although the leader is
			// offline.
			Apply(s => m.Do(s), s => m.UntilShown(s), id);
			Assert.True(m.Until(() => m.Find(Fam) != null));
			m.Do("click " + Fam + " ClickOnBut2");
			Assert.True(m.UntilShown(Fam + "/panel2/lab_gonggao [UILabel] label=\"meet at 8\""));
			// A plain member's submit must not change the notice.
			Enter(m, Fam + "/panel2/input", "mine", Fam + "/panel2 submit");
			// Frames run for 0.3 s to give a reply time to arrive. Both the state and the label
			// must still hold the leader's text.
			m.Until(() => false, 0.3f);
			Assert.Equal("meet at 8", Game.role.family.gonggao);
			Assert.Contains("lab_gonggao [UILabel] label=\"meet at 8\"", m.Show(Fam + "/panel2"));
		}
	}

	[Fact] // I9
	public void AcceptedApplicantJoinsAsAMember()
	{
		using (Client c = Lobby())
		using (Peer p = Applying(c, out string name))
		{
			// The application reaches the leader's state before the tab is opened.
			Assert.True(c.Until(() => Game.role.family.adds.Count == 1));
			c.Do("click " + Fam + " ClickOnBut3");
			Assert.True(c.Until(() => c.Find(Fam + "/panel3/listTran/MessageObj") != null));
			c.Do("click " + Fam + "/panel3/listTran/MessageObj ClickOnTongYi");
			Assert.True(p.Until(Fam + "/lab_name [UILabel] label=\"" + name + "\""));
			// The accepted peer sees its own rank as a plain member.
			Assert.True(p.Until("lab_zw [UILabel] label=\"族员\""));
			Assert.DoesNotContain(Fam + "/but_ZZManger", p.Output);
			Assert.DoesNotContain(Fam + "/but3", p.Output);
			Assert.True(c.Until(() => Game.role.family.familys.Count == 2));
			c.Do("click " + Fam + " ClickOnBut2");
			// The notice tab also holds the news feed, which logs the peer's joining by name.
			Assert.True(c.UntilShown("lab_tell [UILabel] label=\"【" + Other() + "】加入了家族\""));
		}
	}

	[Fact] // I10
	public void LeaderPromotesAndKicksAMember()
	{
		using (Client c = Lobby())
		using (Peer p = Joined(c, out string name))
		{
			// Row 1 is the peer's, since the leader is row 0.
			string row = Fam + "/listTran/FamilyObj1";
			// type0 and type1 are the action button sets of a row; the set changes once the member
			// is promoted.
			Assert.True(c.UntilShown(row + "/butsTran/type0"));
			c.Do("click " + row + " ClickOnTiSheng");
			Assert.True(p.Until("lab_zw [UILabel] label=\"长老\""));
			Assert.True(c.UntilShown(row + "/butsTran/type1"));
			Assert.Contains(row + "/lab_zw [UILabel] label=\"长老\"", c.Show(row));
			c.Do("click " + row + " ClickOnTiChu");
			// Kicking asks for confirmation in a two-button tip that names the member.
			Assert.True(c.UntilShown("TipsTwoButs/lab_tell [UILabel] label=\"您是否真的要踢除家族成员【" + Other() + "】？\""));
			c.Do("click TipsTwoButs ClickOnOk");
			Assert.True(p.Tip("您被移出了家族【" + name + "】"));
			// The kicked peer is sent back to the lobby with no family panel.
			Assert.True(p.Until("MainScene"));
			Assert.DoesNotContain("UIFamily", p.Output);
			Assert.True(c.Until(() => Game.role.family.familys.Count == 1 && c.Find(row) == null));
		}
	}

	[Fact] // I11
	public void DonatingChecksTheAmountAndFillsTheWarehouse()
	{
		using (Client c = Lobby())
		{
			Create(c, NewName());
			int beans = Game.role.roleObj.huanLeDou;
			c.Do("click " + Fam + "/buts_our ClickOnCangKu");
			// Donations of 0, non-numeric, and more than the client holds are each refused.
			Checks(c, "UIFamilyCangKu/mInput", "UIFamilyCangKu submit", "0", "请您输入大于0的数字", "abc", "请您输入捐献豆豆数额",
				"99999999", "您的欢乐豆不足");
			Enter(c, "UIFamilyCangKu/mInput", "500", "UIFamilyCangKu submit");
			// A donation of 500 fills the empty warehouse to 500 and takes 500 from the client's
			// beans.
			Assert.True(c.UntilShown(Fam + "/buts_our/lab_dou [UILabel] label=\"仓库:500豆\""));
			Assert.True(c.Until(() => Game.role.roleObj.huanLeDou == beans - 500));
		}
	}

	[Fact] // I12
	public void WelfareIsClaimedOnceAnHour()
	{
		using (Client c = Lobby())
		{
			Create(c, NewName());
			int beans = Game.role.roleObj.huanLeDou;
			// A new family shows a 500-bean hourly welfare with its claim button available.
			Assert.True(c.UntilShown("buts_our/lab_num [UILabel] label=\"整点福利:500\""));
			Assert.Contains(Fam + "/buts_our/but_lingqu", c.Show(Fam));
			c.Do("click " + Fam + "/buts_our ClickOnLingQu");
			Assert.NotNull(c.Tip("领取了500欢乐豆整点福利"));
			Assert.Equal(beans + 500, Game.role.roleObj.huanLeDou);
			// After claiming, a mm:ss countdown replaces the claim button.
			Assert.Matches("lab_lenTime \\[UILabel\\] label=\"[0-5][0-9]:[0-5][0-9]\"", c.Show(Fam));
			Assert.DoesNotContain("but_lingqu", c.Show(Fam));
			// Moves the client's own countdown base back one hour (36,000,000,000 ticks), so the
			// next frames treat the hour as over without waiting.
			Game.role.reveFuLiLenTime -= TimeSpan.TicksPerHour;
			Assert.True(c.UntilShown(Fam + "/buts_our/but_lingqu", 3));
			// When claiming is allowed again, the countdown label is empty.
			Assert.Contains("lab_lenTime [UILabel] label=\"\"", c.Show(Fam));
		}
	}

	[Fact] // I13
	public void InfoButtonsTellTheFamilyRules()
	{
		using (Client c = Lobby())
		{
			Create(c, NewName());
			c.Do("click " + Fam + " ClickOnSeeLevel");
			Assert.NotNull(c.Tip("家族等级1，成员上限30人"));
		}
	}

	[Fact] // I14
	public void LeaderHandsOverThenLeaves()
	{
		using (Client c = Lobby())
		using (Peer p = Joined(c, out string name))
		{
			string other = Other();
			// The first quit is refused because the leader must hand over or disband first.
			c.Do("click " + Fam + "/buts_our ClickOnQuitFamily");
			c.Do("click FamilyQuitTips ClickOnTrueQuitFamily");
			Assert.NotNull(c.Tip("族长需要先移交族长职位或解散家族"));
			// The test expects the handover to leave the leader's gold at 0, so it sets 1000 on
			// the server first.
			Client.Change(Game.role.roleObj.uid, r => r.gold = 1000);
			c.Do("click " + Fam + "/listTran/FamilyObj1 ClickOnYiJiao");
			c.Do("click TipsTwoButs ClickOnOk");
			Assert.True(p.Until("lab_zw [UILabel] label=\"族长\""));
			Assert.True(c.Until(() => Game.role.roleObj.gold == 0));
			c.Do("click " + Fam + "/buts_our ClickOnQuitFamily");
			c.Do("click FamilyQuitTips ClickOnTrueQuitFamily");
			Assert.NotNull(c.Tip("您已退出家族【" + name + "】"));
			Assert.True(c.Until(() => Game.role.roleObj.familyId == 0 && c.Find("UIFamily") == null));
			// The peer, now leader, is listed in row 0.
			Assert.True(p.Until("FamilyObj0/lab_name [UILabel] label=\"" + other + "\""));
		}
	}

	[Fact] // I15
	public void RenameChecksTheName()
	{
		using (Client c = Lobby())
		{
			string name = NewName(), renamed = NewName();
			Create(c, name);
			c.Do("click " + Fam + "/buts_our ClickOnZZSet");
			// The checks cover an empty name, the family's own current name (already taken), and
			// nine characters.
			Checks(c, "UIFamilyManager/mInput", "UIFamilyManager submit", "", "请您输入新名字不能为空!", name, "家族名字【" + name + "】已存在",
				"123456789", "家族名字不能超过8个字");
			Enter(c, "UIFamilyManager/mInput", renamed, "UIFamilyManager submit");
			// The new name appears in the client's state first, then on the reopened family panel.
			Assert.True(c.Until(() => Game.role.family.familyName == renamed));
			c.Do("click UIFamilyManager ClickOnClose");
			c.Do("click UIFamily ClickOnClose");
			c.Do(Icon);
			Assert.True(c.UntilShown(Fam + "/lab_name [UILabel] label=\"" + renamed + "\""));
		}
	}

	[Fact] // I16
	public void AutoAcceptLetsApplicantsStraightIn()
	{
		int id;
		using (Client c = Lobby())
		{
			Create(c, NewName());
			c.Do("click " + Fam + "/buts_our ClickOnZZSet");
			// Auto-accept starts off and a single click turns it on.
			Assert.Contains("spx_auto [UISprite] sprite=\"icon_xuanoff\"", c.Show("UIFamilyManager"));
			c.Do("click UIFamilyManager ClickOnAuto");
			Assert.Contains("spx_auto [UISprite] sprite=\"icon_xuanon\"", c.Show("UIFamilyManager"));
			id = Game.role.roleObj.familyId;
			// Frames run for 0.3 s so the setting reaches the server before the leader goes
			// offline.
			c.Until(() => false, 0.3f);
		}
		using (Client m = Lobby())
		{
			Apply(s => m.Do(s), s => m.UntilShown(s), id);
			// With auto-accept on, the application alone sets the member's family id to this
			// family.
			Assert.True(m.Until(() => Game.role.roleObj.familyId == id && m.Find(Fam) != null));
			Assert.NotNull(m.Tip("您已加入家族"));
		}
	}

	[Fact] // I17
	public void DisbandRemovesEveryMember()
	{
		using (Client c = Lobby())
		using (Peer p = Joined(c, out string name))
		{
			c.Do("click " + Fam + "/buts_our ClickOnZZSet");
			c.Do("click UIFamilyManager ClickOnJC");
			// The first disband click only opens a confirmation box; the second disbands.
			Assert.Contains("UIFamilyManager/obj_tips", c.Show("UIFamilyManager"));
			c.Do("click UIFamilyManager ClickOnJCOK");
			Assert.True(c.Until(() => c.Find("UIFamily") == null && c.Find("UIFamilyManager") == null));
			Assert.True(p.Tip("家族【" + name + "】已解散"));
			// After disbanding, both the leader and the peer lose the family. The icon then leads
			// back to the find panel.
			Assert.True(c.Until(() => Game.role.roleObj.familyId == 0));
			c.Do(Icon);
			Assert.True(c.UntilShown(Find + "/lab_tips"));
		}
	}

	[Fact] // I18
	public void RankingTabListsFamiliesAndOpensOne()
	{
		using (Client c = Lobby())
		{
			string name = NewName();
			Create(c, name);
			c.Do("click " + Fam + " ClickOnBut4");
			// The family's own entry shows in the separate tran_myTop slot, marked with the self
			// icon.
			Assert.True(c.UntilShown(Fam + "/panelTop/tran_myTop/top_prefab(Clone)/lab_name [UILabel] label=\"" + name + "\""));
			Assert.Contains("tran_myTop/top_prefab(Clone)/spx_self [UISprite] sprite=\"icon_topself\"", c.Show(Fam));
			// tops[0] is read before the click, and the test takes the first ranking entry as the
			// row that path reaches.
			MTopObj first = Game.role.familyTop.tops[0];
			c.Do("click " + Fam + "/panelTop/tran_list/top_prefab(Clone) ClickOnTop");
			Assert.True(c.UntilShown(Fam + "/lab_id [UILabel] label=\"ID:" + first.uid + "\""));
		}
	}

	[Fact] // I19
	public void WarListShowsTodayAndTomorrow()
	{
		using (Client c = Lobby())
		{
			c.Do("click MainScene/Camera/UI/MainMenu ClickOnFamiyZhan");
			// The war panel opens from the main menu even without a family. It shows the fee taken
			// from the family warehouse.
			Assert.True(c.UntilShown("UIFamilyZhan/lab_tell [UILabel] label=\"(报名费用：100000豆,由家族仓库扣除)\""));
			string s = c.Show("UIFamilyZhan");
			Assert.Contains("lab_tell1 [UILabel] label=\"排名\"", s);
			Assert.Contains("lab_none [UILabel] label=\"今天没有参战家族！\"", s);
			c.Do("click UIFamilyZhan ClickOnTomorrow");
			// The tomorrow tab replaces the rank header with the sign-up order header.
			Assert.Contains("lab_tell1 [UILabel] label=\"报名顺序\"", c.Show("UIFamilyZhan"));
		}
	}

	[Fact] // I20
	public void SignUpForTheWarFromTheWarehouse()
	{
		using (Client c = Lobby())
		{
			string name = NewName();
			Create(c, name);
			c.Do("click MainScene/Camera/UI/MainMenu ClickOnFamiyZhan");
			Assert.True(c.Until(() => c.Find("UIFamilyZhan") != null));
			c.Do("click UIFamilyZhan ClickOnBaoMing");
			// Sign-up fails with an empty warehouse.
			Assert.NotNull(c.Tip("家族仓库欢乐豆不足100000"));
			// The server gives the client exactly the 100000 beans needed. The donation then moves
			// them all into the warehouse.
			Client.Change(Game.role.roleObj.uid, r => r.huanLeDou = 100000);
			c.Do("click " + Fam + "/buts_our ClickOnCangKu");
			Enter(c, "UIFamilyCangKu/mInput", "100000", "UIFamilyCangKu submit");
			Assert.True(c.UntilShown("lab_dou [UILabel] label=\"仓库:100000豆\""));
			// Sign-up is made on the tomorrow tab, and the fee empties the warehouse to 0.
			c.Do("click UIFamilyZhan ClickOnTomorrow");
			c.Do("click UIFamilyZhan ClickOnBaoMing");
			Assert.NotNull(c.Tip("报名成功，明天参加家族战"));
			Assert.True(c.UntilShown("lab_dou [UILabel] label=\"仓库:0豆\""));
			// Finds the dump line of the family's name label and cuts it before "/lab_name",
			// turning ".../row/lab_name [UILabel] ..." into the row's path ".../row".
			string row = c.Show("UIFamilyZhan").Split('\n').First(l => l.Contains("lab_name [UILabel] label=\"" + name + "\""));
			row = row.Substring(0, row.IndexOf("/lab_name"));
			Assert.Contains(row + "/spx_self", c.Show("UIFamilyZhan"));
			c.Do("click UIFamilyZhan ClickOnBaoMing");
			// A second sign-up is refused.
			Assert.NotNull(c.Tip("您的家族已经报名了"));
			// The row's button closes the war panel and opens that family.
			c.Do("click " + row + " ClickOnFamily");
			Assert.True(c.Until(() => c.Find("UIFamilyZhan") == null));
			Assert.True(c.UntilShown(Fam + "/lab_name [UILabel] label=\"" + name + "\""));
		}
	}

	[Fact] // I22
	public void NewsFeedShowsTheLatestFirst()
	{
		using (Client c = Lobby())
		{
			Create(c, NewName());
			string me = Game.role.roleObj.name;
			c.Do("click " + Fam + "/buts_our ClickOnCangKu");
			Enter(c, "UIFamilyCangKu/mInput", "300", "UIFamilyCangKu submit");
			// Creating the family logs one news entry and the donation logs a second.
			Assert.True(c.Until(() => Game.role.family.dongtais.Count == 2));
			c.Do("click " + Fam + " ClickOnBut2");
			Assert.True(c.UntilShown("FamilyDongTaiObjPrefab(Clone)/lab_tell"));
			// Only the lab_tell lines are kept, in dump order, so rows[0] is the top entry: the
			// donation, which is newer than the joining.
			string[] rows = c.Show(Fam + "/panel2/listTran").Split('\n').Where(l => l.Contains("lab_tell")).ToArray();
			Assert.Contains("【" + me + "】向家族仓库捐献了300欢乐豆", rows[0]);
			Assert.Contains("【" + me + "】加入了家族", rows[1]);
		}
	}
}
