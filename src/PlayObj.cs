/*
 * Drives one seat at the table: the name, head, ready and dealer marks, the cards this seat played
 * under chuList, the xian marker and a chat bubble that hides itself after a time. Played cards
 * are spawned as children named "poker"+index, and every clear, lookup and highlight finds them by
 * that name. chuCards holds the latest play, and bSeeBefor lets an earlier play be shown instead.
 * While that view is on, chuPai still stores new plays, and a chuPai call made more than ten
 * seconds later brings them back. init must run with the room before any card is drawn, because
 * doChuPai reads room.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class PlayObj : MonoBehaviour {

	public GameObject pokerPrefab;
	public GameObject head_prefab;
	public GameObject chat;
	public GameObject chuList;
	public GameObject clock;
	public GameObject xian;
	public UISprite spx_zhuang;
	public UILabel lab_name;
	public UISprite spx_ready;
	public UISprite spx_buChaoDi;
	public UISprite spx_machine;
	public UILabel lab_time;
	public UILabel lab_level;
	public UISprite spx_biaoqing;
	public UILabel lab_message;
	public UILabel lab_familyName;
	public GameObject obj_hongbao;

	public int sex = 0;
	public int site = 0;

	/// <summary>
	/// This is the depth of the highlight sprite. doChuPai sets it one above the last card: five
	/// cards played by this seat (base 20) take depths 20 to 24, and the highlight gets 25.
	/// </summary>
	int bigDepth = 10;

	game.GRoom.MPlayObj play;
	UIRoom room;
	public GameObject bigerPrefab;

	void Start () {
		// The seat starts empty; the real player arrives in a later init call.
		init(null,null);
	}

	long beforSeeTime = 0;
	bool bSeeBefor = false;

	//处理翻牌相关
	public void setBigerFalse() {
		if(chuList.transform.childCount>0) {
			// Only the last spawned card is checked, because that is the one setBigerTrue marks.
			Transform trans = chuList.transform.Find("poker"+(chuList.transform.childCount-1)+"/biger");
			if(trans!=null) {
				DestroyObject(trans.gameObject);
			}
		}
	}
	
	public void setBigerTrue() {
		Transform tras = chuList.transform.FindChild("poker"+(chuList.transform.childCount-1));
		if(tras!=null) {
			GameObject bigerObj = Instantiate(bigerPrefab);
			bigerObj.SetActive(true);
			bigerObj.transform.parent = tras;
			bigerObj.transform.localScale=new Vector3(0.8f,0.8f,1);
			bigerObj.transform.localPosition=new Vector3(40,70,0);
			bigerObj.name="biger";
			bigerObj.GetComponent<UISprite>().depth=bigDepth;
		}
	}

	public void setMyPlaySee(bool see) {
		lab_name.gameObject.SetActive(see);
		spx_ready.gameObject.SetActive(see);
		setHeadSee(see);
	}

	GameObject headObj;
	public void setHeadSee(bool see) {
		if(see) {
			headObj.SetActive(true);
		} else {
			headObj.SetActive(false);
		}
	}

	List<int> chuCards;
	public void setChuBeforCards(List<int> cards) {
		// The clear must come before bSeeBefor is set, since clearPai leaves the cards in place
		// while that flag is true.
		clearPai(false);
		bSeeBefor = true;
		beforSeeTime = System.DateTime.Now.Ticks;
		doChuPai(cards);
	}
	
	public void setDelBeforCards() {
		// The flag goes off first so that clearPai really removes the earlier cards before the
		// current play is drawn again.
		bSeeBefor = false;
		clearPai(false);
		if(chuCards!=null && chuCards.Count>0) {
			doChuPai(chuCards);
		}
	}

	//设置主闲的拍过的小牌
	void setXianMiniCard(Transform card,int hua,int zhu) {
		// Suits 5 and 6 are the two special codes from GameUtils.getHuaByCard, and they show an NT
		// sprite instead of a rank and a suit.
		if(hua==5  || hua==6) {
			Transform num = card.FindChild("Num");
			num.gameObject.SetActive(false);
			Transform nt = card.FindChild("NT");
			nt.gameObject.SetActive(true);
			string tName = "g1";
			if(hua==6) {
				tName = "g2";
			}
			nt.GetComponent<UISprite>().spriteName=tName;
		} else {
			Transform nt = card.FindChild("NT");
			nt.gameObject.SetActive(false);
			Transform num = card.FindChild("Num");
			num.gameObject.SetActive(true);
			// Suits 2 and 4 use the "he" rank sprites; the other suits use "ho".
			if(hua==2 || hua==4) {
				num.GetComponent<UISprite>().spriteName="he"+zhu;
			} else {
				num.GetComponent<UISprite>().spriteName="ho"+zhu;
			}
			num.FindChild("spx_hua").GetComponent<UISprite>().spriteName="z"+hua;
		}
	}

	public void setXianZhu(game.GRoom.MRoomObj room,long xianUid,int zhuang,int noXian) {

		List<int> cards = new List<int>();

		int nowCard = 2000000;
		if(room.curXian==5) {
			//主闲
			nowCard = 1000000;
		} else if(room.curXian==6) {
			nowCard = 2000000;
		} else {
			// Example: curXian 2 and curZhu 10 give 210, then 210*1000+210 = 210210.
			nowCard = room.curXian*100+room.curZhu;
			nowCard = nowCard*1000+nowCard;
		}

		cards.Add(nowCard);
		xian.SetActive(true);
		Transform tf1 = xian.transform.FindChild("spx_xian1");
		setXianMiniCard(tf1,room.curXian,room.curZhu);
		// With doubleXian set, the same card is added twice and the second mini card is shown.
		if(room.doubleXian>0) {
			cards.Add(nowCard);
			Transform tf2 = xian.transform.FindChild("spx_xian2");
			tf2.gameObject.SetActive(true);
			setXianMiniCard(tf2,room.curXian,room.curZhu);
		} else {
			xian.transform.FindChild("spx_xian2").gameObject.SetActive(false);
		}

		if(noXian!=1) {
			if(chuList.transform.childCount>0) {
				// Unity defers Destroy to the end of the frame, so childCount stays the same
				// through this loop.
				for(int i=0; i<chuList.transform.childCount; i++) {
					Transform tras = chuList.transform.FindChild("poker"+i);
					if(tras!=null) {
						DestroyObject(tras.gameObject);
					}
				}
			}
			
			chuPai(cards);
		}
		if(zhuang==1) {
			// This writes into the shared room data, so other readers see the new dealer.
			room.zhuangUid = xianUid;
			spx_zhuang.gameObject.SetActive(true);
		}
	}

	public void setLevelSee(bool see) {
		if(see) {
			lab_level.gameObject.SetActive(true);
			lab_level.text=  "等级:" + play.level;
		} else {
			lab_level.gameObject.SetActive(false);
		}
	}

	public void clearChuPai() {
		if(chuCards!=null) {
			// chuCards is the list the caller passed to chuPai, not a copy, so this also empties
			// the caller's list.
			chuCards.Clear();
		}
		if(chuList.transform.childCount>0) {
			for(int i=0; i<chuList.transform.childCount; i++) {
				Transform tras = chuList.transform.FindChild("poker"+i);
				if(tras!=null) {
					DestroyObject(tras.gameObject);
				}
			}
		}
		
		if(clock.activeSelf) {
			clock.SetActive(false);
		}

		if(spx_buChaoDi.gameObject.activeSelf) {
			spx_buChaoDi.gameObject.SetActive(false);
		}
	}

	public void clearPai(bool bClearPai) {
		if(bClearPai) {
			if(chuCards!=null) {
				chuCards.Clear();
			}
		}

		// While an earlier play is shown, the cards stay on screen and only the stored list can be
		// cleared.
		if(!bSeeBefor) {
			if(chuList.transform.childCount>0) {
				for(int i=0; i<chuList.transform.childCount; i++) {
					Transform tras = chuList.transform.FindChild("poker"+i);
					if(tras!=null) {
						DestroyObject(tras.gameObject);
					}
				}
			}
		}
	}

	public List<int> getChuCards () {
		return chuCards;
	}

	public void setSeeBefor(bool set) {
		bSeeBefor = set;
	}

	public void chuPai(List<int> cards) {
		chuCards = cards;

		if(bSeeBefor==false) {
			doChuPai(cards);
		} else {
			long nowTime = System.DateTime.Now.Ticks;
			// Once more than ten seconds have passed since setChuBeforCards, the view goes back to
			// the stored play.
			int sss = (int)((nowTime-beforSeeTime)/(1000*1000*10));
			if(sss>10) {
				setDelBeforCards();
			}
		}
	}

	void doChuPai(List<int> cards) {
		float ge = UIRoom.ge*0.8f;
		// Cards are centred: three cards at spacing g span 2g, so they sit at -g, 0 and g.
		float listlength = (cards.Count-1)*(ge);
		float allX = -listlength/2;
		
		// Sites 1 and 3 start at the edge instead. At site 1 the cards grow leftward, so three
		// cards land at -3g, -2g and -g; at site 3 they grow to the right from 0.
		if(site==3 || site==1) {
			allX= 0;
		}
		
		// The base depth layers the plays: this player's own at 20, the partner's at 0 and the
		// others at 10.
		int beforDepth = 10;
		if(Game.role.roleObj.uid==getUid()) {
			//自己
			beforDepth = 20;
		} else if(room.friendUid==getUid()) {
			//对家
			beforDepth = 0;
		}
		bigDepth = beforDepth + cards.Count;
		for(int i=0; i<cards.Count; i++) {
			int card = cards[i];
			GameObject pokerObj=GameObject.Instantiate(pokerPrefab);
			pokerObj.name = "poker"+i;
			int depth = i+beforDepth;
			pokerObj.transform.GetComponent<UISprite>().depth = depth;
			pokerObj.transform.parent = chuList.transform;
			if(site==1) {
				pokerObj.transform.localPosition = new Vector3(allX-(cards.Count-i)*ge,0,0);
			} else {
				pokerObj.transform.localPosition = new Vector3(allX+i*ge,0,0);
			}
			pokerObj.transform.localScale = new Vector3(0.9f,0.9f,1);
			bool bNT = false;
			// A card is flagged NT when it is zhu by rank or by special code, or when its server
			// suit equals curXian.
			if(GameUtils.bNTCard(room,card) || GameUtils.getHuaByServerCard(card)==room.room.curXian) {
				bNT = true;
			}
			bool bLast = false;
			if(i==cards.Count-1) {
				bLast = true;
			}
			pokerObj.GetComponent<Poker>().init(card,i,depth,Poker.POKER_SHOW_MODE.CHU,bNT,bLast);
			BoxCollider collider = pokerObj.GetComponent<BoxCollider>();
			// Played cards are only for display, so their colliders are turned off.
			collider.enabled=false;
		}
	}

	public void init(UIRoom room,game.GRoom.MPlayObj play) {
		this.room = room;
		this.play = play;
		if(play!=null) {
			sex = play.sex;
			// In game type 2, other players are shown by their index instead of their name.
			if(room.room.gameType==2 && play.uid!= Game.role.roleObj.uid) {
				lab_name.text =  "我爱乱斗" + play.index;
			} else {
				lab_name.text = play.name;
			}
			setLevelSee(true);
			// The head object is made once and reused on later calls.
			if(headObj==null) {
				headObj = Instantiate(head_prefab);
				headObj.transform.parent=this.transform;
				headObj.transform.localPosition=new Vector3(0,0,0);
				headObj.transform.localScale=new Vector3(1.5f,1.5f,1);
			} else {
				if(headObj.activeSelf==false) {
					headObj.SetActive(true);
				}
			}

			headObj.transform.GetComponent<HeadObj>().init(play.uid,play.sex,play.head,play.vipLevel,"gameheadbg");
			headObj.transform.GetComponent<HeadObj>().setEventType(this.gameObject,HeadObj.EVENT_TYPE.OtherPlayObj);
			headObj.transform.GetComponent<HeadObj>().setClickType(1);

			if(play.ready==1) {
				spx_ready.gameObject.SetActive(true);
			} else {
				spx_ready.gameObject.SetActive(false);
			}
			// The clock starts counting from 15 in every room state except TOU.
			if(room.room.state!= RoomState.TOU) {
				clock.SetActive(true);
				clock.GetComponent<Clock>().init(15);
			}

			if(!string.IsNullOrEmpty(play.familyName) && Game.role.roleObj.uid!=play.uid) {
				lab_familyName.gameObject.SetActive(true);
				lab_familyName.text = "【" + play.familyName + "】";
			} else {
				lab_familyName.gameObject.SetActive(false);
			}

		} else {
			// A null player empties the seat and hides its markers.
			if(headObj!=null) {
				headObj.SetActive(false);
			}
			setLevelSee(false);
			lab_name.text=string.Empty;
			spx_ready.gameObject.SetActive(false);
			spx_zhuang.gameObject.SetActive(false);
			xian.SetActive(false);
			clock.SetActive(false);
			spx_machine.gameObject.SetActive(false);
			lab_familyName.gameObject.SetActive(false);
		}
	}

	public void ClickOnHead() {
		if(play!=null) {
			if(room.room.gameType==2 && play.uid!= Game.role.roleObj.uid) {
				DontDestroy.ShowTips("乱斗区不能查看其他玩家资料！");
				return;
			}
			// Cached profiles open at once. Otherwise a request is sent, through UIRoom.game for
			// uids that GameUtils.isMachine accepts and through DontDestroy.game for all others.
			if(Game.role.seeOtherMap!=null && Game.role.seeOtherMap.ContainsKey(play.uid)) {
				UISeeOther.SeeOther(UIRoom.game,play.uid);
			} else {
				if(GameUtils.isMachine(play.uid)) {
					//本地请求
					HandleMessage.SendDoOther(UIRoom.game,play.uid,1);
				} else {
					HandleMessage.SendDoOther(DontDestroy.game,play.uid,1);
				}
			}
		}
	}

	//处理换位置信息
	public void ClickOnChangeSite() {
		HandleMessage.SendChangeSite(UIRoom.game,site);
	}

	long hbid = 0;
	public void ClickOnHongBao(){
		// hbid stays 0 until setChat receives one, so a click before that does nothing.
		if(hbid!=0){
			HandleMessage.SendGetHongBao(DontDestroy.game,hbid);	
		}
	}

	long tellBeforTime =0;
	void Update () {
		if(chat.activeSelf) {
			long nowTime = System.DateTime.Now.Ticks;
			// The bubble hides once more than five seconds have passed since the last setChat.
			int sss = (int)((nowTime-tellBeforTime)/(1000*1000*10));
			if(sss>5) {
				chat.SetActive(false);
			}
		}
	}

	//设置聊天信息
	public void setChat (string tell,long hbid) {

		tellBeforTime=System.DateTime.Now.Ticks;
		// The position is set only when the bubble opens, and only for this player's own seat; a
		// hand of more than 25 cards moves it further left.
		if(chat.activeSelf==false) {
			chat.SetActive(true);
			if(play.uid==Game.role.roleObj.uid) {
				if(room.list==null || room.list.Count<=0) {
					chat.transform.localPosition=new Vector3(-250,96,0);
				} else {
					float startX=-270f;
					if(room.list.Count>25) {
						startX=-710f;
					}
					chat.transform.localPosition=new Vector3(startX,255,0);
				}
			}
		}
		// A nonzero hbid shows the hongbao object, with any text as its label, in place of a
		// message or an emote.
		if(hbid!=0) {
			this.hbid = hbid;
			lab_message.gameObject.SetActive(false);
			spx_biaoqing.gameObject.SetActive(false);
			obj_hongbao.SetActive(true);
			obj_hongbao.transform.localPosition = new Vector3(0,0,0);
			string t = string.Empty;
			if(!string.IsNullOrEmpty(tell)){
				obj_hongbao.transform.localPosition = new Vector3(-80,0,0);
				t = tell;
			}
			obj_hongbao.GetComponentInChildren<UILabel>().text = t;
		} else {			
			obj_hongbao.SetActive(false);
			// A leading slash marks an emote: "/12" shows sprite "12", and text that fails to
			// parse falls back to sprite "0".
			if(tell.StartsWith("/")) {
				//表情
				string ss = tell.Substring(1);
				int index = 0;
				if(!string.IsNullOrEmpty(ss)) {
					try{
						index= int.Parse(ss);
					}catch(Exception){}
				}
				lab_message.gameObject.SetActive(false);
				spx_biaoqing.gameObject.SetActive(true);
				spx_biaoqing.spriteName=index+"";
			} else {
				spx_biaoqing.gameObject.SetActive(false);
				lab_message.gameObject.SetActive(true);
				lab_message.text =  tell;
			}
		}
	}

	public long getUid() {
		// An empty seat reports uid 0.
		if(play==null) {
			return 0;
		} else {
			return play.uid;
		}
	}

	public game.GRoom.MPlayObj getPlay() {
		return play;
	}
	public string getName() {
		return lab_name.text;
	}
}
