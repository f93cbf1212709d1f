/*
 * Controls the room lobby panel: switching between 2-player and 4-player layouts, inviting
 * friends, starting a match and setting a stake in gold. The 2P/4P buttons only send a change
 * request, and ChangeRoomType then applies the type to the layout. The gold stake is set through
 * the goldSet panel and ChangeRoomQiYueGold, stored on room.room.qiyueGold and read back from
 * lab_qiyueGold when the match starts.
 */
using UnityEngine;
using game.GFriend;

public class UIMyRoom : MonoBehaviour
{

	public GameObject yaoQing;
	public GameObject p2, p4;
	public UIRoom room;
	public GameTypeManager gameGanager;
	//金额设置
	public GameObject obj_qiyueMode;
	public RoomQiYueGoldSet goldSet;
	public GameObject obj_qiyueChoise;
	public UILabel lab_qiyueGold;
	public GameObject obj_goldAdd;
	public GameObject obj_qiyueSet;
	
	public void ChangeRoomType (int type)
	{
		if (type == 2) {
			p4.SetActive (false);
			p2.SetActive (true);
		} else if (type == 4) {
			p2.SetActive (false);
			p4.SetActive (true);
			// The stake controls appear in 4P only when the owner label matches this player's name
			// and no stake is set yet.
			if (gameGanager.lab_fangzhu.text != Game.role.roleObj.name || room.room.qiyueGold != 0) {
				obj_qiyueSet.SetActive (false);
			} else {
				obj_qiyueSet.SetActive (true);
			}
			
		}
		obj_qiyueChoise.SetActive (false);
		obj_qiyueMode.SetActive (false);
	}
	
	public void resetQiYue ()
	{
		obj_qiyueChoise.SetActive (false);
		obj_qiyueMode.SetActive (false);
		lab_qiyueGold.text = "0";
		goldSet.gameObject.SetActive (false);
	}
	
	public void ChangeRoomQiYueGold (int qiyeGold)
	{
		// A zero amount hides the stake panels and leaves room.room.qiyueGold unchanged.
		if (qiyeGold == 0) {
			obj_qiyueMode.SetActive (false);
			obj_qiyueChoise.SetActive (false);
		} else {
			obj_qiyueMode.SetActive (true);
			room.room.qiyueGold = qiyeGold;
		}
		lab_qiyueGold.text = qiyeGold.ToString ();
		obj_goldAdd.SetActive (false);
	}
	
	public void ClickOnYaoQing ()
	{
		if (room.room.gameType == 2) {
			DontDestroy.ShowTips ("乱斗房间不能邀请好友！");
			return;
		}
		// A 2P room that already has two players refuses more invites.
		if (p2.activeSelf && room.getAllUids ().Count >= 2) {
			DontDestroy.ShowTips ("您当前是2P房间，只允许最多两位玩家，如果您要邀请更多玩家请将房间切换到4P模式再邀请！");
			return;
		}
		HandleMessage.sendMsg (DontDestroy.game, 10, 9, null);
	}
	
	public void ClickOnGo ()
	{
	
		LoadingManager.ShowLoading(5002,"正在为您匹配房间..",15);
		//游戏开始
		if (obj_qiyueMode.activeSelf && lab_qiyueGold.gameObject.activeSelf) {
			// int.Parse throws if the label holds anything but a number; the code in this class
			// only ever writes numbers to it.
			int gold = int.Parse (lab_qiyueGold.text);
			System.Collections.Generic.List<long> tUids = room.getAllUids ();
			if (gold > 0 && tUids.Count == 4) {
				Msg_20_13 msg = new Msg_20_13 ();
				msg.gameType = room.room.gameType;
				msg.roomId = room.room.roomId;
				msg.qiyueGold = gold;
				msg.serverId = Game.role.saveObj.sreverId;
				msg.uids.AddRange (tUids);
				HandleMessage.SendCheckQiYueGold (DontDestroy.game, msg);
				return;
			}
		}
		HandleMessage.sendMsg (UIRoom.game, 50, 11, null);
	}
	
	public void ClickOn2P ()
	{
		// Only sends when the other layout is showing, so pressing the active mode does nothing.
		if (!p2.activeSelf) {
			HandleMessage.SendChangeRoomType (UIRoom.game, 2);
		}
	}
	public void ClickOn4P ()
	{
		if (!p4.activeSelf) {
			HandleMessage.SendChangeRoomType (UIRoom.game, 4);
		}
	}

	public void ClickOnGetQiYueTell ()
	{
		HandleMessage.SendGetRoomTell (UIRoom.game, 1);
	}
	
	public void ClickOnOpenQiYueGoldUI ()
	{
		// The amount editor opens only while the add-gold control is visible, which
		// ClickOnQiYueChoise turns on.
		if (!obj_goldAdd.activeSelf) {
			return;
		}
		goldSet.gameObject.SetActive (true);
		goldSet.init ();
	}
	
	public void ClickOnQiYueChoise ()
	{
		if (obj_qiyueChoise.activeSelf) {
			obj_qiyueChoise.SetActive (false);
			// Closing the choice panel with a stake already set hides the setup control and sends
			// choice 0; without one it just hides the stake panel.
			if (room.room.qiyueGold != 0) {
				obj_qiyueSet.SetActive (false);
				HandleMessage.SendQiYueChoinse (UIRoom.game, 0);
			} else {
				obj_qiyueMode.SetActive (false);
			}
		} else {
			// Opening resets the displayed amount to 0 and hides the amount editor.
			obj_qiyueChoise.SetActive (true);
			obj_qiyueMode.SetActive (true);
			obj_goldAdd.SetActive (true);
			lab_qiyueGold.text = "0";
			goldSet.gameObject.SetActive (false);
		}
	}
}
