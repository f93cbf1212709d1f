/*
 * Fills one entry of a more-games list with a name, description and icon, and opens the entry's
 * download address when clicked. Icons are cached by address in the shared UIMoreGame.imgMap, so
 * entries with the same icon reuse one texture; on a miss a coroutine fetches it and sets the icon
 * when it arrives.
 */
using UnityEngine;
using System.Collections;

public class MoreGameObj : MonoBehaviour {

	public UILabel lab_tell;
	public UITexture tex_icon;
	public UILabel lab_name;
	private string downurl;

	private WWW  www ;

	public void init(string name,string tell,string iconurl,string downurl){
		this.downurl = downurl;
		lab_name.text = name;
		lab_tell.text = tell;
		Debug.Log ("iconurl:"+iconurl);
		Texture tex = getImage (iconurl);
		if (tex != null) {
			tex_icon.mainTexture = tex;		
		}
	}

	public void ClickOnDownload(){
		Application.OpenURL (downurl);
	}
	
	/// <summary>
	/// On a miss the coroutine only starts the request and yields, so the second lookup normally
	/// still fails and null is returned; downImg sets the icon later.
	/// </summary>
	private Texture getImage(string url){

		if (!UIMoreGame.imgMap.ContainsKey (url)) {
			
			StartCoroutine(downImg(url));
			
		}
		
		if (UIMoreGame.imgMap.ContainsKey (url)) {
			
			return UIMoreGame.imgMap[url];
			
		}
		
		
		
		return null;
		
	}
	
	private IEnumerator downImg(string url) {
		www = new WWW (url);
		
		yield return www;
		
		if (www != null && string.IsNullOrEmpty (www.error)) 
			
		{				
			Texture tex = www.texture;
			if(tex != null){
				tex_icon.mainTexture = tex;
				// Two entries may download the same url at once; the later one replaces the first.
				UIMoreGame.imgMap[url] = tex;
			}
		}
	}

}
