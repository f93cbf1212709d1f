using UnityEngine;
using System.Collections.Generic;
using game;
using game.GUser;

/// <summary>
/// Couples (qianshou) board: two rankings, points (tab 0: qianshou, myJiFen) and likes (tab 1:
/// other, myZan), each with the player's own couple row on top.
/// </summary>
public class UIQianShou : MonoBehaviour {

	public Transform listTran;
	public Transform tran_myTop;
	public GameObject topPrefab;

	private Msg_10_85_ data;
	private int type = 0;

	void init(Msg_10_85_ data){
		this.data = data;
		setList(type);
	}

	/// <summary>
	/// TopQianShouObj.init adds new heads on every call, so the rows are built fresh each time.
	/// </summary>
	private void setList(int type){
		this.type = type;
		for (int i = 0; i < listTran.childCount; i++) {
			Destroy(listTran.GetChild(i).gameObject);
		}
		for (int i = 0; i < tran_myTop.childCount; i++) {
			Destroy(tran_myTop.GetChild(i).gameObject);
		}

		MQianShouTopObj my = data.myJiFen;
		List<MQianShouTopObj> list = data.qianshou;
		if (type == 1) {
			my = data.myZan;
			list = data.other;
		}
		if (my != null) {
			GameObject myObj = Instantiate(topPrefab);
			myObj.name = "myTop";
			myObj.transform.parent = tran_myTop;
			myObj.transform.localScale = new Vector3(1,1,1);
			myObj.transform.localPosition = new Vector3(0,0,0);
			myObj.GetComponent<TopQianShouObj>().init(my,"icon_topself");
		}
		if (list != null) {
			for (int i = 0; i < list.Count; i++) {
				GameObject obj = Instantiate(topPrefab);
				obj.name = "TopQianShouObj" + i;
				obj.transform.parent = listTran;
				obj.transform.localScale = new Vector3(1,1,1);
				obj.GetComponent<TopQianShouObj>().init(list[i],null);
			}
		}
		listTran.GetComponent<UIGrid>().repositionNow = true;
	}

	//积分榜
	public void ClickOnTop0(){
		setList(0);
	}

	//点赞榜
	public void ClickOnTop1(){
		setList(1);
	}

	//分手
	public void ClickOnFenShou(){
		if (Game.role.roleObj.qianshouUid == 0) {
			DontDestroy.ShowTips("您还没有牵手对象！");
			return;
		}
		TipsTwoButs.ShowTips(gameObject,7,"您确定要解除牵手关系吗？");
	}

	/// <summary>
	/// Confirmed in TipsTwoButs (type 7). No request in HandleMessage breaks up a couple, so this
	/// only closes the board.
	/// </summary>
	public void ClickFenShouOk(){
		ClickOnClose();
	}

	public void ClickOnClose(){
		Destroy(gameObject);
	}

	public static void ShowQianShou(Msg_10_85_ data){
		if (data == null) {
			return;
		}
		GameObject pobj = GameObject.Find("UIQianShou");
		if (pobj == null) {
			pobj = Instantiate(Resources.Load("Prefabs/UIQianShou")) as GameObject;
			pobj.name = "UIQianShou";
			pobj.transform.localScale = new Vector3(1,1,1);
			pobj.transform.localPosition = new Vector3(0,0,0);
		}
		pobj.GetComponent<UIQianShou>().init(data);
	}
}
