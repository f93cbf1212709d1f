/*
 * Opens or refreshes the events panel: showHuoDong reuses the object named UIHuoDong or loads its
 * prefab, then init copies Game.role.huodongstr into the label.
 */
using UnityEngine;

/// <summary>
/// Events panel: shows the text the server sent last (Game.role.huodongstr).
/// </summary>
public class UIHuoDong : MonoBehaviour {

	public UILabel lab_tell;

	void init(){
		lab_tell.text = Game.role.huodongstr;
	}

	public void ClickOnClose(){
		Destroy(gameObject);
	}

	public static void showHuoDong(){
		GameObject pobj = GameObject.Find("UIHuoDong");
		if (pobj == null) {
			pobj = Instantiate(Resources.Load("Prefabs/UIHuoDong")) as GameObject;
			pobj.name = "UIHuoDong";
			pobj.transform.localScale = new Vector3(1,1,1);
			pobj.transform.localPosition = new Vector3(0,0,0);
		}
		// init also runs on a panel that is already open, so a second call shows the newest text
		// without making a second panel.
		pobj.GetComponent<UIHuoDong>().init();
	}
}
