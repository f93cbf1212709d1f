/*
 * Lays out a row of two zone cards. It reuses the children named xuanqu1 and xuanqu2 or makes them
 * from the prefab, and removes a slot whose logic is null.
 */
using UnityEngine;
using game;

public class XuanQuLineObj : MonoBehaviour {

	public GameObject xuanquPrefab;

	public void init(MLogicObj logic1, MLogicObj logic2){
		initLogic (logic1,1);
		initLogic (logic2,2);
	}

	void initLogic(MLogicObj logic,int index){
		string xqName = "xuanqu"+index;
		Transform tranXq = this.transform.FindChild (xqName);
		GameObject obj = null;
		if (tranXq != null) {
			obj = tranXq.gameObject;
			if(logic == null){
				Destroy(obj);
				return;
			}
			obj.SetActive(true);
		}else{
			if(logic == null){
				Destroy(obj);
				return;
			}
			obj= GameObject.Instantiate<GameObject>(xuanquPrefab);
		}
		obj.name = xqName;
		obj.transform.parent = this.transform;
		// Slot 1 sits at x -140 and slot 2 at x 260.
		int x = -140;
		if (index == 2) {
			x = 260;
		}
		obj.transform.localPosition = new Vector3 (x, 0, 0);
		obj.transform.localScale = new Vector3 (1, 1, 1);
		
		obj.GetComponent<UIXuanQu> ().init (logic);
	}

}
