/*
 * Shows the local player's name and head sprite, and hides the xiugaiinfo child once the player
 * has a phone number set.
 */
using UnityEngine;

public class RoleInfoObj : MonoBehaviour {

	public UILabel lab_name;
	public UISprite spx_head;
	private void Start(){

		init ();

		Transform tran = transform.Find ("RoleInfo/xiugaiinfo");
		
		if (tran != null && Game.role.roleObj != null && Game.role.roleObj.phone != 0) {
			
			tran.gameObject.SetActive(false);
			
		}

	}

	public void init (){
		if (Game.role.roleObj == null) {
		
			return;
		
		}

		lab_name.text = Game.role.roleObj.name;
		// Sex 1 uses the icon_nan set and any other value uses icon_nv; the head number is
		// appended, e.g. icon_nan3.
		string headStr = "icon_nv";
		if (Game.role.roleObj.sex == 1) {
			
			headStr = "icon_nan";
			
		}
		
		spx_head.spriteName = headStr + Game.role.roleObj.head;
	}

}
