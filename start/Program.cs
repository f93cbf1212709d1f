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
		Application.LoadLevel("LoadScene");
	}

	static GameObject Ui(string scene)
	{
		return GameObject.CreatePlaceholder(scene).transform.Find("Camera/UI").gameObject;
	}

	static void LoadScene()
	{
		Ui("LoadScene");
	}

	static void MainScene()
	{
		Ui("MainScene");
	}

	static void GameScene()
	{
		Ui("GameScene");
	}
}
