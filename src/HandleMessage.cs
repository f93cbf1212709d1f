/*
 * Routes incoming server messages to handlers for a Unity client and builds outgoing protobuf
 * requests. Each outgoing Send method fills a message body and passes it to sendMsg, which packs a
 * group and sub-code into one event number and writes it to the game socket. Other threads append
 * incoming messages to the static listMsg. Update takes one message per frame under a lock and
 * passes it to doMsg. doMsg shows any tip text, stops the matching loading indicator, then picks a
 * group handler by evt / 100 and a receiver by evt % 100. Receivers deserialize the body, write
 * the results into the shared Game.role state and refresh whichever UI objects the loaded scene
 * contains.
 */
using UnityEngine;
using System;
using ProtoBuf;
using System.Collections.Generic;
using net;
using game;
using game.GUser;
using game.GGame;
using game.GFriend;
using game.GMsg;
using game.GFamily;
using game.GRoom;

/// <summary>
/// A MonoBehaviour so that Update runs every frame. The senders and receivers are static, so any
/// script can call the senders without holding an instance. The dispatchers doMsg, FamilyHandler,
/// FriendHandler, GameHandler, LoginHandler and RoomHandler are instance methods, reached from
/// Update.
/// </summary>
public class HandleMessage : MonoBehaviour {

	/// <summary>
	/// Incoming-message queue shared with the socket threads. Items are removed only in Update,
	/// oldest first, while a lock on this same list is held.
	/// </summary>
	public static List<CMsg> listMsg = new List<CMsg> ();


	/// <summary>
	/// Second-level dispatch for group 30. evt % 100 picks the receiver: evt 3007 gives 7 and goes
	/// to ReveFamilyChat. Sub-codes without a case, such as 2, 4, 13 or 24, are ignored here after
	/// doMsg has shown their tip.
	/// </summary>
	void FamilyHandler(CMsg msg){
		int evt2 = msg.evt % 100;
		switch (evt2) {
		case 1://查找
			ReveFindFamily(msg);
			break;
		case 3://查看公会
			ReveSeeFamily(msg);
			break;
		case 5://添加
			ReveFamilyAdd(msg);
			break;
		case 7://聊天
			ReveFamilyChat(msg);
			break;
		case 8://用灵气时间
			ReveUpadteLingTime(msg);
			break;
		case 9://公会动态
			ReveDongTai(msg);
			break;
		case 11://踢出或设置会长
			ReveUpdateFamilyObj(msg);
			break;
		case 12://修改公告
			ReveChangeGongGao(msg);
			break;
		case 14://公会捐赠
			ReveUpdateFamilyDou(msg);
			break;
		case 15://公会战报
			ReveFamilyZhan(msg);
			break;
		case 16://查询积分
			ReveUpdateFamilyJiFen(msg);
			break;
		case 19://改名字
			ReveFamilyChangeName(msg);
			break;
		case 22://获取在线
			ReveUpdateFamilyOnlines(msg);
			break;
		case 23://领灵气
			ReveUpdateFuLiTime(msg);
			break;
		}
	}

	/// <summary>
	/// Encoded as evt 3024 by sendMsg and sent on the shared DontDestroy.game connection.
	/// </summary>
	public static void SendSetFamilyAutoBM(Game game, int set){
		Msg_30_24 msg = new Msg_30_24 ();
		msg.auto = set;
		sendMsg (DontDestroy.game, 30, 24, msg);
	}

	/// <summary>
	/// A 3015 message is handled by ReveFamilyZhan, which caches the report and reinitialises
	/// UIFamilyZhan.
	/// </summary>
	public static void SendSeeFamilyZhan(Game game, int version){
		Msg_30_15 msg = new Msg_30_15 ();
		msg.zhanVersion = version;
		sendMsg (DontDestroy.game, 30, 15, msg);
	}

	/// <summary>
	/// Sub-code 13 has no receiver case in FamilyHandler. A server message coded 3013 therefore
	/// only gets doMsg's tip and loading handling.
	/// </summary>
	public static void SendSeeFamilyButTell(int type, int familyId){
		Msg_30_13 msg = new Msg_30_13 ();
		msg.familyId = familyId;
		msg.type = type;
		sendMsg (DontDestroy.game, 30, 13, msg);
	}

	/// <summary>
	/// This call changes no local state. The local family name is written only when a 3019 message
	/// reaches ReveFamilyChangeName.
	/// </summary>
	public static void SendFamilyChangeName(Game game, string name){
		Msg_30_19 msg = new Msg_30_19 ();
		msg.name = name;
		sendMsg (DontDestroy.game, 30, 19, msg);
	}

	/// <summary>
	/// Sends only the amount. The family total is overwritten when a 3014 message reaches
	/// ReveUpdateFamilyDou.
	/// </summary>
	public static void SendFamilyJuanZeng(Game game, int num){
		Msg_30_14 msg = new Msg_30_14 ();
		msg.num = num;
		sendMsg (game, 30, 14, msg);
	}

	/// <summary>
	/// hbvalue travels in the hongbao field next to the chat text.
	/// </summary>
	public static void SendFamilyChat(Game game, string tell, int hbvalue){
		Msg_30_7 msg = new Msg_30_7 ();
		msg.tell = tell;
		msg.hongbao = hbvalue;
		sendMsg (game, 30, 7, msg);
	}

	/// <summary>
	/// The cached announcement is replaced only by ReveChangeGongGao when a 3012 message arrives.
	/// </summary>
	public static void SendFamilyGongGao(Game game, string tell){
		Msg_30_12 msg = new Msg_30_12 ();
		msg.gonggao = tell;
		sendMsg (game, 30, 12, msg);
	}

	/// <summary>
	/// type selects the action on member uid. On the receiving side, ReveUpdateFamilyObj treats
	/// type 1 with a non-zero uid as removing that member.
	/// </summary>
	public static void SendDoFamilyObj(Game game, int type, long uid){
		Msg_30_11 msg = new Msg_30_11 ();
		msg.type = type;
		msg.uid = uid;
		sendMsg (game, 30, 11, msg);
	}

	public static void SendAskAddFamily(Game game, int familyId){
		Msg_30_4 msg = new Msg_30_4 ();
		msg.familyId = familyId;
		sendMsg (game, 30, 4, msg);
	}

	/// <summary>
	/// Replies coded 3003 go to ReveSeeFamily. It adopts the family as the player's own only when
	/// the family id equals roleObj.familyId.
	/// </summary>
	public static void SendSeeFamily(Game game, int familyId){
		Msg_30_3 msg = new Msg_30_3 ();
		msg.familyId = familyId;
		sendMsg (game, 30, 3, msg);
	}

	/// <summary>
	/// Sub-code 2 has no case in FamilyHandler, so a 3002 message only gets doMsg's tip handling.
	/// </summary>
	public static void SendCreateFamily(Game game, string familyName){
		Msg_30_2 msg = new Msg_30_2 ();
		msg.name = familyName;
		sendMsg (game, 30, 2, msg);
	}

	/// <summary>
	/// Search by id. A 3001 message is routed to ReveFindFamily.
	/// </summary>
	public static void SendFindFamily(Game game, int familyId){
		Msg_30_1 msg = new Msg_30_1 ();
		msg.familyId = familyId;
		sendMsg (game, 30, 1, msg);
	}

	/// <summary>
	/// Stores the remaining welfare time together with the local clock tick (DateTime.Now.Ticks) at
	/// which it arrived. The same tick value is passed to the open family panel, so its time text
	/// is based on the arrival moment.
	/// </summary>
	static void ReveUpdateFuLiTime(CMsg msg){
		Msg_30_23_ tell = Serializer.deserialize<Msg_30_23_> (msg.msgbody);
		Game.role.familyFuLiLenTime = tell.fuLiLenTime;
		Game.role.roleObj.huanLeDou = tell.huanleDou;
		// GameObject.Find returns null when no active UIFamily object exists. In that case only
		// the role data changes.
		GameObject fG = GameObject.Find ("UIFamily");
		long ticks = DateTime.Now.Ticks;
		Game.role.reveFuLiLenTime = ticks;
		if (fG != null) {
			FamilyOurButs family = fG.GetComponentInChildren<FamilyOurButs> ();
			if (family != null) {
				family.setFuLiTimeText (ticks);
			}
		}
	}

	/// <summary>
	/// Writes lingquHour and the bean count into roleObj. No UI is refreshed here.
	/// </summary>
	static void ReveUpadteLingTime(CMsg msg){
		Msg_30_8_ msg8 = Serializer.deserialize<Msg_30_8_> (msg.msgbody);
		int lingquHour = msg8.lingquHour;
		int dou = msg8.dout;
		Game.role.roleObj.familyLingTime = lingquHour;
		Game.role.roleObj.huanLeDou = dou;
	}

	/// <summary>
	/// Replaces the online list and redraws through UIFamily.ShowFamily with the cached family.
	/// That family stays null until a 3003 message for the player's own family has been received.
	/// </summary>
	static void ReveUpdateFamilyOnlines(CMsg msg){
		Msg_30_22_ tell = Serializer.deserialize<Msg_30_22_> (msg.msgbody);
		Game.role.fOnlines = tell.onlines;
		UIFamily.ShowFamily (Game.role.family, null);
	}

	/// <summary>
	/// Ignored when no own family is cached.
	/// </summary>
	static void ReveFamilyChangeName(CMsg msg){
		Msg_30_19_ msg19 = Serializer.deserialize<Msg_30_19_> (msg.msgbody);
		string name = msg19.name;
		if (Game.role.family != null) {
			Game.role.family.familyName = name;
		}
	}

	/// <summary>
	/// A null zhan keeps the previously cached report. The view is reinitialised in both cases.
	/// </summary>
	static void ReveFamilyZhan(CMsg msg){
		Msg_30_15_ msg15 = Serializer.deserialize<Msg_30_15_> (msg.msgbody);
		if (msg15.zhan != null) {
			Game.role.fZhan = msg15.zhan;
		}
		UIFamilyZhan.initData ();
	}

	/// <summary>
	/// Uses the same body type (Msg_30_14_) and has the same effect as a donation reply: the family
	/// total dou is overwritten and the panel's display is refreshed. Without a cached family the
	/// value is dropped.
	/// </summary>
	static void ReveUpdateFamilyJiFen(CMsg msg){
		Msg_30_14_ msg14 = Serializer.deserialize<Msg_30_14_> (msg.msgbody);
		int num = msg14.num;
		if (Game.role.family != null) {
			Game.role.family.dou = num;
			GameObject fG = GameObject.Find ("UIFamily");
			if (fG != null) {
				FamilyOurButs family = fG.GetComponentInChildren<FamilyOurButs> ();
				if (family != null) {
					family.setDou ();
				}
			}
		}
	}

	/// <summary>
	/// num overwrites dou rather than being added to it. A second identical message therefore
	/// leaves the same total.
	/// </summary>
	static void ReveUpdateFamilyDou(CMsg msg){
		Msg_30_14_ msg14 = Serializer.deserialize<Msg_30_14_> (msg.msgbody);
		int num = msg14.num;
		if(Game.role.family != null){
			Game.role.family.dou = num;
			GameObject fG = GameObject.Find ("UIFamily");
			if (fG != null) {
				FamilyOurButs family = fG.GetComponentInChildren<FamilyOurButs> ();
				if (family != null) {
					family.setDou ();
				}
			}
		}
	}

