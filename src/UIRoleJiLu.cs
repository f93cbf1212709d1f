using UnityEngine;
using System.Collections.Generic;
using game;

/// <summary>
/// Game-record panel: the recent hands of a player and, for the own record, the last partners.
/// </summary>
public class UIRoleJiLu : MonoBehaviour {

	public Transform listTran;
	public GameObject jiLuPrefab;
	public Transform daDangTran;
	public GameObject daDangPrefab;
	public GameObject obj_none;

	private static bool waitJiLu = false;

	void init(long uid,MRoleJiLuObj jilu){
		// Newest first: results are appended at the end of jilvs (UIResult).
		int num = 0;
		if (jilu != null) {
			for (int i = jilu.jilvs.Count - 1; i >= 0; i--) {
				GameObject obj = Instantiate(jiLuPrefab);
				obj.name = "jilu" + num;
				obj.transform.parent = listTran;
				obj.transform.localScale = new Vector3(1,1,1);
				obj.GetComponent<RoleJiLuObj>().init(jilu.jilvs[i]);
				num++;
			}
		}
		obj_none.SetActive(num == 0);
		listTran.GetComponent<UIGrid>().repositionNow = true;

		// The partner list is kept on this device for the local player only.
		if (uid == Game.role.roleObj.uid && Game.role.daDanList != null) {
			for (int i = Game.role.daDanList.Count - 1; i >= 0; i--) {
				GameObject obj = Instantiate(daDangPrefab);
				obj.name = "dadang" + (Game.role.daDanList.Count - 1 - i);
				obj.transform.parent = daDangTran;
				obj.transform.localScale = new Vector3(1,1,1);
				obj.GetComponent<RoleDaDangObj>().init(Game.role.daDanList[i]);
			}
		}
		daDangTran.GetComponent<UIGrid>().repositionNow = true;
	}

	public void ClickOnClose(){
		Destroy(gameObject);
	}

	private static void show(long uid,MRoleJiLuObj jilu){
		GameObject pobj = GameObject.Find("UIRoleJiLu");
		if (pobj != null) {
			Destroy(pobj);
		}
		pobj = Instantiate(Resources.Load("Prefabs/UIRoleJiLu")) as GameObject;
		pobj.name = "UIRoleJiLu";
		pobj.transform.localScale = new Vector3(1,1,1);
		pobj.transform.localPosition = new Vector3(0,0,0);
		pobj.GetComponent<UIRoleJiLu>().init(uid,jilu);
	}

	/// <summary>
	/// The own record comes once from the server (10/60 without uid), then UIResult keeps it up to
	/// date.
	/// </summary>
	public static void ShowRoleJiLu(){
		// Asked once: if the answer still carries no record, the panel opens empty instead of
		// asking again.
		if (Game.role.roleJiLu == null && !waitJiLu) {
			waitJiLu = true;
			HandleMessage.SendSeeRoleJiLu(DontDestroy.game,0);
			return;
		}
		waitJiLu = false;
		show(Game.role.roleObj.uid,Game.role.roleJiLu);
	}

	public static void ShowRoleJiLuByJiLu(long uid,MRoleJiLuObj jilu){
		show(uid,jilu);
	}
}
