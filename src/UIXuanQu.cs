/*
 * Drives one zone card. init copies a MLogicObj's online state, badges and title sprite into the
 * card. The click handlers check the zone's entry limits before asking MainScene's LoginLogicObj
 * to join.
 */
using UnityEngine;
using game;

public class UIXuanQu : MonoBehaviour {

	string url;
	public UILabel lab_online;
	public UISprite spx_title;
	public GameObject obj_icon_fzhan;
	public GameObject obj_icon_juan;
	MLogicObj logic;

	void Start () {
	
	}

	public void init(MLogicObj obj){
		logic = obj;
		url = obj.url;
		// An online value of 0 shows "热闹" and -1 shows "空闲"; any other value is shown as the
		// number itself.
		if (obj.online == 0) {
			lab_online.text = "热闹";
		}else if (obj.online == -1) {
			lab_online.text = "空闲";
		}else{
			lab_online.text = string.Empty+obj.online;
		}
		if (obj.isFZhan == 1) {
			obj_icon_fzhan.SetActive(true);
		}else{
			obj_icon_fzhan.SetActive(false);
		}
		if (obj.isJuan == 1) {
			obj_icon_juan.SetActive(true);
		}else{
			obj_icon_juan.SetActive(false);
		}
		spx_title.spriteName = "icon_qu"+obj.img;
	}

	public int getXuanQuId(){
		return logic.logicId;
	}

	public int getGameType(){
		return logic.type;
	}

	public void ChoiseXuanQu(string tips){
		LoginLogic (2,tips);
	}

	public void ClickOnXuanQu(){
		LoginLogic (2,"正在为您寻找房间..");
	}

	public void ClickOnCreate ()
	{
		// Zone type 2 joins with mode 2; every other type uses mode 1.
		if (logic.type == 2) {
			LoginLogic (2,"正在为您寻找房间..");
		} else {
			LoginLogic (1,"正在为您寻找房间..");
		
		}


	}

	void LoginLogic(int type,string tips){
		// A limit of 0 or below means no limit. For example, linitDou 5000 with a balance of 3000
		// huanLeDou stops here with a tip.
		if ((logic.linitDou > 0) && (logic.linitDou > Game.role.roleObj.huanLeDou)) {
			DontDestroy.ShowTips("您的欢乐豆不足"+logic.linitDou+",请您选择其它专区游戏");
			return;
		}
		if ((logic.limitJiFen > 0) && (logic.limitJiFen > Game.role.roleObj.jiFen)) {
			DontDestroy.ShowTips("您的积分不足"+logic.limitJiFen+",请您选择其它专区游戏");
			return;
		}
		// The last chosen zone type is kept in saveObj and PlayerPrefs, and is written only when
		// it changes.
		if (logic.type != Game.role.saveObj.beforqu) {
			Game.role.saveObj.beforqu = logic.type;
			PlayerPrefs.SetInt("set_beforqu", logic.type);
		}
		GameObject tmpObj = GameObject.Find("MainScene");
		tmpObj.GetComponent<LoginLogicObj> ().LoginLogic (type, logic.type,url,0,tips);

	}
}
