/*
 * Fills one row of the xiaoHua list. A null entry turns the row into the footer text taken from
 * Game.role; otherwise the row shows the post and its like count. Liking records the id in
 * Game.role.hasZanList, and init checks that list, so a liked row stays disabled when the list is
 * rebuilt.
 */
using UnityEngine;
using game;
public class XiaoHuaObj : MonoBehaviour {

	public UILabel lab_name;
	public UILabel lab_zanNum;
	public UILabel lab_content;
	public UISprite spx_zan;
	public GameObject xiaohua;
	public UILabel lab_qi;
	long uid = 0;
	int zanNum = 0;
	int id = 0;

	public void init(MXiaoHuaObj xh,int zanNum){
		if (xh == null) {
			xiaohua.SetActive(false);
			lab_qi.gameObject.SetActive(true);
			lab_qi.text = Game.role.xiaoHuaQi;
			if(!string.IsNullOrEmpty(Game.role.xiaoHuaTell)){
				lab_qi.transform.FindChild("lab_tell").GetComponent<UILabel>().text = Game.role.xiaoHuaTell;
			}
		}else{
			lab_qi.gameObject.SetActive(false);
			xiaohua.SetActive(true);
			lab_name.text = xh.name;
			lab_zanNum.text = zanNum+string.Empty;
			lab_content.text = xh.content;
			uid = xh.uid;
			id = xh.id;
			if (Game.role.hasZanList != null && Game.role.hasZanList.Contains(xh.id)) {
				setZanFalse ();
			}
			this.zanNum = zanNum;
		}
	}

	public void ClickOnName(){
		UISeeOther.SeeOther(DontDestroy.game,uid);
	}

	public void ClickOnZan(){
		// Liking needs at least 1000 huanLeDou; a balance of 999 is refused with a tip.
		if (Game.role.roleObj.huanLeDou < 1000) {
			DontDestroy.ShowTips("您的欢乐豆不足1000，不能点赞！");
			return;
		}
		if (Game.role.hasZanList == null) {
			Game.role.hasZanList = new System.Collections.Generic.List<int>();
		}
		Game.role.hasZanList.Add (id);
		// The shown count goes up locally straight away; no server reply is awaited.
		zanNum++;
		HandleMessage.SendSongXiaoHuaZan (DontDestroy.game, id);
		setZanFalse ();
		lab_zanNum.text = zanNum + string.Empty;
	}

	void setZanFalse ()
	{
		spx_zan.GetComponent<UIButton>().SetState(UIButtonColor.State.Disabled,true);
		spx_zan.GetComponent<BoxCollider>().enabled=false;

	}
}
