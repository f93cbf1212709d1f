using UnityEngine;
using game;

/// <summary>
/// Detail view of one VIP or item good (types 1 and 2, which StoreObj.ClickOnBuy sends here);
/// the store's goodInfo object. Buying takes StoreObj's path for goods priced in coins
/// (HandleMessage.SendBuyGood).
/// </summary>
public class GoodInfoObj : MonoBehaviour {

	public UISprite spx_good;
	public UILabel lab_name;
	public UILabel lab_gold;

	private MGoodObj good;
	private MainStore store;

	public void init(MainStore store, MGoodObj good){
		this.store = store;
		this.good = good;
		lab_name.text = good.name;
		spx_good.spriteName = good.img;
		// The same number the store row (StoreObj) shows: with a nonzero zhekou (tenths) that is
		// price / zhekou * 10.
		if (good.zhekou != 0) {
			lab_gold.text = (good.price / good.zhekou*10) + "";
		}else{
			lab_gold.text = good.price + "";
		}
	}

	public void ClickOnBuy(){
		HandleMessage.SendBuyGood(DontDestroy.game,good.id);
		ClickOnClose ();
	}

	public void ClickOnClose(){
		gameObject.SetActive (false);
	}
}
