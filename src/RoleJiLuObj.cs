/*
 * Fills one match-record row from an MJiLuObj: win icon, optional flag badges, signed dou and
 * score changes, and a time. The three click handlers request tell texts 7, 8 and 9, one for each
 * of the double, qianshou and family badges.
 */
using UnityEngine;
using game;

public class RoleJiLuObj : MonoBehaviour {

	public UISprite spx_win;
	public UILabel lab_jifen;
	public UILabel lab_dou;
	public UILabel lab_time;
	public UILabel lab_scoretype;
	public UISprite spx_double;
	public GameObject obj_family;
	public GameObject obj_qianshou;
	public void init(game.MJiLuObj jilu){
		if (jilu.win == 1) {
			
			spx_win.spriteName = "icon_win";
			
		}else{
			
			spx_win.spriteName = "icon_false";
			
		}
		
		if(jilu.qianshou == 1){
			
			obj_qianshou.SetActive(true);
			
		}else{
			
			obj_qianshou.SetActive(false);
			
		}
		
		if(jilu.faimlyzhan == 1){
			
			obj_family.SetActive(true);
			
		}else{
			
			obj_family.SetActive(false);
			
		}
		
		
		// Zero and positive values get an explicit plus; negative numbers already carry their
		// minus sign, e.g. -50 shows -50.
		if (jilu.dou >= 0) {
			
			lab_dou.text = "+" + jilu.dou;
			
		}else{
			
			lab_dou.text = "" + jilu.dou;
			
		}
		
		if (jilu.jifen >= 0) {
			
			lab_jifen.text = "积分+" + jilu.jifen;
			
		}else{
			
			lab_jifen.text = "积分"+jilu.jifen;
			
		}
		
		if (jilu.doublejf == 1) {
			
			spx_double.gameObject.SetActive(true);
			
		}else{
			
			spx_double.gameObject.SetActive(false);
			
		}
		
		// The scoreType label appears only on wins with scoreType 1.
		if (jilu.scoreType == 1 && jilu.win == 1) {
			
			lab_scoretype.gameObject.SetActive(true);
			lab_scoretype.text = "大光";
			
		}else{
			
			lab_scoretype.gameObject.SetActive(false);
			
		}

		
		// time packs two fields as hundreds and remainder: 905 shows 09:05.
		lab_time.text = getTime (jilu.time/100)+":"+getTime(jilu.time%100);
		
	}
	
	private string getTime(int num) {
		
		string s = string.Empty + num;
		if (num < 10) {
			
			s = "0" + num;
			
		}
		
		return s;
		
	}
	
	public void ClickOnDouble() {
		
		HandleMessage.SendGetTell (DontDestroy.game,7);
		
	}
	
	public void ClickOnQS() {

		HandleMessage.SendGetTell (DontDestroy.game,8);
		
	}

	public void ClickOnFZ(){

		HandleMessage.SendGetTell (DontDestroy.game,9);

	}
}
