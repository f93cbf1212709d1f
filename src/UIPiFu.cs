using UnityEngine;
using game;

/// <summary>
/// Table-skin manager: one PiFuObj row per skin in Game.role.pifuList; opening it again (after a
/// buy or a use) refreshes the rows in place.
/// </summary>
public class UIPiFu : MonoBehaviour {

	public Transform listTran;
	public GameObject pifuPrefab;

	void init(){
		int count = Game.role.pifuList.Count;
		for (int i = 0; i < count; i++) {
			GameObject obj = null;
			Transform tran = listTran.FindChild("pifu" + i);
			if (tran != null) {
				obj = tran.gameObject;
			} else {
				obj = Instantiate(pifuPrefab) as GameObject;
				obj.name = "pifu" + i;
				obj.transform.parent = listTran;
				obj.transform.localScale = new Vector3(1,1,1);
			}
			obj.GetComponent<PiFuObj>().init(Game.role.pifuList[i]);
		}
		// Rows left from a longer earlier list are removed.
		for (int i = count; i < listTran.childCount; i++) {
			Transform tran = listTran.FindChild("pifu" + i);
			if (tran != null) {
				Destroy(tran.gameObject);
			}
		}
		listTran.GetComponent<UIGrid>().repositionNow = true;
	}

	public void ClickOnClose(){
		Destroy(gameObject);
	}

	public static void ShowPifuManager(){
		if (Game.role.pifuList == null) {
			return;
		}
		GameObject pobj = GameObject.Find("UIPiFu");
		if (pobj == null) {
			pobj = Instantiate(Resources.Load("Prefabs/UIPiFu")) as GameObject;
			pobj.name = "UIPiFu";
			pobj.transform.localScale = new Vector3(1,1,1);
			pobj.transform.localPosition = new Vector3(0,0,0);
		}
		pobj.GetComponent<UIPiFu>().init();
	}
}
