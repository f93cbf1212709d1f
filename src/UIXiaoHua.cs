/*
 * Shows the xiaoHua board. Awake attaches a shared title bar whose buttons route through
 * ClickOnTitle. Then init clears the main-menu tips badge and fills the list from
 * Game.role.xiaoHuaList, ending with one footer row. Two tab buttons swap between two panels and
 * run init again. The submit box posts new text through HandleMessage, or shows a tip when the box
 * is empty.
 */
using UnityEngine;
using System.Collections.Generic;
using game;

public class UIXiaoHua : MonoBehaviour {

	public GameObject obj_none;
	public GameObject xiaohua_prefab;
	public Transform tran_list;
	public GameObject obj_panel1;
	public GameObject obj_panel2;
	public UIInput mInput;
	public Transform tran_second;
	
	void Awake(){
		List<string> strList= new List<string> ();
		strList.Add ("icon_title_shouye");
		strList.Add ("icon_woyaofengxian");
		
		UISecondBG.AddSecondBg (4,tran_second,this.gameObject,"title_kaixinyike",strList);
	}

	void init(int type){
		GameObject mian = GameObject.Find ("MainScene");
		// The badge is touched only when MainScene exists; the flag is cleared either way, so
		// later calls skip the lookup.
		if (Game.role.bXiaoHuaTips && mian != null) {
			mian.GetComponentInChildren<MainMenu>().obj_xiaoHuaTips.SetActive(false);
		}
		Game.role.bXiaoHuaTips = false;
		if (Game.role.xiaoHuaList == null || Game.role.xiaoHuaList.Count == 0) {
			obj_none.SetActive(true);
			return;
		}
		obj_none.SetActive (false);
		// The list is built only while it is empty, so switching tabs runs init again without
		// duplicating rows.
		if (tran_list.childCount == 0) {
			// The loop runs Count+1 times. The extra pass leaves xh null, which XiaoHuaObj renders
			// as the footer: with 3 entries, rows 0-2 are posts and row 3 is the footer.
			for (int i=0; i<Game.role.xiaoHuaList.Count+1; i++) {
				MXiaoHuaObj xh = null;
				int zanNum = 0;
				GameObject obj = UnityEngine.GameObject.Instantiate<GameObject> (xiaohua_prefab);
				obj.transform.parent = tran_list;
				if (i < Game.role.xiaoHuaList.Count) {
					xh = Game.role.xiaoHuaList[i];
					zanNum = xh.zhan;
					// A like count at the same index in xiaoHuaZhanList overrides the entry's own
					// zhan value.
					if(Game.role.xiaoHuaZhanList != null && i < Game.role.xiaoHuaZhanList.Count) {
						zanNum = Game.role.xiaoHuaZhanList[i];
					}
				}
				obj.GetComponent<XiaoHuaObj>().init(xh,zanNum);
				obj.transform.localScale=new Vector3(1,1,1);
				obj.transform.localPosition = new Vector3(0,0,0);
			}
			tran_list.GetComponent<UIGrid>().repositionNow = true;
		}
	}

	/// <summary>
	/// Indexes 0 and 1 pick a tab and 10 closes the window; other values are ignored.
	/// </summary>
	public void ClickOnTitle(int index){
		if (index == 0) {
			ClickOnTop0();
		}else if (index == 1) {
			ClickOnTop1();
		}else if (index == 10) {
			ClickOnClose();
		}
	}

	public void ClickOnTop0(){
		if (!obj_panel1.activeSelf) {
			obj_panel1.SetActive (true);
			obj_panel2.SetActive(false);
		}
		init (0);
	}

	public void ClickOnTop1(){
		if (!obj_panel2.activeSelf) {
			obj_panel2.SetActive (true);
			obj_panel1.SetActive(false);
		}
		init (1);
	}


	public void ClickOnClose(){
		Destroy (this.gameObject);
	}

	public static void ShowXiaoHua(){
		// Unlike the world chat opener, this leaves an existing window alone and makes no second
		// copy.
		GameObject tmpObj = GameObject.Find ("UIXiaoHua");
		if (tmpObj != null) {
			return;
		}
		GameObject obj = Instantiate (Resources.Load ("Prefabs/UIXiaoHua")) as GameObject;
		obj.name = "UIXiaoHua";
		obj.GetComponent <UIXiaoHua>().init(0);
		obj.transform.localPosition = new Vector3 (0, 0, 0);
		obj.transform.localScale = new Vector3 (1, 1, 1);
	}

	public void OnSubmit ()
	{
		ClickOnAddTiJiao ();
	}

	public void ClickOnAddTiJiao(){
		if (!string.IsNullOrEmpty (mInput.value)) {
			HandleMessage.SendTiJiaoXiaoHua (mInput.value);
			mInput.value = string.Empty;
			mInput.isSelected = false;
		}else{
			DontDestroy.ShowTips("请输入您要分享给大家的内容！");
		}
	}
}
