/*
 * Shows one day's login reward tile: a one-based day label, the +amount, a background sprite
 * picked by has, and an optional check mark.
 */
using UnityEngine;

public class LoginAwradObj : MonoBehaviour {
	public UISprite spx_bg;
	public UILabel lab_day;
	public UILabel lab_num;
	public GameObject obj_gou;
	public void init(int has,int day,int num,bool showGou){
		lab_day.text="第"+(day+1)+"天";
		lab_num.text="+"+num;
		spx_bg.spriteName="icon_login"+has;
		if(has==1){
			lab_num.color=new Color(156f/255,95f/255,82f/255);
		}
		if(showGou){
			obj_gou.SetActive(true);
		}
	}
}
