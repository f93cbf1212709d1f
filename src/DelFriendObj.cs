using UnityEngine;
using game;

/// <summary>
/// One row of the friend-management list (UIDelFriend): number, head, name, remark and level,
/// with a delete and a remark button that open the list's prompts. The remark is the one set this
/// session (UIDelFriend.beizhuMap), else the one the server sent (Game.role.roleFriendData).
/// </summary>
public class DelFriendObj : MonoBehaviour {
	public UILabel lab_num;
	public UILabel lab_name;
	public UILabel lab_beizhu;
	public UILabel lab_level;
	public Transform tran_head;
	public GameObject head_prefab;

	private long uid;
	private string fname;
	private UIDelFriend ui;

	public void init(MFriendObj friend,UIDelFriend ui,int num){
		this.ui = ui;
		uid = friend.uid;
		fname = friend.name;
		lab_num.text = num + "";
		GameObject headObj = Instantiate(head_prefab);
		headObj.transform.parent = tran_head;
		headObj.transform.localScale = new Vector3(1, 1, 1);
		headObj.transform.localPosition = new Vector3(0,0,0);
		headObj.transform.GetComponent<HeadObj>().init(friend.uid,friend.sex,friend.head,friend.vipLevel,string.Empty);
		lab_name.text = friend.name;
		lab_level.text = "Lv." + friend.level;
		lab_beizhu.text = getBeiZhu(friend.uid);
	}

	private string getBeiZhu(long uid){
		if (UIDelFriend.beizhuMap != null && UIDelFriend.beizhuMap.ContainsKey(uid)) {
			return UIDelFriend.beizhuMap[uid];
		}
		if (Game.role.roleFriendData != null) {
			foreach (MFriendSaveObj save in Game.role.roleFriendData.friends) {
				if (save.uid == uid) {
					return save.beizhu;
				}
			}
		}
		return string.Empty;
	}

	public void ClickOnDel(){
		ui.showTips("您确定要删除好友【" + fname + "】吗？", uid);
	}

	public void ClickOnBeiZhu(){
		ui.showBeiZhuTips(fname, uid);
	}
}
