/*
 * Help window with three tab panels and a header built in Awake. ShowHelp first requests help data
 * when Game.role.helpMsg is null; otherwise it creates the UIHelp prefab once, found by name, and
 * fills it. Tab clicks switch the active panel and refresh the version labels from helpMsg. The
 * other buttons send feedback or requests, or open links.
 */
using UnityEngine;
using game;
using GUser = game.GUser;
using System.Collections.Generic;

public class MainHelp : MonoBehaviour {

	public GameObject obj_panel1;
	public GameObject obj_panel2;
	public GameObject obj_panel3;

	public UILabel lab_curVersion;
	public UILabel lab_newVersioin;
	public UILabel lab_pinjia;
	public GameObject obj_isNewVersion;
	public GameObject obj_NewsetVersion;
	public GameObject obj_logo;
	public UILabel lab_vername;
	public UIInput input_give;

	public Transform tran_second;

	void Awake(){
		if(Game.plamId==10000){
			obj_logo.SetActive(false);
		}
		List<string> sptle = new List<string>();
		sptle.Add("icon_title_version");
		sptle.Add("icon_title_contactus");
		sptle.Add("icon_title_guize");
		UISecondBG.AddSecondBg(2,tran_second,gameObject,"icon_title_help",sptle);
	}

	private void init(int type){
		GUser.Msg_10_44_ body=Game.role.helpMsg;
		// Versions are integers with two minor digits: 205 shows as 2.5 and 210 as 2.10.
		lab_curVersion.text="当前版本:"+Game.version/100+"."+Game.version%100;
		// A newer server version shows the newest-version label; otherwise the up-to-date marker
		// shows, plus the rating label on iPhone only.
		if(body.newVersion>Game.version){
			obj_isNewVersion.SetActive(false);
			obj_NewsetVersion.SetActive(true);
			obj_NewsetVersion.GetComponent<UILabel>().text="最新版本:"+body.newVersion/100+"."+body.newVersion%100;
		}else{
			// When the client is newer than the server's version, the logo is hidden on iPhone or
			// when plamId is 20 or more.
			if(body.newVersion<Game.version){
				if(Application.platform==RuntimePlatform.IPhonePlayer || Game.plamId>=20){
					obj_logo.SetActive(false);
				}
			}
			obj_isNewVersion.SetActive(true);
			obj_NewsetVersion.SetActive(false);
			if(Application.platform==RuntimePlatform.IPhonePlayer){
				lab_pinjia.gameObject.SetActive(true);
			}else{
				lab_pinjia.gameObject.SetActive(false);
			}
		}
		
		if(!string.IsNullOrEmpty(body.vername)){
			lab_vername.text=body.vername;
		}
	}

	/// <summary>
	/// Index 10 closes the window; any other unlisted index does nothing.
	/// </summary>
	public void ClickOnTitle(int index){
		if(index==0)
		{
			ClickOnTop0();
		}
		else if(index==1)
		{
			ClickOnTop1();
		}else if(index == 2)
		{
			ClickOnTop2();
		}
		else if(index==10)
		{
			ClickOnBack();
		}
	}

	public void ClickOnBack(){
		Destroy(gameObject);
	}
	public void ClickOnTop0(){
		// Panels swap only when this tab is not already shown, but init reruns on every click.
		if(!obj_panel1.activeSelf){
			obj_panel1.SetActive(true);
			obj_panel2.SetActive(false);
			obj_panel3.SetActive(false);
		}
		init(0);
	}
	
	public void ClickOnTop1(){
		if(!obj_panel2.activeSelf){
			obj_panel2.SetActive(true);
			obj_panel1.SetActive(false);
			obj_panel3.SetActive(false);
		}
		init(1);
	}

	public void ClickOnTop2(){
		if(!obj_panel3.activeSelf){
			obj_panel3.SetActive(true);
			obj_panel2.SetActive(false);
			obj_panel1.SetActive(false);
		}
		init(2);
	}

	public void ClickOnTiJiao(){
		// Feedback must be non-empty and at most 100 characters; once sent, the input is cleared
		// and deselected.
		if(!string.IsNullOrEmpty(input_give.value)){
			if(input_give.value.Length>100){
				DontDestroy.ShowTips("您的内容太长!");
				return;
			}
			HandleMessage.SendContactUs(DontDestroy.game,input_give.value);
			input_give.value=string.Empty;
			input_give.isSelected=false;
		}else{
			DontDestroy.ShowTips("请点击上方输入框输入您想对我们反馈的内容");
		}
	}

	public void ClickOnVerName(){
		HandleMessage.SendGetTell(DontDestroy.game,10);
	}

	public void ClickOnDownload(){
		Application.OpenURL(Game.role.helpMsg.url);
	}

	public void ClickOnSeeNewClient(){
		HandleMessage.sendMsg(DontDestroy.game, 10, 12, null);
	}
	
	public void ClickOnUrl(){
		// Does nothing on iPhone while the client version is above curSevVersion.
		if(Game.version>Game.role.curSevVersion && Application.platform==RuntimePlatform.IPhonePlayer){
			return;
		}
		Application.OpenURL("https://www.portal.example/Ucenter/login.jsp?phone="+Game.role.saveObj.phone+"&gameid=1&pw="+Game.role.saveObj.pw);
	}

	public void ClickOnPinJia(){
		HandleMessage.SendPinJia(DontDestroy.game,Game.plamId);
	}

	public static void ShowHelp(){
		// With no help data yet, only the request is sent and no window opens.
		if(Game.role.helpMsg==null){
			HandleMessage.SendGetHelpData(DontDestroy.game);
			return ;
		}
		// An existing UIHelp object means no second copy is made.
		GameObject obj=GameObject.Find("UIHelp");
		if(obj!=null){
			return ;
		}
		GameObject obj_help= Instantiate(Resources.Load("Prefabs/UIHelp")) as GameObject;
		obj_help.name="UIHelp";
		obj_help.GetComponent<MainHelp>().init(0);
	}
}
