/*
 * Sets up and drives one card in the hand UI. init stores the card value, server index and type,
 * then shows either a joker sprite or suit and rank sprites, toggles the marker, and can attach an
 * overlay copy of obj_top. PressOnPoker hands index and type to the grandparent's UIRoomRayEvent,
 * and the select methods move the card up or down.
 */
using UnityEngine;
/*
 * 单个牌的用户交互，牌的生成
 */
public class Poker : MonoBehaviour {
	public bool isSelect;
	//花色牌的显示
	public UISprite spx_num;
	public UISprite spx_hua;
	public UISprite spx_gui;

	public GameObject obj_top;
	public GameObject spx_zhu;

	//对应服务端牌的标识，用于出牌的判断
	int index;
	int type;

	int num;

	//显示方式:0手牌,1底牌和分牌,4结算的底牌(init的type);出的牌用CHU
	public static class POKER_SHOW_MODE {
		public const int CHU = 2;
	}

	// Use this for initialization
	void Start () {
	
	}

	//初始化牌
	//num为牌的数字
	//index为服务端标识
	//dept层次
	public void init(int num,int index,int dept,int type,bool zhu,bool bShowBig){
		this.num=num;
		this.type=type;
		int depth = dept + 1;
		
		this.index=index;
		
		isSelect=false;
		//重置状态
		if (num==2000000||num==1000000) {
			spx_zhu.SetActive(false);
			spx_num.gameObject.SetActive(false);
			spx_hua.gameObject.SetActive(false);
			spx_gui.gameObject.SetActive(true);
			
			spx_gui.spriteName="g1";
			if (num==2000000) {			
				spx_gui.spriteName="g2";
			}
			
			spx_gui.depth = depth;
		}else{
			spx_gui.gameObject.SetActive(false);
			spx_num.gameObject.SetActive(true);
			spx_hua.gameObject.SetActive(true);
			
			
			// Suit comes from the hundreds digit mod 5 and rank from the last two digits: 412
			// gives "z4" and "he12", while 312 gives "z3" and "ho12".
			int hua=num/100%5;
			spx_hua.spriteName="z"+hua;
			spx_hua.depth = depth;
			spx_num.spriteName="ho"+(num%100);
			if (hua==4||hua==2) {			
				spx_num.spriteName="he"+(num%100);
			}
			spx_num.depth = depth;
		}
		
		//设置王牌
		if (!zhu) {
			spx_zhu.SetActive(false);
		}else{
			spx_zhu.SetActive(true);
			spx_zhu.GetComponent<UISprite>().depth = depth+1;
		}

		//扣出的牌特殊标识
		Transform tran=transform.FindChild("copy");
		if (tran != null) {
			Destroy(tran.gameObject);
		}
		
		// Only non-joker cards can get the overlay.
		if (bShowBig && num < 1000000) {		
			//显示到上层
			GameObject copy=Instantiate(obj_top);
			copy.name="copy";		
			Transform tran1=copy.transform;
			tran1.parent=transform;
			tran1.localPosition=new Vector3(0,5,0);		
			tran1.Rotate(Vector3.back*180,Space.Self);
			
			
			tran1.localScale=new Vector3(1,1,1);
		}
		
	}

	public int getCard(){
		return num;
	}

	public void PressOnPoker(){
		GetComponent<UISprite>().color=GetComponent<UIButton>().disabledColor;
		// The card's grandparent must carry UIRoomRayEvent, or this call throws.
		transform.parent.parent.GetComponent<UIRoomRayEvent>().PressFirst(index,type);
	}

	public void ChangePaiSelect(){
		//反转状态
		isSelect=!isSelect;
		doSelect();
	}

	private void doSelect(){

		if (isSelect) {		
			// A selected card rises to local y 40 and an unselected one sits at 0, keeping x and
			// z.
			transform.localPosition=new Vector3(transform.localPosition.x,40,transform.localPosition.z);
		}else{
			transform.localPosition=new Vector3(transform.localPosition.x,0,transform.localPosition.z);
		}
	}

	public void setSelect(bool select){
		this.isSelect=select;
		doSelect();
	}

	//服务端标识
	public int getIndex(){
		return index;
	}
}
