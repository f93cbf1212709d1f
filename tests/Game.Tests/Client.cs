using System;
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One client as the start joins it (Program.Boot), against the servers stand-in started in-process.
/// The client keeps its state in statics, so each test begins with a fresh one.
/// </summary>
public class Client : IDisposable
{
	static int phones;

	static Client()
	{
		Server.Start();
	}

	public Client()
	{
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".json");
		Application.platform = RuntimePlatform.WindowsPlayer;
		Boot();
	}

	/// <summary>A phone number no other test used.</summary>
	public static string NewPhone()
	{
		return "139" + (DateTime.Now.Ticks / 10000 % 10000000 + Interlocked.Increment(ref phones)).ToString("D8").Substring(0, 8);
	}

	/// <summary>The app is closed and started again (the saved settings stay).</summary>
	public void Boot()
	{
		CloseSockets();
		Player.Reset();
		Game.role = new Role();
		UIRoom.game = new Game();
		Game.isQiangQuit = false;
		UILoading.bZhuXiao = false;
		lock (HandleMessage.listMsg) HandleMessage.listMsg.Clear();
		Program.Boot();
		// The first frame loads LoadScene, the second starts its scripts.
		Player.Step();
		Player.Step();
	}

	static void CloseSockets()
	{
		foreach (Game game in new[] { DontDestroy.game, UIRoom.game })
			if (game != null && game.getGameSocket() != null) game.getGameSocket().close();
	}

	/// <summary>A new guest: the login screen's guest button, then the lobby with the role the server sent.</summary>
	public void Guest()
	{
		Do("click LoadScene/Camera/UI/login ClickOnYouKe");
		Assert.True(Until(() => Application.loadedLevelName == "MainScene" && Find("MainScene") != null, 15), "no lobby after the guest login");
	}

	/// <summary>What the client logged (Debug.Log) meanwhile.</summary>
	public static string Log(Action a)
	{
		TextWriter saved = Console.Error;
		StringWriter w = new StringWriter();
		Console.SetError(w);
		try { a(); }
		finally { Console.SetError(saved); }
		return w.ToString();
	}

	public string Do(string command) { return Player.Command(command); }

	public string Show(string path = "") { return Player.Command("show " + path); }

	public GameObject Find(string path) { return GameObject.Find(path); }

	/// <summary>Runs frames until the condition holds; false when the time ran out.</summary>
	public bool Until(Func<bool> condition, float seconds = 10)
	{
		DateTime end = DateTime.Now.AddSeconds(seconds);
		while (DateTime.Now < end)
		{
			Player.Run(0.1f);
			if (condition()) return true;
		}
		return condition();
	}

	public bool UntilShown(string text, float seconds = 10)
	{
		return Until(() => Show().Contains(text), seconds);
	}

	/// <summary>Waits for a tip that holds text (the next tip when text is empty), closing the tips shown before it;
	/// closes it too and returns its text, or null when none came.</summary>
	public string Tip(string text = "")
	{
		string found = null;
		Func<bool> closed = () =>
		{
			GameObject tell = Find("Tips/lab_tell");
			if (tell == null) return false;
			string shown = tell.GetComponent<UILabel>().text;
			Do("click Tips ClickOnButton");
			if (shown.Contains(text)) found = shown;
			return found != null;
		};
		if (!closed()) Until(closed); // one already up goes first: the next frame may load a scene without it
		return found;
	}

	/// <summary>The server's copy of a role (its state), changed under the server's lock.</summary>
	public static void Change(long uid, Action<game.MRoleObj> change) { lock (Server.Gate) change(Server.Roles[uid]); }

	const string Friend = "MainScene/Camera/UI/UIFriend";

	/// <summary>Finds the player by name (20/6) from the friends panel and opens the profile.</summary>
	public void Search(string name)
	{
		Do("type " + Friend + "/mInput " + name);
		Do("click " + Friend + " ClickOnAddFriend");
		Assert.True(UntilShown("UISeeOther/lab_name [UILabel] label=\"昵称:" + name + "\""));
	}

	/// <summary>Asks the peer by name, the peer accepts in its private chat, my friends tab shows it.</summary>
	public void Befriend(Peer p, string name)
	{
		Search(name);
		Assert.Contains("UISeeOther/but_NoFriend []", Show("UISeeOther"));
		Assert.DoesNotContain("but_isFriend", Show("UISeeOther"));
		Do("click UISeeOther ClickOnAddFriend");
		Assert.NotNull(Tip("好友请求已发送，等待对方同意"));
		Assert.True(p.Until("【" + Game.role.roleObj.name + "】请求添加您为好友", 15, "MainScene/Camera/UI/SiLiaoObj/lab_tips"));
		p.Do("click MainScene/Camera/UI/SiLiaoObj ClickOnSiLiao");
		Assert.True(p.Until("but_but2 [UILabel] label=\"同意\"", 15, "UISiLiao"));
		p.Do("click UISiLiao/listTransform/MessageObj ClickOnBut2");
		p.Do("click UISiLiao ClickOnClose");
		Assert.NotNull(Tip("【" + name + "】同意了您的好友请求"));
		Do("click " + Friend + " ClickOnMyFriend");
		Assert.True(UntilShown(Friend + "/listTransfrom/FriendObj0/lab_name [UILabel] label=\"" + name + "\""));
	}

	public void Dispose()
	{
		CloseSockets();
		Player.Reset();
	}
}
