/*
 * Shows up to three tip lines, then hides them all, and this object too, once more than six
 * seconds pass without a new tip.
 */
using UnityEngine;
using System;

public class GameZhanTips : MonoBehaviour {
	public UILabel lab_tips0;
	public UILabel lab_tips1;
	public UILabel lab_tips2;
	long showTime = 0;
	public void addTips(string tips) {
		showTime = DateTime.Now.Ticks;
		UILabel lab = lab_tips0;
		if(lab_tips0.gameObject.activeSelf) {
			lab = lab_tips1;
			if(lab_tips1.gameObject.activeSelf) {
				// When all three labels are already shown, the third one is overwritten.
				lab = lab_tips2;
			}
		}
		lab.gameObject.SetActive(true);
		lab.text = tips;
	}

	void Update() {
		if(showTime==0) {
			return;
		}
		long nowTime = DateTime.Now.Ticks;
		// A tick is 100 ns, so dividing by 10,000,000 gives whole seconds.
		int sss = (int)((nowTime-showTime)/(1000*1000*10));
		if(sss>6) {
			lab_tips0.gameObject.SetActive(false);
			lab_tips1.gameObject.SetActive(false);
			lab_tips2.gameObject.SetActive(false);
			gameObject.SetActive(false);
		}
	}
}
