/*
 * Tests friends, profile actions (likes, eggs, gold gifts, couple requests) and private-chat
 * answers between a Client and a Peer, both connected to the in-process server. Most tests log in
 * a peer, log in the client, and act on the peer's profile found by name. Each such action is
 * checked on both sides: as a tip, state or UI change for the client, and as a tip or chat notice
 * for the peer. Gone is also used by other test classes to wait until a peer's list drops a name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using game;
using UnityEngine;
using Xunit;

/// <summary>Friends (F1-F12 of shared/gaps/jobs.md) and the room invite, with a second client (Peer) as the other player.</summary>
public class FriendTests
{
	const string Friend = "MainScene/Camera/UI/UIFriend";

	/// <summary>Waits until what the peer shows at path no longer holds the text.</summary>
	internal static bool Gone(Peer p, string text, string path)
	{
		// Polls for at most 15 seconds. Each round lets the peer show path for up to 2 seconds,
		// then succeeds only if the peer's output no longer holds the text. The result is false if
		// the text is still there at the deadline.
		for (DateTime end = DateTime.Now.AddSeconds(15); DateTime.Now < end; )
			if (p.Until(path + " [", 2, path) && !p.Output.Contains(text)) return true;
		return false;
	}

	[Fact]
	public void FriendPanelListsRecommendedPlayers()
	{
		string other;
		using (Client first = new Client())
		{
			// the only player the server knows: four different stand-in players are recommended
			Dictionary<long, MRoleObj> roles, standIns;
			// Copies both server dictionaries and empties them under the server's lock, so this
			// guest's login sees no other players.
			lock (Server.Gate) { roles = new Dictionary<long, MRoleObj>(Server.Roles); standIns = new Dictionary<long, MRoleObj>(Server.StandIns); Server.Roles.Clear(); Server.StandIns.Clear(); }
			// The finally block restores the saved players even if the login fails, so later tests
			// keep them.
			try { first.Guest(); }
			finally
			{
				lock (Server.Gate)
				{
					foreach (var kv in roles) Server.Roles[kv.Key] = kv.Value;
					foreach (var kv in standIns) Server.StandIns[kv.Key] = kv.Value;
				}
			}
			other = Game.role.roleObj.name;
			Assert.Equal(4, Game.role.friends.Count);
			// Four different uids, as the comment above requires.
			Assert.Equal(4, Game.role.friends.Select(f => f.uid).Distinct().Count());
		}
		using (Client c = new Client())
		{
			c.Guest();
			// The second client now sees the first player, who has become a known role, among its
			// four recommended rows.
			Assert.Equal(4, c.Find(Friend + "/listTransfrom").transform.childCount);
			Assert.Contains("/lab_name [UILabel] label=\"" + other + "\"", c.Show(Friend + "/listTransfrom"));
			Assert.DoesNotContain("lab_onlineNum", c.Show(Friend));
			c.Do("click MainScene/Camera/UI/SiLiaoObj ClickOnSiLiao");
			Assert.True(c.Until(() => c.Find("UISiLiao") != null));
			// Opening the online list in private chat must not switch the friends panel away from
			// its recommended tab (obj_tui).
			c.Do("click UISiLiao ClickOnOnlines"); // the friends list comes back: the tab shown stays
			Assert.True(c.Until(() => c.Find("UISiLiaoOnline") != null));
			Assert.True(c.Find(Friend + "/obj_tui") != null && c.Find(Friend + "/obj_my") == null);
			c.Do("click UISiLiao ClickOnClose");
			c.Do("click " + Friend + " ClickOnMyFriend");
			// My-friends tab of a new guest: no rows, with its own empty-state object shown.
			Assert.True(c.Until(() => c.Find(Friend + "/listTransfrom").transform.childCount == 0 && c.Find(Friend + "/obj_my") != null));
			c.Do("click " + Friend + " ClickOnAddFriendTips");
			Assert.NotNull(c.Tip("也可以在推荐好友栏下面搜索在线玩家昵称查找玩家"));
		}
	}

	[Fact]
	public void FriendByNameIsAskedAcceptedAndShownOnBothSides()
	{
		using (Peer p = new Peer())
		using (Client c = new Client())
		{
			string name = p.Guest();
			c.Guest();
			c.Do("click " + Friend + " ClickOnAddFriend");
			Assert.NotNull(c.Tip("请输入想查找玩家的昵称"));
			// Searching an unknown name sends a request and gets the not-found tip, which quotes
			// the name.
			c.Do("type " + Friend + "/mInput 没有这个人");
			c.Do("click " + Friend + " OnSubmit");
			Assert.NotNull(c.Tip("没有找到昵称为【没有这个人】的玩家"));
			c.Befriend(p, name);
			c.Search(name);
			// Once the two are friends, the profile shows the friend marker in place of the add
			// button.
			Assert.Contains("UISeeOther/but_isFriend []", c.Show("UISeeOther"));
			Assert.DoesNotContain("but_NoFriend", c.Show("UISeeOther"));
			Assert.True(p.Tip("你和【" + Game.role.roleObj.name + "】已成为好友"));
			p.Do("click " + Friend + " ClickOnMyFriend");
			Assert.True(p.Until("lab_name [UILabel] label=\"" + Game.role.roleObj.name + "\"", 15, Friend + "/listTransfrom"));
		}
	}

	[Fact]
	public void ManagedFriendGetsARemarkOfUpToTenCharacters()
	{
		using (Peer p = new Peer())
		using (Client c = new Client())
		{
			string name = p.Guest();
			c.Guest();
			c.Befriend(p, name);
			c.Do("click " + Friend + " ClickOnEddFriend");
			// 1/30 is the friend count against the limit.
			Assert.True(c.UntilShown("UIDelFriend/lab_num [UILabel] label=\"1/30\""));
			Assert.Contains("delObjPrefab(Clone)/lab_name [UILabel] label=\"" + name + "\"", c.Show("UIDelFriend"));
			c.Do("click UIDelFriend/tranList/delObjPrefab(Clone) ClickOnBeiZhu");
			Assert.Contains("lab_friendName [UILabel] label=\"好友：" + name + "\"", c.Show("UIDelFriend"));
			// Eleven characters, one over the ten allowed, leave the remark empty.
			c.Do("type UIDelFriend/mInput 一二三四五六七八九十一");
			c.Do("click UIDelFriend ClickOnTips_bzOk");
			Assert.Contains("lab_beizhu [UILabel] label=\"\"", c.Show("UIDelFriend"));
			c.Do("click UIDelFriend/tranList/delObjPrefab(Clone) ClickOnBeiZhu");
			c.Do("type UIDelFriend/mInput 老朋友");
			c.Do("click UIDelFriend ClickOnTips_bzOk");
			Assert.True(c.UntilShown("delObjPrefab(Clone)/lab_beizhu [UILabel] label=\"老朋友\""));
			UIDelFriend.beizhuMap = null; // a static that a restart clears; Client.Boot keeps it
			// The remark after the restart must come from the saved settings. Boot keeps the
			// preference file, and the map was cleared above.
			c.Boot();
			c.Guest();
			c.Do("click " + Friend + " ClickOnEddFriend");
			Assert.True(c.UntilShown("delObjPrefab(Clone)/lab_beizhu [UILabel] label=\"老朋友\""));
		}
	}

	[Fact]
	public void DeletedFriendLeavesBothLists()
	{
		using (Peer p = new Peer())
		using (Client c = new Client())
		{
			string name = p.Guest();
			c.Guest();
			c.Befriend(p, name);
			p.Do("click " + Friend + " ClickOnMyFriend");
			Assert.True(p.Until("label=\"" + Game.role.roleObj.name + "\"", 15, Friend + "/listTransfrom"));
			c.Do("click " + Friend + " ClickOnEddFriend");
			c.UntilShown("UIDelFriend/tranList/delObjPrefab(Clone)");
			c.Do("click UIDelFriend/tranList/delObjPrefab(Clone) ClickOnDel");
			// Deleting first asks for confirmation, naming the friend.
			Assert.Contains("lab_tips [UILabel] label=\"您确定要删除好友【" + name + "】吗？\"", c.Show("UIDelFriend"));
			c.Do("click UIDelFriend ClickOnTipsOk");
			Assert.True(c.UntilShown("UIDelFriend/lab_num [UILabel] label=\"0/30\""));
			Assert.Contains("UIDelFriend/lab_none []", c.Show("UIDelFriend"));
			// each side keeps the tab it shows: my friends, without the other
			Assert.True(c.Until(() => c.Find(Friend + "/listTransfrom").transform.childCount == 0 && c.Find(Friend + "/obj_my") != null));
			// On the peer's side, the client's name must leave its friends list as well.
			Assert.True(Gone(p, Game.role.roleObj.name, Friend + "/listTransfrom"));
			Assert.True(p.Until(Friend + "/obj_my [", 15, Friend + "/obj_my"));
		}
	}

	[Fact]
	public void LikesAndEggsArePaidAndReachTheOtherPlayer()
	{
		using (Peer p = new Peer())
		using (Client c = new Client())
		{
			string name = p.Guest(), me = null;
			c.Guest();
			me = Game.role.roleObj.name;
			c.Search(name);
			c.Do("click UISeeOther ClickOnZan");
			c.Do("click UISongZan ClickOnXin99");
			c.Do("click UISongZan ClickOnPay2");
			// 99 likes paid in gold (Pay2) cost 900 gold with the discount; a new guest can't pay
			// that.
			Assert.Matches("lab_tell \\[UILabel\\] label=\"使用900欢乐币给.点99个赞（9折）\"", c.Show("UISongZan"));
			c.Do("click UISongZan ClickOnOK");
			Assert.NotNull(c.Tip("您的欢乐币不足"));
			c.Do("click UISongZan ClickOnXin9");
			c.Do("click UISongZan ClickOnPay1");
			// 9 likes paid in beans cost 9000, which a new guest can pay.
			Assert.Matches("使用9000欢乐豆给.点9个赞\"", c.Show("UISongZan"));
			c.Do("click UISongZan ClickOnOK");
			Assert.NotNull(c.Tip("您给【" + name + "】点了9个赞"));
			Assert.True(p.Tip("【" + me + "】给您点了9个赞"));
			c.Do("click UISongZan ClickOnClose");
			c.Search(name);
			Assert.Contains("UISeeOther/lab_zhan [UILabel] label=\"9\"", c.Show("UISeeOther"));
			c.Do("click UISeeOther ClickOnDan");
			c.Do("click UISongDan ClickOnXin99");
			// Five eggs cost 10000 beans, which is more than the client has left after the likes.
			// One egg costs 2000.
			Assert.Matches("使用10000欢乐豆扔.5个臭蛋\"", c.Show("UISongDan"));
			c.Do("click UISongDan ClickOnOK");
			Assert.NotNull(c.Tip("您的欢乐豆不足"));
			c.Do("click UISongDan ClickOnXin1");
			c.Do("click UISongDan ClickOnOK");
			Assert.NotNull(c.Tip("您扔了【" + name + "】1个臭蛋"));
			Assert.True(p.Tip("【" + me + "】扔了您1个臭蛋"));
			// Worked total: the new guest's beans plus the first login award, minus 9000 for the
			// likes and 2000 for the egg.
			Assert.True(c.Until(() => Game.role.roleObj.huanLeDou == Server.NewBeans + Server.LoginAwards[0] - 9000 - 2000));
		}
	}

	[Fact]
	public void GoldIsGivenWithinWhatThePlayerHolds()
	{
		using (Peer p = new Peer())
		using (Client c = new Client())
		{
			string name = p.Guest();
			c.Guest();
			c.Search(name);
			c.Do("click UISeeOther ClickOnSong");
			Assert.True(c.UntilShown("UISongGold/lab_gold [UILabel] label=\"欢乐币:" + Server.NewGold + "\""));
			// Each pair is (input, expected tip): non-numeric, zero, and one more gold than a new
			// guest holds.
			foreach (string[] t in new[] { new[] { "abc", "请您输入赠送欢乐币数额" }, new[] { "0", "请您输入大于0的数字" }, new[] { "" + (Server.NewGold + 1), "您的欢乐币不足" + (Server.NewGold + 1) + "，不能赠送！" } })
			{
				c.Do("type UISongGold/mInput " + t[0]);
				c.Do("click UISongGold ClickOnOK");
				Assert.NotNull(c.Tip(t[1]));
			}
			c.Do("type UISongGold/mInput 30");
			// The valid gift goes through submit, while the refused inputs used ClickOnOK.
			c.Do("click UISongGold submit");
			Assert.NotNull(c.Tip("成功赠送【" + name + "】30欢乐币"));
			Assert.True(c.Until(() => Game.role.roleObj.gold == Server.NewGold - 30));
			// The peer learns of the gift through the private-chat notice, not a tip.
			Assert.True(p.Until("【" + Game.role.roleObj.name + "】赠送给您30欢乐币", 15, "MainScene/Camera/UI/SiLiaoObj"));
		}
	}

	[Fact]
	public void CoupleRequestIsAnsweredWithItsButtons()
	{
		using (Peer p = new Peer())
		using (Client c = new Client())
		{
			string name = p.Guest();
			c.Guest();
			c.Search(name);
			c.Do("click UISeeOther ClickOnQianShou");
			Assert.NotNull(c.Tip("签收请求已发送"));
			Assert.True(p.Until("想与您签收", 15, "MainScene/Camera/UI/SiLiaoObj"));
			p.Do("click MainScene/Camera/UI/SiLiaoObj ClickOnSiLiao");
			Assert.True(p.Until("but_but2 [UILabel] label=\"拒绝\"", 15, "UISiLiao"));
			// But2 is labelled as the refusal, so But1 accepts the request.
			p.Do("click UISiLiao/listTransform/MessageObj ClickOnBut1");
			Assert.True(p.Tip("您与【" + Game.role.roleObj.name + "】签收成功"));
			Assert.NotNull(c.Tip("【" + name + "】同意了您的签收请求"));
			c.Search(name);
			Assert.Contains("UISeeOther/spx_qianshou [UISprite]", c.Show("UISeeOther"));
			c.Do("click UISeeOther ClickOnSeeQianShou");
			// The partner link on the peer's profile leads to the client's own profile.
			Assert.True(c.UntilShown("UISeeOther/lab_name [UILabel] label=\"昵称:" + Game.role.roleObj.name + "\""));
		}
	}
}
