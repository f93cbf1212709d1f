/*
 * Shows a profile panel for another player or for the local player, built from a
 * game.MSeeOtherObj. The static SeeOther checks Game.role.seeOtherMap first. On a hit, doSeeOther
 * destroys any open profile or record panel, instantiates a new one and calls init. On a miss it
 * only sends a request and opens nothing. init fills the labels, head and medals and picks which
 * button group is active. The click handlers read the stored profile to send requests or to open
 * other panels, and some of them close this panel first.
 */
using UnityEngine;
public class UISeeOther : MonoBehaviour {
	public UILabel lab_name;
	public UILabel lab_ju;
	public UILabel lab_win;
	public UILabel lab_zhan;
	public UILabel lab_chou;
	public UILabel lab_family;
	public UILabel lab_jifen;
	public UILabel lab_age;
	public UILabel lab_level;
	public GameObject but_isFriend;
	public GameObject but_isReady;
	public GameObject but_NoFriend;
	public GameObject but_yaoqing;
	public GameObject but_seeJiLu;
	public Transform tran_head;
	public GameObject prefab_head;
	public GameObject prefab_xz;
	public Transform xzListTran;
	public UILabel lab_myCJ;
	public UISprite spx_VIP;
	public UISprite spx_head;
	public UISprite spx_online;
	public UISprite spx_shen;
	public UISprite spx_xinLevel;
	public UISprite spx_qianshou;
	/// <summary>
	/// Set by init and read by most click handlers, so those handlers assume init has already run.
	/// </summary>
	private game.MSeeOtherObj other;
	public UILabel lab_sign;
	public GameObject obj_mysign;
	public GameObject obj_buts;
	public GameObject obj_nameChange;
	public UIInput mInput;
	/// <summary>
	/// Created on the first init and reused on later calls, so calling init again re-initialises
	/// one head instead of stacking new ones.
	/// </summary>
	GameObject headObj;
	void Start () {

	}
	public void init(game.MSeeOtherObj other){
		Debug.Log (other.uid+","+other.name);
		this.other = other;
		lab_name.text = "昵称:"+other.name;
		lab_ju.text = "局数:"+(other.winNum+other.falseNum);
		// Win rate is wins over total games, truncated to an int percent. For example, 3 wins and
		// 1 loss gives 3/4*100 = 75. The next line clamps any negative result to 0.
		int winRate = (int)(((float)other.winNum/(float)(other.winNum+other.falseNum))*100);
		if(winRate<0)winRate = 0;
		lab_win.text = "胜率:"+winRate+"%";
		lab_zhan.text = other.zhanNum.ToString();
		lab_chou.text = other.chouNum.ToString();
		lab_jifen.text = "积分:"+other.jifen;
		lab_age.text = "年龄:"+other.age;
		lab_level.text = "等级:"+other.level;
		// A heart level of 0 or below falls back to 1. For example, 0 gives "icon_xin1" and 3
		// gives "icon_xin3".
		int xinLevel = 1;
		if(other.xinLevel>0)xinLevel = other.xinLevel;
		spx_xinLevel.spriteName = "icon_xin"+xinLevel;
		// The title has three cases: empty hides both the child label and the special sprite; the
		// value "神" shows only the sprite; any other value shows it as text in the child label.
		if(string.IsNullOrEmpty(other.jifenName)){
			lab_jifen.transform.FindChild("Label").gameObject.SetActive(false);
			spx_shen.gameObject.SetActive(false);
		}
		else if(other.jifenName == "神"){
			lab_jifen.transform.FindChild("Label").gameObject.SetActive(false);
			spx_shen.gameObject.SetActive(true);
		}
		else{
			GameObject lab = lab_jifen.transform.FindChild("Label").gameObject;
			lab.SetActive(true);
			lab.GetComponent<UILabel>().text = other.jifenName;
			spx_shen.gameObject.SetActive(false);
		}
		if(other.qianshouUid!=0)
			spx_qianshou.gameObject.SetActive(true);
		else
			spx_qianshou.gameObject.SetActive(false);
		if(headObj == null){
			headObj = GameObject.Instantiate(prefab_head);
			headObj.transform.parent = tran_head;
			headObj.transform.localScale = new Vector3(1.5f,1.5f,1f);
			headObj.transform.localPosition = new Vector3(0,85,0);
		}
		// The head prefab's own HeadObj does the drawing from sex, head id and VIP level.
		headObj.GetComponent<HeadObj>().init(0,other.sex,other.head,other.vipLevel,"mainheadbg");

		// The family label is only overwritten when a name exists; otherwise it keeps whatever
		// text the prefab had.
		if(!string.IsNullOrEmpty(other.familyName))
			lab_family.text = other.familyName;

		GameObject uitop = GameObject.Find("UITop");
		// The room-specific buttons apply only in GameScene when no UITop object is present.
		// Everywhere else, the panel falls through to the friend or non-friend button group.
		if(Application.loadedLevelName.Equals("GameScene")&&uitop == null){
			UIRoom uiroom = (GameObject.Find("GameScene")).GetComponentInChildren<UIRoom>();
			GameObject roomCenter = uiroom.GetComponent<GameTypeManager>().MyRoomCenter;

			PlayObj po =   uiroom.getPlayObjByUid(other.uid);
			// Before the room has started (state 0), a player seated in the room gets the ready
			// button.
			if(uiroom != null && uiroom.room.state == 0&&po!=null){
				//未开局
				but_isReady.SetActive(true);
			}
			else if(roomCenter.activeSelf && po!=null){
				//显示房主
				if(uiroom.GetComponent<GameTypeManager>().lab_fangzhu.text.Equals(Game.role.roleObj.name))
					but_isReady.SetActive(true);
				else
					but_yaoqing.SetActive(true);
				
			}
			else if(other.isFriend == 1){
				but_isFriend.SetActive(true);
			}
			else{
				but_NoFriend.SetActive(true);
			}

		}
		else if(other.isFriend == 1){
			but_isFriend.SetActive(true);
		}
		else{
			but_NoFriend.SetActive(true);
		}

		// On the local player's own profile, the action buttons and signature label are hidden. An
		// editable input shows the current signature, or the prompt text when it is empty. The
		// name-change entry appears only in this case.
		if(other.uid == Game.role.roleObj.uid){//是自己。
			obj_buts.SetActive(false);
			lab_sign.gameObject.SetActive(false);
			obj_mysign.SetActive(true);
			mInput.label.text = Game.role.roleObj.sign;
			if(string.IsNullOrEmpty(Game.role.roleObj.sign))
				mInput.label.text = "点击修改签名";
			obj_nameChange.SetActive(true);
		}
		else{
			lab_sign.text = "签名:"+other.sign;
			if(string.IsNullOrEmpty(other.sign)){
				lab_sign.text = "签名:无";
			}
			obj_nameChange.SetActive(false);
		}
		// The "no medals yet" label appears only on one's own profile, and only when all three
		// medal slots are null.
		if(other.uid == Game.role.roleObj.uid && other.cj1 == null && other.cj2 == null && other.cj3 == null){
			lab_myCJ.gameObject.SetActive(true);
		}
		// The three medal slots are placed at x = -100, 0 and 100 through index*100. An empty slot
		// leaves a gap rather than shifting the others.
		if(other.cj1!=null)
			setXunZhangObj(other.cj1,xzListTran,-1);
		if(other.cj2!=null)
			setXunZhangObj(other.cj2,xzListTran,0);
		if(other.cj3!=null)
			setXunZhangObj(other.cj3,xzListTran,1);
		// Because && binds tighter than ||, the record button shows for a friend who is not a
		// machine, or for the local player regardless of the rest.
		if(!GameUtils.isMachine(other.uid)&&other.isFriend == 1||
		   Game.role.roleObj.uid == other.uid){
			
			but_seeJiLu.gameObject.SetActive(true);
		}
		else{
			but_seeJiLu.gameObject.SetActive(false);
		}

		// Online state 2 uses the in-game sprite and 1 uses the plain sprite. Any other value also
		// uses the plain sprite but greys it to 130/255 and hides the record button, overriding
		// the choice made above.
		if(other.online == 2){
			spx_online.spriteName = "icon_gamestate1";
		}
		else{
			spx_online.spriteName = "icon_gamestate0";
			if(other.online!=1){
				spx_online.color = new Color(130.0f/255.0f,130.0f/255.0f,130.0f/255.0f);
				but_seeJiLu.gameObject.SetActive(false);
			}
		}


	}
	/// <summary>
	/// Medals are created under the given parent and initialised with this profile's uid. Scale and
	/// position are set after parenting so they are local to the list.
	/// </summary>
	void setXunZhangObj(game.MCJObj cj,Transform parent,int index){
		GameObject pobj= GameObject.Instantiate(prefab_xz);
		pobj.transform.parent = parent;
		XunZhangObj pxz = pobj.GetComponent<XunZhangObj>();
		pxz.init(other.uid,cj,0);
		pobj.transform.localScale = new Vector3(1f,1f,1f);
		pobj.transform.localPosition = new Vector3(index*100,0,0);
	}
	public void submit(){
		// A signature is sent only when it is at most 16 characters and differs from the stored
		// one. Longer input is ignored without a message. The local copy is updated right away
		// rather than on a reply.
		if(mInput.value.Length<=16 && Game.role.roleObj.sign != mInput.value){
			HandleMessage.SendChangeSign(DontDestroy.game, mInput.value);
			//保存一下。
			Game.role.roleObj.sign = mInput.value;
			DontDestroy.ShowTips("修改成功!");

		}
	}
	public void ClickOnSeeJiLu(){
		// One's own records open from local data; another player's records are requested from the
		// server by uid.
		if(other.uid == Game.role.roleObj.uid){
			UIRoleJiLu.ShowRoleJiLu();
		}
		else{
			HandleMessage.SendSeeRoleJiLu(DontDestroy.game, other.uid);
		}
	}
	public void ClickOnChangeName(){
		ClickOnClose();
		MainInfo.ShowInfo();
	}
	public void ClickOnSeeFamily(){
		// A familyId of 0 means no family. Only the local player gets a hint in that case, and the
		// panel stays open. One's own family opens with ShowFamily(0), and any other family opens
		// by its id.
		if(other.familyId == 0){
			if(other.uid == Game.role.roleObj.uid){
				DontDestroy.ShowTips("您可以点击查看其它家族资料，申请加入自己感兴趣的家族！");
			}
			return;
		}
		ClickOnClose();
		if(other.familyId == Game.role.roleObj.familyId){
			UIFamily.ShowFamily(0);
		}
		else{
			UIFamily.ShowFamily(other.familyId);
		}
	}
	public void ClickOnQianShou(){
		HandleMessage.SendDoOther(DontDestroy.game, other.uid, 8);
	}
	public void ClickOnSeeQianShou(){
		//查看签收
		SeeOther(DontDestroy.game,other.qianshouUid);
	}
	public void ClickOnAddFriend(){
		HandleMessage.SendDoOther(DontDestroy.game, other.uid, 6);
	}
	public void ClickOnPleaseLeave(){
		// Destroy takes effect at the end of the frame, so other is still readable below. The
		// request goes out only in GameScene and uses UIRoom.game rather than DontDestroy.game.
		Destroy(gameObject);
		if(Application.loadedLevelName.Equals("GameScene")){
			UIRoom uiroom = (GameObject.Find("GameScene")).GetComponentInChildren<UIRoom>();
			HandleMessage.SendDoOther(UIRoom.game, other.uid, 7);
		}
	}
	public void ClickOnMyChenJiu(){
		HandleMessage.sendMsg(DontDestroy.game, 10, 55, null);
	}
	public void ClickOnDelFriend(){
		HandleMessage.SendDoOther(DontDestroy.game, other.uid, 5);
	}
	public void ClickOnChat(){
		Destroy(this.gameObject);
		UISiLiao.ShowShiLiao(other.uid,other.name);
	}

