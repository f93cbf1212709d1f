using UnityEngine;

/// <summary>
/// Forced-logout notice (10/51, no body text; e.g. the account was logged in elsewhere). While it
/// is open the login screen stops its automatic retries (LoadLogin.Update).
/// </summary>
public class UIQiangQuit : MonoBehaviour {

	public UILabel lab_tell;

	void init(){
		lab_tell.text = "您已被强制下线！";
	}

	/// <summary>
	/// Like UITiChu: the own platform goes back to the login screen with auto-login off, other
	/// platforms quit.
	/// </summary>
	public void ClickOnOK(){
		if (Game.plamId < 20) {
			Game.isQiangQuit = false;
			UILoading.bZhuXiao = true;
			Application.LoadLevel("LoadScene");
		} else {
			Application.Quit();
		}
	}

	public static void ShowQingQuit(){
		LoadingManager.StopLoading();
		GameObject pobj = GameObject.Find("UIQiangQuit");
		if (pobj != null) {
			return;
		}
		pobj = Instantiate(Resources.Load("Prefabs/UIQiangQuit")) as GameObject;
		pobj.name = "UIQiangQuit";
		pobj.transform.localScale = new Vector3(1,1,1);
		pobj.transform.localPosition = new Vector3(0,0,0);
		pobj.GetComponent<UIQiangQuit>().init();
		Game.isQiangQuit = true;
	}
}