	/// <summary>
	/// Member change. With a role body it acts as an upsert: any entry with that uid is removed and
	/// the new one is appended, so an updated member moves to the end of familys. Without a role,
	/// type 1 with a non-zero uid removes that member. If the removed member is the local player,
	/// the family window is destroyed and the method returns before the roster refresh.
	/// </summary>
	static void ReveUpdateFamilyObj(CMsg msg){
		Msg_30_11_ msg11 = Serializer.deserialize<Msg_30_11_> (msg.msgbody);
		if (Game.role.family != null){
			GameObject fG = GameObject.Find ("UIFamily");
			if(msg11.role != null){
				// The break right after Remove is required. Continuing a foreach over a List after
				// changing it throws InvalidOperationException.
				foreach (game.GFamily.MFamilyObj mo in Game.role.family.familys) {
					if (mo.uid == msg11.role.uid) {
						Game.role.family.familys.Remove (mo);
						break;
					}
				}
				// The role is appended even when no old entry existed, so a new member joins
				// through this path too.
				Game.role.family.familys.Add (msg11.role);
			}else if(msg11.type == 1 && msg11.uid != 0){
				foreach (MFamilyObj mo in Game.role.family.familys) {
					if (mo.uid == msg11.uid) {
						Game.role.family.familys.Remove (mo);
						break;
					}
				}
				// When the local player is the one removed, setting familyId to 0 marks the player
				// as having no family.
				if (msg11.uid == Game.role.roleObj.uid) {
					Game.role.roleObj.familyId = 0;
					if (fG != null) {
						Destroy (fG);
						return;
					}
				}
			}
			// Refreshes the roster only while the family window is open.
			if (fG != null) {
				fG.GetComponent<UIFamily> ().updateFamilyRoles ();
			}
		}
	}


	/// <summary>
	/// Stored only in the cached family. No view is refreshed here.
	/// </summary>
	static void ReveChangeGongGao(CMsg msg){
		Msg_30_12_ msg12 = Serializer.deserialize<Msg_30_12_> (msg.msgbody);
		if(Game.role.family != null){
			Game.role.family.gonggao = msg12.gongao;
		}
	}

	/// <summary>
	/// Dynamics are appended without a cap, unlike chats (capped at 50) and join requests (capped
	/// at 20).
	/// </summary>
	static void ReveDongTai(CMsg msg){
		Msg_30_9_ msg9 = Serializer.deserialize<Msg_30_9_> (msg.msgbody);
		if(Game.role.family != null){
			Game.role.family.dongtais.Add (msg9.dongtai);
		}
	}

	/// <summary>
	/// Join request. The list is capped at 20 by dropping the oldest entry after appending: the
	/// 21st request raises the count to 21, and RemoveAt(0) brings it back to 20. If panel3 of the
	/// family window is showing, the request is added there. Otherwise familyAskNoSeeNum counts it
	/// as unseen.
	/// </summary>
	static void ReveFamilyAdd(CMsg msg){
		Msg_30_5_ msg5 = Serializer.deserialize<Msg_30_5_> (msg.msgbody);
		if (Game.role.family != null) {
			Game.role.family.adds.Add (msg5.add);
			if (Game.role.family.adds.Count > 20) {
				Game.role.family.adds.RemoveAt (0);
			}
			GameObject fG = GameObject.Find ("UIFamily/Camera/UI/Family");
			if (fG != null) {
				Family family = fG.GetComponent<Family> ();
				if (family.panel3.activeSelf) {
					family.panel3.GetComponent<FamilyPanel4> ().addChat (msg5.add);
				} else {
					Game.role.familyAskNoSeeNum ++;
				}
			} else {
				Game.role.familyAskNoSeeNum ++;
			}
			// The main-scene tip number is refreshed only when the family window is absent.
			if ((fG == null) && Application.loadedLevelName.Equals ("MainScene")) {
				MainScene mainS = GameObject.Find ("MainScene").GetComponentInChildren<MainScene> ();
				if (mainS != null) {
					mainS.fIconNum.setTipsNum ();
				}
			}
		}
	}

	/// <summary>
	/// Same flow as ReveFamilyAdd, but for chat. Here the cap is 50, the panel is panel1 and the
	/// unseen counter is familyChatNoSeeNum.
	/// </summary>
	static void ReveFamilyChat(CMsg msg){
		Msg_30_7_ msg7 = Serializer.deserialize<Msg_30_7_> (msg.msgbody);
		if (Game.role.family != null) {
			Game.role.family.chats.Add (msg7.chat);
			if (Game.role.family.chats.Count > 50) {
				Game.role.family.chats.RemoveAt (0);
			}
			GameObject fG = GameObject.Find ("UIFamily/Camera/UI/Family");
			if (fG != null) {
				Family family = fG.GetComponent<Family> ();
				if (family.panel1.activeSelf) {
					family.panel1.GetComponent<FamilyPanel2> ().addChat (msg7.chat);
				} else {
					Game.role.familyChatNoSeeNum ++;
				}
			} else {
				Game.role.familyChatNoSeeNum ++;
			}
			if ((fG == null) && Application.loadedLevelName.Equals ("MainScene")) {
				MainScene mainS = GameObject.Find ("MainScene").GetComponentInChildren<MainScene> ();
				if (mainS != null) {
					mainS.fIconNum.setTipsNum ();
				}
			}
		}
	}

	/// <summary>
	/// The ranking is replaced only when it has entries, so an empty or absent top list keeps the
	/// previous familyTop. ShowFamily receives a null family and the search result.
	/// </summary>
	static void ReveFindFamily(CMsg msg){
		Msg_30_1_ msg1 = Serializer.deserialize<Msg_30_1_> (msg.msgbody);
		if (msg1.top != null && msg1.top.tops != null && msg1.top.tops.Count > 0) {
			Game.role.familyTop = msg1.top;
		}
		UIFamily.ShowFamily(null, msg1);
	}

	/// <summary>
	/// Shows any family. Only when its id equals roleObj.familyId does it become Game.role.family,
	/// along with the online list and the welfare time, stamped with DateTime.Now.Ticks as in
	/// ReveUpdateFuLiTime. Viewing another family leaves the cached own family untouched.
	/// </summary>
	static void ReveSeeFamily(CMsg msg){
		Msg_30_3_ msg3 = Serializer.deserialize<Msg_30_3_> (msg.msgbody);
		MFamily family = msg3.family;
		if (msg3.top != null && msg3.top.tops.Count > 0) {
			Game.role.familyTop = msg3.top;
		}
		if (family.familyId == Game.role.roleObj.familyId) {
			Game.role.family = family;
			Game.role.fOnlines = msg3.onlines;
			Game.role.familyFuLiLenTime = msg3.fuLiLenTime;
			long ticks = DateTime.Now.Ticks;
			Game.role.reveFuLiLenTime = ticks;
		}
		UIFamily.ShowFamily(family, null);
	}

	/// <summary>
	/// Group 20 dispatch. Sub-codes such as 6 and 9 to 15 have no receiver here.
	/// </summary>
	void FriendHandler(CMsg msg){
		int evt2 = msg.evt % 100;
		switch (evt2) {
		case 1://查看他人
			ReveSeeOther(msg);
			break;
		case 2://点赞返回
			ReveDianZhan(msg);
			break;
		case 3://臭蛋
			ReveChouDan(msg);
			break;
		case 4://添加好友
			ReveAddFriend(msg);
			break;
		case 5://好友删除
			ReveDelFriend(msg);
			break;
		case 7://聊天
			ReveChat(msg);
			break;
		case 8://聊天悄悄话
			ReveChatData(msg);
			break;
		}
	}

	public static void SendChangeFriendBeiZhu(Game game, long uid, string beizhu){
		Msg_20_15 msg = new Msg_20_15 ();
		msg.uid = uid;
		msg.beizhu = beizhu;
		sendMsg (game, 20, 15, msg);
	}

	/// <summary>
	/// The uid list is copied into the message's own uids collection with AddRange. A null list
	/// would throw ArgumentNullException.
	/// </summary>
	public static void SendGameHongBao(Game game, string message, int hongbao, List<long> uids){
		Msg_20_14 msg = new Msg_20_14 ();
		msg.uids.AddRange (uids);
		msg.message = message;
		msg.hongbao = hongbao;
		sendMsg (game, 20, 14, msg);
	}

	/// <summary>
	/// The caller builds the whole body, which is sent unchanged as 2013.
	/// </summary>
	public static void SendCheckQiYueGold(Game game, Msg_20_13 body){
		sendMsg (game, 20, 13, body);
	}

	public static void SendSongGold(Game game, long uid, int num){
		Msg_20_11 msg = new Msg_20_11 ();
		msg.uid = uid;
		msg.num = num;
		sendMsg (game, 20, 11, msg);
	}

	/// <summary>
	/// tid goes into roomId, and the uids are copied as in SendGameHongBao.
	/// </summary>
	public static void SendYaoQing(Game game, int tid, List<long> uids){
		Msg_20_9 msg = new Msg_20_9 ();
		msg.roomId = tid;
		msg.uids.AddRange (uids);
		sendMsg (game, 20, 9, msg);
	}

	/// <summary>
	/// hbValue defaults to 0, so plain chat calls can omit it.
	/// </summary>
	public static void SendChat(Game game, long uid, string message, int hbValue = 0){
		Msg_20_7 msg = new Msg_20_7 ();
		msg.uid = uid;
		msg.tell = message;
		msg.hongbao = hbValue;
		sendMsg (game, 20, 7, msg);
	}

	public static void SendChatBut(Game game, long uid, int type,string but){
		Msg_20_10 msg = new Msg_20_10 ();
		msg.uid = uid;
		msg.type = type;
		msg.but = but;
		sendMsg (game, 20, 10, msg);
	}

	public static void SendAskAddFriendByName(Game game, string name){
		Msg_20_6 msg = new Msg_20_6 ();
		msg.name = name;
		sendMsg (game, 20, 6, msg);
	}

	/// <summary>
	/// type selects the action on the other player. 2001 messages are handled by ReveSeeOther.
	/// </summary>
	public static void SendDoOther(Game game, long uid,int type){
		Msg_20_1 msg = new Msg_20_1 ();
		msg.type = type;
		msg.uid = uid;
		sendMsg (game, 20, 1, msg);
	}

	/// <summary>
	/// Note the argument order: payType goes into paytype, and giveType goes into type.
	/// </summary>
	public static void SendSongZan(Game game, long uid,int payType,int num,int giveType){
		Msg_20_12 msg = new Msg_20_12 ();
		msg.type = giveType;
		msg.uid = uid;
		msg.num = num;
		msg.paytype = payType;
		sendMsg (game, 20, 12, msg);
	}

	/// <summary>
	/// Stores the new bad-egg count. In GameScene it then shows a tip naming the sender, if
	/// getPlayObjByUid finds them seated in the current room. Outside GameScene only the count
	/// changes.
	/// </summary>
	static void ReveChouDan(CMsg msg){
		Msg_20_2_ msg2 = Serializer.deserialize<game.GFriend.Msg_20_2_> (msg.msgbody);
		Game.role.roleObj.chouNum = msg2.num;
		long uid = msg2.uid;
		if (Application.loadedLevelName.Equals ("GameScene")) {
			UIRoom ui = GameObject.Find ("GameScene/Camera/UI").GetComponent<UIRoom> ();
			PlayObj play = ui.getPlayObjByUid (uid);
			if (play != null) {
				ui.ZhanTips.SetActive (true);
				ui.ZhanTips.GetComponent<GameZhanTips> ().addTips (play.getName () + " 评价您一枚臭蛋");
			}
		}
	}

	/// <summary>
	/// Mirror of ReveChouDan for likes, updating zhanNum instead of chouNum.
	/// </summary>
	static void ReveDianZhan(CMsg msg){
		Msg_20_2_ msg2 = Serializer.deserialize<game.GFriend.Msg_20_2_> (msg.msgbody);
		Game.role.roleObj.zhanNum = msg2.num;
		long uid = msg2.uid;
		if (Application.loadedLevelName.Equals ("GameScene")) {
			UIRoom ui = GameObject.Find ("GameScene/Camera/UI").GetComponent<UIRoom> ();
			PlayObj play = ui.getPlayObjByUid (uid);
			if (play != null) {
				ui.ZhanTips.SetActive (true);
				ui.ZhanTips.GetComponent<GameZhanTips> ().addTips (play.getName () + " 评价您一个赞");
			}
		}
	}
		
