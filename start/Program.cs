// The start: it does the host's part (Unity's player and the scenes' objects) and no more. It registers
// the scene builders, creates the DontDestroy object, loads LoadScene and runs the player loop with the
// console (stdin commands, see README.md).
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		// The player's platform is a setting (env PLATFORM, a RuntimePlatform name such as IPhonePlayer).
		string platform = Environment.GetEnvironmentVariable("PLATFORM");
		if (!string.IsNullOrEmpty(platform)) Application.platform = Enum.Parse<RuntimePlatform>(platform);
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
		Prefabs();
		Application.LoadLevel("LoadScene");
	}

	/// <summary>What prefabs hold that no code fetches before they are shown (a placeholder supplies a script only
	/// when asked): the task window's script and its rows' progress bar (bar and label are parts of it, the code
	/// sizes its root sprite); the profile's root, its panels' scripts, the panels hidden until chosen;
	/// the settings window's script; the help window's second and third tabs and its rating line hidden until chosen;
	/// what another player's profile, a login award row and the store show only when their code turns it on; the
	/// store's flash-sale widgets as parts of its flash-sale view, its rows in a plain holder from a row asset; the
	/// skins' rows in a plain holder, a skin's price as a part of its buy button.</summary>
	static void Prefabs()
	{
		UITask task = Resources.Load<GameObject>("Prefabs/UITask").AddComponent<UITask>();
		task.TaskObjPrefab.AddComponent<TaskObj>().prefab_jindu.AddComponent<JinDuObj>();
		GameObject info = Resources.Load<GameObject>("Prefabs/UIInfo");
		MainInfo main = Child(info, "Camera/UI/MainInfo").AddComponent<MainInfo>();
		UnityEngine.Object.Destroy(main.UIInfo);
		main.UIInfo = info;
		main.infoHead.AddComponent<UIInfoHead>();
		main.infoSex.AddComponent<UIInfoSex>();
		main.infoName.AddComponent<UIInfoName>();
		foreach (GameObject panel in new GameObject[] { main.infoHead, main.infoSex, main.infoName, main.infoPhone, main.infoChangeRole })
		{
			panel.SetActive(false);
		}
		Resources.Load<GameObject>("Prefabs/UISet").AddComponent<MainSet>();
		GameObject help = Resources.Load<GameObject>("Prefabs/UIHelp");
		Child(help, "obj_panel2").SetActive(false);
		Child(help, "obj_panel3").SetActive(false);
		Child(help, "lab_pinjia").SetActive(false);
		UISeeOther see = Resources.Load<GameObject>("Prefabs/UISeeOther").AddComponent<UISeeOther>();
		foreach (GameObject hidden in new GameObject[] { see.but_isFriend, see.but_isReady, see.but_NoFriend, see.but_yaoqing, see.lab_myCJ.gameObject, see.obj_mysign })
		{
			hidden.SetActive(false);
		}
		Resources.Load<GameObject>("Prefabs/UILoginAward").AddComponent<UILoginAward>().awardPrefab.AddComponent<LoginAwradObj>().obj_gou.SetActive(false);
		MainStore store = Resources.Load<GameObject>("Prefabs/UIStore").AddComponent<MainStore>();
		foreach (Component part in new Component[] { store.lab_miaoShaTell, store.lab_miaoShaLenTime, store.but_miaosha.transform, store.spx_miaoShaGood })
		{
			part.transform.parent = store.obj_miaosha.transform;
		}
		store.listTran = Holder(store.listTran.gameObject).transform;
		store.StoreObjPrefab = Asset(store.StoreObjPrefab, "Prefabs/StoreObj");
		UIPiFu skins = Resources.Load<GameObject>("Prefabs/UIPiFu").AddComponent<UIPiFu>();
		skins.listTran = Holder(skins.listTran.gameObject).transform;
		skins.listTran.gameObject.AddComponent<UIGrid>();
		PiFuObj skin = skins.pifuPrefab.AddComponent<PiFuObj>();
		skin.lab_gold.transform.parent = skin.but_buy.transform;
		// The family window: Family at Camera/UI/Family (where HandleMessage looks for it) and its parts' scripts.
		UIFamily family = Resources.Load<GameObject>("Prefabs/UIFamily").AddComponent<UIFamily>();
		family.obj_family.name = "Family";
		family.obj_family.transform.parent = Child(family.gameObject, "Camera/UI").transform;
		Family own = family.obj_family.AddComponent<Family>();
		own.buts_our.AddComponent<FamilyOurButs>().quitTipsPrefab.AddComponent<FamilyQuitTips>();
		own.panel2.AddComponent<FamilyPanel3>();
		own.panelTop.AddComponent<FamilyTopPanel>();
		own.familyMsgTips.AddComponent<FamilyMsgTips>();
	}

	/// <summary>The prefab asset at path in place of a placeholder child (out of its parent at once: Destroy waits for
	/// the frame's end).</summary>
	static GameObject Asset(GameObject old, string path)
	{
		old.transform.parent = null;
		UnityEngine.Object.Destroy(old);
		return Resources.Load<GameObject>(path);
	}

	/// <summary>An empty holder in place of a placeholder child: like a scene's holder it makes no children on demand.</summary>
	static GameObject Holder(GameObject old)
	{
		GameObject holder = new GameObject(old.name);
		holder.transform.parent = old.transform.parent;
		old.transform.parent = null; // gone at once: Destroy waits for the frame's end
		UnityEngine.Object.Destroy(old);
		return holder;
	}

	static GameObject Child(GameObject parent, string path)
	{
		return parent.transform.Find(path).gameObject;
	}

	static void LoadScene()
	{
		GameObject ui = Child(GameObject.CreatePlaceholder("LoadScene"), "Camera/UI");
		ui.AddComponent<UILoading>().updateApp.SetActive(false);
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
		XuanQuManager grid = tiles.AddComponent<XuanQuManager>();
		// The grid's children are its tiles: the tile prefab is an asset and the server's name lies beside the grid.
		// (out of the grid at once: Destroy waits for the frame's end, and MainMenu.Start looks through the tiles before)
		grid.xuanquPrefab = Asset(grid.xuanquPrefab, "Prefabs/xuanqu");
		grid.spx_servername.transform.parent = null;
		UnityEngine.Object.Destroy(grid.spx_servername.gameObject);
		grid.spx_servername = Child(menuObj, "spx_servername").GetComponent<UISprite>();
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
		GameTypeManager types = ui.AddComponent<GameTypeManager>();
		// The owner's and the guest's buttons and the owner's name are parts of the my-room view.
		foreach (GameObject part in new GameObject[] { types.but_fangZhus, types.but_kerens, types.lab_fangzhu.gameObject })
		{
			part.transform.parent = types.MyRoomCenter.transform;
		}
		UIMyRoom myRoom = Child(ui, "MyRoomObjs").AddComponent<UIMyRoom>();
		// The invite panel of my room holds its own script (found by GetComponentInChildren).
		myRoom.yaoQing.AddComponent<UIYaoQing>();
		for (int i = 0; i < 4; i++)
		{
			// each seat knows its place on the screen (0 me, 2 the partner; PlayObj.site, set in the scene)
			Child(ui, "tran_role" + i).AddComponent<PlayObj>().site = i;
		}
		UnityEngine.Object.Destroy(room.myRole);
		room.myRole = room.tran_role0.gameObject;
		// The table chat panel (hidden below) with its three pages, none shown until a page is chosen.
		UIGameChat chat = room.chat.AddComponent<UIGameChat>();
		chat.biaoQingPrefab.AddComponent<UISprite>(); // an emote button is its sprite
		foreach (GameObject page in new GameObject[] { chat.obj_page1, chat.obj_page2, chat.obj_page3 })
		{
			page.SetActive(false);
		}
		// The cards: one prefab asset (its script's sprites are its children), copied into rows that are plain holders.
		GameObject poker = Resources.Load<GameObject>("Prefabs/poker");
		poker.GetComponent<Poker>();
		UnityEngine.Object.Destroy(room.pokerPrefab);
		room.pokerPrefab = poker;
		room.pokerList = Holder(room.pokerList);
		room.diPokerList = Holder(room.diPokerList);
		room.fenPokerList = Holder(room.fenPokerList);
		foreach (Transform seat in new Transform[] { room.tran_role0, room.tran_role1, room.tran_role2, room.tran_role3 })
		{
			PlayObj p = seat.GetComponent<PlayObj>();
			UnityEngine.Object.Destroy(p.pokerPrefab);
			p.pokerPrefab = poker;
			p.chuList = Holder(p.chuList);
			p.spx_buChaoDi.gameObject.SetActive(false);
			p.chat.SetActive(false);
		}
		UIResult result = room.result.AddComponent<UIResult>();
		result.diListTran = Holder(result.diListTran.gameObject).transform;
		UISeeDiList seeDi = room.seeDiObj.AddComponent<UISeeDiList>();
		seeDi.listTran = Holder(seeDi.listTran.gameObject).transform;
		// What the scene holds hidden until the table shows it.
		foreach (GameObject hidden in new GameObject[] { room.but_ready, room.but_change, room.but_buchaodi, room.but_canceauto,
			room.but_maidi, room.but_shouqi, room.but_chupai, room.but_tishi, room.but_befor, room.but_kerens, room.menuList,
			room.seeDiObj, room.xianMenu, room.lab_addFen.gameObject, room.lab_tips.gameObject, room.result, room.chat, myRoom.yaoQing })
		{
			hidden.SetActive(false);
		}
		// The hand and the bottom lie under one parent, which tracks the presses on their cards.
		ui.AddComponent<UIRoomRayEvent>();
		Child(root, "SiLiaoObj").AddComponent<SiLiaoObj>();
	}
}
