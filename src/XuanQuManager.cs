/*
 * Builds the zone list from Game.role.logics as a two-column grid of UIXuanQu cards named xuanqu1,
 * xuanqu2 and so on. updateXuanQu later initialises those cards again by the same names, so the
 * two methods must agree on naming.
 */
using UnityEngine;
using System.Collections;
using game;

public class XuanQuManager : MonoBehaviour {

	public GameObject xuanquPrefab;
	public UISprite spx_servername;
	public void initXuanQu(){
		if (Game.role.logics.Count == 0) {
			return;
		}
		int start = 0;
		// Four or fewer zones start at slot 2, one row lower. With 3 zones the cards land at
		// (0,-180), (430,-180) and (0,-360).
		if (Game.role.logics.Count <= 4) {
			start = 2;
		}

		if (this.transform.childCount > 0) {
			for(int i=0;i<this.transform.childCount;i++){
				Destroy(this.transform.GetChild(i).gameObject);
			}
			StartCoroutine (BuildListFinish (0));
		}

		for (int i=0; i<Game.role.logics.Count; i++) {
			MLogicObj logic = Game.role.logics[i];
			
			
			string xqName = "xuanqu"+(i+1);
			GameObject obj = GameObject.Instantiate<GameObject>(xuanquPrefab);
			obj.name = xqName;
			obj.transform.parent = this.transform;
			int j  = i + start;
			obj.transform.localPosition = new Vector3 ((i%2)*430, -180*(j/2), 0);
			obj.transform.localScale = new Vector3 (0.9f, 0.9f, 1);
			
			obj.GetComponent<UIXuanQu> ().init (logic);
		}
		// A server id of 0 is treated as 3 before the icon sprite is picked.
		if (Game.role.saveObj.sreverId == 0) {
			Game.role.saveObj.sreverId = 3;
		}
		spx_servername.spriteName = "icon_server"+Game.role.saveObj.sreverId;
		
	}

	IEnumerator BuildListFinish(int size) {
		
		while (this.transform.childCount != size) {
			yield return null;
		}
		
	}

	public void updateXuanQu(){
		if (Game.role.logics.Count == 0) {
			return;
		}

		for (int i=0; i<Game.role.logics.Count; i++) {
			// The loop stops at the first card that has no UIXuanQu.
			UIXuanQu  xuanqu = this.transform.FindChild("xuanqu"+(i+1)).GetComponent<UIXuanQu>();
			if(xuanqu != null && Game.role.logics.Count > i){
				xuanqu.init(Game.role.logics[i]);
			}else{
				break;
			}
		}
	}

	public void ClickOnServerName(){
		HandleMessage.sendMsg (DontDestroy.game,10, 16,null);
	}
}