	/// <summary>
	/// Private chat history arrives here. ReveChat buffers messages in tmpMsgList while chatData is
	/// null; those are appended after the history. The buffer is then set to null, so later
	/// messages go straight into chatData.
	/// </summary>
	static void ReveChatData(CMsg msg){
		Msg_20_8_ msg8 = Serializer.deserialize<Msg_20_8_> (msg.msgbody);
		Game.role.chatData = msg8;
		if (Game.role.tmpMsgList != null) {
			Game.role.chatData.chats.AddRange (Game.role.tmpMsgList);
			Game.role.tmpMsgList = null;
		}
		UISiLiao.ShowShiLiao (0, null);
	}

	/// <summary>
	/// Any existing entry for the uid is removed first, because Dictionary.Add throws on a
	/// duplicate key. Only uids for which GameUtils.isMachine is true are cached again, so a fresh
	/// profile of any other uid just evicts its stale entry. The profile is shown in every case.
	/// </summary>
	static void ReveSeeOther(CMsg msg){
		Msg_20_1_ msg1 = Serializer.deserialize<Msg_20_1_> (msg.msgbody);
		if (msg1.role != null) {
			if (Game.role.seeOtherMap == null) {
				Game.role.seeOtherMap = new Dictionary<long, MSeeOtherObj>();
			}
			if (Game.role.seeOtherMap.ContainsKey (msg1.role.uid)) {
				Game.role.seeOtherMap.Remove (msg1.role.uid);
			}
			if (GameUtils.isMachine (msg1.role.uid)) {
				Game.role.seeOtherMap.Add (msg1.role.uid, msg1.role);
			}

			UISeeOther.doSeeOther (msg1.role);
		}
	}

	/// <summary>
	/// Removal skips the first four entries: only a match at index 4 or later is deleted. This
	/// matches ReveOnlineFriend, which keeps the first four entries and rebuilds the rest. The
	/// break after Remove avoids changing the list during foreach.
	/// </summary>
	static void ReveDelFriend(CMsg msg){
		Msg_20_5_ msg5 = Serializer.deserialize<Msg_20_5_> (msg.msgbody);
		if (Game.role.friends != null) {
			foreach (MFriendObj mf in Game.role.friends) {
				if (mf.uid == msg5.uid && Game.role.friends.IndexOf (mf) >= 4) {
					Game.role.friends.Remove (mf);
					break;
				}
			}
		}
		// The friend UI is refreshed even when nothing was removed.
		if (Application.loadedLevelName.Equals ("MainScene")) {
			GameObject.Find ("MainScene").GetComponentInChildren<UIFriend> ().updateUIFriend ();
		}
	}

	/// <summary>
	/// Duplicates are detected only from index 4 on. A uid present among the first four entries is
	/// still appended.
	/// </summary>
	static void ReveAddFriend(CMsg msg){
		Msg_20_4_ msg4 = Serializer.deserialize<Msg_20_4_> (msg.msgbody);
		if (Game.role.friends == null) {
			Game.role.friends = new List<MFriendObj>();
		}
		if(msg4.role != null){
			foreach (MFriendObj mf in Game.role.friends) {
				if (mf.uid == msg4.role.uid && Game.role.friends.IndexOf (mf) >= 4) {
					return;
				}
			}
			Game.role.friends.Add (msg4.role);
			if (Application.loadedLevelName.Equals ("MainScene")) {
				GameObject.Find ("MainScene").GetComponentInChildren<UIFriend> ().updateUIFriend ();
			}
		}
	}

	/// <summary>
	/// World chat (type 100) is capped by trimming six entries at once: when the 96th message
	/// arrives, the oldest six go and 90 remain. Private chat goes into chatData, trimmed from 51
	/// to 45. While chatData has not arrived yet, private messages go into tmpMsgList instead.
	/// </summary>
	static void ReveChat(CMsg msg){
		Msg_20_7_ msg7 = Serializer.deserialize<Msg_20_7_> (msg.msgbody);
		if (msg7.type == 100) {//世界聊天
			Game.role.worldLiaoList.Add (msg7);
			if (Game.role.worldLiaoList.Count > 95) {
				Game.role.worldLiaoList.RemoveRange (0, 6);
			}
			GameObject worldG = GameObject.Find ("UIWorldChat");
			if (worldG != null) {
				UIWorldChat world = worldG.GetComponent<UIWorldChat> ();
				world.addMessage (msg7, Game.role.worldLiaoList.Count+1);
			} else if(Game.role.worldLiaoList.Count > 1){
				Game.role.labaNoSeeNum ++;
			}
			// In MainScene the LowWorldChat strip is also given the newest message.
			if (Application.loadedLevelName.Equals ("MainScene")) {
				LowWorldChat low = GameObject.Find ("MainScene").GetComponentInChildren<LowWorldChat> ();
				low.updateMsg (msg7);
			}
		} else {//私聊
			if (Game.role.chatData != null) {
				Game.role.chatData.chats.Add (msg7);
				if (Game.role.chatData.chats.Count > 50) {
					Game.role.chatData.chats.RemoveRange (0, 6);
				}
			} else {
				// The buffer is created lazily. ReveChatData merges it into the history and clears
				// it.
				if (Game.role.tmpMsgList == null) {
					Game.role.tmpMsgList = new List<Msg_20_7_> ();
				}
				Game.role.tmpMsgList.Add (msg7);
			}
			// If the private-chat window is open, the message is shown directly. Otherwise it is
			// counted as unseen. This also happens for messages that were only buffered.
			GameObject siliaoG = GameObject.Find ("UISiLiao");
			if (siliaoG != null) {
				UISiLiao siliao = siliaoG.GetComponent<UISiLiao> ();
				siliao.addMessage (msg7);
			} else {
				Game.role.siLiaoNoSeeNum ++;
			}

		}
	}

	/// <summary>
	/// Group 60 dispatch. Every receiver here acts only when GameScene is loaded, so in-game
	/// messages arriving in another scene are dropped after doMsg's tip and loading handling. Case
	/// 13 ignores the body but still needs a non-null msgbody to get past doMsg.
	/// </summary>
	void GameHandler(CMsg msg){
		int evt2 = msg.evt % 100;
		switch (evt2) {
		case 1://开始游戏
			ReveStartGame(msg);
			break;
		case 2://闲主
			ReveXianZhu(msg);
			break;
		case 3://埋底
			ReveGetDi(msg);
			break;
		case 4://更新牌
			ReveUpdateCards(msg);
			break;
		case 8://出牌
			ReveChuPai(msg);
			break;
		case 9://下家超底
			ReveNextChaoDi(msg);
			break;
		case 10://托管
			ReveBecomeMachine(msg);
			break;
		case 11://甩牌失败
			ReveShuaiFail(msg);
			break;
		case 12://看底牌
			ReveDiList(msg);
			break;
		case 13:
			ReveRemoveSeeDiBut();
			break;
		case 20://游戏结束
			ReveGameResult(msg);
			break;
		case 30://房间聊天
			ReveRoomChat(msg);
			break;
		}
	}

	/// <summary>
	/// Sub-code 31 has no receiver case in GameHandler.
	/// </summary>
	public static void SendRoomTips(Game game, string tips){
		Msg_60_31 msg = new Msg_60_31 ();
		msg.tips = tips;
		sendMsg (game, 60, 31, msg);
	}

	public static void SendRoomChat(Game game, string tell){
		Msg_60_30 msg = new Msg_60_30 ();
		msg.tell = tell;
		sendMsg (game, 60, 30, msg);
	}

	public static void SendXianZhu(Game game, int zhu){
		Msg_60_2 msg = new Msg_60_2 ();
		msg.zhu = zhu;
		sendMsg (game, 60, 2, msg);
	}

	/// <summary>
	/// The cards are copied into the message's own list. SendChuPai does the same for a played
	/// hand.
	/// </summary>
	public static void SendMaiDi(Game game, List<int> cards){
		Msg_60_4 msg = new Msg_60_4 ();
		msg.cards.AddRange (cards);
		sendMsg (game, 60, 4, msg);
	}

	public static void SendChuPai(Game game, List<int> cards){
		Msg_60_8 msg = new Msg_60_8 ();
		msg.cards.AddRange (cards);
		sendMsg(game, 60, 8, msg);
	}

	/// <summary>
	/// The body is deserialized only inside the GameScene check, so messages arriving in other
	/// scenes are never parsed.
	/// </summary>
	static void ReveRoomChat(CMsg msg){
		if (Application.loadedLevelName.Equals ("GameScene")) {
			Msg_60_30_ msg30 = Serializer.deserialize<Msg_60_30_> (msg.msgbody);
			UIRoom ui = GameObject.Find ("GameScene/Camera/UI").GetComponent<UIRoom> ();
			ui.setPlayChat (msg30);
		}
	}

	/// <summary>
	/// Hides the bottom-cards view that ReveDiList opened.
	/// </summary>
	static void ReveRemoveSeeDiBut(){
		if (Application.loadedLevelName.Equals ("GameScene")) {
			UIRoom ui = GameObject.Find ("GameScene/Camera/UI").GetComponent<UIRoom> ();
			ui.seeDiObj.SetActive (false);
		}
	}

	/// <summary>
	/// Shows the bottom cards. Sub-code 13 (ReveRemoveSeeDiBut) hides them again.
	/// </summary>
	static void ReveDiList(CMsg msg){
		if (Application.loadedLevelName.Equals ("GameScene")) {
			Msg_60_12_ msg12 = Serializer.deserialize<Msg_60_12_> (msg.msgbody);
			UIRoom ui = GameObject.Find ("GameScene/Camera/UI").GetComponent<UIRoom> ();
			ui.seeDiObj.SetActive (true);
			ui.seeDiObj.GetComponent<UISeeDiList> ().init (ui, msg12.diCards);
		}
	}

	static void ReveShuaiFail(CMsg msg){
		if (Application.loadedLevelName.Equals ("GameScene")) {
			Msg_60_11_ msg11 = Serializer.deserialize<Msg_60_11_> (msg.msgbody);
			UIRoom ui = GameObject.Find ("GameScene/Camera/UI").GetComponent<UIRoom> ();
			ui.setShuaiFail (msg11);
		}
	}

	/// <summary>
	/// Activates the result panel, then fills it from the 6020 body.
	/// </summary>
	static void ReveGameResult(CMsg msg){
		if (Application.loadedLevelName.Equals ("GameScene")) {
			Msg_60_20_ msg20 = Serializer.deserialize<Msg_60_20_> (msg.msgbody);
			UIRoom ui = GameObject.Find ("GameScene/Camera/UI").GetComponent<UIRoom> ();
			ui.result.SetActive (true);
			ui.result.GetComponent<UIResult> ().init (ui, msg20);
		}
	}

	/// <summary>
	/// Forwards the auto-play state together with the uid of the player it applies to.
	/// </summary>
	static void ReveBecomeMachine(CMsg msg){
		if (Application.loadedLevelName.Equals ("GameScene")) {
			Msg_60_10_ msg10 = Serializer.deserialize<Msg_60_10_> (msg.msgbody);
			UIRoom ui = GameObject.Find ("GameScene/Camera/UI").GetComponent<UIRoom> ();
			ui.setBecomeMachine (msg10.state, msg10.uid);
		}
	}

	/// <summary>
	/// All play fields are passed positionally. This call must stay in step with setChuPai's
	/// parameter order: uid, nextUid, clear, score, time, biger, cards, contidui.
	/// </summary>
	static void ReveChuPai(CMsg msg){
		if (Application.loadedLevelName.Equals ("GameScene")) {
			Msg_60_8_ msg8 = Serializer.deserialize<Msg_60_8_> (msg.msgbody);
			UIRoom ui = GameObject.Find ("GameScene/Camera/UI").GetComponent<UIRoom> ();
			ui.setChuPai (msg8.uid,msg8.nextUid,msg8.clear,msg8.score,msg8.time, msg8.biger,msg8.cards,msg8.contidui);
		}
	}

	static void ReveNextChaoDi(CMsg msg){
		if (Application.loadedLevelName.Equals ("GameScene")) {
			Msg_60_9_ msg9 = Serializer.deserialize<Msg_60_9_> (msg.msgbody);
			UIRoom ui = GameObject.Find ("GameScene/Camera/UI").GetComponent<UIRoom> ();
			ui.setNextChaoDi (msg9);
		}
	}

