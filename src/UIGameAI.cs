/*
 * Picks cards for the local player in a trick-taking card game: the hint on a lead or a follow,
 * and the next pair when cycling through pairs. getTiShi is the entry point for hints; when
 * following, it first asks AIGenPai for a same-suit answer and uses it only if it holds exactly as
 * many cards as were led. Every method reads the hand from room.list and treats its order as
 * meaningful, scanning from the end for high cards and comparing neighbours to find pairs. Trump
 * cards are grouped under suit 5 so the suit helpers handle them as one suit.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIGameAI
{
	public UIGameAI ()
	{
	}

	/// <summary>
	/// Returns the next pair to select when the lead was a pair, or null when there is nothing to
	/// offer. Example with pair entries [3,3,5,5,9,9]: selected 5 gives pos 2 and returns 3,3;
	/// selected 3 gives pos 0, which wraps to the last entry and returns 9,9.
	/// </summary>
	public static List<int> ChoiseDoubleAi (UIRoom room, List<int> firstChuList, List<int> seles)
	{
		// 先找出一对 对应的花色，
		if (firstChuList == null || seles == null || seles.Count == 0) {
			return null;
		}
		// Only a two-card lead of identical cards counts as a pair lead.
		if ((firstChuList.Count != 2) || firstChuList [0] != firstChuList [1]) {
			return null;
		}
		int testCard = firstChuList [0];
		bool bZhuPai = GameUtils.bZhuPai (testCard);
		int teatHua = GameUtils.getHuaByCard (testCard);
		if (bZhuPai) {
			teatHua = 5;
		}
		
		List<int> huaCardList = GameUtils.getHuaListFromList (teatHua, room.list);
		// 在花色中找出一对，
		List<int> mDuiList = GameUtils.getDuiListByList (huaCardList);
		
		// With two or fewer entries there is no other pair to step to.
		if (mDuiList == null || mDuiList.Count <= 2) {
			return null;
		}
		//加牌的时候选择牌，选择后退一对→
		if (seles.Count != 0) {
			room.setAllSelectFalse ();
		}
		// If the selected card is not in the pair list, pos stays 0 and the wrap picks the last
		// entry.
		int pos = 0;
		for (int i = 0; i < mDuiList.Count; i++) {
			if (mDuiList [i] == seles [0]) {
				pos = i;
				break;
			}
		}
		int duiCard = mDuiList [mDuiList.Count - 1];
		if (pos > 0) {
			duiCard = mDuiList [pos - 1];
		}
		Debug.Log ("__________________" + pos + "," + duiCard + "," + seles [0] + "," + mDuiList.Count + "," + mDuiList [0]);
		// Returns null when the step lands back on the selected card.
		if (duiCard == seles [0]) {
			return null;
		}
		
		List<int> returnList = new List<int> ();
		returnList.Add (duiCard);
		returnList.Add (duiCard);
		
		return returnList;
	}

	/// <summary>
	/// Builds the hint for the current turn; firstChuList is the lead, or null when this player
	/// leads.
	/// </summary>
	public static List<int> getTiShi (UIRoom room, List<int> firstChuList)
	{
		List<int> returnList = new List<int> ();
		// A one-card lead with exactly one card already selected steps the hint one card back
		// through the hand on each call.
		if (firstChuList != null && firstChuList.Count == 1) {
			List<int> curSelelist = room.getAiSelectCards ();
			room.setAllSelectFalse ();
			if (curSelelist.Count == 1) {
				// 相同花色 同是级牌
				for (int i = 0; i < room.list.Count; i++) {
					int card = room.list [i];
					if (card == curSelelist [0]) {
						// The previous card is offered if both it and the selected card follow the
						// led suit, or if the selected card does not follow it.
						if (i != 0) {
							int preC = room.list [i - 1];
							// 与之相同花色
							if (GameUtils.bAiSameHua (room, card, firstChuList [0]) &&
								GameUtils.bAiSameHua (room, preC, firstChuList [0])) {
								returnList.Add (preC);
								return returnList;
							} else if (!GameUtils.bAiSameHua (room, card, firstChuList [0])) {
								returnList.Add (preC);
								return returnList;
							}
						}
						break;
					}
				}
				// 改为相同花色中最大的
				for (int i = 0; i < room.list.Count; i++) {
					int card = room.list [room.list.Count - 1 - i];
					if (GameUtils.bAiSameHua (room, card, firstChuList [0])) {
						returnList.Add (card);
						return returnList;
					}
				}
				returnList.Add (room.list [room.list.Count - 1]);
				return returnList;
			}
		}
		
		room.setAllSelectFalse ();
		if (firstChuList == null) {
			//firstChu是空的 不是莊家 是我的时候
			//在非主牌中选择级牌
			for (int i = 0; i < room.list.Count; i++) {
				int card = room.list [i];
				// When leading, first try a non-trump card whose value modulo 100 is 14, then
				// extend it to a pair and to the pair just before it that is one lower.
				if(!GameUtils.bZhuPai(card) && card %100 == 14){
					returnList.Add(card);
					//看有没有对牌
					if(i+1 < room.list.Count && card == room.list[i + 1]){
						returnList.Add(room.list[i+1]);
						//看有没有拖牌
						if(i >= 1 && room.list[i-1] +1 == card){
							returnList.Add(room.list[i-1]);
							if(i >= 2 && room.list[i-1] == room.list[i-2]){
								returnList.Add(room.list[i-2]);
							}
						}
					}
					return returnList;
				}
			}
			//看非主牌中有没有对牌
			for (int i = 0; i < room.list.Count; i++) {
				int card = room.list [i];
				if (!GameUtils.bZhuPai(card) && i + 1 < room.list.Count && card == room.list [i + 1]) {
					returnList.Add (card);
					returnList.Add (card);
					//看有没有拖牌
					if(i + 3 < room.list.Count && ( card + 1 == room.list [i + 2] && room.list [i + 2] == room.list [i + 3])){
						returnList.Add(room.list[i + 3]);
						returnList.Add(room.list[i + 3]);
					}
					return returnList;
				}
			}
			// 如果我，或者我的朋友是大家
			if (room.room.zhuangUid == Game.role.roleObj.uid || room.room.zhuangUid == room.friendUid) {
				//看有没有主牌级牌
				for (int i = 0; i < room.list.Count; i++) {
					int card = room.list [i];
					if (GameUtils.bZhuPai (card) && GameUtils.getFenByCard(card) == 0) {
						returnList.Add (card);
						//看有没有拖牌
						if(i + 1 < room.list.Count && (room.list [i+1]) == card ){
							returnList.Add(card);
							if(i + 3 < room.list.Count && ( card + 1 == room.list [i + 2] && room.list [i + 2] == room.list [i + 3])){
								returnList.Add(room.list[i + 3]);
								returnList.Add(room.list[i + 3]);
							}
						}
						return returnList;
					}
				}
			}
			// Otherwise lead the last zero-point card in the hand, or the very last card if all
			// carry points.
			for (int i = room.list.Count-1; i >=0 ; i--) {
				int card = room.list [i];
				if(GameUtils.getFenByCard(card) == 0){
					returnList.Add (card);
					return returnList;
				}
			}
			returnList.Add (room.list [room.list.Count - 1]);
			return returnList;
		} else {
			// 这时候是跟牌
			// 这里第一步 跟火牌
			// 找火牌与玩家火牌
			int firstCard = firstChuList [0];
			bool bZhuPai = GameUtils.bZhuPai (firstCard);
			int firstHua = GameUtils.getHuaByCard (firstCard);
			
			// 第一步，找最大的 相同牌型，拖拉机
			List<int> aiSameHua = AIGenPai (firstChuList, room);
			
			// An AIGenPai answer is used as-is only when its size matches the lead.
			if (aiSameHua != null && aiSameHua.Count == firstChuList.Count) {
				return aiSameHua;
			}
			
			if (bZhuPai) {
				firstHua = 5;
			}
			
			bool isFriend = false;
			if (room.getCurBigerUid () == room.friendUid) {
				isFriend = true;
			}
			List<int> huaCardList = GameUtils.getHuaListFromList (firstHua, room.list);
			// Holding exactly as many cards of the led suit as were led means all of them must be
			// played.
			if (huaCardList.Count == firstChuList.Count) {
				return huaCardList;
			} else if (huaCardList.Count < firstChuList.Count) {
				// Short in the led suit: play all of it, then fill from the whole hand.
				returnList.AddRange (huaCardList);
				// 或者火牌中分值非零的牌
				for (int i = room.list.Count - 1; i >= 0; i--) {
					int card = room.list [i];
					// Point cards are held back unless the friend is currently winning the trick.
					if (GameUtils.getFenByCard(card) > 0 && !isFriend) {
						continue;
					}
					// Skipping both copies of an adjacent equal pair keeps pairs in hand; i-- plus
					// the loop's own i-- steps past the pair.
					if (i - 1 >= 0 && room.list [i - 1] == card) {
						i--;
						continue;
					}
					if (!returnList.Contains (card)) {
						returnList.Add (card);
					}
					if (returnList.Count >= firstChuList.Count) {
						return returnList;
					}
				}
				// 还不够 就找最大的,
				for (int i = room.list.Count - 1; i >= 0; i--) {
					int card = room.list [i];
					if (!returnList.Contains (card)) {
						returnList.Add (card);
					}
					if (returnList.Count >= firstChuList.Count) {
						return returnList;
					}
				}
			} else {
				// Long in the led suit: start from AIGenPai's cards, then add pairs of the suit
				// only if the lead itself held pairs.
				if (aiSameHua != null) {
					returnList.AddRange (aiSameHua);
				}
				List<int> firstDui = GameUtils.getDuiListByList (firstChuList);
				if (firstDui != null) {
					List<int> huaDui = GameUtils.getDuiListByList (huaCardList);
					if (huaDui != null) {
						foreach (int card in huaDui) {
							if (returnList.Count < firstChuList.Count && (aiSameHua == null || !aiSameHua.Contains (card))) {
								returnList.Add (card);
							}
							if (returnList.Count >= firstChuList.Count) {
								return returnList;
							}
						}
					}
				}
				// 如果是对家出牌
				if (isFriend) {
					// 先跟墩牌
					for (int i = huaCardList.Count -1; i >= 0; i--) {
						int card = huaCardList [i];
						if (i - 1 >= 0 && huaCardList [i - 1] == card) {
							i--;
							continue;
						}
						if (!returnList.Contains (card)) {
							if (GameUtils.getFenByCard (card) > 0) {
								returnList.Add (card);
								if (returnList.Count >= firstChuList.Count) {
									return returnList;
								}
							}
						}
					}
					
				}
				// 或者火牌中分值非零的牌
				for (int i = huaCardList.Count - 1; i >= 0; i--) {
					int card = huaCardList [i];
					if (GameUtils.getFenByCard(card) > 0 && !isFriend) {
						continue;
					}
					if (!returnList.Contains (card)) {
						if (i - 1 >= 0 && huaCardList [i - 1] == card) {
							i--;
						} else {
							returnList.Add (card);
							if (returnList.Count >= firstChuList.Count) {
								return returnList;
							}
						}
					}
				}
				// 还不够 就找最大的 ,还不够就找最大
				for (int i = huaCardList.Count - 1; i >= 0; i--) {
					int card = huaCardList [i];
					if (!returnList.Contains (card)) {
						returnList.Add (card);
						if (returnList.Count >= firstChuList.Count) {
							return returnList;
						}
					}
				}
			}
		}
		// Reached only if every fill loop ran out; the list may then hold fewer cards than were
		// led.
		return returnList;
	}
	
	/// <summary>
	/// Proposes a follow in the led suit; returns null when the hand has none of it, and otherwise
	/// may return fewer cards than were led, which getTiShi then treats as incomplete.
	/// </summary>
	public static List<int> AIGenPai (List<int> firstChuList, UIRoom uiRoom)
	{
		List<int> list = uiRoom.list;
		bool isFriend = uiRoom.getFirstChuIsFriend ();
		bool isFriendBig = false;
		if (uiRoom.getCurBigerUid () == uiRoom.friendUid) {
			isFriendBig = true;
		}
		int firstCard = firstChuList [0];
		bool bZhuPai = GameUtils.bZhuPai (firstCard); 
		int firstHua = GameUtils.getHuaByCard (firstCard);
		if (bZhuPai) {
			firstHua = 5;
		}
		
		List<int> huaCardList = GameUtils.getHuaListFromList (firstHua, list);
		if (huaCardList.Count == 0) {
			return null;
		}
		List<int> returnList = new List<int> ();
		// 如果本花色比 gen的多。 返回这 火牌
		if (firstChuList.Count >= huaCardList.Count) {
			returnList.AddRange (huaCardList);
			return returnList;
		}
		//如果 出过的牌中有对，找花色对
		List<int> duilist = GameUtils.getDuiListByList (firstChuList);
		List<int> jgDui = GameUtils.getDuiListByList (huaCardList);
		// 火牌中有对
		if (duilist != null && jgDui != null && duilist.Count >= jgDui.Count) {
			returnList.AddRange (jgDui);
			if (returnList.Count >= firstChuList.Count) {
				return returnList;
			}
		}
		// 如果是副牌，找出不同的牌中分值最大的，
		if (!bZhuPai && list.Count >= 20) {
			// 应该是没有其他值，
			if (isFriend) {
				bool isAdd = false;
				for (int i=0; i< firstChuList.Count; i++) {
					if (firstChuList [i] % 10 == 13) {
						isAdd = true;
					}
				}
				if (isAdd) {
					for (int i = 0; i < huaCardList.Count; i++) {
						int card = huaCardList [i];
						//加分牌
						if (GameUtils.getFenByCard(card) > 0) {
							// 如果是对牌不添加
							if (i + 1 < huaCardList.Count && huaCardList [i + 1] == card) {
								continue;
							}
							returnList.Add (card);
							if (returnList.Count >= firstChuList.Count) {
								return returnList;
							}
						}
						//找出这些牌中最大的加在最好。
						for (int j = huaCardList.Count - 1; j > 0; j--) {
							card = huaCardList [j];
							if (!returnList.Contains (card)) {
								returnList.Add (card);
								if (returnList.Count >= firstChuList.Count) {
									return returnList;
								}
							}
						}
					}
					return returnList;
				}
			}
		}
		// 如果是对自己出牌之后 上家不是自己跑的跟牌
		if (firstChuList.Count == 1) {
			// 如果上家是自己的朋友
			if (isFriendBig) {
				//加牌从大的开始加
				for (int i = huaCardList.Count - 1; i >= 0; i--) {
					int card = huaCardList [i];
					if (i - 1 >= 0 && huaCardList [i - 1] == card) {
						i--;
						continue;
					}
					if (GameUtils.getFenByCard(card) > 0) {
						returnList.Add (card);
						return returnList;
					}
				}
			}
			
			// Take the highest non-pair card; point cards are given only to a winning friend, so
			// when the opponent is winning they are passed over for a non-point card.
			for (int i = huaCardList.Count - 1; i >= 0; i--) {
				int card = huaCardList [i];
				if (i - 1 >= 0 && huaCardList [i - 1] == card) {
					i--;
					continue;
				}
				if (GameUtils.getFenByCard(card) > 0) {
					if (isFriendBig) {
						returnList.Add (card);
						return returnList;
					} else {
						continue;
					}
				} else {
					returnList.Add (card);
					return returnList;
				}
			}
			
			// If every single was a point card or part of a pair, fall back to the highest suit
			// card.
			returnList.Add(huaCardList [huaCardList.Count -1]);
			return returnList;
		}
		return returnList;
	}
}
