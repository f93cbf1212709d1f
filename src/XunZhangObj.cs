/*
 * Shows one medal with its value, greyed out when the value is 0. On click it sends one of three
 * requests, chosen by type, the role's cj slots and the owner uid.
 */
using UnityEngine;
using game;

public class XunZhangObj : MonoBehaviour {

	public UILabel lab_value;
	public UISprite spx_img;
	int id;
	int type = 0;
	long uid;
	public void init(long uid,MCJObj cj, int type){
		id = cj.id;
		this.type = type;
		this.uid = uid;
		spx_img.spriteName = "icon_xuzhang"+cj.img;
		if (cj.velue == 0) {
			spx_img.color = new Color(180.0f/255.0f,180.0f/255.0f,180.0f/255.0f);
		}else{
			spx_img.color = new Color(255.0f/255.0f,255.0f/255.0f,255.0f/255.0f);
		}
		lab_value.text = cj.velue + string.Empty;
	}


	public void ClickOnXZ(){
		if (type == 1) {
			if (Game.role.roleObj.cj1 == 0 || Game.role.roleObj.cj2 == 0 || Game.role.roleObj.cj3 == 0) {
				HandleMessage.SendShowXunZhang (id);
				return;
			}
		} else {


			// The player's own medals, or an owner uid of 0, send message 10/55 instead of the
			// tips request.
			if (uid == Game.role.roleObj.uid || uid == 0) {
				HandleMessage.sendMsg (DontDestroy.game, 10, 55, null);
				return;
			}
		}
		HandleMessage.SendGetXunZhangTips (uid, id);
	}
}
