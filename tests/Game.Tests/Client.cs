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

	public void Dispose()
	{
		CloseSockets();
		Player.Reset();
	}
}
