/*
 * A two-button confirm dialog. ShowTips reuses an open dialog found by name or loads the prefab,
 * then fills it; ClickOnOk runs the action chosen by url or type and then, like Cancel, destroys
 * the dialog.
 */
using UnityEngine;
using game;

public class TipsTwoButs : MonoBehaviour {

	public UILabel lab_tell;
	public UISprite spx_but;
	
	private long id;
	private int type;
	private GameObject tun;
	private string url;

	void init(GameObject tun,int type,string tips,long id,string url,string okSpriteName){
		lab_tell.text = tips;
		this.type = type;
		this.tun = tun;
		this.id = id;
		this.url  = url;
		
		if (!string.IsNullOrEmpty (okSpriteName)) {		
			spx_but.spriteName = okSpriteName;		
		}

	}
	
	public static void ShowTips(GameObject tun,int type,string tips,long id,string url,string okSpriteName){
		GameObject obj = GameObject.Find ("TipsTwoButs");
		if (obj == null) {
			// Named so the next ShowTips finds and refills this instance instead of creating
			// another.
			obj = Instantiate (Resources.Load ("Prefabs/TipsTwoButs")) as GameObject;
			obj.name = "TipsTwoButs";
		}
		
		obj.GetComponent<TipsTwoButs>().init(tun,type,tips,id,url,okSpriteName);
		obj.transform.localScale = new Vector3(1,1,1);
		obj.transform.localPosition = new Vector3(0,0,0);
	}
	
	public static void ShowTips(GameObject tun,int type,string tips){
		// No id, no url, and the prefab's own OK sprite.
		ShowTips(tun,type,tips,0,null,null);
	}
	
	public void ClickOnOk(){	
		// A nonempty url takes precedence over type.
		if (!string.IsNullOrEmpty (url)) {	
			Application.OpenURL(url);		
		}else if(type == 1){
			
			// Types 1, 2, 3 and 7 call into a component on tun, so tun must carry FamilyObj,
			// LoadLogin or UIQianShou to match.
			tun.GetComponent<FamilyObj>().ClickOnTiChuOk();
			
		}else if(type == 2){
			
			tun.GetComponent<FamilyObj>().ClickOnYiJiaoOk();
			
		}else if(type == 3){
			
			tun.GetComponent<LoadLogin>().ClickOnYiJiaoOk();
			
		}else if(type == 4){
			
			// Types 4 and 8 send the stored id.
			HandleMessage.SendTwoButChoiseOk(DontDestroy.game,id);
			
		}else if(type == 5){
			
			HandleMessage.sendMsg(DontDestroy.game, 10, 16, null);
			
		}else if(type == 6){	
			
			MainStore.ShowStore(2);
			
		}else if(type == 7){
			
			tun.GetComponent<UIQianShou>().ClickFenShouOk();
			
		}else if(type == 8){
			HandleMessage.SendDoOther(DontDestroy.game,id,7);
		}
		
		// Runs after every branch, including types with no action.
		ClickOnCancel ();
	
	}
	
	public void ClickOnCancel(){
		Destroy (this.gameObject);		
	}

}
