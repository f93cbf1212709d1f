// The start: it does the host's part (Unity's player and the scenes' objects) and no more. It registers
// the scene builders, creates the DontDestroy object, loads LoadScene and runs the player loop with the
// console (stdin commands, see README.md).
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Boot();
		Player.RunConsole(Console.In, Console.Out);
	}

	/// <summary>What the player does at launch: the scenes, the persistent object, the first scene.</summary>
	public static void Boot()
	{
		Player.RegisterScene("LoadScene", LoadScene);
		Player.RegisterScene("MainScene", MainScene);
		Player.RegisterScene("GameScene", GameScene);
		// The persistent object of LoadScene, kept across loads by its own Awake.
		GameObject dd = GameObject.CreatePlaceholder("DontDestroy");
		dd.AddComponent<AudioSource>();
		dd.AddComponent<AudioListener>();
		dd.AddComponent<TipsSoundManager>();
		dd.AddComponent<HandleMessage>();
		dd.AddComponent<DontDestroy>();
		Application.LoadLevel("LoadScene");
	}

	static GameObject Child(GameObject parent, string path)
	{
		return parent.transform.Find(path).gameObject;
	}

	static void LoadScene()
	{
		GameObject ui = Child(GameObject.CreatePlaceholder("LoadScene"), "Camera/UI");
		ui.AddComponent<UILoading>();
		Child(ui, "login").AddComponent<LoadLogin>();
		GameObject register = Child(ui, "register");
		register.SetActive(false);
		register.AddComponent<LoadRegister>();
	}

	static void MainScene()
	{
		GameObject root = GameObject.CreatePlaceholder("MainScene");
		root.AddComponent<LoginLogicObj>();
		GameObject ui = Child(root, "Camera/UI");
		MainScene scene = ui.AddComponent<MainScene>();
		GameObject menuObj = Child(ui, "MainMenu");
		MainMenu menu = menuObj.AddComponent<MainMenu>();
		scene.mainMenu = menuObj;
		menu.mainScene = scene;
		Child(menuObj, "RoleInfoTop").AddComponent<RoleInfoObj>();
		Child(menuObj, "RoleInfoTop/Dou").AddComponent<GoldObj>();
		GameObject tiles = Child(menuObj, "UIXuanQu");
		tiles.AddComponent<XuanQuManager>();
		menu.xuanQuGrid = tiles.transform;
		Child(ui, "UIFriend").AddComponent<UIFriend>();
		Child(ui, "LowWorldChat").AddComponent<LowWorldChat>();
		Child(ui, "SiLiaoObj").AddComponent<SiLiaoObj>();
	}

	static void GameScene()
	{
		GameObject root = GameObject.CreatePlaceholder("GameScene");
		GameObject ui = Child(root, "Camera/UI");
		ui.AddComponent<SoundManager>();
		UIRoom room = ui.AddComponent<UIRoom>();
		ui.AddComponent<GameTypeManager>();
		Child(ui, "MyRoomObjs").AddComponent<UIMyRoom>();
		for (int i = 0; i < 4; i++)
		{
			Child(ui, "tran_role" + i).AddComponent<PlayObj>();
		}
		room.myRole = room.tran_role0.gameObject;
		// What the scene holds hidden until the table shows it.
		foreach (GameObject hidden in new GameObject[] { room.but_ready, room.but_change, room.but_buchaodi, room.but_canceauto,
			room.but_maidi, room.but_shouqi, room.but_chupai, room.but_tishi, room.but_befor, room.but_kerens, room.menuList,
			room.seeDiObj, room.xianMenu, room.lab_addFen.gameObject, room.lab_tips.gameObject, room.result, room.chat })
		{
			hidden.SetActive(false);
		}
		// The hand and the bottom lie under one parent, which tracks the presses on their cards.
		ui.AddComponent<UIRoomRayEvent>();
		Child(root, "SiLiaoObj").AddComponent<SiLiaoObj>();
	}
}
