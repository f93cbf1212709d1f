/*
 * Shows one skin in a skin list and sends buy or use requests for it. init picks the buttons from
 * ownership and from the skin currently worn; the skin's image number serves as its id for the
 * background sprite and for every request.
 */
using UnityEngine;

public class PiFuObj : MonoBehaviour {

	public UILabel lab_gold;
	public GameObject but_buy;
	public GameObject but_use;
	public UISprite spx_bg;
	public UILabel lab_name;
	public UILabel lab_tips;
	
	private int pifuId;
	public void init(game.MPiFuObj pifu){

		GameTypeManager gtm = GameObject.Find("GameScene/Camera/UI").GetComponent<GameTypeManager>();
		string name = pifu.name;

		lab_name.text = name;
		if (pifu.bHas == 1) {
			but_buy.SetActive(false);
			but_use.SetActive(true);
			
		} else {
			
			but_buy.SetActive(true);
			lab_gold.text = pifu.gold + "";
			but_use.SetActive(false);
		}

		// The worn skin gets neither button, overriding the ownership choice above.
		if (pifu.image == Game.role.roleObj.curPiFu) {
			
			but_buy.SetActive(false);
			but_use.SetActive(false);
			
		}

		pifuId = pifu.image;
		spx_bg.spriteName = "bg"+pifu.image;
		if (string.IsNullOrEmpty (pifu.tips)) {
			lab_tips.gameObject.SetActive(false);		
		} else {
			lab_tips.gameObject.SetActive(true);
			lab_tips.text = pifu.tips;
		}
	}

	public void ClickOnBuy(){
		HandleMessage.SendBuyPiFu (DontDestroy.game, pifuId);
	}

	public void ClickOnUse() {

		// Updated before ShowPifuManager, so any row init run afterwards sees this skin as worn.
		Game.role.roleObj.curPiFu = pifuId;
		HandleMessage.SendUsePiFu (DontDestroy.game, pifuId);
		HandleMessage.SendUsePiFuInRoom (UIRoom.game,pifuId);
		UIPiFu.ShowPifuManager ();
	}

}
