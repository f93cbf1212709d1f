/*
 * Drives the in-game chat panel's three pages: quick phrases, emotes and the chat record. The
 * page-switch handlers show one page, hide the other two and toggle the text input, building each
 * page's list items the first time it is opened and reusing them afterwards. Sending goes through
 * SendTell, which echoes locally when this player is alone in the room and sends to the server
 * otherwise.
 */
using UnityEngine;
using System.Collections.Generic;
using game.GGame;

public class UIGameChat : MonoBehaviour
{
	public UIRoom room;
	public GameObject GameChatObjPrefab;
	public GameObject GameChatJiLuObjPrefab;
	
	public static List<long> hbUids = null;
	//这个是聊天 列表；
	public Transform listTran;
	//这个是记录 列表
	
	public Transform listJiLuTran;
	public UILabel lab_tell;
	public UIInput input;
	
	public GameObject obj_page1;
	public GameObject obj_page2;
	public GameObject obj_page3;
	public GameObject biaoQingPrefab;
	public Transform biaoqingListTran;
	
	/// <summary>
	/// Preset quick-chat phrases; ClickOnPage1 adds them in reverse array order, and each entry
	/// carries its own leading number.
	/// </summary>
	private string[] tells = new string[] { "1.快点吧，我等到花儿都谢了", "2.大家好,很高兴认识大家",
		"3.农村上网贵,进来请准备", "4.不要走,决战到天亮",
		"5.跟你合作真是太棒了", "6.有点急事,下次再战,拜拜!",
		"7.我们一起来打过A吧!", "8.稍微等我一下,有点事",
		"9.都是高手啊,汗!", "10.你们这样玩,真的好吗!" };

	public void ClickOnPage1 ()
	{
		if (obj_page1.activeSelf) {
			return;
		}
		obj_page1.SetActive (true);
		obj_page2.SetActive (false);
		obj_page3.SetActive (false);
		input.gameObject.SetActive (true);
		// Phrase items are built only while the list is empty, so later visits reuse them.
		if (listTran.childCount <= 0) {
			for (int i = tells.Length-1; i >= 0; i--) {
				string tell = tells [i];
				GameObject chat = GameObject.Instantiate (GameChatObjPrefab);
				chat.transform.parent = listTran;
				chat.transform.localScale = new Vector3 (1, 1, 1);
				chat.GetComponent<GameChatObj> ().init (this, tell);
			}
			listTran.GetComponent<UIGrid> ().repositionNow = true;
		}
	}
	
	public void setJiLuText ()
	{
		if (!obj_page3.activeSelf) {
			obj_page1.SetActive (false);
			obj_page2.SetActive (false);
			obj_page3.SetActive (true);
			input.gameObject.SetActive (true);
		}
		
		// Record rows are found by the name "GameChatJiLuObj" plus index and reused, so calling
		// this again updates rows in place instead of duplicating them.
		for (int i = 0; i < room.chatJiLuList.Count; i++) {
			string objName = "GameChatJiLuObj" + i;
			GameObject chat = null;
			Transform tran = listJiLuTran.FindChild (objName);
			if (tran == null) {
				chat = GameObject.Instantiate (GameChatJiLuObjPrefab);
			} else {
				chat = tran.gameObject;
			}
			chat.name = objName;
			chat.transform.parent = listJiLuTran;
			chat.GetComponent<GameChatJiLuObj> ().init (room.chatJiLuList [i]);
			chat.transform.localScale = new Vector3 (1, 1, 1);
		}
		listJiLuTran.GetComponent<UIGrid> ().repositionNow = true;
	}

	public void initBiaoQing ()
	{
		// Builds emote ids 0, 1 and 2 at x = -450, -300 and -150 on the top row. At j == 3 the id
		// is changed to 8 and placed at x = 150; the j++ that follows makes j 9, which also ends
		// the loop.
		for (int j = 0; j <= 3; j++) {
			GameObject biao = GameObject.Instantiate (biaoQingPrefab);
			biao.name = "biaoqing" + j;
			biao.transform.parent = biaoqingListTran;
			biao.GetComponent<UISprite> ().depth = 41;
			
			int x = -450 + j * 150;
			if (j == 3) {
				j = 8;
				x = 150;
			}
			biao.GetComponent<GameBiaoQingObj> ().init (this, j);
			biao.transform.localPosition = new Vector3 (x, 167);
			biao.transform.localScale = new Vector3 (1, 1, 1);
		}
		
		// Ids 10 to 57 (48 emotes) fill a seven-column grid 150 wide and 135 high: id 17 lands at
		// column 0 of row 1, position (-450, -105).
		for (int i = 10; i <= 57; i++) {
			GameObject biao = GameObject.Instantiate (biaoQingPrefab);
			biao.name = "biaoqing" + i;
			biao.transform.parent = biaoqingListTran;
			biao.GetComponent<GameBiaoQingObj> ().init (this, i);
			biao.GetComponent<UISprite> ().depth = 41;
			biao.transform.localPosition = new Vector3 (-450 + ((i - 10) % 7) * 150, 30 - ((i - 10) / 7) * 135);
			biao.transform.localScale = new Vector3 (1, 1, 1);
		}
	}

	public void ClickOnPage2 ()
	{
		if (obj_page2.activeSelf) {
			return;
		}
		obj_page1.SetActive (false);
		obj_page2.SetActive (true);
		obj_page3.SetActive (false);
		input.gameObject.SetActive (false);
		// After the first build the container holds 52 emotes, so this check stops later rebuilds.
		if (biaoqingListTran.childCount < 10) {
			initBiaoQing ();
		}
	}
	
	public void ClickOnPage3 ()
	{
		if (obj_page3.activeSelf) {
			return;
		}
		setJiLuText ();
	}
	
	public void submit ()
	{
		ClickOnSend ();
	}
	
	public void ClickOnSend ()
	{
		// Empty input is ignored; after sending, the field is cleared and loses focus.
		if(!string.IsNullOrEmpty(input.value)){
			SendTell(input.value);
			input.value = string.Empty;
			input.isSelected = false;
		}
	}
	
	public void SendTell (string tell)
	{
		// With at most one player there is no one to relay to, so the message is built here with
		// this player's uid and name and shown through the room directly.
		if (room.getAllUids ().Count <= 1) {
			Msg_60_30_ msg = new Msg_60_30_();
			msg.tell = tell;
			msg.uid = Game.role.roleObj.uid;
			msg.name = Game.role.roleObj.name;
			room.setPlayChat(msg);
		} else {
			HandleMessage.SendRoomChat (UIRoom.game, tell);
		}
		UIRoom.bSendBiaoQingMsg = false;
	}
	
	public void ClickOnClose ()
	{
		gameObject.SetActive (false);
	}

}
