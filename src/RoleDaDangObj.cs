/*
 * Fills one ranking row with a player's name, a time and a head icon, and opens that player's
 * profile when the name is clicked.
 */
using UnityEngine;
using game;
public class RoleDaDangObj : MonoBehaviour {

	public UILabel lab_name;
	public Transform tran_head;
	public GameObject obj_headPrefab;
	public UILabel lab_time;
	
	private long uid;
	private UIRoleJiLu uiJiLu;
	public void init(MTopObj top){
		
		uiJiLu = uiJiLu;
		uid = top.uid;
		lab_name.text = top.name;
		// value packs two fields as hundreds and remainder, each padded to two digits: 1205 shows
		// 12:05.
		lab_time.text = getTime(top.value / 100) + ":" + getTime(top.value % 100);
		
		GameObject obj = null;
		// Reuses a child named headObj if present, so calling init again does not add a second
		// head.
		Transform headTran = tran_head.FindChild ("headObj");
		if (headTran == null) {		
			obj = GameObject.Instantiate(obj_headPrefab);	
			obj.transform.parent = tran_head;
			obj.name = "headObj";
			
		}else{		
			
			obj = headTran.gameObject;
			
		}
		obj.GetComponent<HeadObj>().init(top.uid,top.sex,top.head,top.viplevel,"mainheadbg");
		obj.transform.localScale = new Vector3(0.6f,0.6f,1);
		obj.transform.localPosition = new Vector3(0,0,0);
		
	}
	
	private string getTime(int num) {
			
		string s = string.Empty + num;
		if (num < 10) {	
			s = "0" + num;		
		}
		
		return s;
		
	}
	
	public void ClickOnName(){	
		UISeeOther.SeeOther (DontDestroy.game, uid);	
		
		
	}
}
