/*
 * Offers four gold choices, and only one can be on at a time; the sprite names hold the selected
 * state. Clicking the selected choice again clears it back to 0. Closing the panel sends the
 * choice only when one is set.
 */
using UnityEngine;

public class RoomQiYueGoldSet : MonoBehaviour {
	public UISprite spx_100;
	public UISprite spx_200;
	public UISprite spx_500;
	public UISprite spx_1000;

	int gold = 0;

	public void init() {
		gold = 0;
		spx_100.spriteName = "duoxuanoff";
		spx_200.spriteName = "duoxuanoff";
		spx_500.spriteName = "duoxuanoff";
		spx_1000.spriteName = "duoxuanoff";
	}

	public void ClickOn100() {
		// The selected state is read from the sprite name, so the sprites must stay in step with
		// gold.
		if(spx_100.spriteName=="duoxuanon") {
			init();
			return;
		}
		// The other three sprites are reset so that only one choice shows as on.
		gold=100;
		spx_100.spriteName = "duoxuanon";
		spx_200.spriteName = "duoxuanoff";
		spx_500.spriteName = "duoxuanoff";
		spx_1000.spriteName = "duoxuanoff";
	}

	public void ClickOn200() {
		if(spx_200.spriteName=="duoxuanon") {
			init();
			return;
		}
		gold=200;
		spx_100.spriteName = "duoxuanoff";
		spx_200.spriteName = "duoxuanon";
		spx_500.spriteName = "duoxuanoff";
		spx_1000.spriteName = "duoxuanoff";
	}

	public void ClickOn500() {
		if(spx_500.spriteName=="duoxuanon") {
			init();
			return;
		}
		gold=500;
		spx_100.spriteName = "duoxuanoff";
		spx_200.spriteName = "duoxuanoff";
		spx_500.spriteName = "duoxuanon";
		spx_1000.spriteName = "duoxuanoff";
	}

	public void ClickOn1000() {
		if(spx_1000.spriteName=="duoxuanon") {
			init();
			return;
		}
		gold=1000;
		spx_100.spriteName = "duoxuanoff";
		spx_200.spriteName = "duoxuanoff";
		spx_500.spriteName = "duoxuanoff";
		spx_1000.spriteName = "duoxuanon";
	}

	public void ClickOnClose() {
		this.gameObject.SetActive(false);
		// Closing with nothing picked sends no message.
		if(gold!=0) {
			HandleMessage.SendQiYueChoinse(UIRoom.game,gold);
		}
	}
}
