/*
 * Draws a bar over a background sprite, filled in proportion to jindu over max, with an optional
 * "jindu/max" label sized from the background height.
 */
using UnityEngine;

public class JinDuObj : MonoBehaviour {
	public UISprite spx_bg;
	public UISprite spx_jindu;
	public UILabel lab_tell;
	public void setJinDu(int jindu,int max,bool bShowStr){
		if(jindu!=0){
			spx_jindu.gameObject.SetActive(true);
			// The bar is anchored at the background's left edge, so setting its width grows it to
			// the right.
			spx_jindu.transform.localPosition=new Vector3(-spx_bg.width/2f,0,0);
			spx_jindu.height=spx_bg.height-2;
			// Integer math: a background width of 200 with jindu 3 and max 4 gives 150; a jindu
			// above max is capped at the full width.
			int tempWidth=spx_bg.width*jindu/max;
			if(tempWidth>spx_bg.width){
				tempWidth=spx_bg.width;
			}
			spx_jindu.width=tempWidth;
		}else{
			spx_jindu.gameObject.SetActive(false);
		}
		if(bShowStr){
			lab_tell.gameObject.SetActive(true);
			lab_tell.text=jindu+"/"+max;
			lab_tell.fontSize=spx_bg.height-10;
		}else{
			lab_tell.gameObject.SetActive(false);
		}
	}
}
