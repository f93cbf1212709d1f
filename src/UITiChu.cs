/*
 * Shows a blocking notice with the given text, and its OK button quits the application. ShowTiChu
 * stops any loading display and shows at most one instance. Game.plamId below 20 picks one button
 * group and enables the return-to-login path; any other value picks the other group.
 */
using UnityEngine;

public class UITiChu : MonoBehaviour {
	public UILabel lab_tell;

	public GameObject obj_plamButs;
	public GameObject obj_myPlamButs;

	private void init(string tell) {
		if(Game.plamId<20){
			obj_plamButs.SetActive(false);
			obj_myPlamButs.SetActive(true);
		}
		else{
			obj_plamButs.SetActive(true);
			obj_myPlamButs.SetActive(false);
		}
		lab_tell.text = tell;
	}
	public void ClickOnOK(){
		Application.Quit();
	}
	public static void ShowTiChu(string tell){
		LoadingManager.StopLoading ();
		GameObject pobj = GameObject.Find("UITiChu");
		// An already open notice is kept, and its text is not updated.
		if(pobj!=null)return;
		pobj = Instantiate(Resources.Load("Prefabs/UITiChu"))as GameObject;
		pobj.name = "UITiChu";
		pobj.GetComponent<UITiChu>().init(tell);
	}
    public void ClickOnLogin()
    {
        // Only for plamId below 20: it sets UILoading.bZhuXiao and loads LoadScene; otherwise the
        // click does nothing.
        if (Game.plamId < 20)
        {
            UILoading.bZhuXiao = true;
            Application.LoadLevel("LoadScene");
        }
    }
}
