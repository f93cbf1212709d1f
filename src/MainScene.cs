/*
 * Refreshes main-screen widgets from Game.role: the particle effect, the experience bar and level,
 * and the activity badge. This happens once on Start and again whenever each setter is called. The
 * static helpers locate objects by hierarchy path.
 */
using UnityEngine;
using game;


public class MainScene : MonoBehaviour {
	public GameObject mainMenu;
	public GameObject particleSys;
	public FamilyIconNum fIconNum;
	public JinDuObj exp;
	public UILabel lab_roleLevel;
	public GameObject obj_huodongTipNum;

	void Start () {
		setPraticleSys();
        setRoleExp();
		setHuoDongTipNum();
	}
	//有新活动时显示红色文本，
	public void setHuoDongTipNum(){
		if(Game.role.huodonNum==0){
			obj_huodongTipNum.SetActive(false);
		}else{
			obj_huodongTipNum.SetActive(true);
			obj_huodongTipNum.transform.FindChild("num").GetComponent<UILabel>().text=Game.role.huodonNum+"";
		}
	}

	public void setRoleExp(){
		// The bar label is hidden; the bar width comes from expJindu over expNeed.
		exp.setJinDu(Game.role.expJindu,Game.role.expNeed,false);
		lab_roleLevel.text="Lv."+Game.role.roleLevel;
	}
	//经验条提示
	public void  ClickOnLevel(){
		HandleMessage.SendGetTell(DontDestroy.game,5);
	}

	public void setPraticleSys(){
		// praticleColor 0 turns the effect off; any other value turns it on and reinitializes
		// UIParticleSys.
		if(Game.role.praticleColor==0){
			particleSys.SetActive(false);
		}else{
			particleSys.SetActive(true);
			particleSys.GetComponent<UIParticleSys>().init();
		}
	}

	public static void ShowAddDou(int dou){
		GameObject obj=null;
		// In MainScene the menu's Dou object is tried first, then the store's; GameScene uses its
		// bottom path, and any other scene or missing object shows nothing.
		if(Application.loadedLevelName.Equals("MainScene")){
			obj=GameObject.Find("MainScene/Camera/UI/MainMenu/RoleInfoTop/Dou");
			if(obj==null){
				obj=GameObject.Find("MainScene/Camera/UI/MainStore/Bottom/Dou");
			}
		}else if(Application.loadedLevelName.Equals("GameScene")){
			obj=GameObject.Find("MainScene/Camera/UI/Bottom/Dou");
		}
		if(obj!=null){
			obj.GetComponent<GoldObj>().ShowAddGold(dou);
		}
	}
	
	public static bool bInTheGameIng(){
		// True only when that UI object exists and its room state is above 0.
		GameObject obj = GameObject.Find("GameScne/Camera/UI");
		if (obj != null && obj.GetComponent<UIRoom> ().room.state>0) {
			return true;
		}
		return false;
	}

}
