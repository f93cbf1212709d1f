/*
 * Fills one row of the results for a finished game: a player's name, head, VIP mark and gains. The
 * row also lets the user rate that player once. init reads the player through its PlayObj and the
 * partner through room.getPlayObjByUid. ClickOnZhan and ClickOnChou then send the rating for the
 * uid that init stored.
 */
using UnityEngine;

public class RoleResultObj : MonoBehaviour {

	public GameObject but_zhan;
	public GameObject but_chou;
	
	public UILabel lab_addDou;
	public UILabel lab_addJiFen;

	public UISprite spx_head;
	public UILabel lab_name;

	public UILabel lab_vipJifenEdd;
	public UISprite spx_gou;
	public UISprite spx_vip;
	public UISprite spx_double;
	
	long uid = 0;

	public void init(UIRoom room,game.MPlayResultObj result,game.MPlayResultObj friend,PlayObj playobj) {

		// The check mark is hidden before the early returns, so a reused row never keeps an old
		// check mark.
		this.spx_gou.gameObject.SetActive(false);
		
		if(playobj==null) {
			return;
		}
		game.GRoom.MPlayObj play = playobj.getPlay();
		
		//处于未定位状态 不做处理
		PlayObj friendPlay = room.getPlayObjByUid(friend.uid);
		// If the partner's seat object is not found, the rest of the row is left as it was.
		if(friendPlay==null) {
			return;
		}
		game.GRoom.MPlayObj friendPlayobj = friendPlay.getPlay();
		
		uid = result.uid;
		if(play.vipLevel>0) {
			spx_vip.gameObject.SetActive(true);
			spx_vip.spriteName = "icon_vip"+play.vipLevel;
		} else {
			spx_vip.gameObject.SetActive(false);
		}
		if(room.room.gameType==2 && uid!= Game.role.roleObj.uid) {
			lab_name.text =  "我爱乱斗" + play.index;
		} else {
			lab_name.text = play.name;
		}
		string headSpx = "icon_nv";
		if(play.sex==1) {
			headSpx = "icon_nan";
		}
		headSpx = headSpx+play.head;
		spx_head.spriteName = headSpx;
		lab_addDou.text = result.addDou+"";
		lab_addJiFen.text = result.addJiFen +"";
		
		//vip特殊显示
		if(!string.IsNullOrEmpty(result.addETell)) {
			lab_vipJifenEdd.gameObject.SetActive(true);
			lab_vipJifenEdd.text= "(" + result.addETell + ")";
		} else if(play.vipLevel>0 && result.addJiFen<0) {
			lab_vipJifenEdd.gameObject.SetActive(true);
			lab_vipJifenEdd.text="(VIP损失减半)";
		} else if(friendPlayobj.vipLevel>0 && result.addJiFen<0) {
			lab_vipJifenEdd.gameObject.SetActive(true);
			lab_vipJifenEdd.text="(对家VIP损失减半)";
		} else {
			lab_vipJifenEdd.gameObject.SetActive(false);
		}
		if(result.doublejf==1) {
			spx_double.gameObject.SetActive(true);
		} else {
			spx_double.gameObject.SetActive(false);
		}
		
		// A plus sign is added for zero and for gains: 0 shows "+0", while -30 keeps the "-30" set
		// above.
		if(result.addDou>=0) {
			lab_addDou.text = "+"+result.addDou+"";
		}
		if(result.addJiFen>=0) {
			lab_addJiFen.text = "+"+result.addJiFen+"";
		}
		
		if(result.uid==Game.role.roleObj.uid) {
			//是自己
			but_zhan.SetActive(false);
			but_chou.SetActive(false);
		} else {
			but_zhan.SetActive(true);
			but_chou.SetActive(true);
		}
	}

	void ClickOnZhan() {
		// spx_gou also serves as the rated flag, so only one of the two buttons works, and only
		// once per row.
		if(spx_gou.gameObject.activeSelf) {
			DontDestroy.ShowTips("您已经对她评价过了!");
			return;
		}
		// The cached count is raised so that a later profile view, which opens cached entries
		// directly, shows the new value.
		if(Game.role.seeOtherMap!=null && Game.role.seeOtherMap.ContainsKey(uid)) {
			//在缓存对列里
			Game.role.seeOtherMap[uid].zhanNum+=1;
		}
		spx_gou.transform.localPosition = new Vector3(530,12,0);
		HandleMessage.SendDoOther(DontDestroy.game,uid,2);
		this.spx_gou.gameObject.SetActive(true);
	}

	void ClickOnChou() {
		if(spx_gou.gameObject.activeSelf) {
			DontDestroy.ShowTips("您已经对她评价过了!");
			return;
		}
		if(Game.role.seeOtherMap!=null && Game.role.seeOtherMap.ContainsKey(uid)) {
			//在缓存对列里
			Game.role.seeOtherMap[uid].chouNum+=1;
		}
		// The check mark's x position shows which button was used: 365 here and 530 for
		// ClickOnZhan.
		spx_gou.transform.localPosition = new Vector3(365,12,0);
		spx_gou.gameObject.SetActive(true);
		HandleMessage.SendDoOther(DontDestroy.game,uid,3);
	}
}
