/*
 * One tab header of a UISecondBG panel. It shows a title sprite in normal or selected style, gives
 * the first tab its own background sprites, and reports its index to the panel when clicked.
 */
using UnityEngine;

public class TitleObj : MonoBehaviour {
	
	public UISprite spx_bg1;
	public UISprite spx_bg;
	public UISprite spx_title;
	public UISprite spx_title1;
	
	private UISecondBG bg;
	
	private int index;
	
	public void init(UISecondBG bg,string title,int index,bool bClick){
		this.bg = bg;
		this.index = index;
		spx_title.spriteName = title;
		// The selected-style title sprite is the name with 1 appended, e.g. tab_a becomes tab_a1.
		spx_title1.spriteName = title+1;
		
		setBClick (bClick);
		if (index == 0) {
			
			spx_bg.spriteName = "title_butfirst";
			spx_bg1.spriteName = "title_butfirst1";
			
		}else{
			
			spx_bg.spriteName = "title_but";
			spx_bg1.spriteName = "title_but1";
			
		}
	}
	
	/// <summary>
	/// Selected shows spx_bg1, otherwise spx_bg; MakePixelPerfect is applied to the matching title
	/// sprite.
	/// </summary>
	public void setBClick(bool bClick){
		
		if (bClick) {
			
			spx_bg.gameObject.SetActive(false);
			spx_bg1.gameObject.SetActive(true);
			spx_title1.MakePixelPerfect();
			
		}else{
			
			spx_bg.gameObject.SetActive(true);
			spx_bg1.gameObject.SetActive(false);
			spx_title.MakePixelPerfect();
		}
		
	}
	
	public void ClickOnTitle(){
		
		bg.ClickOnTitle (index);
		
	}
}
