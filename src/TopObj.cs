/*
 * Fills one leaderboard row for a given board type and shows the reward that rank earns. Types 0
 * and 1 read dou rewards from the daily and weekly lists, type 2 reads membership days from the
 * monthly list, and type 5 is a family board with no head, where a click opens the family page.
 * Every type but 5 stops early when no reward data is loaded, before the value, head and family
 * name are filled.
 */
using UnityEngine;

public class TopObj : MonoBehaviour {

	public GameObject obj_headPrefab;
	
	public UILabel lab_name;
	
	public GameObject no;
	
	public Transform tran_head;
	
	public UILabel lab_value;
	
	public UILabel lab_awrad;
	public UILabel lab_awradTell;
	
	public UISprite spx_self;
	
	public UILabel lab_family;
	
	private long uid;
	private int type;
	
	// Use this for initialization
	void Start () {
		
	}

	public void init(int type,game.MTopObj top,string selfName){
		
		this.type = type;
		uid = top.uid;
		lab_name.text = top.name;
		lab_awrad.text = string.Empty;
		lab_awradTell.gameObject.SetActive (false);
		// The local player's own row always gets the icon_topself marker, overriding selfName.
		if (top.uid == Game.role.roleObj.uid) {
			selfName = "icon_topself";	
		}
		
		if (!string.IsNullOrEmpty (selfName)) {
			
			spx_self.gameObject.SetActive(true);
			spx_self.spriteName = selfName;
			
		}else{
			
			spx_self.gameObject.SetActive(false);
			
		}

		// Ranks 1 to 3 show a medal sprite such as icon_top_2; rank 0 and ranks above 3 show the
		// number as text.
		if (top.index <= 3 && top.index > 0) {
			
			no.transform.FindChild("lab_NO").gameObject.SetActive(false);
			no.transform.FindChild("spx_NO").gameObject.SetActive(true);
			no.transform.FindChild("spx_NO").GetComponent<UISprite>().spriteName = "icon_top_"+top.index;
			
		}else{
			
			no.transform.FindChild("lab_NO").gameObject.SetActive(true);
			no.transform.FindChild("spx_NO").gameObject.SetActive(false);
			no.transform.FindChild("lab_NO").GetComponent<UILabel>().text = top.index+"";
			
		}
		
		
		// An early return leaves the row with name, marker and rank only; lab_awrad stays empty
		// from the reset above.
		if (type != 5) {
		
			if(Game.role.topData == null || Game.role.topData.daygives.Count == 0){
				return;			
			}			
		}
		
		// A rank of 0 (unranked) gets no reward text.
		if (type == 1 && top.index > 0) {
			
			// Ranks 1 to 20 index their own reward; 21 to 30, 31 to 40 and 41 to 50 share entries
			// 20, 21 and 22, so the lists need at least 23 items.
			if (top.index <= 20) {
				
				lab_awrad.text = getDouStr( Game.role.topData.zhougives[top.index - 1]) + "豆";
				
			} else if (top.index <= 30) {
				
				lab_awrad.text = getDouStr( Game.role.topData.zhougives[20]) + "豆";
				
			} else if (top.index <= 40) {
				
				lab_awrad.text = getDouStr( Game.role.topData.zhougives[21]) + "豆";
				
			} else if (top.index <= 50) {
				
				lab_awrad.text = getDouStr( Game.role.topData.zhougives[22]) + "豆";

			} else {
				
				lab_awrad.text = string.Empty;
				
			}
			
		} else if (type == 0 && top.index > 0) {
			
			if (top.index <= 20) {
				
				lab_awrad.text = getDouStr( Game.role.topData.daygives[top.index - 1]) + "豆";
				
			} else if (top.index <= 30) {
				
				lab_awrad.text = getDouStr( Game.role.topData.daygives[20]) + "豆";
				
			} else if (top.index <= 40) {
				
				lab_awrad.text = getDouStr( Game.role.topData.daygives[21]) + "豆";
				
			} else if (top.index <= 50) {
				
				lab_awrad.text = getDouStr( Game.role.topData.daygives[22]) + "豆";
				
			} else {
				
				lab_awrad.text = string.Empty;
				
			}
			
		} else if (type == 2 && top.index > 0) {
			
			// Ranks 1 to 3 each have their own entry and later bands share entries 3 to 7, so
			// monthgives needs at least 8 items.
			if (top.index <= 3) {
				
				lab_awrad.text = Game.role.topData.monthgives[top.index - 1] + "天";
				
			} else if (top.index <= 10) {	

				lab_awrad.text = Game.role.topData.monthgives[3] + "天";
				
			} else if (top.index <= 20) {
				
				lab_awrad.text = Game.role.topData.monthgives[4] + "天";
				
			} else if (top.index <= 30) {
				
				lab_awrad.text = Game.role.topData.monthgives[5] + "天";
				
			} else if (top.index <= 40) {
				
				lab_awrad.text = Game.role.topData.monthgives[6] + "天";
				
			} else if (top.index <= 50) {
				
				lab_awrad.text = Game.role.topData.monthgives[7] + "天";
				
			} else {
				
				lab_awrad.text = string.Empty;
				
			}			
		}
		
		// Indexed by type, so type must be 0 to 5.
		string[] units = {"积分","积分","赞","赞","积分",string.Empty};
		
		lab_value.text = top.value+units[type];
		
		if(type != 5){
			GameObject obj = null;
			// Reuses the headObj child so that a repeated init does not stack heads.
			Transform headTran = tran_head.FindChild ("headObj");
			if (headTran == null) {		
				obj = GameObject.Instantiate(obj_headPrefab);	
				obj.transform.parent = tran_head;
				obj.name = "headObj";
			
			}else{		
				obj = headTran.gameObject;
			}
			
			obj.GetComponent<HeadObj>().init(top.uid,top.sex,top.head,top.viplevel,"mainheadbg");
			
			obj.transform.localScale = new Vector3(0.9f,0.9f,1);
			obj.transform.localPosition = new Vector3(0,0,0);
		}

		// With a family name, the name label moves up to make room for it.
		if (!string.IsNullOrEmpty (top.familyName)) {
			lab_family.gameObject.SetActive(true);
			lab_family.text = top.familyName;
			lab_name.transform.localPosition = new Vector3(80,10,0);
		} else {		
			lab_name.transform.localPosition = new Vector3(80,-5,0);
			lab_family.gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// Swaps the reward amount for a generic reward label on types 0, 1 and 2; for other types both
	/// labels end up hidden.
	/// </summary>
	public void setAwardTell(){

		
		lab_awradTell.gameObject.SetActive (true);
		lab_awrad.gameObject.SetActive (false);
		
		if (type == 1) {
			lab_awradTell.text = "奖励豆豆";
			
		} else if (type == 2) {
			
			lab_awradTell.text = "奖励会员";
			
		} else if (type == 0) {
			
			lab_awradTell.text = "奖励豆豆";
			
		} else {
			
			lab_awradTell.gameObject.SetActive (false);
			
		}
		
	}
	
	/// <summary>
	/// Scales dou to hundreds, thousands or ten-thousands: 500 gives 5百, 2500 gives 2.5千, 15000
	/// gives 1.5万.
	/// </summary>
	private string getDouStr(int dou) {
		
		string str = string.Empty;
		if (dou < 1000) {
			
			str = (dou/100.0f) + "百";
			
		}else if (dou < 10000) {
			
			str = (dou/1000.0f) + "千";
			
		}else{
			
			str = (dou/10000.0f) + "万";
			
		}
		
		return str;
		
	}

	public void ClickOnAwradTell(){	
		// Asks the server for the reward explanation of this board type.
		HandleMessage.SendGetTopAwardTell (DontDestroy.game, type);	
	}

	public void ClickOnTop() {
		if (type == 5) {
			// The row's uid is narrowed to int for the family request.
			HandleMessage.SendSeeFamily(DontDestroy.game,(int)uid);
		} else {					
			UISeeOther.SeeOther (DontDestroy.game, uid);
		}
	}
}
