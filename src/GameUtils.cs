/*
 * Static helpers that read integer card codes together with the room's hand and its zhu rank. A
 * card's last two digits are its rank (card%100) and its hundreds digit is its suit (card/100%10).
 * The codes 1000000 and 2000000 are handled apart, as suits 5 and 6. Most checks are plain
 * arithmetic on the code; those that take a UIRoom read room.list as the player's hand, or
 * room.room.curZhu as the rank that makes a card zhu.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameUtils{

	//获取玩家手中相同牌的数量
	public static int getUserCardNum(UIRoom room,int card) {
		int num=0;
		foreach(int _c in room.list) {
			if(card==_c) {
				num++;
			}
		}
		return num;
	}

	//判断一个uid是不是机器人
	public static bool isMachine(long uid) {
		if(uid<10000000) {
			return true;
		}
		return false;
	}
	//获取牌的分值
	public static int getFenByCard(int card) {
		// Example: 305 scores 5 and 413 scores 10, while 312 has rank 12 and scores 0.
		if(card%100==5) {
			return 5;
		} else if(card%100==10 || card%100==13) {
			return 10;
		}
		return 0;
	}

	//服务器牌转成实际牌的花色
	public static int getHuaByCard(int card) {
		if(card==1000000) {
			return 5;
		} else if(card==2000000) {
			return 6;
		}
		// Example: 312 gives 312/100=3, then 3%10=3.
		return card/100%10;
	}

	//获取实际牌的花色(主牌重新判断成主花色)
	public static int getRealHuaByCard(UIRoom room,int card) {
		if(bNTCard(room,card)) {
			return 5;
		}
		return getHuaByCard(card);
	}

	//服务器牌转成实际牌花色
	public static int getHuaByServerCard(int card) {
		// This uses %5 rather than %10, so 1205 gives 12%5=2.
		return card/100%5;
	}

	//判断这张牌是不是主牌
	public static bool bNTCard(UIRoom room,int card) {
		if(card==2000000 || card==1000000) {
			return true;
		} else {
			if(card%100==room.room.curZhu) {
				return true;
			}
		}
		return false;
	}

	//判断玩家手里有没有这个牌
	public static bool bUserHasAllListPai(UIRoom room,List<int> cards) {
		foreach(int card in cards) {
			if(!room.list.Contains(card)) {
				return false;
			}
		}
		return true;
	}

	//判断是不是全部是主牌
	public static bool bAllZhuPai(UIRoom room, List<int> cards) {
		foreach(int card in cards) {
			if(!bZhuPai(card)) {
				return false;
			}
		}
		return true;
	}

	//判断是不是全部都是同一花色的副牌
	public static bool bAllOneFuPai(UIRoom room, List<int> cards,int hua) {
		// A hua of 0 means the suit is taken from the first card, so the list must then hold at
		// least one card.
		if(hua==0) {
			hua = getHuaByCard(cards[0]);
		}
		foreach(int card in cards) {
			// Codes above 1000 never count as fu, so the two special codes fail here.
			if(card>1000) {
				return false;
			}
			if(getHuaByCard(card)!=hua) {
				return false;
			}
		}
		return true;
	}

	//判断牌列表中是否有主牌
	public static bool bHasZhu(UIRoom room, List<int> cards) {
		foreach(int card in cards) {
			if(bZhuPai(card)) {
				return true;
			}
		}
		return false;
	}

	//判断牌是否是主牌
	public static bool bZhuPai(int card) {
		// This uses only the code threshold and not room.curZhu, so its answer can differ from
		// bNTCard.
		if(card>500) {
			return true;
		}
		return false;
	}

	//判断两张牌是否是同花
	public static bool bAiSameHua(UIRoom room, int card1, int card2) {
		if(bZhuPai(card1) && bZhuPai(card2)) {
			return true;
		}
		if(getRealHuaByCard(room, card1)==getRealHuaByCard(room, card2)) {
			return true;
		}
		return false;
	}

	//从手牌中获取相应花色的牌
	public static List<int> getHuaListFromList(int hua,List<int> cards) {
		List<int> huas = new List<int>();
		foreach(int card in cards) {
			if(hua==5) {
				//主花色
				if(bZhuPai(card)) {
					huas.Add(card);
				}
			} else {
				if(!bZhuPai(card) && getHuaByCard(card)==hua) {
					huas.Add(card);
				}
			}
		}
		return huas;
	}

	//获取牌中的对
	public static List<int> getDuiListByList(List<int> cards) {
		// The result stays null when no pair is found, so callers must check for null rather than
		// for an empty list.
		List<int> duis = null;
		for(int i=0; i<cards.Count; i++) {
			int card = cards[i];
			if(cards.Count> i+1) {
				// Only neighbouring equal codes form a pair, so the input should be sorted. For
				// [3,3,3,5] the result is [3,3]: i++ skips the paired card, and the third 3 is
				// then compared with 5.
				if(card==cards[i+1]) {
					if(duis==null) {
						duis = new List<int>();
					}
					duis.Add(card);
					duis.Add(card);
					i++;
				}
			}
		}
		return duis;
	}
}
