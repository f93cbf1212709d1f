/*
 * Opens the store from the lobby and checks each tab's goods, buying with coins, the pay prompts
 * and links, the flash sale and table skins. Rows rebuilds the shown tab as name and price pairs,
 * so an assert can compare a whole tab, and Coins is the coin tab's expected text. Server state is
 * changed under Server.Gate, through reflection for the flash sale's private static fields. A
 * finally restores what a fact changed. PhoneAccount registers a phone account through the login
 * screen, and the help tests use it too.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class StoreTests
{
	/// <summary>
	/// Tabs is the title path without its index, and Tab appends the index.
	/// </summary>
	const string Tabs = "UIStore/tran_second/UISecondBG/titleList/title", Coins = "60欢乐币 6, 300欢乐币 30";

	[Fact]
	public void StoreOpensOnTheCoinTabAndSwitchesTabs()
	{
		using (Client c = new Client())
		{
			c.Guest();
			Store(c, "ClickOnStore");
			Assert.Equal(Coins, Rows(c));
			// spx_bg1 under a title marks the selected tab, here tab 0.
			Assert.Contains(Tabs + "0/spx_bg1", c.Show("UIStore"));
			Tab(c, 1);
			Assert.Equal("1万欢乐豆 10, 5万欢乐豆 45, 20万欢乐豆 160", Rows(c));
			Assert.DoesNotContain("miaoSha", c.Show("UIStore")); // the flash sale's widgets are its tab's
			Assert.Contains(Tabs + "1/spx_bg1", c.Show("UIStore"));
			Tab(c, 2);
			Assert.Equal("喇叭 20, 双倍积分卡 30, 负场清洗卡 50, 臭蛋清洗卡 50", Rows(c));
			Tab(c, 3);
			Assert.Equal("VIP会员30天 300, VIP会员90天 800", Rows(c));
			c.Do("click UIStore/tran_second/UISecondBG ClickOnClose");
			Assert.True(c.Until(() => c.Find("UIStore") == null));
			// The add-beans button in the lobby also opens the store on the coin tab.
			Store(c, "ClickOnAddDou");
			Assert.Equal(Coins, Rows(c));
		}
	}

	[Fact]
	public void BeansAreBoughtWithCoinsOrThePromptLeadsToTheCoinTab()
	{
		using (Client c = new Client())
		{
			c.Guest();
			Store(c, "ClickOnStore");
			Tab(c, 1);
			int dou = Game.role.roleObj.huanLeDou, gold = Game.role.roleObj.gold;
			c.Do("click UIStore/listTran/StoreObj0 ClickOnBuy");
			// Row 0 of tab 1 costs 10 coins for 10000 beans. So beans rise by 10000 and coins fall
			// by 10.
			Assert.Equal("购买成功,您获得了【1万欢乐豆】", c.Tip());
			Assert.True(c.UntilShown("Dou/lab_dou [UILabel] label=\"" + (dou + 10000) + "\""));
			Assert.Equal(gold - 10, Game.role.roleObj.gold);
			string prompt = "UIGoStore/lab_tips [UILabel] label=\"购买【20万欢乐豆】需要160欢乐币,您的欢乐币不足,是否前往充值?\"";
			// Row 2 costs 160 coins, more than the guest holds after the first purchase, so a
			// prompt offers to go to recharge.
			c.Do("click UIStore/listTran/StoreObj2 ClickOnBuy");
			Assert.True(c.UntilShown(prompt));
			c.Do("click UIGoStore ClickOnCancel");
			Assert.True(c.Until(() => c.Find("UIGoStore") == null));
			c.Do("click UIStore/listTran/StoreObj2 ClickOnBuy");
			Assert.True(c.UntilShown(prompt));
			// Go closes the prompt and switches to the coin tab. Beans stay at their earlier
			// total.
			c.Do("click UIGoStore ClickOnGo");
			Assert.True(c.Until(() => c.Find("UIGoStore") == null && Rows(c) == Coins));
			Assert.Equal(dou + 10000, Game.role.roleObj.huanLeDou);
		}
	}

	[Fact]
	public void CoinsAreBoughtThroughThePayLinks()
	{
		using (Client c = new Client())
		{
			c.Guest();
			Store(c, "ClickOnStore");
			c.Do("click UIStore/listTran/StoreObj0 ClickOnBuy");
			string pay = c.Show("UIIosPay");
			// Buying a coin row opens the pay window with the row's coins and price. The non-iOS
			// pay options show.
			Assert.Contains("UIIosPay/lab_gold [UILabel] label=\"购买：60币\"", pay);
			Assert.Contains("UIIosPay/lab_yuan [UILabel] label=\"价格：6元\"", pay);
			Assert.Contains("UIIosPay/obj_other", pay);
			Assert.DoesNotContain("obj_ios", pay);
			// The Alipay button opens a pay link with the row's price in money, then the window
			// closes.
			Assert.Contains("OpenURL http://pay.example/Ucenter/alipay.action?handler=pay&money=6&gameId=1&ip=0&plamId=3", c.Do("click UIIosPay ClickOnPayAli"));
			Assert.True(c.Until(() => c.Find("UIIosPay") == null));
			// A guest has no phone for the web page: the coin tab instead.
			c.Do("click UIStore/listTran/StoreObj1 ClickOnBuy");
			// Switching away first lets the return to the coin tab show as a change.
			Tab(c, 1);
			Assert.DoesNotContain("OpenURL", c.Do("click UIIosPay ClickOnPayObnoNex"));
			Assert.True(c.Until(() => Rows(c) == Coins));
			Tab(c, 1);
			Assert.DoesNotContain("OpenURL", c.Do("click UIStore ClickOnUrl"));
			Assert.True(c.Until(() => Rows(c) == Coins));
		}
	}

	[Fact]
	public void WebRechargeOpensThePayPageOfTheBoundPhone()
	{
		int version = Server.Version;
		using (Client c = new Client())
		{
			// A bound phone lets the web recharge buttons open the page with that phone in it.
			string phone = PhoneAccount(c, "abc123");
			Store(c, "ClickOnStore");
			string page = "OpenURL http://www.pay.example/Ucenter/recharge.jsp?ip=" + phone + "&gameId=1&plamId=3";
			Assert.Contains(page, c.Do("click UIStore ClickOnUrl"));
			Assert.Contains(page, c.Do("click UIStore ClickOnStoreGold"));
			c.Do("click UIStore/listTran/StoreObj0 ClickOnBuy");
			Assert.Contains(page, c.Do("click UIIosPay ClickOnPayObnoNex"));
			// A client newer than the server knows keeps to the coin tab.
			Server.Command("version " + (Game.version - 1));
			try
			{
				// The restart reads the lowered server version. The store then keeps to its coin
				// tab instead of opening the page.
				c.Boot();
				Assert.True(c.Until(() => Application.loadedLevelName == "MainScene" && c.Find("MainScene") != null, 15));
				Store(c, "ClickOnStore");
				Tab(c, 1);
				Assert.DoesNotContain("OpenURL", c.Do("click UIStore ClickOnStoreGold"));
				c.Do("wait 0.05");
				Assert.Equal(Coins, Rows(c));
			}
			finally { Server.Version = version; }
		}
	}

	[Fact]
	public void ItemsAndVipOpenTheirDetailsThenBuy()
	{
		using (Client c = new Client())
		{
			c.Guest();
			long uid = Game.role.roleObj.uid;
			int laba = Game.role.roleObj.labaNum;
			Store(c, "ClickOnStore");
			Tab(c, 2);
			c.Do("click UIStore/listTran/StoreObj0 ClickOnBuy");
			// Items open a detail box first, and the purchase happens from its own button.
			Assert.Contains("UIStore/goodInfo/lab_name [UILabel] label=\"喇叭\"", c.Show("UIStore/goodInfo"));
			Assert.Contains("UIStore/goodInfo/lab_gold [UILabel] label=\"20\"", c.Show("UIStore/goodInfo"));
			c.Do("click UIStore/goodInfo ClickOnBuy");
			Assert.Null(c.Find("UIStore/goodInfo"));
			// One purchase gives ten horns, and labaNum rises by 10.
			Assert.Equal("购买成功,您获得了【喇叭】x10", c.Tip());
			Assert.Equal(laba + 10, Game.role.roleObj.labaNum);
			Tab(c, 3);
			// VIP for 30 days costs 300 coins, so 300 are added on the server before buying.
			lock (Server.Gate) Server.Roles[uid].gold += 300;
			c.Do("click UIStore/listTran/StoreObj0 ClickOnBuy");
			Assert.Contains("UIStore/goodInfo/lab_name [UILabel] label=\"VIP会员30天\"", c.Show("UIStore/goodInfo"));
			c.Do("click UIStore/goodInfo ClickOnBuy");
			Assert.Equal("购买成功,您获得了【VIP会员30天】", c.Tip());
			Assert.Equal(30, Game.role.roleObj.vipLenTime);
		}
	}

	[Fact]
	public void FlashSaleSellsTheLastLotThenCountsDownToTheNextRound()
	{
		using (Client c = new Client())
		{
			c.Guest();
			Store(c, "ClickOnStore");
			Tab(c, 4);
			int dou = Game.role.roleObj.huanLeDou;
			// A countdown of 00:00:00 with the button's collider enabled means a round is open
			// now.
			Assert.True(c.UntilShown("UIStore/obj_miaosha/lab_miaoShaTell [UILabel] label=\"每10分钟开抢:1欢乐币抢10万欢乐豆"));
			Assert.True(c.UntilShown("UIStore/obj_miaosha/lab_miaoShaLenTime [UILabel] label=\"00:00:00\""));
			Assert.True(c.Find("UIStore/obj_miaosha/but_miaosha").GetComponent<BoxCollider>().enabled);
			try
			{
				// Sale writes the server's private fields. One lot left means this purchase takes
				// the last one.
				lock (Server.Gate) Sale("saleLeft", 1);
				c.Do("click UIStore ClickOnMiaoSha");
				Assert.Equal("秒杀成功,您获得100000欢乐豆", c.Tip());
				Assert.Equal(dou + 100000, Game.role.roleObj.huanLeDou);
				// Once the last lot is sold, the countdown starts from 10 minutes. The pattern
				// also accepts 09:5x, in case a tick passes before the check.
				Assert.True(c.Until(() => Regex.IsMatch(c.Show("UIStore"), "lab_miaoShaLenTime \\[UILabel\\] label=\"00:(10:00|09:5\\d)\"")));
				Assert.False(c.Find("UIStore/obj_miaosha/but_miaosha").GetComponent<BoxCollider>().enabled);
				c.Do("click UIStore ClickOnMiaoSha");
				Assert.Equal("秒杀还没有开始", c.Tip());
			}
			finally { lock (Server.Gate) Sale("saleOpens", DateTime.Now); }
			Game.role.miaosha = null; // a round with no deal, as a server sends it
			// The log is captured while the tab redraws and its timer runs for 1.5 seconds.
			Assert.DoesNotContain("NullReferenceException", Client.Log(() => { Tab(c, 4); c.Do("wait 1.5"); }));
		}
	}

	[Fact]
	public void SkinsAreBoughtAndWornAtTheTable()
	{
		using (Client c = new Client())
		{
			c.Guest();
			long uid = Game.role.roleObj.uid;
			// Blue skin costs 200, so exactly 200 coins are added.
			lock (Server.Gate) Server.Roles[uid].gold += 200;
			Assert.True(c.UntilShown("UIXuanQu/xuanqu1 [UIXuanQu]"));
			c.Do("click MainScene/Camera/UI/MainMenu/UIXuanQu/xuanqu1 ClickOnXuanQu");
			Assert.True(c.Until(() => c.Find("GameScene/Camera/UI/but_ready") != null, 15)); // seated
			c.Do("click GameScene/Camera/UI ClickOnPiFu");
			Assert.True(c.UntilShown("UIPiFu/listTran/pifu1/lab_name [UILabel] label=\"海洋蓝\""));
			string list = c.Show("UIPiFu");
			Assert.Contains("UIPiFu/listTran/pifu1/but_buy/lab_gold [UILabel] label=\"200\"", list);
			Assert.Contains("UIPiFu/listTran/pifu1/but_buy", list);
			// The skin worn has no button. After wearing skin 1, skin 0 gets a use button and skin
			// 1 has none.
			Assert.DoesNotContain("pifu0/but_", list);
			c.Do("click UIPiFu/listTran/pifu1 ClickOnBuy");
			Assert.Equal("购买成功,您获得了皮肤【海洋蓝】", c.Tip());
			Assert.True(c.UntilShown("UIPiFu/listTran/pifu1/but_use"));
			c.Do("click UIPiFu/listTran/pifu1 ClickOnUse");
			Assert.True(c.UntilShown("GameScene/Camera/UI/obj_pifu/bg [UISprite] sprite=\"bg1\""));
			Assert.True(c.Until(() => Server.Roles[uid].curPiFu == 1));
			list = c.Show("UIPiFu");
			Assert.Contains("UIPiFu/listTran/pifu0/but_use", list);
			Assert.DoesNotContain("pifu1/but_", list);
			c.Do("click UIPiFu/listTran/pifu3 ClickOnBuy");
			// Skin 3 costs 1000 coins, which the test never provides, so the recharge prompt
			// opens.
			Assert.True(c.UntilShown("UIGoStore/lab_tips [UILabel] label=\"购买【富贵红】需要1000欢乐币,您的欢乐币不足,是否前往充值?\""));
			c.Do("click UIPiFu ClickOnClose");
			Assert.True(c.Until(() => c.Find("UIPiFu") == null));
		}
	}

	static void Store(Client c, string entry)
	{
		c.Do("click MainScene/Camera/UI/MainMenu " + entry);
		// The first goods row appearing means the store has loaded.
		Assert.True(c.Until(() => c.Find("UIStore/listTran/StoreObj0") != null));
	}

	static void Tab(Client c, int index)
	{
		c.Do("click " + Tabs + index + " ClickOnTitle");
		// The short wait lets the tab rebuild its rows before Rows reads them.
		c.Do("wait 0.05");
	}

	/// <summary>The goods of the tab shown: name and price, as their rows show them.</summary>
	static string Rows(Client c)
	{
		string show = c.Show("UIStore/listTran");
		// Each row's numeric price is matched, then the same row's name is looked up. For example
		// StoreObj0 with name 60欢乐币 and price 6 gives "60欢乐币 6". Rows without a numeric price drop
		// out.
		return string.Join(", ", Regex.Matches(show, "StoreObj(\\d+)/lab_gold \\[UILabel\\] label=\"(\\d+)\"").Select(m =>
			Regex.Match(show, "StoreObj" + m.Groups[1].Value + "/lab_name \\[UILabel\\] label=\"([^\"]*)\"").Groups[1].Value + " " + m.Groups[2].Value));
	}

	static void Sale(string field, object value)
	{
		// The fields are static, so SetValue gets null as its target.
		typeof(Server).GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, value);
	}

	/// <summary>A new phone account registered on the login screen, which logs it into the lobby.</summary>
	internal static string PhoneAccount(Client c, string pw)
	{
		const string R = "LoadScene/Camera/UI/register";
		string phone = Client.NewPhone();
		// The short wait lets the login screen appear before the register button is pressed.
		c.Do("wait 0.1");
		c.Do("click LoadScene/Camera/UI/login ClickOnRegister");
		c.Do("type " + R + "/input_phone " + phone);
		c.Do("click " + R + " ClickOnGetRand");
		c.Do("type " + R + "/input_pw " + pw);
		lock (Server.Gate)
			c.Do("type " + R + "/input_rand " + AccountTests.Sms(phone));
		c.Do("click " + R + " ClickOnRegister");
		// Registering logs the account in and loads the lobby with its role.
		Assert.True(c.Until(() => Application.loadedLevelName == "MainScene" && c.Find("MainScene") != null && Game.role.roleObj != null, 15));
		while (c.Find("Tips/lab_tell") != null) c.Do("click Tips ClickOnButton");
		return phone;
	}
}
