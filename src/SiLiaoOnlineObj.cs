/*
 * One row in the online-friends picker: clicking it makes that friend the current chat target in
 * UISiLiao and closes the whole picker window.
 */
using UnityEngine;
using game;
public class SiLiaoOnlineObj : MonoBehaviour {

	private MFriendObj fobj;
	public UILabel lab_name;

	private UISiLiao uiSiLiao;
	private UISiLiaoOnline uiOnline;

	public void init(MFriendObj fobj,UISiLiao uiSiLiao,UISiLiaoOnline uiOnline){
	
		this.fobj = fobj;
		lab_name.text = " @ "+fobj.name;
		this.uiSiLiao = uiSiLiao;
		this.uiOnline = uiOnline;
	}

	public void ClickOnFriend(){
	
		uiSiLiao.setCurSiLiaoObj (fobj.uid, fobj.name);
		GameObject.Destroy (uiOnline.gameObject);

	}

}
