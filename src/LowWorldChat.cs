/*
 * A bottom chat strip that shows the newest world message in one WorldMessageObj child, plus a
 * badge counting unseen messages; clicking it opens the full world chat.
 */
using UnityEngine;
using game;
public class LowWorldChat : MonoBehaviour {
	public GameObject MessageObjPrefab;
	public GameObject noSee;
	public UILabel lab_num;
	private GameObject messageObj;
	void Start () {
		messageObj = Instantiate(MessageObjPrefab);
		messageObj.transform.parent = transform;
		messageObj.transform.localPosition=new Vector3(55,-43,0);
		messageObj.transform.localScale=new Vector3(1,1,1);
		WorldMessageObj script = messageObj.GetComponent<WorldMessageObj>();//获取游戏者的信息脚本
		// The child's own background and time label are hidden, and its message width is widened,
		// so it fits the strip.
		messageObj.transform.FindChild("bg").gameObject.SetActive(false);
		// Only the last entry of worldLiaoList is shown; with an empty list, the child is not
		// initialized here.
		if(Game.role.worldLiaoList.Count>0){
			script.init(Game.role.worldLiaoList[Game.role.worldLiaoList.Count-1], -1);
		}
		script.lab_message.width=1040;
		script.lab_time.gameObject.SetActive(false);
	}

	// Update is called once per frame
	void Update () {
		if(Game.role.labaNoSeeNum==0 && noSee.activeSelf){
			noSee.SetActive(false);
		}else if(Game.role.labaNoSeeNum>0){
			noSee.SetActive(true);
			int nums = Game.role.labaNoSeeNum;
			// The badge caps at 99, so 150 unseen shows 99.
			if (nums > 99) {
				nums = 99;
			}
			lab_num.text = nums.ToString();
		}
	}
	public void updateMsg(game.GFriend.Msg_20_7_ body){
		messageObj.GetComponent<WorldMessageObj>().init(body, -1);
	}

	public void ClickOnLaba(){
		UIWorldChat.ShowWorldChat();
	}
}
