/*
 * Runs the private chat panel. ShowShiLiao closes the world chat, the family panel and any
 * existing chat panel. If Game.role.chatData is still null, it saves the target in static fields,
 * requests the data and opens nothing; a later call with uid 0 then uses that saved target. init
 * lists the stored messages and picks the chat target from them. Sending needs a chosen target and
 * non-empty input.
 */
using UnityEngine;
using System.Collections.Generic;

public class UISiLiao : MonoBehaviour {
	public Transform listTransform;
	public GameObject messageObjPrefab;
	public UIInput mInput;
	public UILabel lab_curName;
	public UILabel lab_inputSet;
	public GameObject obj_clear;
	/// <summary>
	/// A value of 0 means no target is chosen, which blocks sending and the emoji panel.
	/// </summary>
	private long curSiLiaoUid = 0;
	/// <summary>
	/// Static so the target survives while no panel exists. These fields are set only when chat
	/// data is missing and are not cleared after use.
	/// </summary>
	private static long saveuid = 0;
	private static string savename;
	void Start () {

		mInput.label.maxLineCount = 1;
	}
	public static void ShowShiLiao(long uid,string name){
		GameObject pobj = GameObject.Find("UISiLiao");
		if(pobj!=null){
			Destroy(pobj);
		}

		pobj = GameObject.Find("UIWorldChat");
		if(pobj!=null){
			Destroy(pobj);
		}
		pobj = GameObject.Find("UIFamily");
		if(pobj!=null){
			Destroy(pobj);
		}
		if(Game.role.chatData == null){//为设置聊天数据时,存起聊天信息
			saveuid = uid;
			savename = name;
			HandleMessage.sendMsg(DontDestroy.game, 20, 8, null);
			return;
		}
		pobj = Instantiate(Resources.Load("Prefabs/UISiLiao"))as GameObject;
		pobj.name = "UISiLiao";
		pobj.GetComponent<UISiLiao>().init();

		// An explicit uid wins; otherwise the saved target, if any, is used.
		if(uid!=0){
			pobj.GetComponent<UISiLiao>().setCurSiLiaoObj(uid, name);
		}
		else if(saveuid!=0){
			pobj.GetComponent<UISiLiao>().setCurSiLiaoObj(saveuid, savename);
		}
		pobj.transform.localPosition = new Vector3(0,0);
		pobj.transform.localScale = new Vector3(1f,1f,1f);
	}

	public void setCurSiLiaoObj(long uid,string name){
		curSiLiaoUid = uid;
		lab_curName.text = name;
	}
	private void init(){
		if(Game.role.chatData.chats.Count ==0){
			obj_clear.SetActive(false);
		}
		else{
			obj_clear.SetActive(true);
		}
		lab_inputSet.text = "输入您的悄悄话";
		// Opening the panel resets the unread private-message counter.
		Game.role.siLiaoNoSeeNum = 0;

		List<game.GFriend.Msg_20_7_> list = Game.role.chatData.chats;

		// The target ends up as the last message with uid above 10. For example, messages from
		// uids 5, 20 and 30 leave 30 as the target.
		if(list!=null&&list.Count>0){
			for(int i = 0;i<list.Count;i++){
				game.GFriend.Msg_20_7_ body = list[i];
				if(body.uid>10){
					setCurSiLiaoObj(body.uid, body.name);
				}
			}
		}


		if(list!=null)
		for(int i = 0;i<list.Count;i++){
			game.GFriend.Msg_20_7_ body = list[i];
			addMessage(body);
		}
	}
	
	public void addMessage(game.GFriend.Msg_20_7_ body){
		GameObject obj = GameObject.Instantiate(messageObjPrefab);
		obj.name = "MessageObj";
		obj.GetComponent<MessageObj>().init(body);
		obj.transform.parent = listTransform;
		obj.transform.localPosition = new Vector3(0,0,0);
		obj.transform.localScale = new Vector3(1,1,1);
		// Asks the grid to lay out the new row.
		listTransform.GetComponent<UIGrid>().repositionNow = true;
	}

	public void OnSubmit(){
			ClickOnSend();
	}

	public void ClickOnCurPlay(){
		if(curSiLiaoUid!=0)
			UISeeOther.SeeOther(DontDestroy.game,curSiLiaoUid);
	}
	public void ClickOnBiaoQing(){
		if(curSiLiaoUid == 0){
			string tell = "没有选择要私聊的玩家,请您在聊天框内点击要回复玩家后面的回复选项,再输入聊天内容发送.";
			DontDestroy.ShowTips(tell);
			return;
		}

		UIBiaoQing.ShowBiaoQing(1, curSiLiaoUid);
	}
	public void ClickOnOnlines(){

		HandleMessage.sendMsg(DontDestroy.game, 10, 56, null);

	}
	public void ClickOnClose(){
		// Closing the chat also closes its online-friends list, if open.
		GameObject pobj = GameObject.Find("UISiLiaoOnline");
		if(pobj!=null){
			Destroy(pobj);
		}
		Destroy(this.gameObject);
	}
	public void ClickOnClear(){
		// Destroy is deferred to the end of the frame, so childCount stays stable while the loop
		// walks the rows. The server is told after local state is cleared.
		Game.role.chatData.chats.Clear();

		if(listTransform.childCount>0){
			for(int i = 0;i<listTransform.childCount;i++){
				GameObject c = listTransform.GetChild(i).gameObject;
				Destroy(c);
			}
		}	
		obj_clear.SetActive(false);
		DontDestroy.ShowTips("成功清除了您的聊天纪录");
		HandleMessage.sendMsg(DontDestroy.game, 10, 65, null);//通知服务器。
	}

	public void ClickOnSend(){

		// Empty input does nothing. Without a target, a tip is shown and the text is kept. After a
		// send, the input is cleared and deselected.
		if(!string.IsNullOrEmpty(mInput.value)){

			//不能发空消息

			if(curSiLiaoUid == 0){
				string tell = "没有选择要私聊的玩家,请您在聊天框内点击要回复玩家后面的回复选项,再输入聊天内容发送.";
				DontDestroy.ShowTips(tell);
				return;
			}
			HandleMessage.SendChat(DontDestroy.game,curSiLiaoUid,mInput.value,0);
			mInput.value = string.Empty;
			mInput.isSelected = false;
			
		}
	}
}
