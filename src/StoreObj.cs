/*
 * Shows one store good and routes a click on it to the matching purchase path. Type 3 goods are
 * paid with real money and priced in hundredths, type 2 goods show their image over a framed
 * background, and a nonzero zhekou switches the badge to the discount style with the original
 * price.
 */
using UnityEngine;
using game;
public class StoreObj : MonoBehaviour {

	public UISprite spx_icon;
	public UISprite spx_gold;
	public UILabel lab_gold;
	public UILabel lab_name;
	public UISprite spx_mtype;
	public UISprite spx_good;
	
	public UILabel lab_zhekou;
	
	private MGoodObj good;
	private MainStore store;
	// Use this for initialization
	void Start () {
		
	}
	
	public void init(MainStore store, MGoodObj good){
		this.store = store;
		this.good = good;
		
		spx_icon.spriteName = "icon_dou";
		
		if (good.type == 3) {
			spx_icon.spriteName = "icon_gold";		
		}
		
		if (good.type == 3) {
			spx_gold.spriteName = "icon_yuan";
			
			// The price is stored in hundredths: 600 shows 6 beside the yuan icon.
			lab_gold.text = (good.price / 100) + "";
			
		}else{
			
			spx_gold.spriteName = "icon_gold";
			
			lab_gold.text = good.price + "";
			
		}
		
		lab_name.text = good.name;
		lab_zhekou.gameObject.SetActive (false);
		if (good.mtype > 0 || good.zhekou != 0) {
			
			spx_mtype.gameObject.SetActive(true);	
			
			string spx = "icon_mtype" + good.mtype;			
			if (good.zhekou != 0) {
				lab_zhekou.gameObject.SetActive(true);
				spx = "icon_mtype4";
				lab_zhekou.text = "原价:"+good.price;
				// Integer arithmetic: price / zhekou truncates before the multiply by ten.
				lab_gold.text = (good.price / good.zhekou*10) + "";
				lab_zhekou.transform.GetComponentInChildren<UILabel>().text = good.zhekou+"折";
			}
			
			spx_mtype.spriteName = spx;
			
		}else{
			
			spx_mtype.gameObject.SetActive(false);
			
		}
		
		
		// Type 2 keeps the frame sprite as the icon and shows good.img in spx_good; every other
		// type uses good.img as the icon itself.
		if (good.type == 2) {
			
			spx_icon.spriteName = "store_goodBG";
			spx_good.gameObject.SetActive(true);
			spx_good.spriteName = good.img;
			
		}else{
			
			spx_good.gameObject.SetActive(false);
			
			spx_icon.spriteName = good.img;
			
		}
		


		
	}
	

	
	public void ClickOnBuy(){
		// Type 0 is bought directly through the server, type 3 through a payment path, and every
		// other type only opens its info panel.
		if (good.type == 0 || good.type == 3) {
			if(good.type == 3){
				if(Application.platform == RuntimePlatform.IPhonePlayer){
					// On iPhone, when the client version is not newer than the server's, the
					// in-game pay dialog opens in mode 1; otherwise the App Store purchase runs.
					if(Game.version <= Game.role.curSevVersion){
						UIIosPay.ShowIOSPay(store,good,1); 
					}else{
						store.AppStoreBuyByGoodId(good.id);
					}
				}else{
					// Whole yuan, passed in the payment parameters.
					int money = good.price/100;
					string para = "money="+money+"&gameId=1"+"&ip="+Game.role.saveObj.phone+"&plamId="+Game.plamId;

					if(Game.plamId >= 20 && (Game.role.androidMyPay == 0 || (Game.role.androidMyPay == 2 && money < 10))){
					}else if(Game.role.androidMyPay == 5){
						string url = "http://pay.example/Ucenter/alipay.action?handler=pay&"+para; 
						Application.OpenURL(url);
					}else{
						UIIosPay.ShowIOSPay(store,good,0); 
					}

				}
			}else{
				HandleMessage.SendBuyGood(DontDestroy.game,good.id);
			}
		} else {	
			store.ShowGoodInfo (good);
		}
	}
	
}
