/*
 * Runs the world chat window. A static opener replaces any existing instance with a fresh prefab
 * copy. Then init adds one grid row for each message already in Game.role.worldLiaoList and shows
 * the player's laba count. Sending posts the input text through HandleMessage and clears the box.
 * The other buttons hand off to the emote picker, the laba request and closing the window.
 */
using UnityEngine;
using System.Collections.Generic;
using game;
using GFriend = game.GFriend;

public class UIWorldChat : MonoBehaviour {

	public Transform listTransform;
	public GameObject messageObjPrefab;
	public UIInput mInput;
	public UILabel lab_inputSet;
	public UILabel lab_labanum;
	static long saveuid = 0;
	static string savename;
	void Start ()
	{
		mInput.label.maxLineCount = 1;
	}
	public static void ShowWorldChat ()
	{
		// Destroying first means reopening always rebuilds the list from current data instead of
		// stacking two windows.
		GameObject tmpObj = GameObject.Find("UIWorldChat");
		if (tmpObj != null) {
			Destroy(tmpObj);
		}
		GameObject obj = Instantiate (Resources.Load ("Prefabs/UIWorldChat")) as GameObject;
		obj.name = "UIWorldChat";
		obj.GetComponent <UIWorldChat>().init ();
		obj.transform.localPosition = new Vector3 (0, 0, 0);
		obj.transform.localScale = new Vector3 (1, 1, 1);
	}

	void init ()
	{

		List<GFriend.Msg_20_7_> list = Game.role.worldLiaoList;
		// Opening the window counts every stored message as seen.
		Game.role.labaNoSeeNum = 0;
		if (list != null) {
			for (int i=0; i<list.Count; i++) {
				GFriend.Msg_20_7_ msg = list [i];
				addMessage (msg, i);
			}
		}
		setLabaNum ();
	}
	public void setLabaNum() {
		lab_labanum.text = Game.role.roleObj.labaNum.ToString ();
	}
	public void addMessage (GFriend.Msg_20_7_ body, int index)
	{

		GameObject obj = GameObject.Instantiate<GameObject> (messageObjPrefab);
		obj.name = "MessageObj" + index;
		// The index passed here decides the row's background striping in WorldMessageObj.
		obj.GetComponent <WorldMessageObj> ().init (body,index);

		obj.transform.parent = listTransform;
		obj.transform.localPosition = new Vector3 (0, 0, 0);
		obj.transform.localScale = new Vector3 (1, 1, 1);
		// Flagging the grid lays out all rows again on its next update, so rows need no positions
		// of their own.
		listTransform.GetComponent<UIGrid> ().repositionNow = true;

	}


	public void OnSubmit ()
	{
		ClickOnSend ();
	}

	public void ClickOnBiaoQing ()
	{
		UIBiaoQing.ShowBiaoQing (2, 0);
	}

	public void ClickOnClose ()
	{
		Destroy (this.gameObject);
	}

	public void ClickOnLaba ()
	{
		HandleMessage.SendGetTell (DontDestroy.game,1);
	}

	public void ClickOnSend ()
	{
		if (!string.IsNullOrEmpty (mInput.value)) {
			HandleMessage.SendChat (DontDestroy.game, 0, mInput.value, 0);
			if (Game.role.roleObj.setWorldChat != 0) {
				Game.role.roleObj.setWorldChat = 0;
			}
			mInput.value = string.Empty;
			mInput.isSelected = false;
		}
	}

}