	/// <summary>
	/// Replaces the hand together with the game state sent alongside it.
	/// </summary>
	static void ReveUpdateCards(CMsg msg){
		if (Application.loadedLevelName.Equals ("GameScene")) {
			Msg_60_4_ msg4 = Serializer.deserialize<Msg_60_4_> (msg.msgbody);
			UIRoom ui = GameObject.Find ("GameScene/Camera/UI").GetComponent<UIRoom> ();
			ui.setCards (msg4.gameState,msg4.cards);
		}
	}

	/// <summary>
	/// Forwards the time and the cards to setGetDi.
	/// </summary>
	static void ReveGetDi(CMsg msg){
		if (Application.loadedLevelName.Equals ("GameScene")) {
			Msg_60_3_ msg3 = Serializer.deserialize<Msg_60_3_> (msg.msgbody);
			UIRoom ui = GameObject.Find ("GameScene/Camera/UI").GetComponent<UIRoom> ();
			int time = msg3.time;
			List<int> cards = msg3.cards;
			ui.setGetDi (time, cards);
		}
	}

	static void ReveXianZhu(CMsg msg){
		if (Application.loadedLevelName.Equals ("GameScene")) {
			Msg_60_2_ msg2 = Serializer.deserialize<Msg_60_2_> (msg.msgbody);
			UIRoom ui = GameObject.Find ("GameScene/Camera/UI").GetComponent<UIRoom> ();
			ui.setXianZhu (msg2);
		}
	}

	/// <summary>
	/// zhuangUid, qiyueGold, curZhu, site1Zhu and site2Zhu are written to the room before
	/// setStartGame runs. The UI therefore already holds the new round's values when it receives
	/// eddDou and the cards.
	/// </summary>
	static void ReveStartGame(CMsg msg){
		if (Application.loadedLevelName.Equals ("GameScene")) {
			Msg_60_1_ msg1 = Serializer.deserialize<Msg_60_1_> (msg.msgbody);
			UIRoom ui = GameObject.Find ("GameScene/Camera/UI").GetComponent<UIRoom> ();
			ui.room.zhuangUid = msg1.curZhuangUid;
			ui.room.qiyueGold = msg1.qiyueGold;
			ui.room.curZhu = msg1.curZhu;
			ui.room.site1Zhu = msg1.site1Zhu;
			ui.room.site2Zhu = msg1.site2Zhu;
			ui.setStartGame (msg1.eddDou, msg1.cards);
		}
	}
		
	//处理消息
	public static void sendMsg(Game game, int event1, int event2, IExtensible body){
		// Packs the group and sub-code as event1*100+event2: (60, 8) gives 6008, which doMsg
		// splits back with /100 and %100. This only round-trips while event2 stays below 100. A
		// null body leaves msgbody unset and sends just the code, as SendSeeRoleJiLu and
		// ReveQiYueCheckResult do.
		CMsg msg = new CMsg();
		msg.evt = event1 * 100 + event2;
		Debug.Log ("send "+event1 + "_" + event2);
		if (body == null) {
			game.socket.Send(msg);
		} else {
			msg.msgbody = Serializer.serialize(body);
			game.socket.Send(msg);
		}
	}

