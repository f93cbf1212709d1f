/*
 * Drives the game client end to end with xUnit through guest and phone login, SMS registration,
 * settings restored on boot, heartbeats, reconnects, kicks and the daily login award. Each test
 * builds a Client and sends it text commands through Do ("click <path> <handler>", "type <path>
 * <text>", "key", "wait <seconds>"). It then polls with Until or UntilShown, while the static
 * Server helpers act as the server side. Game.role, DontDestroy.game, Application.platform,
 * Game.plamUrl and the PlayerPrefs file are static state shared by all tests; the version test and
 * PortalDown put their changes back in finally blocks. The helpers at the end register accounts,
 * log in, cut off the portal, and read or change private server and game fields through
 * reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class AccountTests
{
	/// <summary>
	/// Scene paths of the login and register panels; every click and type command below is built on
	/// them.
	/// </summary>
	const string L = "LoadScene/Camera/UI/login", R = "LoadScene/Camera/UI/register";

	[Fact]
	public void GuestLoginShowsTheRoleInTheLobby()
	{
		using (Client c = new Client())
		{
			c.Guest();
			Assert.True(c.UntilShown("RoleInfoTop/lab_name [UILabel] label=\"" + Game.role.roleObj.name + "\""));
			Assert.Contains("lab_roleLevel [UILabel] label=\"Lv." + Game.role.roleLevel + "\"", c.Show("MainScene"));
			Assert.Contains("Dou/lab_dou [UILabel] label=\"" + Game.role.roleObj.huanLeDou + "\"", c.Show("MainScene"));
		}
	}

	[Fact]
	public void BootRestoresTheSettingsConnectsAndPlaysMusic()
	{
		Client c = null;
		// The whole construction runs inside Client.Log, so the captured output covers the first
		// boot.
		Assert.Single(Regex.Matches(Client.Log(() => c = new Client()), "play bgMusic")); // on one source, the one turning it off stops
		using (c)
		{
			Assert.True(c.Until(() => DontDestroy.game.socket.isConnected));
			// These keys are what the next boot reads back: the uid string becomes the long 123 in
			// saveObj, and set_soundvalue 50 must come out as an AudioSource volume of 0.5.
			PlayerPrefs.SetString("data_uid", "123");
			PlayerPrefs.SetInt("set_music", 1);
			PlayerPrefs.SetInt("set_yinshen", 1);
			PlayerPrefs.SetInt("set_serverid", 2);
			PlayerPrefs.SetInt("set_soundvalue", 50);
			// A second boot with these settings stored must not start the music; the 0.1 s wait
			// lets the restore run before the role's save object is read.
			Assert.DoesNotContain("play bgMusic", Client.Log(() => { c.Boot(); c.Do("wait 0.1"); }));
			var s = Game.role.saveObj;
			Assert.Equal((123L, 1, 1, 2), (s.uid, s.openMusic, s.bYinShen, s.sreverId));
			Assert.Equal(0.5f, c.Find("DontDestroy").GetComponent<AudioSource>().volume);
		}
	}

	[Fact]
	public void HeartbeatGoesOutOnceEvery15Seconds()
	{
		using (Client c = new Client())
		{
			c.Guest();
			// Beats backdates the last heartbeat and then waits 0.2 s. At 14 s the elapsed time is
			// about 14.2 s and nothing is sent; at 15 s exactly one 10_5 goes out, so the interval
			// lies between about 14.2 and 15 s.
			Assert.Equal(0, Beats(c, 14));
			Assert.Equal(1, Beats(c, 15));
		}
	}

	[Fact]
	public void NewVersionPromptOffersTheDownload()
	{
		// The server version is saved and set one above the client's, so the guest click meets the
		// update prompt; the finally block puts it back for later tests.
		int version = Server.Version;
		Server.Command("version " + (Game.version + 1));
		try
		{
			using (Client c = new Client())
			{
				c.Do("click " + L + " ClickOnYouKe");
				Assert.True(c.UntilShown("updateApp/Lab_tell [UILabel] label=\"发现新版本1.60"));
				// Both buttons only open URLs; the level name staying LoadScene shows that the
				// prompt keeps the player out of the lobby.
				Assert.Contains("OpenURL " + Server.DownloadUrl, c.Do("click LoadScene/Camera/UI DownNewVersionButton"));
				Assert.Contains("OpenURL http://www.portal.example", c.Do("click LoadScene/Camera/UI ClickOnUrl"));
				Assert.Equal("LoadScene", Application.loadedLevelName);
			}
		}
		finally { Server.Version = version; }
	}

	[Fact]
	public void SmsCodeIsSentAndTheButtonWaits()
	{
		using (Client c = new Client())
		{
			c.Do("click " + L + " ClickOnRegister");
			c.Do("type " + R + "/input_phone " + Client.NewPhone());
			// With the portal unreachable, the code request fails with a network tip, and the
			// get-code collider and back button stay usable for a retry.
			PortalDown(() => c.Do("click " + R + " ClickOnGetRand"));
			Assert.Equal("网络连接失败,请您检查您的网络", c.Tip());
			Assert.True(c.Find(R + "/but_getRand").GetComponent<BoxCollider>().enabled && c.Find(R + "/but_back").activeSelf);
			// An empty field, ten digits plus a letter, and only ten digits all give the same
			// eleven-digit tip.
			foreach (string bad in new[] { "", "1390000000a", "1390000000" })
			{
				c.Do("type " + R + "/input_phone " + bad);
				c.Do("click " + R + " ClickOnGetRand");
				Assert.Equal("请您输入正确的11位手机号码.", c.Tip());
			}
			string p = Client.NewPhone();
			c.Do("type " + R + "/input_phone " + p);
			c.Do("click " + R + " ClickOnGetRand");
			Assert.StartsWith("验证码已通过手机短信发送至您手机", c.Tip());
			// Sms reads the code the server stored for this phone, and it must be six characters
			// long.
			Assert.Equal(6, Sms(p).Length);
			Assert.False(c.Find(R + "/but_getRand").GetComponent<BoxCollider>().enabled);
			// The get-code collider is off and the countdown label must show 59 seconds within 3
			// s.
			Assert.True(c.UntilShown("lab_time [UILabel] label=\"59秒可重新获取\"", 3));
		}
	}

	[Fact]
	public void RegisterChecksItsInputsThenLogsTheNewAccountIn()
	{
		string p = Client.NewPhone();
		using (Client c = new Client())
		{
			c.Do("click " + L + " ClickOnRegister");
			c.Do("type " + R + "/input_phone " + p);
			c.Do("click " + R + " ClickOnGetRand");
			c.Tip();
			// Passwords of length 0, 5 and 11 fall outside 6-10 and each gets the same tip. Next,
			// abc123 (six characters) passes, and the missing code is reported instead.
			foreach (string pw in new[] { "", "abc12", "abcdef12345" })
			{
				c.Do("type " + R + "/input_pw " + pw);
				c.Do("click " + R + " ClickOnRegister");
				Assert.Equal("请您输入6-10位数字或字母密码.", c.Tip());
			}
			c.Do("type " + R + "/input_pw abc123");
			c.Do("click " + R + " ClickOnRegister");
			Assert.StartsWith("请您输入您手机短信收到验证码", c.Tip());
			// Appending 0 gives a seven-character code that cannot match.
			c.Do("type " + R + "/input_rand " + Sms(p) + "0");
			c.Do("click " + R + " ClickOnRegister");
			Assert.Equal("验证码错了.", c.Tip());
			c.Do("type " + R + "/input_rand " + Sms(p));
			c.Do("click " + R + " ClickOnRegister");
			Assert.StartsWith("恭喜您,注册成功", c.Tip());
			Assert.True(InLobby(c));
			Assert.True(c.UntilShown("RoleInfoTop/lab_name [UILabel] label=\"" + Game.role.roleObj.name + "\""));
			Assert.Equal(p, PlayerPrefs.GetString("data_phone"));
		}
		// A fresh client registering the same phone with a dummy code of 1 is told the phone is
		// already registered.
		using (Client c = new Client())
		{
			c.Do("click " + L + " ClickOnRegister");
			c.Do("type " + R + "/input_phone " + p);
			c.Do("type " + R + "/input_pw abc123");
			c.Do("type " + R + "/input_rand 1");
			c.Do("click " + R + " ClickOnRegister");
			Assert.StartsWith("该手机号已经注册过了", c.Tip());
		}
	}

	[Fact]
	public void PhoneLoginReachesTheLobby()
	{
		string p = NewAccount("abc123");
		using (Client c = new Client())
		{
			Login(c, p, "abc123");
			Assert.True(InLobby(c));
			Assert.Equal(long.Parse(p), Game.role.roleObj.phone);
			Assert.True(c.UntilShown("RoleInfoTop/lab_name [UILabel] label=\"" + Game.role.roleObj.name + "\""));
		}
	}

	[Fact]
	public void LoginChecksGiveTheirTips()
	{
		string p = NewAccount("abc123");
		using (Client c = new Client())
		{
			// Each row holds a phone, a password and the expected tip: a ten-digit phone, a letter
			// in the phone, an empty password, a five-character password, and a phone never
			// registered.
			foreach (string[] t in new[] {
				new[] { "1390000000", "abc123", "请输入您平台帐号的11位手机号码" }, new[] { "1390000000a", "abc123", "请您输入正确11位手机号码" },
				new[] { p, "", "输入您平台帐号的(6-10位)密码" }, new[] { p, "abc12", "请输入您平台帐号的(6-10位)密码" },
				new[] { Client.NewPhone(), "abc123", "该手机号还未注册!" } })
			{
				c.Do("type " + L + "/input_phone " + t[0]);
				c.Do("type " + L + "/input_pw " + t[1]);
				c.Do("click " + L + " ClickOnLogin");
				Assert.Equal(t[2], c.Tip());
			}
			Assert.Equal("LoadScene", Application.loadedLevelName);
		}
	}

	[Fact]
	public void SavedPhoneAndPasswordLogInAfterARestart()
	{
		using (Client c = new Client())
		{
			Register(c, Client.NewPhone(), "abc123");
			Assert.True(InLobby(c));
			long uid = Game.role.roleObj.uid;
			// Boot restarts the client, and the saved phone and password log the same uid back in
			// without any input.
			c.Boot();
			Assert.True(InLobby(c));
			Assert.Equal(uid, Game.role.roleObj.uid);
			// A reboot with the portal unreachable gives the network tip, leaves the login button
			// enabled and shows no Loading object.
			PortalDown(c.Boot);
			Assert.Equal("网络连接失败,请您检查您的网络", c.Tip());
			Assert.True(c.Find(L + "/but_login").GetComponent<BoxCollider>().enabled);
			Assert.Null(c.Find("Loading"));
		}
	}

	[Fact]
	public void ForgotPasswordOpensThePortal()
	{
		string p = NewAccount("abc123");
		using (Client c = new Client())
		{
			Assert.Contains("OpenURL http://www.portal.example", c.Do("click " + L + " ClickOnForgetPW"));
			Login(c, p, "abc124");
			// A wrong password (abc124) opens the two-button dialog, whose OK leads to the
			// reset-password page.
			Assert.Contains("密码错误", c.Show("TipsTwoButs"));
			Assert.Contains("OpenURL http://www.portal.example/Ucenter/reset_pwd.jsp", c.Do("click TipsTwoButs ClickOnOk"));
			// As IPhonePlayer, the forget label shows the QQ group text instead, and its click
			// opens no URL.
			Application.platform = RuntimePlatform.IPhonePlayer;
			c.Boot();
			c.Do("wait 0.1");
			Assert.Contains("官方QQ群", c.Show(L + "/lab_forget"));
			Assert.DoesNotContain("OpenURL", c.Do("click " + L + " ClickOnForgetPW"));
		}
	}

	[Fact]
	public void RegisterPanelOpensAndEscapeGoesBack()
	{
		using (Client c = new Client())
		{
			c.Do("click " + L + " ClickOnRegister");
			// The register panel replaces the login panel rather than covering it.
			Assert.True(c.Find(L) == null && c.Find(R) != null);
			c.Do("key Escape");
			Assert.True(c.Until(() => c.Find(L) != null && c.Find(R) == null, 1));
			c.Do("click " + L + " ClickOnRegister");
			c.Do("type " + R + "/input_phone " + Client.NewPhone());
			c.Do("click " + R + " ClickOnGetRand");
			c.Tip();
			c.Do("key Escape");
			Assert.True(c.Until(() => c.Find(L) != null && c.Find(R) == null, 1), "no way back after asking for a code");
		}
	}

	[Fact]
	public void LogoutReturnsToLoginAndAnotherAccountLogsIn()
	{
		string a = NewAccount("abc123"), b = NewAccount("abc456");
		using (Client c = new Client())
		{
			Login(c, a, "abc123");
			Assert.True(InLobby(c));
			// The phone entry on the info panel logs out to the login panel, which keeps the last
			// phone filled in and its button enabled.
			c.Do("click MainScene/Camera/UI/MainMenu ClickOnInfo");
			c.Do("click UIInfo/Camera/UI/MainInfo ClickOnPhone");
			Assert.True(c.Until(() => c.Find(L) != null));
			Assert.True(c.Find(L + "/but_login").GetComponent<BoxCollider>().enabled);
			Assert.Contains(a, c.Show(L + "/input_phone"));
			Login(c, b, "abc456");
			// Waiting on the phone as well as the level makes sure the lobby now belongs to
			// account b, not a.
			Assert.True(c.Until(() => Application.loadedLevelName == "MainScene" && Game.role.roleObj.phone == long.Parse(b)));
			Assert.True(c.UntilShown("RoleInfoTop/lab_name [UILabel] label=\"" + Game.role.roleObj.name + "\""));
		}
	}

	[Fact]
	public void ReconnectsWhenTheServerRestarts()
	{
		using (Client c = new Client())
		{
			c.Guest();
			long uid = Game.role.roleObj.uid;
			// Restarting the server drops the client's socket. After a forced heartbeat, the same
			// uid must reappear in the server's lobby (read under Server.Gate) while the client
			// stays in MainScene.
			Server.Stop();
			Server.Start();
			Assert.True(c.Until(() => !DontDestroy.game.socket.isConnected, 3));
			Beats(c, 15);
			Assert.True(c.Until(() => { lock (Server.Gate) return Server.Lobby(uid) != null; }));
			Assert.True(DontDestroy.game.socket.isConnected);
			Assert.Equal("MainScene", Application.loadedLevelName);
		}
	}

	[Fact]
	public void KickedOfflineShowsTheNoticeThenTheLogin()
	{
		using (Client c = new Client())
		{
			c.Guest();
			// The kick goes through the server console; the notice must show the admin message and
			// only one of its two button groups.
			Server.Command("kick " + Game.role.roleObj.uid);
			Assert.True(c.UntilShown("UITiChu/lab_tell [UILabel] label=\"您已被管理员请出游戏\""));
			Assert.True(c.Find("UITiChu/obj_myPlamButs") != null && c.Find("UITiChu/obj_plamButs") == null);
			c.Do("click UITiChu ClickOnLogin");
			Assert.True(c.Until(() => c.Find(L) != null));
		}
	}

	[Fact]
	public void ForcedBackToTheLobbyAndForcedOut()
	{
		using (Client c = new Client())
		{
			c.Guest();
			long uid = Game.role.roleObj.uid;
			// Entering room xuanqu1 loads GameScene. The pushed 10_74 must take the client back to
			// MainScene, and 10_51 must show the forced-offline notice.
			Assert.True(c.Until(() => c.Find("MainScene/Camera/UI/MainMenu/UIXuanQu/xuanqu1") != null));
			c.Do("click MainScene/Camera/UI/MainMenu/UIXuanQu/xuanqu1 ClickOnXuanQu");
			Assert.True(c.Until(() => Application.loadedLevelName == "GameScene"));
			Server.Command("push " + uid + " 10_74");
			Assert.True(c.Until(() => Application.loadedLevelName == "MainScene"));
			Server.Command("push " + uid + " 10_51");
			Assert.True(c.UntilShown("UIQiangQuit/lab_tell [UILabel] label=\"您已被强制下线！\""));
			// a connection lost while the notice is up logs nobody back in
			Server.Stop();
			Server.Start();
			Assert.True(c.Until(() => !DontDestroy.game.socket.isConnected, 3));
			Beats(c, 15);
			c.Do("wait 4"); // a relogin goes out 3 s after the new connection
			// After the wait, the server lobby must have no entry for this uid.
			lock (Server.Gate) Assert.Null(Server.Lobby(uid));
			c.Do("click UIQiangQuit ClickOnOK");
			Assert.True(c.Until(() => c.Find(L) != null));
		}
	}

	[Fact]
	public void LoginAwardShowsOncePerDay()
	{
		using (Client c = new Client())
		{
			c.Guest();
			// On day one, award0 has the lit icon and today's tick, award1 has neither, and award6
			// shows its amount. The beans shown must equal NewBeans plus LoginAwards[0].
			Assert.True(c.UntilShown("UILoginAward/listTran/award6/lab_num [UILabel] label=\"+" + Server.LoginAwards[6] + "\""));
			Assert.Contains("award0/spx_bg [UISprite] sprite=\"icon_login1\"", c.Show("UILoginAward"));
			Assert.Contains("award1/spx_bg [UISprite] sprite=\"icon_login0\"", c.Show("UILoginAward"));
			Assert.Contains("award0/obj_gou", c.Show("UILoginAward")); // today's tick
			Assert.DoesNotContain("award1/obj_gou", c.Show("UILoginAward"));
			Assert.True(c.UntilShown("Dou/lab_dou [UILabel] label=\"" + (Server.NewBeans + Server.LoginAwards[0]) + "\""));
			c.Do("click UILoginAward ClickOnClose");
			Assert.True(c.Until(() => c.Find("UILoginAward") == null, 1));
			long uid = Game.role.roleObj.uid;
			// A reboot and a second guest login reach the same uid, and the award panel must not
			// come back within 1 s.
			c.Boot();
			c.Guest();
			Assert.Equal(uid, Game.role.roleObj.uid);
			Assert.False(c.Until(() => c.Find("UILoginAward") != null, 1));
		}
	}


	/// <summary>
	/// Registers through its own Client, disposed before returning, so the caller starts from a
	/// fresh login panel with an account the server already holds.
	/// </summary>
	static string NewAccount(string pw)
	{
		string p = Client.NewPhone();
		using (Client c = new Client())
		{
			Register(c, p, pw);
			Assert.True(InLobby(c));
		}
		return p;
	}

	/// <summary>
	/// The code must be requested before Sms runs, because Sms indexes the server's dictionary by
	/// phone and a phone with no code throws KeyNotFoundException. Nothing here waits for the
	/// outcome.
	/// </summary>
	static void Register(Client c, string phone, string pw)
	{
		c.Do("click " + L + " ClickOnRegister");
		c.Do("type " + R + "/input_phone " + phone);
		c.Do("click " + R + " ClickOnGetRand");
		c.Do("type " + R + "/input_pw " + pw);
		c.Do("type " + R + "/input_rand " + Sms(phone));
		c.Do("click " + R + " ClickOnRegister");
	}

	/// <summary>
	/// Fills the login fields and clicks without waiting; callers poll for the result.
	/// </summary>
	static void Login(Client c, string phone, string pw)
	{
		c.Do("type " + L + "/input_phone " + phone);
		c.Do("type " + L + "/input_pw " + pw);
		c.Do("click " + L + " ClickOnLogin");
	}

	/// <summary>Runs a with the portal out of reach (a closed port), as on a phone without network.</summary>
	static void PortalDown(Action a)
	{
		string url = Game.plamUrl;
		Game.plamUrl = url.Replace("www.portal.example/", "www.portal.example:1/");
		try { a(); }
		finally { Game.plamUrl = url; }
	}

	static bool InLobby(Client c)
	{
		// The level name, the scene's root object and a loaded role must all hold in the same
		// poll.
		return c.Until(() => Application.loadedLevelName == "MainScene" && c.Find("MainScene") != null && Game.role.roleObj != null);
	}

	/// <summary>The SMS code the server sent to the phone (its console prints it).</summary>
	internal static string Sms(string phone)
	{
		// Reads the private static smsCodes field by reflection under Server.Gate, keyed by the
		// phone parsed as a long; an unknown phone throws.
		lock (Server.Gate)
			return ((Dictionary<long, string>)typeof(Server).GetField("smsCodes", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null))[long.Parse(phone)];
	}

	/// <summary>The heartbeats sent in a few frames once the last one is that many seconds ago.</summary>
	static int Beats(Client c, int seconds)
	{
		// Sets Game's private beforTime in ticks; for 15 seconds that is now minus 150,000,000
		// ticks. The heartbeats are counted as output lines equal to send 10_5 during a 0.2 s
		// wait.
		typeof(Game).GetField("beforTime", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(DontDestroy.game, DateTime.Now.Ticks - seconds * TimeSpan.TicksPerSecond);
		return Client.Log(() => c.Do("wait 0.2")).Split('\n').Count(l => l.Trim() == "send 10_5");
	}

}
