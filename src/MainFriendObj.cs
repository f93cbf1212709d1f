/*
 * One friend row: it spawns a head icon, shows name and level, and keeps the friend's uid for the
 * profile and private-chat buttons; type 1 hides the chat button.
 */
using UnityEngine;
using game;

public class MainFriendObj : MonoBehaviour {
	public UISprite spx_head;
	public UISprite spx_vip;
	public UILabel lab_name;
	public UILabel lab_level;
	public GameObject obj_chat;
	public GameObject head_prefab;

	private long uid;

	// Use this for initialization
	void Start () {

	}

	public void init(MFriendObj friend,int type){
		if(type==1){
			obj_chat.SetActive(false);
		}else{
			obj_chat.SetActive(true);
		}
        // Each init call adds a new head object, placed at x -180 inside this row.
        GameObject headObj = Instantiate(head_prefab);
		headObj.transform.parent=transform;
        headObj.transform.localScale = new Vector3(1, 1, 1);
		headObj.transform.localPosition=new Vector3(-180,0,0);
		headObj.transform.GetComponent<HeadObj>().init(friend.uid,friend.sex,friend.head,friend.vipLevel,string.Empty);
		lab_name.text=friend.name;
		uid = friend.uid;
		lab_level.text = "Lv."+friend.level;
	}

	public void ClickOnFriend(){
		 UISeeOther.SeeOther(DontDestroy.game, uid);
	}

	public void ClickOnFriendState(){
		// The chat partner name is read back from the label, so init must have run first.
		UISiLiao.ShowShiLiao(uid,lab_name.text);
	}
}
