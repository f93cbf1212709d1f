/*
 * Builds the tab strip of a second-level screen from a list of sprite names, keeps one tab lit and
 * passes every tab or close click on to one component of the owner object. AddSecondBg
 * instantiates the prefab under the given parent and calls init. init creates one TitleObj per
 * sprite and hands it this frame, so the tab can call ClickOnTitle back with its own index. The
 * first tab starts lit. setTitle then moves the light on each click. A close click goes through
 * the same path with index 10.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Frame of a second-level screen: title sprite, a row of tabs and a close button. Tab clicks
/// (and close, as index 10) go to the owner's ClickOnTitle; type says which screen owns it:
/// 2 help, 3 store, 4 jokes, 5 ranking.
/// </summary>
public class UISecondBG : MonoBehaviour {

	public UISprite spx_title;
	public Transform titleList;
	public GameObject titlePrefab;

	/// <summary>
	/// Picks the owner component that receives clicks; any value other than 2 to 5 makes a click
	/// only move the highlight.
	/// </summary>
	private int type;
	private GameObject owner;
	/// <summary>
	/// Filled in tab order, so position i in this list is the tab that reports index i; setTitle
	/// depends on that match.
	/// </summary>
	private List<TitleObj> titles = new List<TitleObj>();

	void init(int type,GameObject owner,string titleSprite,List<string> tabSprites){
		this.type = type;
		this.owner = owner;
		spx_title.spriteName = titleSprite;
		for (int i = 0; i < tabSprites.Count; i++) {
			GameObject obj = Instantiate(titlePrefab);
			obj.name = "title" + i;
			obj.transform.parent = titleList;
			obj.transform.localScale = new Vector3(1,1,1);
			obj.transform.localPosition = new Vector3(0,0,0);
			TitleObj title = obj.GetComponent<TitleObj>();
			// Passing i == 0 makes only the first tab start in the clicked state. With an empty
			// tabSprites list no tab is built and none is lit.
			title.init(this,tabSprites[i],i,i == 0);
			titles.Add(title);
		}
		titleList.GetComponent<UIGrid>().repositionNow = true;
	}

	/// <summary>
	/// Lights exactly the tab at index and clears all others; an index outside 0..Count-1 leaves no
	/// tab lit.
	/// </summary>
	public void setTitle(int index){
		for (int i = 0; i < titles.Count; i++) {
			titles[i].setBClick(i == index);
		}
	}

	public void ClickOnTitle(int index){
		// Close (10) skips setTitle, so the lit tab stays as it was while the owner handles the
		// close.
		if (index != 10) {
			setTitle(index);
		}
		// Without an owner a tab click still moves the highlight but reaches no screen.
		if (owner == null) {
			return;
		}
		if (type == 2) {
			owner.GetComponent<MainHelp>().ClickOnTitle(index);
		} else if (type == 3) {
			owner.GetComponent<MainStore>().ClickOnTitle(index);
		} else if (type == 4) {
			owner.GetComponent<UIXiaoHua>().ClickOnTitle(index);
		} else if (type == 5) {
			owner.GetComponent<MainTop>().ClickOnTitle(index);
		}
	}

	//关闭按钮
	public void ClickOnClose(){
		ClickOnTitle(10);
	}

	/// <summary>
	/// Each call instantiates a fresh frame named UISecondBG under parent; it does not look for one
	/// that already exists.
	/// </summary>
	public static void AddSecondBg(int type,Transform parent,GameObject owner,string titleSprite,List<string> tabSprites){
		GameObject obj = Instantiate(Resources.Load("Prefabs/UISecondBG")) as GameObject;
		obj.name = "UISecondBG";
		// Parenting first and then setting localPosition to zero places the frame on the parent's
		// origin.
		obj.transform.parent = parent;
		obj.transform.localScale = new Vector3(1,1,1);
		obj.transform.localPosition = new Vector3(0,0,0);
		obj.GetComponent<UISecondBG>().init(type,owner,titleSprite,tabSprites);
	}
}
