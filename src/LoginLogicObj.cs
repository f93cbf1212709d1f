/*
 * Connects to the logic server, shows a 20-second loading overlay keyed 5001, and after a 4-second
 * wait sends the login message and closes UISiLiao.
 */
using UnityEngine;
using System.Collections;

public class LoginLogicObj : MonoBehaviour {
	/// <summary>
	/// Blocks repeated calls until the delayed send has run.
	/// </summary>
	private bool bLoding = false;
	public void LoginLogic(int type, int gameType,string url,long uid,string tips)
	{
        if (bLoding) 
        {
            return;
        }
        bLoding = true;
        LoadingManager.ShowLoading(5001,tips,20);
		UIRoom.game.initLoginSocket(url, Game.LogicPort);
		StartCoroutine(SendLoginLogic(UIRoom.game,type, gameType,uid));
	}
	private IEnumerator SendLoginLogic(Game game,int type, int gameType, long uid){
		yield return new WaitForSeconds(4f);
		HandleMessage.SendLoginLogic(game,type,uid,gameType);
        Destroy(GameObject.Find("UISiLiao"));
        bLoding = false;
	}
}
