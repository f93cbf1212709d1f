/*
 * Plain component holding public round fields and no logic of its own; Start is empty.
 */
using UnityEngine;
using System.Collections.Generic;
using game;

public class GData : MonoBehaviour {
	public int zhuangId;				//庄位置
	public int curChuUid;				//当前出牌ID
	public int curChuLenTime;
	public int curXian;
	public List<int> list = new List<int>();	// 牌数

	void Start () {
	}

}
