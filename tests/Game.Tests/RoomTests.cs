/*
 * Each fact logs a Client in as a guest, reaches a room or table through the helpers at the end,
 * drives it with click and type commands and waits on its widget dump with Until or UntilShown.
 * Two-player facts start a Peer process first. PeerInMyRoom then chains guest logins, Befriend,
 * Create, Invite and PeerAccepts in that order, because the invite list is filled from friends and
 * the peer accepts from its private chat. Server state is read or changed under Server.Gate. UI,
 * MY and TILE are the widget paths all facts share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>The room jobs besides the round: my own room, the queue, invitations, kick, seats, chat, skins,
/// leaving and reconnecting (resuming a hand after a new login is with the round's tests). Another player is the Peer process.</summary>
public class RoomTests
{
	/// <summary>
	/// TILE is the lobby's first room tile. ClickOnCreate on it makes my own room, and
	/// ClickOnXuanQu sits me at a match table.
	/// </summary>
	const string UI = "GameScene/Camera/UI", MY = UI + "/MyRoomObjs", TILE = "MainScene/Camera/UI/MainMenu/UIXuanQu/xuanqu1";

	[Fact]
	public void CreateTeamRoomShowsMyRoomAsOwner()
	{
		using (Client c = new Client())
		{
			OwnRoom(c);
			string s = c.Show(UI), me = Game.role.roleObj.name;
			Assert.Contains(UI + "/MyRoomCenter/lab_fangzhu [UILabel] label=\"" + me + "\"", s);
			Assert.Contains(UI + "/tran_role0/lab_name [UILabel] label=\"" + me + "\"", s);
			Assert.Contains(UI + "/MyRoomCenter/but_fangZhus []", s);
			// A new room starts in 4P mode. It has the owner's buttons, no guest buttons and no
			// game centre yet.
			Assert.Contains(MY + "/p4 []", s);
			Assert.DoesNotContain("but_kerens", s);
			Assert.DoesNotContain("gameCenter", s);
		}
	}

	[Fact]
	public void RoomSwitchesBetween2PAnd4P()
	{
		using (Client c = new Client())
		{
			OwnRoom(c);
			c.Do("click " + MY + " ClickOn2P");
			// Until runs the dump again on each check, so it waits both for the new mode to show
			// and for the old one to be gone.
			Assert.True(c.Until(() => c.Show(MY).Contains(MY + "/p2 []") && !c.Show(MY).Contains("/p4")));
			c.Do("click " + MY + " ClickOn4P");
			Assert.True(c.Until(() => c.Show(MY).Contains(MY + "/p4 []") && !c.Show(MY).Contains("/p2")));
		}
	}

	[Fact]
	public void StakeIsChosenSetAndCleared()
	{
		using (Client c = new Client())
		{
			OwnRoom(c);
			c.Do("click " + MY + " ClickOnQiYueChoise");
			c.Do("click " + MY + " ClickOnOpenQiYueGoldUI");
			c.Do("click " + MY + "/goldSet ClickOn500");
			Assert.Contains("spx_500 [UISprite] sprite=\"duoxuanon\"", c.Show(MY + "/goldSet"));
			c.Do("click " + MY + "/goldSet ClickOn500"); // pressed again: nothing chosen, closing sends nothing
			Assert.DoesNotContain("duoxuanon", c.Show(MY + "/goldSet"));
			c.Do("click " + MY + "/goldSet ClickOnClose");
			// The wait lets the window close. obj_goldAdd still shows because no stake was set.
			c.Do("wait 1");
			Assert.Contains(MY + "/obj_goldAdd []", c.Show(MY));
			c.Do("click " + MY + " ClickOnOpenQiYueGoldUI");
			c.Do("click " + MY + "/goldSet ClickOn200");
			c.Do("click " + MY + "/goldSet ClickOnClose");
			// With 200 chosen and the window closed, the stake label reads 200 and the add button
			// goes away.
			Assert.True(c.Until(() => c.Show(MY).Contains("lab_qiyueGold [UILabel] label=\"200\"") && !c.Show(MY).Contains("obj_goldAdd")));
			c.Do("click " + MY + " ClickOnQiYueChoise"); // the option off: the stake goes back to 0
			Assert.True(c.Until(() => c.Show(MY).Contains("lab_qiyueGold [UILabel] label=\"0\"") && !c.Show(MY).Contains("obj_qiyueMode")));
		}
	}

	[Fact]
	public void MatchQueueShowsAndCancelReturnsToMyRoom()
	{
		using (Client c = new Client())
		{
			OwnRoom(c);
			c.Do("click " + MY + " ClickOnGo");
			// The number passed to Until is its limit, like the 15 used elsewhere.
			Assert.True(c.Until(() => c.Show("UIGameWait").Contains("lab_wait [UILabel] label=\"已匹配到1人\""), 3));
			Assert.Contains("label=\"正在为您的房间匹配对手..\"", c.Show("UIGameWait"));
			Assert.Contains("lab_tips [UILabel] label=\"房间开始匹配..\"", c.Show(UI));
			c.Do("click UIGameWait ClickOnCancel");
			Assert.True(c.Until(() => c.Find("UIGameWait") == null && c.Find(MY) != null, 3));
			// Four more seconds without a first card shows that the cancelled match does not deal
			// later on.
			c.Do("wait 4");
			Assert.Null(c.Find(UI + "/pokerList/poker0"));
		}
	}

	[Fact]
	public void StartTeamMatchFillsTheTableAndDeals()
	{
		using (Client c = new Client())
		{
			OwnRoom(c);
			c.Do("click " + MY + " ClickOnGo");
			// The server fills the three empty seats itself, and the room widgets give way to the
			// table.
			Assert.True(c.Until(() => c.Find(UI + "/pokerList/poker0") != null, 10));
			Assert.Null(c.Find(MY));
			Assert.Null(c.Find(UI + "/MyRoomCenter"));
			// Seats 1 to 3 are the other players, and each one shows a non-empty name.
			Assert.All(Enumerable.Range(1, 3), i => Assert.NotEqual("", c.Find(UI + "/tran_role" + i + "/lab_name").GetComponent<UILabel>().text));
		}
	}

	[Fact]
	public void InviteFriendsToMyRoom()
	{
		using (Peer p = new Peer())
		using (Client c = new Client())
		{
			string peer = p.Guest();
			OwnRoom(c);
			c.Do("click " + MY + " ClickOnYaoQing"); // no friend online yet
			Assert.True(c.Until(() => c.Find(MY + "/yaoQing/lab_none") != null));
			c.Boot(); // started again: the invite list took the place of the lobby's friends list
			c.Guest();
			// Befriend makes the peer a friend so it appears in the invite list.
			c.Befriend(p, peer);
			Create(c);
			c.Do("click " + MY + " ClickOnYaoQing");
			Assert.True(c.Until(() => c.Show(MY).Contains("YaoQingObj0/lab_name [UILabel] label=\"" + peer + "\"")));
			c.Do("click " + MY + "/yaoQing ClickOnYaoQing");
			// Pressing invite in the list with no friend chosen gives a tip and sends nothing.
			Assert.Contains("请您选择要邀请的好友", c.Tip());
			Invite(c, peer);
			Assert.Contains("邀请已发送", c.Tip());
			// p.Until waits until the given text appears in the peer's dump of the given path,
			// here its private-chat button, within 15 seconds.
			Assert.True(p.Until("邀请您进入房间一起游戏", 15, "MainScene/Camera/UI/SiLiaoObj"));
			PeerAccepts(c, p, peer);
			c.Do("click " + MY + " ClickOn2P");
			Assert.True(c.Until(() => c.Find(MY + "/p2") != null));
			c.Do("click " + MY + " ClickOnYaoQing");
			// Once the room is 2P with the peer already seated, the invite button answers with a
			// tip instead of opening the list.
			Assert.Contains("您当前是2P房间", c.Tip());
		}
	}

	[Fact]
	public void JoinAFriendsRoomFromTheInvitation()
	{
		using (Peer p = new Peer())
		using (Client c = new Client())
		{
			string peer = p.Guest();
			c.Guest();
			c.Befriend(p, peer);
			p.Do("click " + TILE + " ClickOnCreate");
			// This time the peer owns the room, and its owner label must show its own name before
			// it invites.
			Assert.True(p.Until("label=\"" + peer + "\"", 20, UI + "/MyRoomCenter/lab_fangzhu"));
			p.Do("click " + MY + " ClickOnYaoQing");
			Assert.True(p.Until("YaoQingObj0", 10, MY));
			// Row 0 of the peer's invite list is me, its only friend.
			p.Do("click " + MY + "/yaoQing/listTran/YaoQingObj0 ClickOnChoise");
			p.Do("click " + MY + "/yaoQing ClickOnYaoQing");
			Assert.True(c.Until(() => c.Show("MainScene/Camera/UI/SiLiaoObj").Contains("邀请您进入房间一起游戏"), 15));
			c.Do("click MainScene/Camera/UI/SiLiaoObj ClickOnSiLiao");
			Assert.True(c.Until(() => c.Show("UISiLiao").Contains("but_but2 [UILabel] label=\"同意\"")));
			// On my side the invitation is the first message row, unlike in PeerAccepts, where the
			// peer's first row is my friend request.
			c.Do("click UISiLiao/listTransform/MessageObj ClickOnBut2");
			Assert.True(c.Until(() => c.Find(UI + "/MyRoomCenter/but_kerens") != null, 15));
			Assert.Contains("lab_fangzhu [UILabel] label=\"" + peer + "\"", c.Show(UI));
			Assert.True(p.Until("label=\"" + Game.role.roleObj.name + "\"", 10, UI + "/tran_role1/lab_name"));
		}
	}

	[Fact]
	public void OnlyTheOwnerAsksAPlayerToLeave()
	{
		using (Peer p = new Peer())
		using (Client c = new Client())
		{
			PeerInMyRoom(c, p);
			p.Do("click " + MY + " ClickOn2P"); // a guest rules nothing
			Assert.True(p.Tip("只有房主才能操作"));
			// Seat widgets count from the viewer's own seat at tran_role0. The peer sits in seat 1
			// of my room, so it sees me, in seat 0, at tran_role3.
			p.Do("click " + UI + "/tran_role3 ClickOnHead");
			Assert.True(p.Until("UISeeOther [UISeeOther]", 10, "UISeeOther"));
			p.Do("click UISeeOther ClickOnPleaseLeave");
			Assert.True(p.Tip("只有房主才能请离玩家"));
			c.Do("click " + UI + "/tran_role1 ClickOnHead");
			Assert.True(c.Until(() => c.Find("UISeeOther") != null));
			c.Do("click UISeeOther ClickOnPleaseLeave");
			// When the owner asks the peer to leave, the seat's name empties on my side and the
			// peer's client returns to the lobby.
			Assert.True(c.Until(() => c.Show(UI + "/tran_role1/lab_name").Contains("label=\"\"")));
			Assert.True(p.Tip("您被房主请离了房间"));
			Assert.True(p.Until("MainScene/Camera/UI/MainMenu", 5, "MainScene"));
		}
	}

	[Fact]
	public void ChangeSeatMovesMeAndTellsTheOthers()
	{
		using (Peer p = new Peer())
		using (Client c = new Client())
		{
			string peer = PeerInMyRoom(c, p);
			// Seat 1 holds the peer, so moving there is refused with a tip.
			c.Do("click " + UI + "/tran_role1 ClickOnChangeSite");
			Assert.Contains("该位置已有玩家", c.Tip());
			c.Do("click " + UI + "/tran_role2 ClickOnChangeSite"); // the partner's seat, empty
			Assert.True(c.Until(() => c.Show(UI).Contains("lab_tips [UILabel] label=\"位置切换成功！\"")));
			Assert.Contains(UI + "/tran_role3/lab_name [UILabel] label=\"" + peer + "\"", c.Show(UI));
			Assert.Contains(UI + "/tran_role0/lab_name [UILabel] label=\"" + Game.role.roleObj.name + "\"", c.Show(UI));
			Assert.True(p.Until("label=\"" + Game.role.roleObj.name + "切换位置！\"", 10, UI + "/lab_tips"));
			Assert.True(p.Until("label=\"" + Game.role.roleObj.name + "\"", 5, UI + "/tran_role1/lab_name"));
		}
	}

	[Fact]
	public void ChatEmotesAndPhrasesReachTheTable()
	{
		using (Peer p = new Peer())
		using (Client c = new Client())
		{
			PeerInMyRoom(c, p);
			// Chat page 2 holds the emotes, page 1 the phrases and input, and page 3 the record
			// list.
			Chat(c, 2);
			c.Do("click " + UI + "/chat/biaoqingListTran/biaoqing1 ClickOnBiaoQing");
			Assert.True(p.Until("tran_role3/spx_biaoqing [UISprite] sprite=\"1\"", 10, UI + "/tran_role3"));
			Chat(c, 1);
			c.Do("click " + UI + "/chat/listTran/GameChatObjPrefab(Clone) ClickOnObj");
			Assert.True(p.Until("lab_message [UILabel] label=\"你们这样玩,真的好吗!\"", 10, UI + "/tran_role3"));
			Chat(c, 1);
			c.Do("type " + UI + "/chat/input 今晚打到天亮");
			c.Do("click " + UI + "/chat ClickOnSend");
			Assert.True(p.Until("lab_message [UILabel] label=\"今晚打到天亮\"", 10, UI + "/tran_role3"));
			Chat(c, 3);
			// The record list keeps the emote first and the typed line third. The phrase sits
			// between them.
			Assert.True(c.Until(() => c.Show(UI + "/chat/listJiLuTran").Contains("GameChatJiLuObj2/lab_tell [UILabel] label=\"今晚打到天亮\"")));
			Assert.Contains("GameChatJiLuObj0/spx_bq [UISprite] sprite=\"1\"", c.Show(UI + "/chat/listJiLuTran"));
		}
	}

	[Fact]
	public void RedPacketInTheRoomChecksAndReachesTheTable()
	{
		const string SET = "UIHongBaoSet";
		using (Peer p = new Peer())
		using (Client c = new Client())
		{
			PeerInMyRoom(c, p);
			Chat(c, 2);
			c.Do("click " + UI + "/chat/biaoqingListTran/biaoqing3 ClickOnBiaoQing"); // emote 8 is the red packet
			Assert.Contains("label=\"给房间内的玩家发红包", c.Show(SET));
			c.Do("click " + SET + " ClickOnOK");
			Assert.Equal("请您输入红包欢乐币数额", c.Tip());
			c.Do("type " + SET + "/input_gold 0");
			c.Do("click " + SET + " ClickOnOK");
			Assert.Equal("请您输入大于0的数字", c.Tip());
			c.Do("type " + SET + "/input_gold 100000");
			c.Do("click " + SET + " ClickOnOK");
			Assert.Equal("您的欢乐币不足100000，不能发红包！", c.Tip());
			c.Do("type " + SET + "/input_gold 10");
			c.Do("click " + SET + " ClickOnOK");
			Assert.Equal("请输您想对大家说的内容", c.Tip());
			c.Do("type " + SET + "/input_tell 恭喜发财");
			c.Do("click " + SET + " ClickOnOK");
			// The packet shows on the peer's view of my seat, which is tran_role3.
			Assert.True(p.Until("obj_hongbao [UILabel] label=\"恭喜发财\"", 10, UI + "/tran_role3"));
			p.Do("click " + UI + "/tran_role3 ClickOnHongBao");
			Assert.True(p.Until("label=\"【" + Game.role.roleObj.name + "】的红包\"", 10, "UIHongBao"));
			// set up while the peer sits here, sent once it sits at another table: the packet is for my table alone
			Chat(c, 2);
			c.Do("click " + UI + "/chat/biaoqingListTran/biaoqing3 ClickOnBiaoQing");
			c.Do("type " + SET + "/input_gold 10");
			c.Do("type " + SET + "/input_tell 再来一个");
			// The peer leaves and sits at a match table, so it is no longer in my room when the
			// prepared packet goes out.
			p.Do("click " + UI + " ClickOnLeave");
			Assert.True(p.Until("MainScene/Camera/UI/MainMenu [", 10, "MainScene/Camera/UI/MainMenu"));
			p.Do("click " + TILE + " ClickOnXuanQu");
			Assert.True(p.Until(UI + "/but_ready [", 20, UI + "/but_ready"));
			c.Do("click " + SET + " ClickOnOK");
			Assert.True(c.UntilShown("tran_role0/obj_hongbao [UILabel] label=\"再来一个\""));
			c.Do("click " + UI + "/tran_role0 ClickOnHongBao");
			Assert.True(c.UntilShown("UIHongBao/lab_tell [UILabel] label=\"【" + Game.role.roleObj.name + "】的红包\""));
			c.Do("click UIHongBao ClickOnChaiKai");
			Assert.True(c.UntilShown("UIHongBao/lab_getGold"));
			c.Do("click UIHongBao ClickOnSeeMore");
			// The packet had one share, and my own opening took it.
			Assert.True(c.UntilShown("UIHongBaoMore/lab_moreTell [UILabel] label=\"共1个名额已被抢光\""));
		}
	}

	[Fact]
	public void LeaveTheTableBackToTheLobby()
	{
		using (Client c = new Client())
		{
			MatchTable(c);
			c.Do("click " + UI + " ClickOnMenu");
			c.Do("click " + UI + " ClickOnLeave");
			// Leaving loads MainScene again and the lobby tile returns.
			Assert.True(c.Until(() => Application.loadedLevelName == "MainScene" && c.Find(TILE) != null));
			Assert.Null(c.Find("GameScene"));
		}
	}

	[Fact]
	public void TableIsBackAfterTheRoomConnectionDrops()
	{
		using (Client c = new Client())
		{
			Dealt(c);
			Assert.True(c.Until(() => c.Find(UI + "/pokerList/poker24") != null, 12)); // the deal shown to the end
			long me = Game.role.roleObj.uid;
			UIRoom room = c.Find(UI).GetComponent<UIRoom>();
			// The current room object is kept so the test can tell when a new one replaces it.
			game.GRoom.MRoomObj before = room.room;
			// The server closes the connection of my room. The client is then expected to notice
			// it drop within 3 seconds.
			lock (Server.Gate) Server.Room(me).Close();
			Assert.True(c.Until(() => !UIRoom.game.socket.isConnected, 3));
			// This moves Game's private beforTime field 16 seconds into the past through
			// reflection. Whatever the client times from it then sees that span as already elapsed
			// instead of waiting it out.
			typeof(Game).GetField("beforTime", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(UIRoom.game, DateTime.Now.Ticks - 16 * TimeSpan.TicksPerSecond);
			Assert.True(c.Until(() => room.room != before, 10)); // 50_14 after 3 s, the snapshot 50_15
			// The server still holds a room for me, so the client came back to the same table
			// rather than a new one.
			lock (Server.Gate) Assert.NotNull(Server.Room(me));
			Assert.True(room.list.Count >= 25); // 33 once the bottom came to me meanwhile
			// The 25th card widget is still shown after the reconnect.
			Assert.NotNull(c.Find(UI + "/pokerList/poker24"));
		}
	}

	// ---- shared steps ----

	static void OwnRoom(Client c)
	{
		c.Guest();
		Create(c);
	}

	/// <summary>My own room, created from the lobby.</summary>
	static void Create(Client c)
	{
		c.Do("click " + TILE + " ClickOnCreate");
		// Both the room widgets and UIRoom.room must exist, so the room's data has arrived and not
		// just its scene.
		Assert.True(c.Until(() => c.Find(MY) != null && c.Find(UI).GetComponent<UIRoom>().room != null, 15), "no own room");
	}

	static void MatchTable(Client c)
	{
		c.Guest();
		c.Do("click " + TILE + " ClickOnXuanQu");
		Assert.True(c.Until(() => c.Find(UI + "/but_ready") != null, 15), "no table");
	}

	/// <summary>A match table where I got ready (once the button unlocks) and the deal began.</summary>
	static void Dealt(Client c)
	{
		MatchTable(c);
		// The ready button's collider turns on once it unlocks. Clicking earlier would not count.
		Assert.True(c.Until(() => c.Find(UI + "/but_ready").GetComponent<BoxCollider>().enabled, 5));
		c.Do("click " + UI + " ClickOnReady");
		Assert.True(c.Until(() => c.Find(UI + "/pokerList/poker0") != null, 8), "no deal");
	}

	/// <summary>The panel opened from the table's chat button, on page n.</summary>
	static void Chat(Client c, int page)
	{
		c.Do("click " + UI + " ClickOnChat");
		// The chat button opens the panel, then the page button picks its page.
		c.Do("click " + UI + "/chat ClickOnPage" + page);
	}

	static void Invite(Client c, string peer)
	{
		c.Do("click " + MY + " ClickOnYaoQing");
		// The test waits for the peer's name to show before choosing row 0, which is taken to be
		// that peer.
		Assert.True(c.Until(() => c.Show(MY).Contains("label=\"" + peer + "\"")));
		c.Do("click " + MY + "/yaoQing/listTran/YaoQingObj0 ClickOnChoise");
		c.Do("click " + MY + "/yaoQing ClickOnYaoQing");
	}

	/// <summary>The peer opens its private chat and accepts the invitation (the row after my friend request); it sits
	/// down beside me.</summary>
	static void PeerAccepts(Client c, Peer p, string peer)
	{
		p.Do("click MainScene/Camera/UI/SiLiaoObj ClickOnSiLiao");
		Assert.True(p.Until("MessageObj#2/but_but2 [UILabel] label=\"同意\"", 10, "UISiLiao"));
		p.Do("click UISiLiao/listTransform/MessageObj#2 ClickOnBut2");
		// The peer has joined once its name fills my seat 1.
		Assert.True(c.Until(() => c.Show(UI + "/tran_role1/lab_name").Contains("label=\"" + peer + "\""), 15), "the peer did not join");
	}

	static string PeerInMyRoom(Client c, Peer p)
	{
		// The peer logs in first because its name is needed to befriend it.
		string peer = p.Guest();
		c.Guest();
		c.Befriend(p, peer);
		Create(c);
		Invite(c, peer);
		Assert.Contains("邀请已发送", c.Tip());
		PeerAccepts(c, p, peer);
		return peer;
	}
}
