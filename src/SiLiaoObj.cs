/*
 * Drives a private-chat button with an unread-count badge and a clock, both refreshed every frame,
 * plus a pop-up preview of an incoming message that hides itself after a few seconds. showTips
 * fills the preview and plays the message sound; clicking the preview opens the sender's profile,
 * and clicking the button opens the chat window.
 */
using UnityEngine;
using game;

public class SiLiaoObj : MonoBehaviour {
	
	public GameObject num;
	private UILabel lab_num;
	
	public UILabel lab_time;
	
	public GameObject obj_tips;
	public UILabel lab_name;
	public UILabel lab_tips;
	
	private long uid;
	private long showTipsTime;
	
	// Use this for initialization
	void Start () {
		// Cached here because Update reads it every frame; the badge's label must be a child of
		// num.
		lab_num = num.GetComponentInChildren<UILabel> ();	
	}
	
	public void showTips(long uid,string name,string tips){
	
		if(obj_tips.activeSelf == false){
			obj_tips.SetActive(true);		
		}
		
		this.uid = uid;
		// Start of the display window that Update measures.
		showTipsTime = System.DateTime.Now.Ticks;
		
		if(string.IsNullOrEmpty(name) == false){			
			lab_name.gameObject.SetActive(true);
			lab_name.text = name;			
		}else{
			lab_name.gameObject.SetActive(false);			
		}
	
		lab_tips.text = tips;

		GameObject.Find ("DontDestroy").GetComponent<TipsSoundManager> ().PlaySound ("msgtips");
		
	}
	
	// Update is called once per frame
	void Update () {		

		// The badge shows only while siLiaoNoSeeNum is positive.
		if(Game.role.siLiaoNoSeeNum == 0 && num.activeSelf){		
			num.SetActive(false);		
		}else if(Game.role.siLiaoNoSeeNum > 0){			
			num.SetActive(true);
			lab_num.text = Game.role.siLiaoNoSeeNum+"";			
		}
		
		System.DateTime dt = System.DateTime.Now;
		
		string len = dt.Minute+"";
		
		if(dt.Minute < 10){
			len = "0" + len;
		}

		lab_time.text = dt.Hour+":"+len;
		
		if(obj_tips.activeSelf){
		
			long nowTime = System.DateTime.Now.Ticks;
			
			// Whole seconds, truncated, so the preview hides once six seconds have passed.
			int lenTime = (int)((nowTime - showTipsTime) / System.TimeSpan.TicksPerSecond);

			if(lenTime > 5){			
				obj_tips.SetActive(false);			
			}
			
		}
		
	}
	
	public void ClickOnTips(){	
		
		// Ids up to 100, including the unset 0, open no profile.
		if(uid <= 100){		
			return;		
		}
		
		UISeeOther.SeeOther (DontDestroy.game,uid);		
		
	}
	
	public void ClickOnSiLiao(){	
		UISiLiao.ShowShiLiao (0,null);	
	}
	
}
