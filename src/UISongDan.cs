/*
 * Runs a confirm dialog for throwing eggs at a player. init stores the uid, sets the pronoun from
 * sex and draws the head. Four toggle handlers set the count (1 or 5) and the currency (pay 0 or
 * 1), and each calls setTell to rebuild the price text. ClickOnOK sends the choice through
 * SendSongZan with the final argument 1.
 */
using UnityEngine;

public class UISongDan : MonoBehaviour {
	public UILabel lab_tell;
	public UISprite spx_xin1;
	public UISprite spx_xin99;
	public UISprite spx_pay1;
	public UISprite spx_pay2;
	public Transform tran_head;
	public UILabel lab_name;
	public GameObject prefab_head;
	private long uid;
	/// <summary>
	/// Selects the price table in setTell: 0 uses the first currency and 1 the second. It is sent
	/// as-is on confirm.
	/// </summary>
	private int pay = 0;
	private string ssex = "她";
	/// <summary>
	/// Count of eggs; only 1 or 5 are set by the handlers.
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
		// Price is looked up, not multiplied. With pay 0, 1 egg costs 2000 and 5 cost 10000. With
		// pay 1, they cost 20 and 100.
		int gold = 2000;
		string unit = "欢乐豆";
		if(zan == 5){
			gold = 10000;
		}
		if(pay == 1){
			gold = 20;
			if(zan == 5){
				gold = 100;
			}
			unit = "欢乐币";
		}
		lab_tell.text = "使用"+gold+unit+"扔"+ssex+zan+"个臭蛋";
	}
	void ClickOnXin1(){
		spx_xin1.spriteName = "icon_xuanon";
		spx_xin99.spriteName = "icon_xuanoff";
		zan = 1;
		setTell ();
	}
	void ClickOnXin99(){
		spx_xin1.spriteName = "icon_xuanoff";
		spx_xin99.spriteName = "icon_xuanon";
		zan = 5;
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
		// Same request as the like dialog, told apart by the final 1.
		HandleMessage.SendSongZan(DontDestroy.game,uid,pay,zan,1);
	}
	public static void ShowSongDan(long uid,string name,int head,int sex,int viplevel){
		GameObject pobj = GameObject.Find("UISongDan");
		if(pobj != null)Destroy(pobj);
		pobj = Instantiate(Resources.Load("Prefabs/UISongDan"))as GameObject;
		pobj.name = "UISongDan";
		pobj.transform.localScale = new Vector3(1f,1f,1f);
		pobj.transform.localPosition = new Vector3(0,0,0);
		pobj.GetComponent<UISongDan>().init(uid,name,head,sex,viplevel);
	}
}
