using UnityEngine;
using System.Collections;

/// <summary>
/// Bean counter: shows the player's beans, and the change "+N" or "-N" next to them for a short time.
/// </summary>
public class GoldObj : MonoBehaviour {

	public UILabel lab_dou;
	public UILabel lab_add;

	void Update(){
		if (Game.role.roleObj != null) {
			lab_dou.text = Game.role.roleObj.huanLeDou + "";
		}
	}

	private int showId = 0;

	public void ShowAddGold(int dou){
		if (dou == 0) {
			return;
		}
		if (dou > 0) {
			lab_add.text = "+" + dou;
		} else {
			lab_add.text = "" + dou;
		}
		lab_add.gameObject.SetActive(true);
		// Each call restarts the 2 s; an older timer finds a newer id and leaves the label alone.
		showId++;
		StartCoroutine(hideAddGold(showId));
	}

	private IEnumerator hideAddGold(int id){
		yield return new WaitForSeconds(2f);
		if (id == showId) {
			lab_add.gameObject.SetActive(false);
		}
	}
}
