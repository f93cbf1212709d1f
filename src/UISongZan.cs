/*
 * Runs a confirm dialog for sending likes to a player, mirroring the egg dialog. The three count
 * toggles (1, 9, 99) and two currency toggles update state and rebuild the price text through
 * setTell. ClickOnOK sends SendSongZan with the final argument 0. ShowSongZan replaces any open
 * instance before creating a new one.
 */
using UnityEngine;

public class UISongZan : MonoBehaviour {
	public UILabel lab_tell;
	public UISprite spx_xin1;
	public UISprite spx_xin99;
	public UISprite spx_xin9;
	public UISprite spx_pay1;
	public UISprite spx_pay2;
	public Transform tran_head;
	public UILabel lab_name;
	public GameObject prefab_head;
	private long uid;
	private int pay = 0;
	private string ssex = "她";
	/// <summary>
	/// Number of likes; the handlers only set 1, 9 or 99.
	/// </summary>
	private int zan = 1;
	public void init(long uid,string name,int head,int sex,int viplevel){
		this.uid = uid;
		if(sex == 0)
			ssex = "她";
		else
			ssex = "他";
		lab_name.text = name;
		GameObject pobj = GameObject.Instantiate(prefab_head);
		pobj.transform.parent = tran_head;
		pobj.transform.localScale = new Vector3(1.2f,1.2f,1f);
		pobj.transform.localPosition = new Vector3(0,0,0);

		pobj.transform.GetComponent<HeadObj>().init(0,sex,head,viplevel,"mainheadbg");
		setTell ();
		
	}
	private void setTell(){
		// With pay 0, prices are 1000, 9000 and 95000, and 99 adds the "9.5折" note. With pay 1,
		// prices are 10, 90 and 900, and the note becomes "9折". Any other count keeps the 1-like
		// price.
		int gold = 1000;
		string unit = "欢乐豆";
		string tellsb = string.Empty;
		if(zan == 9){
			gold = 9000;
		}
		else if(zan == 99){
			gold = 95000;
			tellsb = "（9.5折）";
		}
		if(pay == 1){
			gold = 10;
			if(zan == 9){
				gold = 90;
			}
			else if(zan == 99){
				gold = 900;
				tellsb = "（9折）";
			}
			unit = "欢乐币";
		}
		lab_tell.text = "使用"+gold+unit+"给"+ssex+"点"+zan+"个赞"+tellsb;
	}
	void ClickOnXin1(){
		spx_xin1.spriteName = "icon_xuanon";
		spx_xin9.spriteName = "icon_xuanoff";
		spx_xin99.spriteName = "icon_xuanoff";
		zan = 1;
		setTell ();
	}
	void ClickOnXin9(){
		spx_xin1.spriteName = "icon_xuanoff";
		spx_xin9.spriteName = "icon_xuanon";
		spx_xin99.spriteName = "icon_xuanoff";
		zan = 9;
		setTell ();
	}
	void ClickOnXin99(){
		spx_xin1.spriteName = "icon_xuanoff";
		spx_xin9.spriteName = "icon_xuanoff";
		spx_xin99.spriteName = "icon_xuanon";
		zan = 99;
		setTell ();
	}
	void ClickOnPay1(){
		spx_pay1.spriteName = "icon_xuanon";
		spx_pay2.spriteName = "icon_xuanoff";
		pay = 0;
		setTell ();
	}
	void ClickOnPay2(){
		spx_pay2.spriteName = "icon_xuanon";
		spx_pay1.spriteName = "icon_xuanoff";
		pay = 1;
		setTell ();
	}
	public void ClickOnClose(){
		Destroy(gameObject);
	}
	public void ClickOnOK(){
		// The final 0 marks this as a like, against 1 in the egg dialog.
		HandleMessage.SendSongZan(DontDestroy.game,uid,pay,zan,0);
	}
	public static void ShowSongZan(long uid,string name,int head,int sex,int viplevel){
		GameObject pobj = GameObject.Find("UISongZan");
		if(pobj != null)Destroy(pobj);
		pobj = Instantiate(Resources.Load("Prefabs/UISongZan"))as GameObject;
		pobj.name = "UISongZan";
		pobj.transform.localScale = new Vector3(1f,1f,1f);
		pobj.transform.localPosition = new Vector3(0,0,0);
		pobj.GetComponent<UISongZan>().init(uid,name,head,sex,viplevel);
	}
}