	/// <summary>
	/// Tip text is shown first: in the room UI for group 60 inside GameScene, and globally
	/// otherwise. The loading indicator keyed by the full evt is stopped next. Both happen even
	/// when the body is null. Only after that does the early return skip dispatch, so body-less
	/// messages never reach a receiver, including those that read no body, such as 6013 or 5001.
	/// </summary>
	public void doMsg(CMsg msg){
		int evt1 = msg.evt / 100;
		Debug.Log("reve evt1:"+evt1+",evt2:"+msg.evt%100);
		if (!string.IsNullOrEmpty (msg.tis)) {
			if (Application.loadedLevelName.Equals ("GameScene") && evt1 == 60) {
				GameObject.Find ("GameScene/Camera/UI").GetComponent<UIRoom> ().setTips (msg.tis);
			} else {
				DontDestroy.ShowTips (msg.tis);
			}
		}
		if (GameObject.Find ("Loading") != null) {
			GameObject.Find ("Loading").GetComponent<LoadingManager> ().StopLoadingByKey (msg.evt);
		}
		if (msg.msgbody == null) {
			return;
		}
		// Group codes handled are 10, 20, 30, 50 and 60. Any other group is ignored.
		switch (evt1) {
		case 10://登录相关
			LoginHandler (msg);
			break;
		case 20://朋友相关
			FriendHandler (msg);
			break;
		case 30://家族相关
			FamilyHandler (msg);
			break;
		case 50://房间相关
			RoomHandler (msg);
			break;
		case 60://游戏相关
			GameHandler (msg);
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Drains at most one message per frame, so a burst of N messages takes N frames. The Count
	/// check outside the lock is only a quick pre-test; the item itself is taken inside the lock.
	/// doMsg runs while the lock is held, so socket threads trying to enqueue wait until that
	/// message has been handled.
	/// </summary>
	public void Update(){
		if(listMsg.Count > 0){
			// GSocket's reader threads add under this same lock.
			lock(listMsg){
				CMsg msg = listMsg[0];
				listMsg.Remove (msg);
				doMsg (msg);
			}
		} 
	}

	/// <summary>
	/// Group 10 dispatch. Sub-code 1 is explicitly a no-op, and codes without a case are ignored.
	/// </summary>
	void LoginHandler(CMsg msg){
		int evt2 = msg.evt % 100;
		switch (evt2) {
		case 0:
			ReveUpdateApp(msg);
			break;
		case 1:
			break;
		case 2://登录
			ReveLogin(msg);
			break;
		case 3://踢出下线
			ReveTiChuOnline(msg);
			break;
		case 7://每天登录奖励
			ReveLoginAward(msg);
			break;
		case 9://获取邀请朋友
			ReveGetYaoQingFriendList(msg);
			break;
		case 11:
			ReveUpdateDou(msg);
			break;
		case 14:
			RevePraticleSet(msg);
			break;
		case 15://进商城
			ReveGoStore(msg);
			break;
		case 16://获取区域户
			ReveGetLogicServers(msg);
			break;
		case 17:
			ReveGetTwoButsUIData(msg);
			break;
		case 20://查看商城数据
			ReveGetStoreData(msg);
			break;
		case 22:
			ReveUpdateMiaoSha(msg);
			break;
		case 30://排行榜
			ReveTopData(msg);
			break;
		case 31://获取任务
			ReveTaskList(msg);
			break;
		case 32:
			ReveTaskDataList(msg);
			break;
		case 35://领红包
			ReveHongBao(msg);
			break;
		case 36:
			ReveGetHongBaoMore(msg);
			break;
		case 37:
			ReveChaiHongBao(msg);
			break;
		case 40:
			ReveChangeHead(msg);
			break;
		case 41:
			ReveChangeName(msg);
			break;
		case 42:
			ReveChangeSex(msg);
			break;
		case 44://帮助
			ReveHelpData(msg);
			break;
		case 45://显示引导
			ReveShowYinDao(msg);
			break;
		case 46:
			ReveOpenUrl(msg);
			break;
		case 50:
			ReveShiLiaoTips(msg);
			break;
		case 51:
			ReveQiangQuitMainScene();
			break;
		case 52:
			ReveUpdateOnlines(msg);
			break;
		case 55:
			ReveMyChengJiuData(msg);
			break;
		case 56:
			ReveOnlineFriend(msg);
			break;
		case 57:
			ReveManagerFriend(msg);
			break;
		case 58:
			ReveDelXunZhang(msg);
			break;
		case 59:
			ReveShowXunZhang(msg);
			break;
		case 60:
			ReveRoleJiLu(msg);
			break;
		case 67:
			ReveChangeRoleData(msg);
			break;
		case 68:
			ReveChangeRole(msg);
			break;
		case 70:
			ReveXiaoHuaData(msg);
			break;
		case 74:
			ReveQiangQuitMainSceneNoTips();
			break;
		case 75:
			ReveHuoDongData(msg);
			break;
		case 76://获取邀请服务器
			ReveGetYaoQingServer(msg);
			break;
		case 77:
			ReveLoginLogic(msg);
			break;

		case 80:
			ReveIosPaySuccess(msg);
			break;
		case 85:
			ReveQianShouData(msg);
			break;
		case 87:
			RevePiFuData(msg);
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Buying and using a skin share message 1086 and differ only in type: 1 buys, 0 uses. Inside a
	/// room, SendUsePiFuInRoom sends 5020 instead.
	/// </summary>
	public static void SendBuyPiFu(Game game, int pifuId){
		Msg_10_86 msg = new Msg_10_86 ();
		msg.pifu = pifuId;
		msg.type = 1;
		sendMsg (game, 10, 86, msg);
	}
	public static void SendUsePiFu(Game game, int pifuId){
		Msg_10_86 msg = new Msg_10_86 ();
		msg.pifu = pifuId;
		msg.type = 0;
		sendMsg (game, 10, 86, msg);
	}

	/// <summary>
	/// Replaces the skin list wholesale, then shows the skin manager.
	/// </summary>
	static void RevePiFuData(CMsg msg){
		Msg_10_87_ msg87 = Serializer.deserialize<Msg_10_87_> (msg.msgbody);
		Game.role.pifuList = msg87.pifuList;
		UIPiFu.ShowPifuManager ();
	}

	/// <summary>
	/// Red-packet flow. 1035 requests a packet (ReveHongBao shows it). 1036 is answered through
	/// ReveGetHongBaoMore. 1037 opens a packet (ReveChaiHongBao updates gold).
	/// </summary>
	public static void SendChaiHongBao(Game game, long hbuid){
		Msg_10_37 msg = new Msg_10_37 ();
		msg.hbuid = hbuid;
		sendMsg (DontDestroy.game, 10, 37, msg);
	}

	public static void SendHongBaoGetMore(Game game, long uid){
		Msg_10_36 msg = new Msg_10_36 ();
		msg.hbuid = uid;
		sendMsg (DontDestroy.game, 10, 36, msg);
	}

	public static void SendGetHongBao(Game game, long uid){
		Msg_10_35 msg = new Msg_10_35 ();
		msg.uid = uid;
		sendMsg (DontDestroy.game, 10, 35, msg);
	}

	/// <summary>
	/// id identifies a two-button dialog of the kind ReveGetTwoButsUIData builds from a 1017
	/// message.
	/// </summary>
	public static void SendTwoButChoiseOk(Game game, long id){
		Msg_10_17 msg = new Msg_10_17 ();
		msg.id = id;
		sendMsg (DontDestroy.game, 10, 17, msg);
	}

	public static void SendGetQisnShouStarTell(Game game, long uid){
		Msg_10_78 msg = new Msg_10_78 ();
		msg.uid = uid;
		sendMsg (DontDestroy.game, 10, 78, msg);
	}

	/// <summary>
	/// Sends version 0 when nothing is cached, otherwise the cached version. ReveQianShouData then
	/// decides between replacing and merging the cache.
	/// </summary>
	public static void SendGetQianShouData(Game game){
		Msg_10_85 msg = new Msg_10_85 ();
		msg.version = 0;
		if (Game.role.qianShouData != null) {
			msg.version = Game.role.qianShouData.version;
		}
		sendMsg (DontDestroy.game, 10, 85, msg);
	}

	/// <summary>
	/// uid 0 asks for the player's own record and sends no body, on the passed game. A non-zero uid
	/// is sent in a body on DontDestroy.game. ReveRoleJiLu branches on the same uid == 0 test.
	/// </summary>
	public static void SendSeeRoleJiLu(Game game, long uid){
		if (uid != 0) {
			Msg_10_60 msg = new Msg_10_60 ();
			msg.uid = uid;
			sendMsg (DontDestroy.game, 10, 60, msg);
		} else {
			sendMsg (game, 10, 60, null);
		}
	}

	public static void SendGetTopAwardTell(Game game, int type){
		Msg_10_34 msg = new Msg_10_34 ();
		msg.type = type;
		sendMsg (DontDestroy.game, 10, 34, msg);
	}

	public static void SendPinJia(Game game, int plamId){
		Msg_10_73 msg = new Msg_10_73 ();
		msg.plamId = plamId;
		sendMsg (DontDestroy.game, 10, 73, msg);
	}

	/// <summary>
	/// Takes no game argument and sends on DontDestroy.game, as the other senders without one do.
	/// </summary>
	public static void SendTiJiaoXiaoHua(string content){
		Msg_10_72 msg = new Msg_10_72 ();
		msg.content = content;
		sendMsg (DontDestroy.game, 10, 72, msg);
	}

	public static void SendGetXiaoHuaData(int type){
		Msg_10_70 msg = new Msg_10_70 ();
		msg.type = type;
		sendMsg (DontDestroy.game, 10, 70, msg);
	}

	public static void SendSongXiaoHuaZan(Game game, int id){
		Msg_10_71 msg = new Msg_10_71 ();
		msg.id = id;
		sendMsg (DontDestroy.game, 10, 71, msg);
	}

	public static void SendSeeQuTell(int gameType){
		Msg_10_63 msg = new Msg_10_63 ();
		msg.gametype = gameType;
		sendMsg (DontDestroy.game, 10, 63, msg);
	}

	public static void SendShowXunZhang(int xid){
		Msg_10_59 msg = new Msg_10_59 ();
		msg.xid = xid;
		sendMsg (DontDestroy.game, 10, 59, msg);
	}

	/// <summary>
	/// index is the medal slot. ReveDelXunZhang clears cj1 to cj3 for indexes 1 to 3.
	/// </summary>
	public static void SendDelXunZhang(int index){
		Msg_10_58 msg = new Msg_10_58 ();
		msg.index = index;
		sendMsg (DontDestroy.game, 10, 58, msg);
	}

	public static void SendGetXunZhangTips(long uid, int id){
		Msg_10_53 msg = new Msg_10_53 ();
		msg.id = id;
		msg.uid = uid;
		sendMsg (DontDestroy.game, 10, 53, msg);
	}


	//发送ios充值
	public static void SendIosPayMsg(string transid, string receipt){
		// This payment goes over HTTP rather than the socket: a POST to port 2068 on the socket's
		// host. The body joins transid, uid and receipt with & and =, built by plain string
		// concatenation.
		string url = "http://" + DontDestroy.game.socket.host + ":2068";
		string msg = "transid=" + transid + "&uid=" + Game.role.roleObj.uid + "&receipt=" + receipt;
		GHttp.postStr (url, "iospay", msg);
	}

	public static void SendGetVipTell(long uid){
		Msg_10_47 msg = new Msg_10_47 ();
		msg.uid = uid;
		sendMsg (DontDestroy.game, 10, 47, msg);
	}

	public static void SendContactUs(Game game, string tell){
		Msg_10_46 msg = new Msg_10_46 ();
		msg.tell = tell;
		sendMsg (game, 10, 46, msg);
	}

	public static void SendSetWorldChat(Game game, int type, int set){
		Msg_10_10 msg = new Msg_10_10 ();
		msg.setWorldChat = set;
		msg.type = type;
		sendMsg (game, 10, 10, msg);
	}

	public static void SendBuyGood(Game game, int goodId){
		Msg_10_21 msg = new Msg_10_21 ();
		msg.goodId = goodId;
		sendMsg (game, 10, 21, msg);
	}

	/// <summary>
	/// topVersion stays 0 unless a cached ranking with non-empty daygives exists. ReveTopData
	/// replaces the whole cache when the reply has daygives, and otherwise refreshes only the
	/// lists.
	/// </summary>
	public static void SendSeeTop(Game game){
		Msg_10_30 msg = new Msg_10_30 ();
		msg.topVersion = 0;
		if (Game.role.topData != null && Game.role.topData.daygives.Count != 0) {
			msg.topVersion = Game.role.topData.topVersion;
		}
		sendMsg (game, 10, 30, msg);
	}

	/// <summary>
	/// Three login variants share message 1002 and differ in their identity fields. This reconnect
	/// sets isReconn to 1 and sends the current uid and loginRandom. SendYouKeLogin sends only the
	/// saved uid. SendLogin sends the phone userid and a caller-supplied rand. All three send the
	/// saved server id and bYinShen.
	/// </summary>
	public static void SendReLogin(Game game){
		Msg_10_2 msg = new Msg_10_2 ();
		msg.isReconn = 1;
		msg.rand = Game.role.roleObj.loginRandom;
		msg.uid = Game.role.roleObj.uid;
		msg.version = Game.version;
		msg.plamId = Game.plamId;
		msg.serverId = Game.role.saveObj.sreverId;
		msg.bYinShen = Game.role.saveObj.bYinShen;
		sendMsg (game, 10, 2, msg);
	}

	public static void SendYouKeLogin(Game game){
		Msg_10_2 msg = new Msg_10_2 ();
		msg.uid = Game.role.saveObj.uid;
		msg.version = Game.version;
		msg.plamId = Game.plamId;
		msg.bYinShen = Game.role.saveObj.bYinShen;
		msg.serverId = Game.role.saveObj.sreverId;
		sendMsg (game, 10, 2, msg);
	}

	public static void SendLogin(Game game, int rand){
		Msg_10_2 msg = new Msg_10_2 ();
		msg.phone = Game.role.userid;
		msg.rand = rand;
		msg.version = Game.version;
		msg.plamId = Game.plamId;
		msg.bYinShen = Game.role.saveObj.bYinShen;
		msg.serverId = Game.role.saveObj.sreverId;
		sendMsg (game, 10, 2, msg);
	}

	public static void SendSeeChengHao(Game game, long uid){
		Msg_10_13 msg = new Msg_10_13 ();
		msg.uid = uid;
		sendMsg (game, 10, 13, msg);
	}

	public static void SendGetTell(Game game, int type){
		Msg_10_15 msg = new Msg_10_15 ();
		msg.type = type;
		sendMsg (game, 10, 15, msg);
	}

	/// <summary>
	/// plamId is 0 by default, 1 on Android and 2 on iPhone. The other login messages use
	/// Game.plamId instead.
	/// </summary>
	public static void SendRegister(Game game, string mail, string pw, string name, int sex){
		Msg_10_1 msg = new Msg_10_1 ();
		msg.mail = mail;
		msg.pw = pw;
		msg.name = name;
		msg.sex = sex;
		int plamId = 0;
		if (Application.platform == RuntimePlatform.Android) {
			plamId = 1;
		} else if (Application.platform == RuntimePlatform.IPhonePlayer) {
			plamId = 2;
		}
		msg.plamId = plamId;
		sendMsg (game, 10, 1, msg);
	}

	public static void SendChangeSign(Game game, string sign){
		Msg_10_48 msg = new Msg_10_48 ();
		msg.sign = sign;
		sendMsg (game, 10, 48, msg);
	}

	public static void SendSetYaoQing(Game game, long phone){
		Msg_10_62 msg = new Msg_10_62 ();
		msg.phone = phone;
		sendMsg (game, 10, 62, msg);
	}

	public static void SendChangeAge(Game game, int age){
		Msg_10_49 msg = new Msg_10_49 ();
		msg.age = age;
		sendMsg (game, 10, 49, msg);
	}

	public static void SendChangeHead(Game game, int head){
		Msg_10_40 msg = new Msg_10_40 ();
		msg.head = head;
		sendMsg (game, 10, 40, msg);
	}

	public static void SendChangeSex(Game game, int sex){
		Msg_10_42 msg = new Msg_10_42 ();
		msg.sex = sex;
		sendMsg (game, 10, 42, msg);
	}

	public static void SendChangeName(Game game, string name){
		Msg_10_41 msg = new Msg_10_41 ();
		msg.name = name;
		sendMsg (game, 10, 41, msg);
	}

	public static void SendBindPhone(Game game, long phone, int rand){
		Msg_10_43 msg = new Msg_10_43 ();
		msg.phone = phone;
		msg.rand = rand;
		sendMsg (game, 10, 43, msg);
	}

	/// <summary>
	/// Sends the client version and platform id with the help request. ReveHelpData caches the
	/// reply.
	/// </summary>
	public static void SendGetHelpData(Game game){
		Msg_10_44 msg = new Msg_10_44 ();
		msg.curVersion = Game.version;
		msg.plamId = Game.plamId;
		sendMsg (game, 10, 44, msg);
	}

	public static void SendChangeRoleLogin(Game game, long uid){
		Msg_10_68 msg = new Msg_10_68 ();
		msg.uid = uid;
		sendMsg (game, 10, 68, msg);
	}

	public static void SendDelRole(Game game, long uid){
		Msg_10_69 msg = new Msg_10_69 ();
		msg.uid = uid;
		sendMsg (game, 10, 69, msg);
	}

	public static void SendGetUidServer(Game game, long uid){
		Msg_10_76 msg = new Msg_10_76 ();
		msg.uid = uid;
		sendMsg (game, 10, 76, msg);
	}

	public static void SendOpenStoreHasData(Game game){
		Msg_10_20 msg = new Msg_10_20 ();
		msg.type = 1;
		sendMsg (game, 10, 20, msg);
	}

	/// <summary>
	/// Replaces the cache when none exists or when the reply's version is lower than the cached
	/// one. Otherwise it copies five fields into the existing object and keeps the rest. With a
	/// cached version 5, a reply with version 3 replaces the cache. A reply with version 5 or 7 is
	/// merged, and the cached version becomes the reply's.
	/// </summary>
	static void ReveQianShouData(CMsg msg){
		Msg_10_85_ msg85 = Serializer.deserialize<Msg_10_85_> (msg.msgbody);
		if (Game.role.qianShouData == null || msg85.version < Game.role.qianShouData.version) {
			Game.role.qianShouData = msg85;
		} else if (Game.role.qianShouData != null) {
			Game.role.qianShouData.myJiFen = msg85.myJiFen;
			Game.role.qianShouData.myZan = msg85.myZan;
			Game.role.qianShouData.other = msg85.other;
			Game.role.qianShouData.qianshou = msg85.qianshou;
			Game.role.qianShouData.version = msg85.version;
		}
		UIQianShou.ShowQianShou (Game.role.qianShouData);
	}

	/// <summary>
	/// Forwards all five fields to LoginLogicObj in MainScene. In other scenes the message is
	/// dropped.
	/// </summary>
	static void ReveLoginLogic(CMsg msg){
		Msg_10_77_ msg77 = Serializer.deserialize<Msg_10_77_> (msg.msgbody);
		string tell = msg77.tell;
		long uid = msg77.uid;
		string url = msg77.url;
		int type = msg77.type;
		int gametype = msg77.gameType;
		if (Application.loadedLevelName.Equals ("MainScene")) {
			GameObject.Find ("MainScene").GetComponent<LoginLogicObj> ().LoginLogic(type, gametype, url, uid, tell);
		}
	}

	/// <summary>
	/// Shown as a type-5 two-button tip with id 0 and no url or button name.
	/// </summary>
	static void ReveGetYaoQingServer(CMsg msg){
		Msg_10_76_ msg76 = Serializer.deserialize<Msg_10_76_> (msg.msgbody);
		string tell = msg76.tell;
		TipsTwoButs.ShowTips (null, 5, tell, 0, null, null);
	}

	/// <summary>
	/// huodonNum is reset to 0 before the main-scene tip number is refreshed, so that number is
	/// redrawn from the cleared count.
	/// </summary>
	static void ReveHuoDongData(CMsg msg){
		Game.role.huodonNum = 0;
		Msg_10_75_ msg75 = Serializer.deserialize<Msg_10_75_> (msg.msgbody);
		Game.role.huodongstr = msg75.tell;
		if (Application.loadedLevelName.Equals ("MainScene")) {
			GameObject.Find ("MainScene").GetComponentInChildren<MainScene> ().setHuoDongTipNum ();
		}
		UIHuoDong.showHuoDong ();
	}

	/// <summary>
	/// A non-empty xiaoHuas list takes priority and is cached together with qi and tell. Failing
	/// that, a non-empty zhanList is cached. With neither, the cache is left as it was. UIXiaoHua
	/// is shown in every case.
	/// </summary>
	static void ReveXiaoHuaData(CMsg msg){
		Msg_10_70_ msg70 = Serializer.deserialize<Msg_10_70_> (msg.msgbody);
		if (msg70.xiaoHuas != null && msg70.xiaoHuas.Count > 0) {
			Game.role.xiaoHuaList = msg70.xiaoHuas;
			Game.role.xiaoHuaQi = msg70.qi;
			Game.role.xiaoHuaTell = msg70.tell;
		} else if (msg70.zhanList != null && msg70.zhanList.Count > 0) {
			Game.role.xiaoHuaZhanList = msg70.zhanList;
		}
		UIXiaoHua.ShowXiaoHua ();
	}

	/// <summary>
	/// Drops cached per-role data: family, records, private chat history and both friend-management
	/// lists. The short friends list and roleObj are not touched here.
	/// </summary>
	static void ClearRoleData(){
		Game.role.family = null;
		Game.role.roleJiLu = null;
		Game.role.chatData = null;
		Game.role.allFriends = null;
		Game.role.roleFriendData = null;
	}

	/// <summary>
	/// Role switch. The info window is destroyed and the role caches are cleared before the
	/// main-scene views are refreshed.
	/// </summary>
	static void ReveChangeRole(CMsg msg){
		GameObject infoMain = GameObject.Find ("UIInfo");
		if (infoMain != null) {
			Destroy (infoMain);
		}
		ClearRoleData ();
		GameObject tips = GameObject.Find("Tips");
		// The body is deserialized only inside this branch, just for its optional tip.
		if ((tips == null) || tips.activeSelf) {
			Msg_10_68_ msg68 = Serializer.deserialize<Msg_10_68_> (msg.msgbody);
			if (!string.IsNullOrEmpty (msg68.tips)) {
				DontDestroy.ShowTips (msg68.tips);
			}
		}
		if (Application.loadedLevelName.Equals ("MainScene")) {
			GameObject.Find ("MainScene").GetComponentInChildren<MainScene>().setRoleExp ();
			GameObject.Find ("MainScene").GetComponentInChildren<MainMenu> ().updateMainInfo ();
			GameObject.Find ("MainScene").GetComponentInChildren<UIFriend> ().updateUIFriend ();
		}
	}

	/// <summary>
	/// Forwarded only when the MainInfo window is open. Otherwise the body is not parsed.
	/// </summary>
	static void ReveChangeRoleData(CMsg msg){
		GameObject infoMain = GameObject.Find ("UIInfo/Camera/UI/MainInfo");
		if (infoMain != null) {
			Msg_10_67_ msg67 = Serializer.deserialize<Msg_10_67_> (msg.msgbody);
			infoMain.GetComponent<MainInfo> ().SetChangeRole (msg67);
		}
	}

	/// <summary>
	/// uid 0 is the player's own record, which is cached. Any other uid is shown without being
	/// cached.
	/// </summary>
	static void ReveRoleJiLu(CMsg msg){
		Msg_10_60_ msg60 = Serializer.deserialize<Msg_10_60_> (msg.msgbody);
		if (msg60.uid == 0) {
			Game.role.roleJiLu = msg60.jilu;
			UIRoleJiLu.ShowRoleJiLu ();
		} else {
			UIRoleJiLu.ShowRoleJiLuByJiLu (msg60.uid, msg60.jilu);
		}
	}

	/// <summary>
	/// Overwrites all three shown-medal slots, cj1 to cj3.
	/// </summary>
	static void ReveShowXunZhang(CMsg msg){
		Msg_10_59_ msg59 = Serializer.deserialize<Msg_10_59_> (msg.msgbody);
		Game.role.roleObj.cj1 = msg59.cj1;
		Game.role.roleObj.cj2 = msg59.cj2;
		Game.role.roleObj.cj3 = msg59.cj3;
		GameObject chengjiuG = GameObject.Find ("UIMyChengJiu");
		if (chengjiuG != null) {
			chengjiuG.GetComponent<UIChengJiu> ().ShowShowXunZhang ();
		}
	}

	/// <summary>
	/// An index outside 1 to 3 clears nothing, but the view is still refreshed.
	/// </summary>
	static void ReveDelXunZhang(CMsg msg){
		Msg_10_58_ msg58 = Serializer.deserialize<Msg_10_58_> (msg.msgbody);
		int index = msg58.index;
		if (index == 1) {
			Game.role.roleObj.cj1 = 0;
		} else if (index == 2) {
			Game.role.roleObj.cj2 = 0;
		} else if (index == 3) {
			Game.role.roleObj.cj3 = 0;
		}
		GameObject chengjiuG = GameObject.Find ("UIMyChengJiu");
		if (chengjiuG != null) {
			chengjiuG.GetComponent<UIChengJiu> ().ShowShowXunZhang ();
		}
	}

	/// <summary>
	/// Both friend-management lists are replaced in any scene. The dialog opens only in MainScene.
	/// </summary>
	static void ReveManagerFriend(CMsg msg){
		Msg_10_57_ msg57 = Serializer.deserialize<Msg_10_57_> (msg.msgbody);
		Game.role.allFriends = msg57.friends;
		Game.role.roleFriendData = msg57.roleFriend;
		if (Application.loadedLevelName.Equals ("MainScene")) {
			UIDelFriend.showDelFriend ();
		}
	}

	/// <summary>
	/// Keeps the first four friend entries and replaces the rest with the online list. With 10
	/// entries, RemoveRange(4, 6) leaves 4, then the onlines are appended. friends must already
	/// exist here. The online list is shown only when the private-chat window is open and type is
	/// 1.
	/// </summary>
	static void ReveOnlineFriend(CMsg msg){
		Msg_10_56_ msg56 = Serializer.deserialize<Msg_10_56_> (msg.msgbody);
		if (Game.role.friends.Count > 4) {
			Game.role.friends.RemoveRange (4, Game.role.friends.Count - 4);
		}
		Game.role.friends.AddRange (msg56.onlines);
		GameObject siliaoG = GameObject.Find ("UISiLiao");
		if ((siliaoG != null) && (msg56.type == 1)) {
			UISiLiaoOnline.showOnlineList (siliaoG.GetComponent<UISiLiao>());
		}
		if (Application.loadedLevelName.Equals ("MainScene")) {
			GameObject.Find ("MainScene").GetComponentInChildren<UIFriend> ().updateUIFriend ();
		}
	}

	static void ReveMyChengJiuData(CMsg msg){
		Msg_10_55_ msg55 = Serializer.deserialize<Msg_10_55_> (msg.msgbody);
		UIChengJiu.ShowMyChengJiu (msg55);
	}

	/// <summary>
	/// Online counts map to servers by position: onlines[i] goes to logics[i]. With 3 servers and 2
	/// counts, the third server keeps its old value, and extra counts are ignored. An empty reply
	/// or a missing server list changes nothing.
	/// </summary>
	static void ReveUpdateOnlines(CMsg msg){
		Msg_10_52_ msg52 = Serializer.deserialize<Msg_10_52_> (msg.msgbody);
		List<int> onlines = msg52.onlines;
		if ((onlines == null) || onlines.Count == 0 || Game.role.logics == null) {
			return;
		}
		for (int i = 0; i < Game.role.logics.Count; i ++) {
			MLogicObj mlog = Game.role.logics [i];
			if (i < onlines.Count) {
				mlog.online = onlines [i];
			}
		}
		if (Application.loadedLevelName.Equals ("MainScene")) {
			XuanQuManager xuan = GameObject.Find ("MainScene").GetComponentInChildren<XuanQuManager> ();
			if(xuan != null){
				xuan.updateXuanQu ();
			}
		}
	}

	/// <summary>
	/// Returns to MainScene without a tip, and only from GameScene. ReveQiangQuitMainScene shows
	/// the forced-quit dialog instead.
	/// </summary>
	static void ReveQiangQuitMainSceneNoTips(){
		if (Application.loadedLevelName.Equals ("GameScene")) {
			Application.LoadLevel ("MainScene");
		}
	}

	static void ReveQiangQuitMainScene(){
		UIQiangQuit.ShowQingQuit ();
	}

	/// <summary>
	/// Every dialog field comes from the message.
	/// </summary>
	static void ReveGetTwoButsUIData(CMsg msg){
		Msg_10_17_ msg17 = Serializer.deserialize<Msg_10_17_> (msg.msgbody);
		TipsTwoButs.ShowTips (null,
			msg17.type,
			msg17.tell,
			msg17.id,
			msg17.url,
			msg17.butName);
	}

	/// <summary>
	/// The server list is rebuilt from scratch. The chosen server id is saved both in saveObj and
	/// in PlayerPrefs under set_serverid, so it persists across restarts.
	/// </summary>
	static void ReveGetLogicServers(CMsg msg){
		Msg_10_16_ msg16 = Serializer.deserialize<Msg_10_16_> (msg.msgbody);
		Game.role.logics = new List<MLogicObj> ();
		Game.role.logics.AddRange (msg16.logicList);
		int serverId = msg16.serverId;
		Game.role.saveObj.sreverId = serverId;
		PlayerPrefs.SetInt ("set_serverid", serverId);
		if (Application.loadedLevelName.Equals ("MainScene")) {
			GameObject.Find ("MainScene").GetComponentInChildren<XuanQuManager> ().initXuanQu ();
		}
	}

	static void ReveGoStore(CMsg msg){
		Msg_10_15_ msg15 = Serializer.deserialize<Msg_10_15_> (msg.msgbody);
		string tips = msg15.tips;
		int type = msg15.type;
		UIGoStore.ShowGoStore (tips, type);
	}

	/// <summary>
	/// The colour is kept in role data. Only MainScene redraws its particle system right away.
	/// </summary>
	static void RevePraticleSet(CMsg msg){
		Msg_10_14_ msg14 = Serializer.deserialize<Msg_10_14_> (msg.msgbody);
		Game.role.praticleColor = msg14.particleColor;
		if (Application.loadedLevelName.Equals ("MainScene")) {
			GameObject.Find ("MainScene").GetComponentInChildren<MainScene> ().setPraticleSys ();
		}
	}

	/// <summary>
	/// Thin wrapper, so SetSiLiaoTips can also be called directly with the same fields.
	/// </summary>
	static void ReveShiLiaoTips(CMsg msg){
		Msg_10_50_ msg50 = Serializer.deserialize<Msg_10_50_> (msg.msgbody);
		long uid = msg50.uid;
		string name = msg50.name;
		string tips = msg50.tips;
		SetSiLiaoTips (uid, name, tips);
	}

	/// <summary>
	/// Picks the scene root by scene name. In any other scene nothing is shown.
	/// </summary>
	public static void SetSiLiaoTips(long uid, string name, string tips){
		GameObject mainG = null;
		if (Application.loadedLevelName.Equals ("MainScene")) {
			mainG = GameObject.Find ("MainScene");
		}else if(Application.loadedLevelName.Equals("GameScene")){
			mainG = GameObject.Find ("GameScene");
		}
		if (mainG != null) {
			mainG.GetComponentInChildren<SiLiaoObj> ().showTips (uid, name, tips);
		}
	}

	static void ReveIosPaySuccess(CMsg msg){
	}

	/// <summary>
	/// Updates huanLeDou, gold, labaNum, doubleNum and the level progress in one go. It then
	/// refreshes the world-chat count display if that window is open, and the experience bar in
	/// MainScene.
	/// </summary>
	static void ReveUpdateDou(CMsg msg){
		Msg_10_11_ msg11 = Serializer.deserialize<Msg_10_11_> (msg.msgbody);

		Game.role.roleObj.huanLeDou = msg11.huanLeDou;
		Game.role.roleObj.gold = msg11.gold;
		Game.role.roleObj.labaNum = msg11.labaNum;
		Game.role.roleObj.doubleNum = msg11.lenDoubleNum;
		Game.role.roleLevel = msg11.level;
		Game.role.expNeed = msg11.expMax;
		Game.role.expJindu = msg11.expJindu;
		GameObject worldChatG = GameObject.Find ("UIWorldChat");
		if (worldChatG != null) {
			UIWorldChat world = worldChatG.GetComponent<UIWorldChat> ();
			world.setLabaNum ();
		}
		if (Application.loadedLevelName.Equals ("MainScene")) {
			GameObject mainSceneG = GameObject.Find ("MainScene/Camera/UI");
			if (mainSceneG != null) {
				mainSceneG.GetComponentInChildren<MainScene> ().setRoleExp ();
			}
		}
	}
	
	/// <summary>
	/// Only the kicked-offline dialog is shown here.
	/// </summary>
	static void ReveTiChuOnline(CMsg msg){
		Msg_10_3_ msg3 = Serializer.deserialize<Msg_10_3_> (msg.msgbody);
		string tell = msg3.tell;
		UITiChu.ShowTiChu (tell);
	}
	
	static void ReveShowYinDao(CMsg msg){
		Msg_10_45_ msg45 = Serializer.deserialize<Msg_10_45_> (msg.msgbody);
		int type = msg45.type;
		UIShowYinDao.ShowYinDao (type, msg45.tell);
	}

	/// <summary>
	/// Cached in helpMsg before MainHelp.ShowHelp runs.
	/// </summary>
	static void ReveHelpData(CMsg msg){
		Msg_10_44_ msg44 = Serializer.deserialize<Msg_10_44_> (msg.msgbody);
		Game.role.helpMsg = msg44;
		MainHelp.ShowHelp ();
	}

	
	/// <summary>
	/// Acts only in GameScene with the room panel present. friends is replaced by the invitable
	/// list before UIYaoQing.init runs, which overwrites the list that ReveLogin and
	/// ReveOnlineFriend maintain.
	/// </summary>
	static void ReveGetYaoQingFriendList(CMsg msg){
		Msg_10_9_ msg9 = Serializer.deserialize<Msg_10_9_> (msg.msgbody);
		if (Application.loadedLevelName.Equals ("GameScene")) {
			GameObject roomG = GameObject.Find ("GameScene/Camera/UI/MyRoomObjs");
			if (roomG != null) {
				UIMyRoom roomUI = roomG.GetComponent<UIMyRoom> ();
				roomUI.yaoQing.SetActive (true);
				Game.role.friends = msg9.friends;
				roomG.GetComponentInChildren<UIYaoQing> ().init (roomUI);
			}
		}
	}
	/// <summary>
	/// The update prompt is shown only on the loading scene.
	/// </summary>
	static void ReveUpdateApp(CMsg msg){
		Msg_10_0_ msg0 = Serializer.deserialize<Msg_10_0_> (msg.msgbody);
		if (Application.loadedLevelName.Equals ("LoadScene")) {
			UILoading load = GameObject.Find ("LoadScene/Camera/UI").GetComponent<UILoading> ();
			load.ShowUpdateApp (msg0.url, msg0.tell);
		}
	}

	/// <summary>
	/// The arrival tick is stored alongside miaosha, as with the welfare timer, and an open store
	/// is refreshed.
	/// </summary>
	static void ReveUpdateMiaoSha(CMsg msg){
		Msg_10_22_ msg22 = Serializer.deserialize<Msg_10_22_> (msg.msgbody);
		Game.role.miaosha = msg22.miaosha;
		Game.role.reveMiaoShaTime = DateTime.Now.Ticks;
		GameObject storeG = GameObject.Find ("UIStore");
		if (storeG != null) {
			storeG.transform.GetComponent<MainStore> ().updateMiaoSha ();
		}
	}

	/// <summary>
	/// A non-empty goods list means a full store listing. An empty list means only the flash-sale
	/// part is taken, with its arrival time. The store UI opens in both cases.
	/// </summary>
	static void ReveGetStoreData(CMsg msg){
		Msg_10_20_ msg20 = Serializer.deserialize<Msg_10_20_> (msg.msgbody);

		if (msg20.goods.Count > 0) {//显示商城数据
			Game.role.goodList = msg20.goods;
			Game.role.androidMyPay = msg20.androidMyPay;
		} else {//只显示秒杀
			Game.role.miaosha = msg20.miaosha;
			Game.role.reveMiaoShaTime = DateTime.Now.Ticks;
		}
		MainStore.ShowStoreUI ();
	}

	/// <summary>
	/// state 1 means success. Any other state changes nothing here, and doMsg may already have
	/// shown the server's tip. changeSexNum rises only when in MainScene.
	/// </summary>
	static void ReveChangeSex(CMsg msg){
		Msg_10_42_ msg42 = Serializer.deserialize<Msg_10_42_> (msg.msgbody);
		int state = msg42.state;
		int sex = msg42.sex;
		if (state == 1) {
			Game.role.roleObj.sex = sex;
			if (Application.loadedLevelName.Equals ("MainScene")) {
				Game.role.roleObj.changeSexNum += 1;
				UIInfoSex infoS = GameObject.Find ("UIInfo").GetComponentInChildren<UIInfoSex> ();
				GameObject.Find ("MainScene").GetComponentInChildren<MainMenu> ().updateMainInfo ();
				if (infoS != null) {
					infoS.init (-1);
				}
			}
			DontDestroy.ShowTips ("修改成功!");
		}
	}

	/// <summary>
	/// Same flow as ReveChangeSex, applied to the name and changeNameNum.
	/// </summary>
	static void ReveChangeName(CMsg msg){
		Msg_10_41_ msg41 = Serializer.deserialize<Msg_10_41_> (msg.msgbody);
		int state = msg41.state;
		string name = msg41.name;
		if (state == 1) {
			Game.role.roleObj.name = name;
			if (Application.loadedLevelName.Equals ("MainScene")) {
				UIInfoName infoN = GameObject.Find ("UIInfo").GetComponentInChildren<UIInfoName> ();
				GameObject.Find ("MainScene").GetComponentInChildren<MainMenu> ().updateMainInfo ();
				Game.role.roleObj.changeNameNum += 1;
				if (infoN != null) {
					infoN.init ();
				}
			}
			DontDestroy.ShowTips ("修改成功!");
		}
	}

	/// <summary>
	/// Same flow as ReveChangeSex for the head, without a change counter.
	/// </summary>
	static void ReveChangeHead(CMsg msg){
		Msg_10_40_ msg40 = Serializer.deserialize<Msg_10_40_> (msg.msgbody);
		int state = msg40.state;
		int head = msg40.head;
		if (state == 1) {
			Game.role.roleObj.head = head;
			if (Application.loadedLevelName.Equals ("MainScene")) {
				UIInfoHead infoH = GameObject.Find ("UIInfo").GetComponentInChildren<UIInfoHead> ();
				GameObject.Find ("MainScene").GetComponentInChildren<MainMenu> ().updateMainInfo ();
				if (infoH != null) {
					infoH.init();
				}
			}
			DontDestroy.ShowTips ("修改成功!");
		}
	}

	/// <summary>
	/// An empty winList changes nothing, but the view still initialises. Otherwise the cache is
	/// replaced when none exists or the reply has daygives. If neither holds, the version and seven
	/// lists are cleared and refilled in place, keeping daygives and the other fields from the
	/// earlier full reply.
	/// </summary>
	static void ReveTopData(CMsg msg){
		Msg_10_30_ msg30 = Serializer.deserialize<Msg_10_30_> (msg.msgbody);
		if (msg30.winList.Count > 0) {//显示排行数据
			if (Game.role.topData == null || msg30.daygives.Count > 0) {//第一次，直接赋值
				Game.role.topData = msg30;
			} else {
				Game.role.topData.topVersion = msg30.topVersion;
				Game.role.topData.myList.Clear ();
				Game.role.topData.myList.AddRange (msg30.myList);
				Game.role.topData.jifendayList.Clear ();
				Game.role.topData.jifendayList.AddRange (msg30.jifendayList);
				Game.role.topData.jifenList.Clear ();
				Game.role.topData.jifenList.AddRange (msg30.jifenList);
				Game.role.topData.zhanYueList.Clear ();
				Game.role.topData.zhanYueList.AddRange (msg30.zhanYueList);
				Game.role.topData.zhanList.Clear ();
				Game.role.topData.zhanList.AddRange (msg30.zhanList);
				Game.role.topData.jfAllList.Clear ();
				Game.role.topData.jfAllList.AddRange (msg30.jfAllList);
				Game.role.topData.winList.Clear ();
				Game.role.topData.winList.AddRange (msg30.winList);
			}
		} 
		MainTop.initData ();
	}

	/// <summary>
	/// The UITask prefab is created only for the first task list, and only if no UITask object
	/// exists. Later lists just replace taskList.
	/// </summary>
	static void ReveTaskList(CMsg msg){
		Msg_10_31_ msg31 = Serializer.deserialize<Msg_10_31_> (msg.msgbody);
		bool bFirst = false;
		if (Game.role.taskList == null) {
			bFirst = true;
		}
		Game.role.taskList = msg31.tasks;
		if (GameObject.Find ("UITask") == null) {
			if (bFirst) {
				GameObject prf = Instantiate(Resources.Load("Prefabs/UITask")) as GameObject;
				prf.name = "UITask";
			}
		}
	}

	static void ReveGetHongBaoMore(CMsg msg){
		Msg_10_36_ msg36 = Serializer.deserialize<Msg_10_36_> (msg.msgbody);
		UIHongBaoMore.ShowHongBao (msg36);
	}

	static void ReveChaiHongBao(CMsg msg){
		Msg_10_37_ msg37 = Serializer.deserialize<Msg_10_37_> (msg.msgbody);
		Game.role.roleObj.gold = msg37.gold;
		GameObject hongbaoG = GameObject.Find ("UIHongBao");
		if (hongbaoG != null) {
			hongbaoG.GetComponent<UIHongBao> ().updateGetGold (msg37.getGold);
		}
	}

	static void ReveHongBao(CMsg msg){
		Msg_10_35_ msg35 = Serializer.deserialize<Msg_10_35_> (msg.msgbody);
		UIHongBao.ShowHongBao (msg35);
	}

	/// <summary>
	/// Progress values map to tasks by index, so datas must not be longer than taskList or the
	/// indexer throws. Unlike ReveTaskList, this method creates the task window whenever it is
	/// missing.
	/// </summary>
	static void ReveTaskDataList(CMsg msg){
		Msg_10_32_ msg32 = Serializer.deserialize<Msg_10_32_> (msg.msgbody);
		List<int> datas = msg32.task;
		if (Game.role.taskList != null) {
			for (int i = 0; i < datas.Count; i ++) {
				int tNum = datas [i];
				Game.role.taskList [i].finishNum = tNum;
			}
		}

		if (GameObject.Find("UITask") == null) {
			GameObject prf = Instantiate(Resources.Load("Prefabs/UITask")) as GameObject;
			prf.name = "UITask";
		}
	}

	/// <summary>
	/// A new login-award window is instantiated for each message, scaled to 1 and initialised from
	/// the body.
	/// </summary>
	static void ReveLoginAward(CMsg msg){
		Msg_10_7_ msg7 = Serializer.deserialize<Msg_10_7_> (msg.msgbody);
		GameObject loginAwardG = (GameObject)Instantiate(Resources.Load("Prefabs/UILoginAward"));
		loginAwardG.name = "UILoginAward";
		loginAwardG.transform.localScale = new Vector3(1f, 1f, 1f);
		loginAwardG.GetComponent<UILoginAward> ().init (msg7);
	}

	/// <summary>
	/// reconnId is replaced only by a non-zero value. friends is refilled only when the reply
	/// contains some; otherwise the old list is kept.
	/// </summary>
	static void ReveLogin(CMsg msg){
		Msg_10_2_ msg2 = Serializer.deserialize<Msg_10_2_> (msg.msgbody); 
		if (msg2.reconnId != 0) {//登录下线的RECONNID
			Game.role.reconnId = msg2.reconnId;
		}
		MRoleObj role = msg2.role;
		List<MFriendObj> friends = msg2.friends;
		if (friends.Count > 0) {
			if (Game.role.friends == null) {
				Game.role.friends = new List<MFriendObj> ();
			}
			Game.role.friends.Clear ();
			Game.role.friends.AddRange (friends);
		}
		// When a uid is present it is saved to saveObj. If it differs from the saved one, it is
		// also written to PlayerPrefs under data_uid.
		if (role != null) {
			Game.role.roleObj = role;
			if (role.uid != 0) {
				if (Game.role.saveObj.uid != role.uid) {
					PlayerPrefs.SetString ("data_uid", "" + role.uid);
				}
				Game.role.saveObj.uid = role.uid;
			}
		}
		// A non-empty server list marks a full login: server and level data are copied. Outside
		// MainScene, the scene is loaded and the role caches are cleared.
		if (msg2.logicList.Count > 0) {
			Game.role.logics = new List<MLogicObj> ();
			Game.role.logics.AddRange (msg2.logicList);
			Game.role.iosVipOpen = msg2.openIosVip;
			Game.role.huodonNum = msg2.huodongNum;
			Game.role.praticleColor = msg2.particleColor;
			Game.role.curSevVersion = msg2.curVersion;
			Game.role.expNeed = msg2.expNeed;
			Game.role.expJindu = msg2.expJinDu;
			Game.role.roleLevel = msg2.roleLevel;
			if (!Application.loadedLevelName.Equals ("MainScene")) {
				Application.LoadLevel ("MainScene");
				ClearRoleData ();
			}
			//是否显示小花
			if (msg2.bXiaoHuaTips == 1) {
				Game.role.bXiaoHuaTips = true;
			}
		}
	}

	/// <summary>
	/// Opens the URL only when it is non-empty.
	/// </summary>
	static void ReveOpenUrl(CMsg msg){
		Msg_10_46_ msg46 = Serializer.deserialize<Msg_10_46_> (msg.msgbody);
		string url = msg46.url;
		if (!string.IsNullOrEmpty (url)) {
			Application.OpenURL (url);
		}
	}

	/// <summary>
	/// Group 50 dispatch. Sub-codes 11 to 14 have no case here.
	/// </summary>
	void RoomHandler(CMsg msg){
		int evt2 = msg.evt % 100;
		switch (evt2) {
		case 1:
			ReveLoginSuccess();
			break;
		case 2://进入游戏房间
			ReveEnterRoom(msg);
			break;
		case 3://有新玩家进来
			ReveOtherEnter(msg);
			break;
		case 4://有玩家离开
			ReveOtherLeave(msg);
			break;
		case 5://player_ready_reve
			RevePlayReady(msg);
			break;
		case 8://change_site_reve
			ReveChangeSite(msg);
			break;
		case 9://更改约定金币
			ReveSetQiYueGold(msg);
			break;
		case 10://变更为金币模式
			ReveChangeRoomType(msg);
			break;
		case 15://房间重新连入
			ReveReconnRoom(msg);
			break;
		case 16://团队进入匹配模式
			ReveChangeGoState();
			break;
		case 17://约定金币检测
			ReveQiYueCheckResult();
			break;
		case 18://匹配排队
			RevePaiDui(msg);
			break;
		case 19://取消排队
			CancelPaiDui();
			break;
		case 20:
			ReveSetPiFu(msg);
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// The in-room skin choice uses 5020. ReveSetPiFu applies the result in GameScene.
	/// </summary>
	public static void SendUsePiFuInRoom(Game game, int pifuId){
		Msg_50_20 msg = new Msg_50_20 ();
		msg.pifu = pifuId;
		sendMsg (game, 50, 20, msg);
	}
	
	public static void SendGetRoomTell(Game game, int type){
		Msg_50_15 msg = new Msg_50_15 ();
		msg.type = type;
		sendMsg (game, 50, 15, msg);
	}

	public static void SendQiYueChoinse(Game game, int qiyueGold){
		Msg_50_9 msg = new Msg_50_9 ();
		msg.qiyueGold = qiyueGold;
		sendMsg (game, 50, 9, msg);
	}

	public static void SendChangeSite(Game game, int site){
		Msg_50_8 msg = new Msg_50_8 ();
		msg.site = site;
		sendMsg (game, 50, 8, msg);
	}

	public static void SendAddRoomByUid(Game game, long uid){
		Msg_50_13 msg = new Msg_50_13 ();
		msg.uid = uid;
		sendMsg (game, 50, 13, msg);
	}

	public static void SendChangeRoomType(Game game, int type){
		Msg_50_10 msg = new Msg_50_10 ();
		msg.type = type;
		sendMsg (game, 50, 10, msg);
	}

	/// <summary>
	/// Identifies the player with the current uid and loginRandom, plus type, the inviting uid and
	/// the game type. A 5001 message (ReveLoginSuccess) loads GameScene.
	/// </summary>
	public static void SendLoginLogic(Game game, int type, long yaoUid, int gameType){
		Msg_50_1 msg = new Msg_50_1 ();
		msg.uid = Game.role.roleObj.uid;
		msg.loginRand = Game.role.roleObj.loginRandom;
		msg.type = type;
		msg.yaoUid = yaoUid;
		msg.gameType = gameType;
		sendMsg (game, 50, 1, msg);
	}

	/// <summary>
	/// Reconnects using curGameType. A 5015 message is handled by ReveReconnRoom.
	/// </summary>
	public static void SendReconnGameRoom(Game game){
		Msg_50_14 msg = new Msg_50_14 ();
		msg.uid = Game.role.roleObj.uid;
		msg.gameType = Game.role.curGameType;
		sendMsg (game, 50, 14, msg);
	}

	static void ReveSetPiFu(CMsg msg){
		Msg_50_20_ msg20 = Serializer.deserialize<Msg_50_20_> (msg.msgbody);
		int pifu = msg20.pifu;
		if (Application.loadedLevelName.Equals ("GameScene")) {
			GameTypeManager type = GameObject.Find ("GameScene/Camera/UI").GetComponent<GameTypeManager> ();
			type.setPiFU (pifu);
		}
	}

	//取消排队
	static void CancelPaiDui(){
		// Destroying the waiting window is the only local effect of a cancel.
		GameObject waitG = GameObject.Find ("UIGameWait");
		if (waitG != null) {
			Destroy (waitG);
		}
	}

	/// <summary>
	/// type 0 opens the waiting window. Any other type only updates an existing window and is
	/// dropped if none is open.
	/// </summary>
	static void RevePaiDui(CMsg msg){
		Msg_50_18_ msg18 = Serializer.deserialize<Msg_50_18_> (msg.msgbody);
		int type = msg18.type;
		if (type == 0) {
			UIGameWait.ShowGameWait (msg18.tips,msg18.num);
		} else {
			GameObject waitG = GameObject.Find ("UIGameWait");
			if (waitG != null) {
				waitG.GetComponent<UIGameWait> ().setUpdate (msg18.type, msg18.tips, msg18.num);
			}
		}
	}

	/// <summary>
	/// When the team room panel is active, answers with a body-less 5011 on UIRoom.game. Otherwise
	/// nothing is sent.
	/// </summary>
	static void ReveQiYueCheckResult(){
		if (Application.loadedLevelName.Equals ("GameScene")) {
			GameTypeManager type = GameObject.Find ("GameScene/Camera/UI").GetComponent<GameTypeManager> ();
			if (type.MyRoomObjs.activeSelf) {//是团队
				sendMsg (UIRoom.game, 50, 11, null);
			}
		}
	}

	/// <summary>
	/// Seat changes are ignored while the room is in state TOU.
	/// </summary>
	static void ReveChangeSite(CMsg msg){
		Msg_50_8_ msg8 = Serializer.deserialize<Msg_50_8_> (msg.msgbody);
		int site = msg8.site;
		if (Application.loadedLevelName.Equals ("GameScene")) {
			UIRoom ui = GameObject.Find ("GameScene/Camera/UI").GetComponent<UIRoom> ();
			if (ui.room.state != RoomState.TOU) {
				ui.setChangeSite (site);
			}
		}
	}

	/// <summary>
	/// No scene check is needed, because Find returns null when the room panel is absent.
	/// </summary>
	static void ReveSetQiYueGold(CMsg msg){
		Msg_50_9_ msg9 = Serializer.deserialize<Msg_50_9_> (msg.msgbody);
		GameObject roomG = GameObject.Find ("GameScene/Camera/UI/MyRoomObjs");
		if (roomG != null) {
			roomG.GetComponent<UIMyRoom> ().ChangeRoomQiYueGold (msg9.qiyueGold);
		}
	}

	static void ReveChangeRoomType(CMsg msg){
		Msg_50_10_ msg10 = Serializer.deserialize<Msg_50_10_> (msg.msgbody);
		GameObject roomG = GameObject.Find ("GameScene/Camera/UI/MyRoomObjs");
		if (roomG != null) {
			roomG.GetComponent<UIMyRoom> ().ChangeRoomType (msg10.type);
		}
	}

	static void RevePlayReady(CMsg msg){
		Msg_50_4_ msg4 = Serializer.deserialize<Msg_50_4_> (msg.msgbody);
		if (Application.loadedLevelName.Equals ("GameScene")) {
			long uid = msg4.uid;
			UIRoom ui = GameObject.Find ("GameScene/Camera/UI").GetComponent<UIRoom> ();
			ui.setPlayReady (uid);
		}
	}

	static void ReveOtherLeave(CMsg msg){
		Msg_50_4_ msg4 = Serializer.deserialize<Msg_50_4_> (msg.msgbody);
		if (Application.loadedLevelName.Equals ("GameScene")) {
			long uid = msg4.uid;
			UIRoom ui = GameObject.Find ("GameScene/Camera/UI").GetComponent<UIRoom> ();
			ui.setPlayLeave (uid);
		}
	}

	/// <summary>
	/// Stops the loading indicator, then seats each newcomer with ready set to -1 before setPlay is
	/// called.
	/// </summary>
	static void ReveOtherEnter(CMsg msg){
		Msg_50_3_ msg3 = Serializer.deserialize<Msg_50_3_> (msg.msgbody);
		if (Application.loadedLevelName.Equals ("GameScene")) {
			List<MPlayObj> roles = msg3.role;
			LoadingManager.StopLoading ();
			foreach (MPlayObj mPlay in roles) {
				mPlay.ready = -1;
				GameObject.Find ("GameScene/Camera/UI").GetComponent<UIRoom> ().setPlay (mPlay);
			}
		}
	}

	static void ReveEnterRoom(CMsg msg){
		Msg_50_2_ msg2 = Serializer.deserialize<Msg_50_2_> (msg.msgbody);
		if (Application.loadedLevelName.Equals ("GameScene")) {
			GameObject.Find ("GameScene/Camera/UI").GetComponent<UIRoom> ().init (msg2.type, msg2.room);
		}
	}

	static void ReveChangeGoState(){
		if (Application.loadedLevelName.Equals ("GameScene")) {
			GameObject.Find ("GameScene/Camera/UI").GetComponent<GameTypeManager> ().setTeamGoPiPeiSet ();
		}
	}
	
	static void ReveReconnRoom(CMsg msg){
		Msg_50_15_ msg15 = Serializer.deserialize<Msg_50_15_> (msg.msgbody);
		if (Application.loadedLevelName.Equals ("GameScene")) {
			GameObject.Find ("GameScene/Camera/UI").GetComponent<UIRoom> ().reconnRoom (msg15);
		}
	}
	
	/// <summary>
	/// Loads GameScene unless it is already loaded.
	/// </summary>
	static void ReveLoginSuccess(){
		if (!Application.loadedLevelName.Equals ("GameScene")) {
			Application.LoadLevel ("GameScene");
		}
	}
}