	public void ClickOnSong(){
		Destroy(this.gameObject);
		UISongGold.ShowSongGold(other);

	}
	public void ClickOnClose(){
		Destroy(this.gameObject);
	}
	public void ClickOnVip(){
		HandleMessage.SendGetVipTell(other.uid);
	}
	public void ClickOnSeeJifenName(){
		HandleMessage.SendSeeChengHao(DontDestroy.game, other.uid);
	}
	public void ClickOnZan(){
		ClickOnClose();
		if(other.uid == Game.role.roleObj.uid){
			HandleMessage.SendGetTell(DontDestroy.game, 4);//4,表示访问CJ提示
		}
		else{
			UISongZan.ShowSongZan(other.uid,other.name,other.head,other.sex,other.vipLevel);
		}
	}
	public void ClickOnDan(){
		ClickOnClose();
		UISongDan.ShowSongDan(other.uid,other.name,other.head,other.sex,other.vipLevel);
	}
	public void ClickOnOnline(){
		string tell = string.Empty;
		if(other.online == 1)
			tell = "该玩家当前在线！";
		else if(other.online == 2)
			tell = "对方正在房间游戏中！";
		else
			tell = "该玩家当前不在线或隐身！";

		DontDestroy.ShowTips(tell);
	}

	/// <summary>
	/// A null game falls back to DontDestroy.game. A cache miss returns after the request, so
	/// doSeeOther runs only for profiles already in seeOtherMap.
	/// </summary>
	public static void SeeOther(Game game,long uid){
		game.MSeeOtherObj role = null;
		if(Game.role.seeOtherMap != null&&Game.role.seeOtherMap.ContainsKey(uid)){
			role = Game.role.seeOtherMap[uid];
		}
		else{
			if(game!=null){
				HandleMessage.SendDoOther(game, uid, 1);
			}
			else{
				HandleMessage.SendDoOther(DontDestroy.game, uid, 1);
			}
			return;
		}
		doSeeOther (role);

	}
	/// <summary>
	/// Objects are looked up by name, and the new instance takes the same name, so later calls find
	/// and replace it. Any open record panel is closed as well.
	/// </summary>
	public static void doSeeOther(game.MSeeOtherObj role){
		GameObject pobj = GameObject.Find("UISeeOther");
		if(pobj!=null){
			Destroy(pobj);
		}
		GameObject jilu = GameObject.Find("UIRoleJiLu");
		if(jilu!=null){
			Destroy(jilu);
		}
		pobj = Instantiate(Resources.Load("Prefabs/UISeeOther"))as GameObject;
		pobj.name = "UISeeOther";
		pobj.transform.localScale = new Vector3(1f,1f,1f);
		pobj.transform.localPosition = new Vector3(0,0);
		pobj.GetComponent<UISeeOther>().init(role);
	}
}	
