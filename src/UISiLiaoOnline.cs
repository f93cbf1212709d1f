/*
 * Lists a subset of Game.role.friends for the private chat. It skips the first four entries, sorts
 * the rest with UIFriend.orderList, and creates one row each, linked back to the chat panel.
 * showOnlineList opens at most one instance.
 */
using UnityEngine;
using System.Collections.Generic;
public class UISiLiaoOnline : MonoBehaviour {
	public GameObject onlineObjPrefab;
	public Transform tranList;
	public UILabel lab_noonline;
	public void init(UISiLiao uiSiLiao){
		// Entries 0-3 are left out. For example, 7 friends give 3 rows, and 4 or fewer show the
		// empty label instead.
		int num = Game.role.friends.Count - 4;
		if(num <= 0){
			lab_noonline.gameObject.SetActive(true);
			return;
		}
		lab_noonline.gameObject.SetActive(false);

		List<game.MFriendObj> list = new List<game.MFriendObj>();


		for(int i = 4;i<Game.role.friends.Count;i++){
			list.Add(Game.role.friends[i]);
		}
		list = UIFriend.orderList(list);
		// Walks the ordered list backwards, so the last item after ordering becomes the first row.
		for(int i =0;i<list.Count;i++){
			GameObject parent= GameObject.Instantiate(onlineObjPrefab);
			parent.transform.parent = tranList;
			parent.GetComponent<SiLiaoOnlineObj>().init(list [list.Count - 1 - i], uiSiLiao, this);
			parent.transform.localScale = new Vector3(1,1,1);
		}
		tranList.GetComponent<UIGrid>().repositionNow = true;
	}
	public static void showOnlineList(UISiLiao uiSiLiao){
		GameObject pobj = GameObject.Find("UISiLiaoOnline");
		if(pobj != null)return;
		pobj = Instantiate(Resources.Load("Prefabs/UISiLiaoOnline"))as GameObject;

		pobj.name = "UISiLiaoOnline";
		pobj.transform.localPosition = new Vector3(0,0);
		pobj.transform.localScale = new Vector3(1f,1f,1f);
		pobj.GetComponent<UISiLiaoOnline>().init(uiSiLiao);
	}
	public void ClickOnClose(){
		Destroy(this.gameObject);
	}
	
}
