using UnityEngine;

/// <summary>
/// Guide overlay with the server's text. The type only tells which guide step the server meant;
/// the overlay shows the same way for every type.
/// </summary>
public class UIShowYinDao : MonoBehaviour {

	public UILabel lab_tell;

	void init(string tell){
		lab_tell.text = tell;
	}

	public void ClickOnClose(){
		Destroy(gameObject);
	}

	public static void ShowYinDao(int type,string tell){
		GameObject pobj = GameObject.Find("UIShowYinDao");
		if (pobj == null) {
			pobj = Instantiate(Resources.Load("Prefabs/UIShowYinDao")) as GameObject;
			pobj.name = "UIShowYinDao";
			pobj.transform.localScale = new Vector3(1,1,1);
			pobj.transform.localPosition = new Vector3(0,0,0);
		}
		pobj.GetComponent<UIShowYinDao>().init(tell);
	}
}
