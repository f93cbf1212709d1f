/*
 * Builds the role list from a Msg_10_67_ reply and runs the delete prompt: showDelTips stores the
 * uid, and ClickOnDelOk sends SendDelRole for it and hides the prompt.
 */
using UnityEngine;
using game.GUser;

// 设置角色查看
public class UIInfoChangeRole : MonoBehaviour{

	public UILabel lab_tips; //（您当前拥有X个角色创建不了）
	public UILabel lab_Del_tips;
	public GameObject changeRole_prefab;
	public Transform tranList; // 角色预制体parent.
	public GameObject obj_delTips;

	private long delUid; // 要删除的角色id

	public void init(game.GUser.Msg_10_67_ msg){
		obj_delTips.SetActive(false);
		// 显示数据的初始化
		bool bHave = false;
		for (int i = 0; i < tranList.childCount; i++) {
			GameObject obj = tranList.GetChild(i).gameObject;
			Destroy(obj);
		}
		// Entries are 500 apart and centred: 2 roles start at -250 (placed at -250 and 250), and 3
		// roles start at -500 (placed at -500, 0 and 500).
		int posx = -250 - (msg.roles.Count-2)*250;
		for (int i = 0; i < msg.roles.Count; i++) {
			game.MChangeRoleObj role = msg.roles[i];
			// An entry with uid 0 stands for a free slot, so the count shown leaves it out.
			if(role.uid == 0){
				bHave = true;
			}
			string name = "changeRole" + i;
			GameObject obj =  Instantiate(changeRole_prefab);
			obj.name = name;
			obj.transform.parent = tranList;
			obj.GetComponent<ChangeRoleObj>().init(this, role);
			obj.transform.localScale = new Vector3(1f, 1f, 1f);
			obj.transform.localPosition = new Vector3(posx + i*500, 60, 0);
		}

		if (bHave) {  // 有多余的角色数,后台会配一个空的角色给客户端
			lab_tips.text = "（您当前拥有" + (msg.roles.Count - 1) + "个角色,还可以创建一个角色）";
		} else {
			lab_tips.text = "（您当前拥有" + msg.roles.Count + "个角色）";
		}
	}

	// >>>>控制删除提示
	public void showDelTips(string tips, long delUid){
		obj_delTips.SetActive (true);
		lab_Del_tips.text = tips;
		this.delUid = delUid;
	}


	//点击确认删除角色.
	public void ClickOnDelOk(){
		// 往服务器传一个删除角色的协议.
		HandleMessage.SendDelRole(DontDestroy.game, delUid);
		ClickOnDelCancel ();
	}

	//点击取消删除角色.
	public void ClickOnDelCancel(){
		obj_delTips.SetActive(false);
	}

}
