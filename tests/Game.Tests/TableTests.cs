/*
 * Drives a running client through rounds at the zone 1 tables by clicking UI paths with Client.Do
 * and polling with Client.Until, then checks the UIRoom state and the shown UI text against
 * Server's records, which are read under the Server.Gate lock. The helpers chain in order: Enter
 * seats the player, Ready waits for the deal, Call takes the strongest offered call, and Until
 * repeats enter and ready, leaving for MainScene between tries, until a hand fits the test. Banker
 * and Lead build on Until with TookBottom and Bury, so a test can start from the banker holding
 * the bottom or from the first lead. Some tests set UIRoom fields directly or send framed messages
 * through Other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using game;
using game.GMsg;
using game.GRoom;
using ProtoBuf;
using UnityEngine;
using Xunit;

/// <summary>The round at the table (jobs.md J1, J11-J22 and the next game) through the client as the start joins it,
/// at match tables of the servers stand-in (three stand-in players who are ready at once).</summary>
public class TableTests
{
	/// <summary>
	/// Zone ends without a number: each use appends the zone index, as in Zone + "1".
	/// </summary>
	const string UI = "GameScene/Camera/UI", Zone = "MainScene/Camera/UI/MainMenu/UIXuanQu/xuanqu";

	/// <summary>
	/// Looked up again on each call, so a helper always gets the UIRoom of whatever scene is loaded
	/// at that moment.
	/// </summary>
	static UIRoom R(Client c) { return c.Find(UI).GetComponent<UIRoom>(); }
	/// <summary>
	/// Site 0 is the local player's seat as the tests use it: its clock marks my turn.
	/// </summary>
	static PlayObj Seat(Client c, int site) { return R(c).getRoleTransfromBySite(site).GetComponent<PlayObj>(); }
	static long Me { get { return Game.role.roleObj.uid; } }
	/// <summary>
	/// A button that is shown but has its collider disabled counts as off, which is how the locked
	/// ready button is told apart.
	/// </summary>
	static bool On(GameObject button) { return button.activeSelf && button.GetComponent<BoxCollider>().enabled; }
	static void Click(Client c, string method) { c.Do("click " + UI + " " + method); }
	/// <summary>
	/// The row defaults to the hand; "diPokerList" addresses the bottom cards shown next to it.
	/// </summary>
	static void Press(Client c, int i, string row = "pokerList") { c.Do("click " + UI + "/" + row + "/poker" + i + " PressOnPoker"); }
	/// <summary>
	/// Hand and bottom selections together, so a full burial counts 8 even when some of the cards
	/// are bottom cards.
	/// </summary>
	static List<int> Selected(UIRoom r) { return r.getSelectCards().Concat(r.getDiSelectCards()).ToList(); }
	/// <summary>
	/// Card values are read in child order, so the comparisons below also check order.
	/// </summary>
	static List<int> Cards(GameObject row) { return Enumerable.Range(0, row.transform.childCount).Select(i => row.transform.GetChild(i).GetComponent<Poker>().getCard()).ToList(); }

	/// <summary>Into zone 1 (a match table): the table of four is shown.</summary>
	static void Enter(Client c)
	{
		Assert.True(c.Until(() => c.Find(Zone + "1") != null, 10));
		c.Do("click " + Zone + "1 ClickOnXuanQu");
		Seated(c);
	}

	/// <summary>
	/// A table only counts as shown once four uids are seated, since the other three seats are
	/// filled by the server.
	/// </summary>
	static void Seated(Client c) { Assert.True(c.Until(() => c.Find(UI) != null && R(c).room != null && R(c).getAllUids().Count == 4, 20), "no table"); }

	/// <summary>Ready once the button unlocks; the others are ready, so the hand is dealt.</summary>
	static void Ready(Client c)
	{
		// The ready button stays locked for a while after seating, so it must be waited for before
		// the click can take effect.
		Assert.True(c.Until(() => On(R(c).but_ready), 5));
		Click(c, "ClickOnReady");
		// State 1 is taken to mean the deal has begun. After the result the state reads 0 again.
		Assert.True(c.Until(() => R(c).room.state == 1, 5), "no deal");
	}

	/// <summary>After the deal, the strongest call the menu offers; false when it offers none.</summary>
	static bool Call(Client c)
	{
		// A 25-card hand with my clock running is the point where the call menu can be used.
		Assert.True(c.Until(() => R(c).list.Count == 25 && Seat(c, 0).clock.activeSelf, 15), "no full hand");
		// Counting down from 6 makes the highest active button win. For example, with buttons 2
		// and 5 active, ClickOnXian5 is sent.
		for (int s = 6; s >= 1; s--)
			if (On(c.Find(UI + "/xianMenu/but_xian" + s)))
			{
				c.Do("click " + UI + "/xianMenu ClickOnXian" + s);
				// Returns true only if the room then names me as the current caller within 3. An
				// overcall or a refusal returns false.
				return c.Until(() => R(c).room.curXianUid == Me, 3);
			}
		return false;
	}

	/// <summary>Tables until one reaches what the test needs (a hand decides who calls and buries); leaving a
	/// hand goes back to the lobby.</summary>
	static void Until(Client c, Func<bool> reached)
	{
		for (int i = 0; ; i++)
		{
			Enter(c);
			Ready(c);
			if (reached()) return;
			// Each table that misses the goal passes this check while i is 0, 1 or 2, so the
			// fourth miss fails the test.
			Assert.True(i < 3, "the hand never got there");
			Click(c, "ClickOnLeave");
			// Waiting for MainScene keeps the next Enter from looking for the zone button before
			// the lobby is back.
			Assert.True(c.Until(() => Application.loadedLevelName == "MainScene", 10), "no way back to the lobby");
		}
	}

	/// <summary>My call, and the bottom in my hand: the first call of a first game makes the banker.</summary>
	static bool TookBottom(Client c) { return Call(c) && c.Until(() => R(c).list.Count == 33, 12); }

	/// <summary>The banker holding the bottom.</summary>
	static void Banker(Client c) { Until(c, () => TookBottom(c)); }

	/// <summary>The preselected bottom buried: the button unlocks once the player chooses (a card pressed twice).</summary>
	static void Bury(Client c)
	{
		// Pressing the same card twice leaves the selection as it was, but it counts as the
		// player's choice, which unlocks the bury button for the preselected eight.
		Press(c, 0);
		Press(c, 0);
		Click(c, "ClickOnMaiDi");
	}

	/// <summary>Banker, the preselected bottom buried, and the first lead mine (a stand-in player who overcalls takes
	/// the bottom and the lead: another table then).</summary>
	static void Lead(Client c)
	{
		Until(c, () =>
		{
			// Without the bottom there is nothing to bury, so this table is dropped.
			if (!TookBottom(c)) return false;
			Bury(c);
			// An empty play map together with the hint and play buttons means nobody has played
			// yet, so the turn is the first lead and it is mine.
			return c.Until(() => On(R(c).but_tishi) && R(c).but_chupai.activeSelf && R(c).getChuMap().Count == 0, 15);
		});
	}

	/// <summary>
	/// Auto-play is switched on from the settings panel, and the cancel button appearing at the
	/// table is taken as proof that it is on.
	/// </summary>
	static void AutoOn(Client c)
	{
		Click(c, "ClickOnSet");
		c.Do("click UISet ClickOnTuoGuang");
		Assert.True(c.Until(() => R(c).but_canceauto.activeSelf, 5), "no auto-play");
	}

	[Fact]
	public void ZoneChecksThenMatchShowsTheTableWithTheReadyClock()
	{
		using (Client c = new Client())
		{
			c.Guest();
			// Zone 4 is used because the role fails its entry checks there.
			Assert.True(c.Until(() => c.Find(Zone + "4") != null, 10));
			c.Do("click " + Zone + "4 ClickOnXuanQu");
			// The first refusal is the bean check.
			Assert.True(c.UntilShown("您的欢乐豆不足20000,请您选择其它专区游戏"));
			c.Do("click Tips ClickOnButton");
			int beans = Game.role.roleObj.huanLeDou;
			// Beans are raised on the client only to get past the first check and reach the
			// second, score check. They are restored right after.
			Game.role.roleObj.huanLeDou = 20000;
			c.Do("click " + Zone + "4 ClickOnXuanQu");
			Assert.True(c.UntilShown("您的积分不足20,请您选择其它专区游戏"));
			Game.role.roleObj.huanLeDou = beans;
			// After both refusals the player is still in the lobby.
			Assert.Equal("MainScene", Application.loadedLevelName);
			c.Do("click " + Zone + "1 ClickOnXuanQu");
			Assert.True(c.UntilShown("正在为您寻找房间.."));
			Seated(c);
			string s = c.Show(UI);
			// Server.StandIns is read under the Server.Gate lock, like every other server table in
			// these tests.
			lock (Server.Gate)
				foreach (long uid in R(c).getAllUids().Where(u => u != Me))
					Assert.Contains("/lab_name [UILabel] label=\"" + Server.StandIns[uid].name + "\"", s);
			Assert.Contains(UI + "/tran_role0/clock/lab_time [UILabel] label=\"15\"", s);
			Assert.Contains(UI + "/but_ready [", s);
			Assert.Contains(UI + "/but_change [", s);
			// All three other seats already show their ready marks.
			Assert.Equal(3, Enumerable.Range(1, 3).Count(i => Seat(c, i).spx_ready.gameObject.activeSelf));
		}
	}

	[Fact]
	public void ChangeGivesAnotherTableWhereReadyIsLockedForThreeSecondsThenDeals()
	{
		using (Client c = new Client())
		{
			c.Guest();
			Enter(c);
			List<long> first = R(c).getAllUids();
			Click(c, "ClickOnChange");
			// The new table is full and shares exactly one uid with the first, which is my own.
			Assert.True(c.Until(() => R(c).getAllUids().Count == 4 && R(c).getAllUids().Intersect(first).Count() == 1, 8), "no other table");
			// After a change the ready button is locked again.
			Assert.False(On(R(c).but_ready));
			// This click comes while the button is locked, so a second later it is still shown and
			// nothing was dealt.
			Click(c, "ClickOnReady");
			c.Do("wait 1");
			Assert.True(R(c).but_ready.activeSelf);
			Ready(c);
			// After the deal, neither ready nor change is left on screen.
			Assert.False(R(c).but_ready.activeSelf);
			Assert.False(R(c).but_change.activeSelf);
		}
	}

	/// <summary>Another player at the room server: a guest of an earlier session on a connection of its own.</summary>
	sealed class Other : IDisposable
	{
		/// <summary>
		/// Connects in the constructor, so creating an Other already opens its own room-server
		/// connection.
		/// </summary>
		readonly TcpClient tcp = new TcpClient("localhost", Server.RoomPort);

		public void Send(int evt, IExtensible body)
		{
			// A null body is sent as an empty byte array. Any other body is serialized first and
			// carried inside the CMsg.
			CMsg m = new CMsg { evt = evt, msgbody = body == null ? new byte[0] : Serializer.serialize(body) };
			// Each message is framed with a 4-byte big-endian length prefix.
			ProtoBuf.Serializer.SerializeWithLengthPrefix(tcp.GetStream(), m, PrefixStyle.Fixed32BigEndian);
		}

		/// <summary>
		/// Closing the connection is what makes the other player leave the table in the test.
		/// </summary>
		public void Dispose() { tcp.Close(); }
	}

	[Fact]
	public void OthersJoinGetReadyAndLeave()
	{
		MRoleObj role;
		// The first client only creates a guest role. Its uid and login random are copied from
		// Server.Roles while that login is current, before the client is disposed.
		using (Client a = new Client()) { a.Guest(); lock (Server.Gate) role = Server.Roles[Me]; }
		using (Client c = new Client())
		{
			c.Guest();
			c.Do("click " + Zone + "1 ClickOnCreate");
			// A created room holds only me until someone joins.
			Assert.True(c.Until(() => c.Find(UI) != null && R(c).getAllUids().Count == 1, 20), "no own room");
			using (Other o = new Other())
			{
				// Logs in at the room server as the earlier role, with yaoUid pointing at my uid.
				o.Send(50_01, new Msg_50_1 { uid = role.uid, loginRand = role.loginRandom, type = 1, yaoUid = Me });
				Assert.True(c.UntilShown("/lab_name [UILabel] label=\"" + role.name + "\""), "the other is not seated");
				PlayObj seat = R(c).getPlayObjByUid(role.uid);
				Assert.False(seat.spx_ready.gameObject.activeSelf);
				// An event with no body, followed by the other seat's ready mark.
				o.Send(50_05, null);
				Assert.True(c.Until(() => seat.spx_ready.gameObject.activeSelf), "no ready mark");
			}
			// The seat empties once the using block closes the connection.
			Assert.True(c.Until(() => R(c).getPlayObjByUid(role.uid) == null), "the other did not leave");
			Assert.DoesNotContain("label=\"" + role.name + "\"", c.Show(UI));
		}
	}

	[Fact]
	public void DealShowsTheCardsOneByOneAndACallMarksTheCaller()
	{
		using (Client c = new Client())
		{
			c.Guest();
			UIRoom r = null;
			Until(c, () => // a hand with no level card and no pair of jokers can not call: another table
			{
				r = R(c);
				// While the hand has at least 3 but fewer than 25 cards, the call menu is already
				// open, so the cards arrive one by one.
				Assert.True(c.Until(() => r.list.Count >= 3));
				Assert.True(r.list.Count < 25 && r.xianMenu.activeSelf);
				Assert.True(c.UntilShown(UI + "/pokerList/poker2/spx_"));
				Assert.True(c.Until(() => r.list.Count == 25));
				// Counts the cards of each suit 1..6 in the hand. Each call button's label must
				// show its count.
				int[] counts = Enumerable.Range(1, 6).Select(h => r.list.Count(x => GameUtils.getHuaByCard(x) == h)).ToArray();
				for (int h = 1; h <= 6; h++)
					Assert.Equal(counts[h - 1].ToString(), c.Find(UI + "/xianMenu/but_xian" + h + "/Label").GetComponent<UILabel>().text);
				int level = r.room.curZhu;
				for (int h = 1; h <= 4; h++)
					if (!r.list.Contains(h * 100 + level)) Assert.False(On(c.Find(UI + "/xianMenu/but_xian" + h)), "a call without the level card");
				return Call(c);
			});
			Assert.True(Seat(c, 0).xian.activeSelf);
			// Only calls 1 to 4 set a trump suit to check.
			if (r.room.curXian <= 4)
			{
				// Values of 1000000 and up are skipped. Any other card must be above 500 exactly
				// when its suit is the called one.
				Assert.True(r.list.All(x => x >= 1000000 || (GameUtils.getHuaByServerCard(x) == r.room.curXian) == (x > 500)), "trumps are not marked");
				Assert.Contains("tran_role0/xian/spx_xian1/Num/spx_hua [UISprite] sprite=\"z" + r.room.curXian + "\"", c.Show(UI));
			}
		}
	}

	[Fact]
	public void PressingACardRaisesItAndPressingAgainLowersIt()
	{
		using (Client c = new Client())
		{
			c.Guest();
			Enter(c);
			Ready(c);
			Assert.True(c.Until(() => R(c).list.Count == 25 && Seat(c, 0).clock.activeSelf, 15));
			Poker card = c.Find(UI + "/pokerList/poker3").GetComponent<Poker>();
			Press(c, 3);
			Assert.True(card.isSelect);
			// A raised card sits at y 40, and a lowered one goes back to 0.
			Assert.Equal(40, card.transform.localPosition.y);
			Assert.Equal(new[] { R(c).list[3] }, R(c).getSelectCards());
			Press(c, 3);
			Assert.False(card.isSelect);
			Assert.Equal(0, card.transform.localPosition.y);
		}
	}

	[Fact]
	public void BuryTakesExactlyTheEightSelectedCards()
	{
		using (Client c = new Client())
		{
			c.Guest();
			Banker(c);
			UIRoom r = R(c);
			Assert.Equal(8, Selected(r).Count); // the bottom taken is selected
			Assert.False(On(r.but_maidi)); // until the player chooses
			Assert.Contains(UI + "/diPokerList/poker7/", c.Show(UI));
			// Finds the first selected card among the 25 hand cards.
			int i = Enumerable.Range(0, 25).First(k => c.Find(UI + "/pokerList/poker" + k).GetComponent<Poker>().isSelect);
			Press(c, i);
			// Unselecting one of the eight leaves 7 counted, and the bury button stays locked.
			Assert.Contains(UI + "/lab_hasMaiNum [UILabel] label=\"7\"", c.Show(UI));
			Assert.False(On(r.but_maidi));
			Click(c, "ClickOnMaiDi");
			// ShouQi drops every selection, in the hand and in the bottom row.
			Click(c, "ClickOnShouQi");
			Assert.Empty(Selected(r));
			// Hand cards 0..6 and bottom card 7 make eight again, which unlocks the button.
			for (int k = 0; k < 7; k++) Press(c, k);
			Press(c, 7, "diPokerList");
			Assert.True(On(r.but_maidi));
			// With 33 cards in the list, bottom card 7 sits at index 25 + 7 = 32. Leaving out
			// indices 0..6 and 32 leaves the 25 cards expected after burying, in order.
			List<int> kept = r.list.Where((x, k) => k >= 7 && k != 32).ToList();
			Click(c, "ClickOnMaiDi");
			Assert.True(c.Until(() => r.list.Count == 25), "not buried");
			Assert.Equal(kept, r.list);
			Assert.False(r.but_maidi.activeSelf || r.but_shouqi.activeSelf);
		}
	}

	[Fact]
	public void ChaoDiPassMarksMeAndHandsTheTurnOn()
	{
		using (Client c = new Client())
		{
			c.Guest();
			Until(c, () => c.Until(() => R(c).but_buchaodi.activeSelf || R(c).list.Count > 25, 40) && R(c).but_buchaodi.activeSelf);
			UIRoom r = R(c);
			Assert.True(r.xianMenu.activeSelf && Seat(c, 0).clock.activeSelf);
			for (int h = 1; h <= 4; h++)
				if (!r.list.Any(x => x % 100 == r.room.curZhu && GameUtils.getHuaByServerCard(x) == h)) Assert.False(On(c.Find(UI + "/xianMenu/but_xian" + h)));
			Click(c, "ClickOnBuChaoDi");
			Assert.True(c.Until(() => Seat(c, 0).spx_buChaoDi.gameObject.activeSelf, 3), "no pass mark");
			Assert.False(r.but_buchaodi.activeSelf);
			// The turn goes to seat 1 unless gameState has already moved to 5.
			Assert.True(c.Until(() => r.room.gameState == 5 || Seat(c, 1).clock.activeSelf, 5));
		}
	}

	[Fact]
	public void LeadOfTwoSuitsIsRefusedWithATipThenOneCardIsPlayed()
	{
		using (Client c = new Client())
		{
			c.Guest();
			Lead(c);
			UIRoom r = R(c);
			// two scoring tricks in quick succession, the second while the first +N still floats: the points count once
			lock (Server.Gate) foreach (int score in new[] { 10, 25 }) Server.Room(Me).Send(60_08, new game.GGame.Msg_60_8_ { score = score });
			// The score must end at 25, the last value sent, not 10 + 25 = 35.
			Assert.True(c.Until(() => !r.lab_addFen.gameObject.activeSelf && r.lab_score.text == "25", 8), "score " + r.lab_score.text);
			int card = r.list[0];
			Press(c, 0);
			// The first and last cards of the hand are taken as cards of different suits, so
			// together they make a mixed lead.
			Press(c, 24);
			Assert.True(On(r.but_chupai));
			Click(c, "ClickOnChuPai");
			Assert.True(c.UntilShown(UI + "/lab_tips [UILabel] label=\"首出的牌必须是同一花色\""), "no tip");
			// A refused lead leaves all 25 cards in the hand.
			Assert.Equal(25, r.list.Count);
			// Pressing card 24 again lowers it, so only card 0 remains selected.
			Press(c, 24);
			Click(c, "ClickOnChuPai");
			Assert.True(c.Until(() => r.list.Count == 24), "not played");
			// My played row shows exactly the card that was led.
			Assert.Equal(new List<int> { card }, Cards(Seat(c, 0).chuList));
			Assert.False(r.but_chupai.activeSelf);
			Assert.True(Seat(c, 1).clock.activeSelf);
		}
	}

	[Fact]
	public void HintSelectsPlaysTheServerTakes()
	{
		using (Client c = new Client())
		{
			c.Guest();
			Lead(c);
			UIRoom r = R(c);
			bool followed = false; // the lead first, then my turns until one follows a lead
			for (int turn = 0; turn < 4 && !followed; turn++)
			{
				// My turn: my clock runs and the play map has no entry of mine yet.
				Assert.True(c.Until(() => On(r.but_tishi) && r.but_chupai.activeSelf && Seat(c, 0).clock.activeSelf && !r.getChuMap().ContainsKey(Me), 30), "no turn");
				// A need count other than 25 is taken as a turn that follows someone else's lead.
				followed = r.getNeedChuNum() != 25;
				int before = r.list.Count;
				Click(c, "ClickOnTiShi");
				int n = r.getSelectCards().Count;
				Assert.True(n > 0 && On(r.but_chupai), "the hint selected nothing to play");
				Click(c, "ClickOnChuPai");
				Assert.True(c.Until(() => r.list.Count < before, 3), "the play of the hint was refused: " + r.lab_tips.text);
				// Either exactly the n hinted cards leave the hand, or the tip compared here is
				// showing and a different number may go.
				Assert.True(r.list.Count == before - n || r.lab_tips.text == "甩牌失败,强制出最小的牌!");
			}
		}
	}

	/// <summary>The hint follows a led pair, or a tractor, of a suit with whole pairs of that suit (the rest of the hand in other suits);
	/// with no pair and the partner winning, with as many point cards as were led.</summary>
	[Fact]
	public void HintFollowsALedPairOrTractorWithWholePairs()
	{
		using (Client c = new Client())
		{
			c.Guest();
			Enter(c);
			UIRoom r = R(c);
			foreach (int[][] trick in new[] {
				new[] { new[] { 109, 109 }, new[] { 103, 103, 105, 105, 107 } },
				new[] { new[] { 110, 110, 109, 109 }, new[] { 103, 103, 105, 105, 107, 107, 108 } } })
			{
				// The led suit's cards, plus 13 cards of suit 2, plus suit 3 cards to fill up to
				// 25. For example, 5 + 13 + 7 = 25 in the first trick and 7 + 13 + 5 in the
				// second.
				r.list = trick[1].Concat(Enumerable.Range(202, 13)).Concat(Enumerable.Range(302, 12 - trick[1].Length)).ToList();
				List<int> hint = UIGameAI.getTiShi(r, trick[0].ToList());
				// The hint must match the led length, stay in suit 1, and hold each value exactly
				// twice.
				Assert.True(hint.Count == trick[0].Length && hint.All(x => x / 100 == 1) && hint.GroupBy(x => x).All(g => g.Count() == 2), "pairs broken: " + string.Join(",", hint));
			}
			r.friendUid = r.getCurBigerUid(); // the partner wins the trick so far
			// 4 + 13 + 8 = 25 cards, with no pair in suit 1.
			r.list = new[] { 103, 105, 110, 113 }.Concat(Enumerable.Range(202, 13)).Concat(Enumerable.Range(302, 8)).ToList();
			// The expected order, 113 then 110, is checked as well.
			Assert.Equal(new List<int> { 113, 110 }, UIGameAI.getTiShi(r, new List<int> { 104, 104 }));
		}
	}

	[Fact]
	public void PreviousTrickIsShownAndPutAway()
	{
		using (Client c = new Client())
		{
			c.Guest();
			Lead(c);
			UIRoom r = R(c);
			Press(c, 0);
			Click(c, "ClickOnChuPai");
			// Once all four have played after my lead, the previous-trick button appears.
			Assert.True(c.Until(() => r.but_befor.activeSelf, 15), "no previous trick");
			Assert.Equal(4, r.beforChuMap.Count);
			// The first click shows the previous trick in each seat's play row. The short wait
			// lets the rows redraw.
			Click(c, "ClickOnBefor");
			c.Do("wait 0.1");
			for (int i = 0; i < 4; i++)
				Assert.Equal(r.beforChuMap[Seat(c, i).getUid()], Cards(Seat(c, i).chuList));
			Click(c, "ClickOnBefor");
			c.Do("wait 0.1");
			// The second click puts back the current plays. A seat with none is compared as an
			// empty list.
			for (int i = 0; i < 4; i++)
				Assert.Equal(Seat(c, i).getChuCards() ?? new List<int>(), Cards(Seat(c, i).chuList));
		}
	}

	[Fact]
	public void AutoPlayIsTurnedOnInTheSettingsAndOffAtTheTable()
	{
		using (Client c = new Client())
		{
			c.Guest();
			Enter(c);
			Ready(c);
			AutoOn(c);
			Assert.Contains(UI + "/but_canceauto [", c.Show(UI));
			Click(c, "ClickOnCancelAuto");
			Assert.True(c.Until(() => !R(c).but_canceauto.activeSelf, 5), "auto-play stays on");
		}
	}

	[Fact]
	public void BottomIsShownToTheBurierUntilTheChaoDiEnds()
	{
		using (Client c = new Client())
		{
			c.Guest();
			Banker(c);
			UIRoom r = R(c);
			// The bottom is taken from the selection before burying, since Bury keeps the
			// preselected cards.
			List<int> bottom = Selected(r);
			Bury(c);
			Assert.True(c.Until(() => r.seeDiObj.activeSelf, 5), "no bottom shown");
			// Compared sorted, since the shown order can differ from the selection order.
			Assert.Equal(bottom.OrderBy(x => x), Cards(r.seeDiObj.GetComponent<UISeeDiList>().listTran.gameObject).OrderBy(x => x));
			Assert.Equal(8, c.Show(UI + "/seeDiObj").Split('\n').Count(l => l.Contains("/listTran/poker") && l.Contains("[Poker")));
			Assert.True(c.Until(() => !r.seeDiObj.activeSelf, 15), "the bottom stays");
		}
	}

	[Fact]
	public void HandResumesAfterANewLoginDuringTheTricks()
	{
		using (Client c = new Client())
		{
			c.Guest();
			Enter(c);
			Ready(c);
			AutoOn(c);
			// Auto-play runs until the previous-trick button shows, which means at least one trick
			// is done.
			Assert.True(c.Until(() => R(c).but_befor.activeSelf, 120), "no trick played");
			// Boot restarts the client, and the new guest login is expected to reconnect to the
			// running hand.
			c.Boot();
			c.Guest();
			Assert.True(c.Until(() => c.Show("Loading").Contains("正在为您重连房间..")));
			Assert.True(c.Until(() => c.Find(UI) != null && R(c).room != null && R(c).list.Count > 0, 20), "the hand is not back");
			UIRoom r = R(c);
			// The server's hand of mine and the client's hand hold the same number of cards.
			lock (Server.Gate) Assert.Equal(Server.HandOf(Me).Count, r.list.Count); // 25 less the cards played
			Assert.True(r.list.Count < 25);
			Assert.True(c.Until(() => On(r.but_tishi) && r.but_chupai.activeSelf && Seat(c, 0).clock.activeSelf && !r.getChuMap().ContainsKey(Me), 30), "no turn");
			int before = r.list.Count;
			Click(c, "ClickOnTiShi");
			Click(c, "ClickOnChuPai");
			Assert.True(c.Until(() => r.list.Count < before, 3), "the play was refused: " + r.lab_tips.text);
		}
	}

	[Fact]
	public void RoundEndsWithTheResultAndTheNextGameIsDealt()
	{
		using (Client c = new Client())
		{
			c.Guest();
			Enter(c);
			Ready(c);
			AutoOn(c);
			UIRoom r = R(c);
			Assert.True(c.Until(() => r.result.activeSelf, 300), "no result");
			// Names are taken from the seats before the result panel replaces them.
			string[] names = Enumerable.Range(0, 4).Select(i => Seat(c, i).getPlay().name).ToArray();
			Assert.True(c.Until(() => c.Find(UI + "/result/diPai") != null || c.Find(UI + "/result/result") != null, 10), "no result panel");
			if (c.Find(UI + "/result/diPai") != null) // the defenders took the last trick: the bottom counts n times
			{
				// The label has the form "a + b x c".
				Assert.Matches(@"^\d+ \+ \d+ x \d+$", c.Find(UI + "/result/diPai").GetComponent<UILabel>().text);
				// The back-reference \1 requires the same number to appear twice in the label.
				Assert.Matches(@"^(\d+)张牌抠底,底分翻\1倍$", c.Find(UI + "/result/lab_koudiTell").GetComponent<UILabel>().text);
			}
			Assert.True(c.Until(() => c.Find(UI + "/result/result") != null, 10), "no result panel");
			string s = c.Show(UI + "/result");
			foreach (string name in names) Assert.Contains("/lab_name [UILabel] label=\"" + name + "\"", s);
			// My row is found by name among the four result rows.
			RoleResultObj mine = Enumerable.Range(0, 4).Select(i => c.Find(UI + "/result/listTran/RoleResultObj" + i).GetComponent<RoleResultObj>())
				.First(x => x.lab_name.text == Game.role.roleObj.name);
			int add = int.Parse(mine.lab_addDou.text);
			// The bean change shown must equal the dou of the last record in my game record.
			lock (Server.Gate) Assert.Equal(add, Server.Records[Game.role.roleObj.uid].jilvs.Last().dou); // the hand in my game record
			// F10: a player of the hand is rated once, and the rating reaches the server.
			int row = Enumerable.Range(0, 4).First(i => c.Find(UI + "/result/listTran/RoleResultObj" + i).GetComponent<RoleResultObj>() != mine);
			string ratedName = c.Find(UI + "/result/listTran/RoleResultObj" + row).GetComponent<RoleResultObj>().lab_name.text;
			long[] rated = Enumerable.Range(0, 4).Select(i => Seat(c, i).getPlay()).Where(p => p.name == ratedName).Select(p => p.uid).ToArray(); // stand-ins may share a name
			// Sums the ratings of every uid carrying the rated name, under the lock.
			Func<int> zhan = () => { lock (Server.Gate) return rated.Sum(u => Server.StandIns[u].zhanNum); };
			int likes = zhan();
			c.Do("click " + UI + "/result/listTran/RoleResultObj" + row + " ClickOnZhan");
			// A second rating of the same player is refused with a tip, and the count rises by
			// exactly one.
			c.Do("click " + UI + "/result/listTran/RoleResultObj" + row + " ClickOnChou");
			Assert.True(c.UntilShown("label=\"您已经对她评价过了!\"", 3));
			Assert.True(c.Until(() => zhan() == likes + 1, 3));
			Assert.True(c.Until(() => !r.result.activeSelf, 15), "the result stays");
			// A positive change gets a plus sign. For example, 120 shows as "+120", while -40 and
			// 0 show as they are.
			Assert.Contains(UI + "/dou/lab_add [UILabel] label=\"" + (add > 0 ? "+" : "") + add + "\"", c.Show(UI));
			// The table is back to the pre-deal state: ready shown, state 0, empty hand.
			Assert.True(r.but_ready.activeSelf && r.room.state == 0 && r.list.Count == 0);
			Ready(c);
			Assert.True(c.Until(() => r.list.Count > 0, 3), "no next deal");
		}
	}
}
