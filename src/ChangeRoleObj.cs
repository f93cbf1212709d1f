using UnityEngine;
using game;

// 角色列表中的一个角色
/// <summary>
/// One slot of the role list (UIInfoChangeRole). uid 0 is the empty slot the server adds when one
/// more role may be created; choosing it sends uid 0, and the server creates the role and logs it
/// in. The role being played is marked.
/// </summary>
public class ChangeRoleObj : MonoBehaviour{

	public GameObject obj_role;
	public GameObject obj_create;
	public GameObject obj_cur;
	public UISprite spx_head;
	public UILabel lab_name;
	public UILabel lab_level;

	private UIInfoChangeRole ui;
	private MChangeRoleObj role;

	public void init(UIInfoChangeRole ui, MChangeRoleObj role){
		this.ui = ui;
		this.role = role;
		if (role.uid == 0) {
			obj_role.SetActive(false);
			obj_create.SetActive(true);
			obj_cur.SetActive(false);
			return;
		}
		obj_role.SetActive(true);
		obj_create.SetActive(false);
		string headStr = "icon_nv";
		if (role.sex == 1) {
			headStr = "icon_nan";
		}
		spx_head.spriteName = headStr + role.head;
		lab_name.text = role.name;
		lab_level.text = "Lv." + role.level;
		obj_cur.SetActive(role.uid == Game.role.roleObj.uid);
	}

	//点击选择角色(空位为创建角色)
	public void ClickOnChoise(){
		HandleMessage.SendChangeRoleLogin(DontDestroy.game, role.uid);
	}

	//点击删除角色
	public void ClickOnDel(){
		ui.showDelTips("您确定要删除角色【" + role.name + "】吗？删除后将无法恢复！", role.uid);
	}
}
