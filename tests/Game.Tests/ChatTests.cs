/*
 * Tests private and world chat, emotes and red packets between the Client under test and, where
 * needed, a Peer. The Peer logs in as a guest and answers Until queries for text under a given
 * scene path. The Peer logs in first so its name is known; then the Client logs in, and both are
 * driven by click and type commands, with checks on UI dumps, tips and Game.role counters.
 * ChatWith, Emote and RedPacket bundle the repeated UI sequences, and FriendTests.Gone checks that
 * a marker has left the peer's view.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>Private and world chat, emotes and red packets (G1-G13 of shared/gaps/jobs.md), with a Peer as the other player.</summary>
public class ChatTests
{
	/// <summary>
	/// The lobby's private-chat and world-chat entries, where notices and unread counts for
	/// incoming messages appear.
	/// </summary>
	const string SiLiao = "MainScene/Camera/UI/SiLiaoObj", Low = "MainScene/Camera/UI/LowWorldChat";

	/// <summary>The private chat with the player of that name, opened from the profile.</summary>
	static void ChatWith(Client c, string name)
	{
		// Search opens the player's profile; its chat button must switch the private chat to that
		// partner before the name label check passes.
		c.Search(name);
		c.Do("click UISeeOther ClickOnChat");
		Assert.True(c.UntilShown("UISiLiao/lab_curName [UILabel] label=\"" + name + "\""));
	}

	/// <summary>Sends from the world chat's emote picker: the red-packet bubble (emote 8) or an emote.</summary>
	static void Emote(Client c, string from, string emote)
	{
		c.Do("click " + from + " ClickOnBiaoQing");
		// The picker click must print nothing, so any output it logs fails the calling test.
		Assert.Equal("", c.Do("click UIBiaoQing/" + emote + " ClickOnBiaoQing"));
	}

	static void RedPacket(Client c, int gold, string tell)
	{
		// Only fills the amount and message and confirms; callers check the tip or the gold
		// themselves.
		c.Do("type UIHongBaoSet/input_gold " + gold);
		c.Do("type UIHongBaoSet/input_tell " + tell);
		c.Do("click UIHongBaoSet ClickOnOK");
	}

	[Fact]
	public void PrivateMessageReachesTheOtherWithNoticeAndUnreadCount()
	{
		using (Peer p = new Peer())
		using (Client c = new Client())
		{
			string name = p.Guest();
			c.Guest();
			string me = Game.role.roleObj.name;
			ChatWith(c, name);
			c.Do("click UISiLiao ClickOnSend");
			c.Do("type UISiLiao/mInput 在吗");
			c.Do("click UISiLiao OnSubmit");
			// The sender's own row reads 我→ plus the partner's name, and the list holds exactly
			// that one message.
			Assert.True(c.UntilShown("lab_other [UILabel] label=\"我→" + name + "\""));
			Assert.Equal(1, c.Find("UISiLiao/listTransform").transform.childCount);
			// In the peer's lobby the message shows as a tip with an unread count of 1, and
			// clicking the tip opens the sender's profile.
			Assert.True(p.Until("lab_tips [UILabel] label=\"在吗\"", 15, SiLiao));
			Assert.True(p.Until("num [UILabel] label=\"1\"", 5, SiLiao));
			p.Do("click " + SiLiao + " ClickOnTips");
			Assert.True(p.Until("label=\"昵称:" + me + "\"", 15, "UISeeOther"));
			p.Do("click UISeeOther ClickOnClose");
			p.Do("click " + SiLiao + " ClickOnSiLiao");
			Assert.True(p.Until("lab_message [UILabel] label=\"在吗\"", 15, "UISiLiao"));
			// The message must appear exactly once in the peer's output after the chat is opened.
			Assert.Single(Regex.Matches(p.Output, "label=\"在吗\""));
			Assert.True(FriendTests.Gone(p, SiLiao + "/num", SiLiao));
			p.Do("click UISiLiao ClickOnBiaoQing");
			p.Do("click UIBiaoQing/listTran/biaoqing12 ClickOnBiaoQing");
			// The peer's emote arrives as the client's second message row with sprite 12, and the
			// client's unread count stays 0 while its chat is open.
			Assert.True(c.UntilShown("UISiLiao/listTransform/MessageObj#2/spx_biaoqing [UISprite] sprite=\"12\""));
			Assert.Equal(0, Game.role.siLiaoNoSeeNum);
		}
	}

	[Fact]
	public void PrivateChatWithoutATargetTellsHowToPickOne()
	{
		using (Client c = new Client())
		{
			c.Guest();
			c.Do("click " + Low + " ClickOnLaba");
			Assert.NotNull(c.Find("UIWorldChat"));
			c.Do("click " + SiLiao + " ClickOnSiLiao");
			// Opening the private chat closes the world chat and leaves the target empty. Sending
			// and the emote picker then both give the pick-a-player tip, and no picker opens.
			Assert.True(c.UntilShown("UISiLiao/lab_curName [UILabel] label=\"\""));
			Assert.Null(c.Find("UIWorldChat"));
			c.Do("type UISiLiao/mInput 你好");
			c.Do("click UISiLiao ClickOnSend");
			Assert.NotNull(c.Tip("没有选择要私聊的玩家,请您在聊天框内点击要回复玩家后面的回复选项,再输入聊天内容发送."));
			c.Do("click UISiLiao ClickOnBiaoQing");
			Assert.NotNull(c.Tip("没有选择要私聊的玩家"));
			Assert.Null(c.Find("UIBiaoQing"));
		}
	}

	[Fact]
	public void OnlineFriendIsPickedAsTheChatTarget()
	{
		using (Peer p = new Peer())
		using (Client c = new Client())
		{
			string name = p.Guest();
			c.Guest();
			c.Befriend(p, name);
			c.Do("click " + SiLiao + " ClickOnSiLiao");
			Assert.True(c.UntilShown("UISiLiao/lab_curName [UILabel] label=\"\""));
			c.Do("click UISiLiao ClickOnOnlines");
			// The online list row shows a space, an @ and a space before the friend's name;
			// clicking it sets the target and closes the list.
			Assert.True(c.UntilShown("UISiLiaoOnline/tranList/onlineObjPrefab(Clone)/lab_name [UILabel] label=\" @ " + name + "\""));
			c.Do("click UISiLiaoOnline/tranList/onlineObjPrefab(Clone) ClickOnFriend");
			Assert.True(c.UntilShown("UISiLiao/lab_curName [UILabel] label=\"" + name + "\""));
			Assert.True(c.Until(() => c.Find("UISiLiaoOnline") == null));
		}
	}

	[Fact]
	public void ChatHistoryComesBackAfterLoginUntilCleared()
	{
		string other;
		// The first client logs in as a guest and is disposed at once, leaving an offline player
		// to write to, as the offline tip confirms.
		using (Client first = new Client()) { first.Guest(); other = Game.role.roleObj.name; }
		using (Client c = new Client())
		{
			c.Guest();
			ChatWith(c, other);
			c.Do("type UISiLiao/mInput 改天再聊");
			c.Do("click UISiLiao ClickOnSend");
			Assert.NotNull(c.Tip("对方不在线，上线后可看到您的消息"));
			// History written while the partner was offline comes back as one row after a reboot
			// and guest login.
			c.Boot();
			c.Guest();
			c.Do("click " + SiLiao + " ClickOnSiLiao");
			Assert.True(c.UntilShown("UISiLiao/listTransform/MessageObj/lab_message [UILabel] label=\"改天再聊\""));
			Assert.Equal(1, c.Find("UISiLiao/listTransform").transform.childCount);
			c.Do("click UISiLiao ClickOnClear");
			Assert.NotNull(c.Tip("成功清除了您的聊天纪录"));
			// Clearing empties the list and removes the clear button, and after another reboot the
			// list is still empty.
			Assert.True(c.Until(() => c.Find("UISiLiao/listTransform").transform.childCount == 0 && c.Find("UISiLiao/obj_clear") == null));
			c.Boot();
			c.Guest();
			c.Do("click " + SiLiao + " ClickOnSiLiao");
			Assert.True(c.UntilShown("UISiLiao/lab_inputSet"));
			Assert.Equal(0, c.Find("UISiLiao/listTransform").transform.childCount);
		}
	}

	[Fact]
	public void WorldChatSpendsSpeakersAndReachesEveryone()
	{
		using (Peer p = new Peer())
		using (Client c = new Client())
		{
			p.Guest();
			c.Guest();
			c.Do("click " + Low + " ClickOnLaba");
			// Speakers go from 3 to 2 after the first message; the emote takes one more and the
			// second text the last. The fourth send is therefore refused with the buy tip.
			Assert.True(c.UntilShown("UIWorldChat/lab_labanum [UILabel] label=\"3\""));
			c.Do("click UIWorldChat ClickOnSend");
			c.Do("type UIWorldChat/mInput 大家好");
			c.Do("click UIWorldChat OnSubmit");
			Assert.True(c.UntilShown("UIWorldChat/lab_labanum [UILabel] label=\"2\""));
			Assert.Contains("lab_message [UILabel] label=\"大家好\"", c.Show("UIWorldChat/listTransform"));
			Assert.True(p.Until("lab_message [UILabel] label=\"大家好\"", 15, Low));
			Emote(c, "UIWorldChat", "listTran/biaoqing12");
			Assert.True(p.Until("spx_biaoqing [UISprite] sprite=\"12\"", 15, Low));
			Assert.True(p.Until("lab_num [UILabel] label=\"1\"", 5, Low));
			c.Do("type UIWorldChat/mInput 再见");
			c.Do("click UIWorldChat ClickOnSend");
			Assert.True(c.UntilShown("UIWorldChat/lab_labanum [UILabel] label=\"0\""));
			c.Do("type UIWorldChat/mInput 还在吗");
			c.Do("click UIWorldChat ClickOnSend");
			Assert.NotNull(c.Tip("您的喇叭数量不足，请到商城购买"));
			p.Do("click " + Low + " ClickOnLaba");
			Assert.True(p.Until("label=\"再见\"", 15, "UIWorldChat"));
			// Opening the world chat on the peer clears its noSee marker.
			Assert.True(FriendTests.Gone(p, "noSee", Low));
		}
	}

	[Fact]
	public void WorldRedPacketIsOpenedAndItsSharesListed()
	{
		using (Peer p = new Peer())
		using (Client c = new Client())
		{
			string name = p.Guest();
			c.Guest();
			string me = Game.role.roleObj.name, tell = "恭喜发财" + me;
			c.Do("click " + Low + " ClickOnLaba");
			Emote(c, "UIWorldChat", "listPTTran/biaoqing3");
			Assert.True(c.UntilShown("UIHongBaoSet/lab_tell [UILabel] label=\"在世界频道发红包\""));
			RedPacket(c, 5, tell);
			// 5 is below the 10 to 99990 range, so the packet is refused and the picker is opened
			// again.
			Assert.NotNull(c.Tip("红包金额需在10到99990币之间"));
			Emote(c, "UIWorldChat", "listPTTran/biaoqing3");
			RedPacket(c, 50, tell);
			// A valid 50-coin packet takes exactly 50 from the starting Server.NewGold.
			Assert.True(c.Until(() => Game.role.roleObj.gold == Server.NewGold - 50));
			p.Do("click " + Low + " ClickOnLaba");
			Assert.True(p.Until("lab_hbTell [UILabel] label=\"" + tell + "\"", 15, "UIWorldChat"));
			// Rows carry a numbered MessageObj name, so the regex takes the path of the first
			// red-packet row in the peer's output and clicks it.
			p.Do("click " + Regex.Match(p.Output, "(UIWorldChat/listTransform/MessageObj\\d+)/lab_hbTell").Groups[1].Value + " ClickOnHongBao");
			Assert.True(p.Until("lab_tell [UILabel] label=\"【" + me + "】的红包\"", 15, "UIHongBao"));
			p.Do("click UIHongBao ClickOnChaiKai");
			Assert.True(p.Until("lab_getGold [UILabel] label=\"获得", 15, "UIHongBao"));
			string row = Regex.Match(c.Show("UIWorldChat"), "(UIWorldChat/listTransform/MessageObj\\d+)/lab_hbTell").Groups[1].Value;
			c.Do("click " + row + " ClickOnHongBao");
			Assert.True(c.UntilShown("UIHongBao/lab_tell [UILabel] label=\"【" + me + "】的红包\""));
			c.Do("click UIHongBao ClickOnChaiKai");
			Assert.True(c.UntilShown("UIHongBao/lab_getGold [UILabel] label=\"获得"));
			c.Do("click UIHongBao ClickOnSeeMore");
			c.Do("click UIHongBao ClickOnSeeMore"); // a double tap: the second list replaces the first
			// With two of the ten shares taken, the panel reports eight left, and after the
			// one-second wait the list holds the two openers.
			Assert.True(c.UntilShown("UIHongBaoMore/lab_moreTell [UILabel] label=\"（共10个名额还剩8个）\""));
			c.Do("wait 1");
			Assert.Equal(2, c.Find("UIHongBaoMore").GetComponent<UIHongBaoMore>().tran_list.childCount);
			string more = c.Show("UIHongBaoMore");
			Assert.Contains("lab_name [UILabel] label=\"" + name + "\"", more);
			Assert.Contains("lab_name [UILabel] label=\"" + me + "\"", more);
		}
	}

	[Fact]
	public void PrivateRedPacketIsTheChatPartnersAlone()
	{
		using (Peer p = new Peer())
		using (Client c = new Client())
		{
			string name = p.Guest();
			c.Guest();
			ChatWith(c, name);
			Emote(c, "UISiLiao", "listPTTran/biaoqing3");
			Assert.True(c.UntilShown("UIHongBaoSet/lab_tell [UILabel] label=\"给好友发红包\""));
			RedPacket(c, 20, "给你的");
			// In private chat, the 20-coin packet shows in the sender's list and as a [红包] tip on
			// the peer, who gets all 20; the sender opening it afterwards comes too late.
			Assert.True(c.UntilShown("UISiLiao/listTransform/MessageObj/lab_hbTell [UILabel] label=\"给你的\""));
			Assert.True(p.Until("lab_tips [UILabel] label=\"[红包]给你的\"", 15, SiLiao));
			p.Do("click " + SiLiao + " ClickOnSiLiao");
			Assert.True(p.Until("lab_hbTell [UILabel] label=\"给你的\"", 15, "UISiLiao"));
			p.Do("click UISiLiao/listTransform/MessageObj ClickOnHongBao");
			Assert.True(p.Until("UIHongBao/obj_chaikai", 15, "UIHongBao"));
			p.Do("click UIHongBao ClickOnChaiKai");
			Assert.True(p.Until("lab_getGold [UILabel] label=\"获得20币\"", 15, "UIHongBao"));
			c.Do("click UISiLiao/listTransform/MessageObj ClickOnHongBao");
			Assert.True(c.UntilShown("UIHongBao/lab_getGold [UILabel] label=\"您来晚了一步\""));
		}
	}
}
