using UnityEngine;
using System.Collections.Generic;

public class Tips : MonoBehaviour {

	public GameObject but_ok;
	public UILabel lab_tell;
	
	private long showTime ;
	
	private bool showButton;

	private List<string> list = new List<string> ();

	void Start(){
	

	}

	/// <summary>
	/// Keeps at most 5 queued messages, dropping the oldest one still waiting (the shown one
	/// stays); only the first one added to an empty queue is shown immediately.
	/// </summary>
	public void ShowWordTips(string tips){

		list.Add (tips);
		if (list.Count > 5) {
			list.RemoveAt(1);
		}

		if (list.Count == 1) {
			showText (tips);		
		}

	}

	private void showText(string tips){
		lab_tell.text = tips;
		showTime = System.DateTime.Now.Ticks;
		showButton = false;
		// OK stays disabled for about one second after each message so a quick tap does not
		// dismiss it unread.
		but_ok.GetComponent<UIButton> ().SetState(UIButtonColor.State.Disabled,true);
	}

	public void ClickOnButton(){
		list.RemoveAt (0);
		if (list.Count <= 0) {		
			gameObject.SetActive(false);		
		} else {
		
			showText(list[0]);		
		}
	}

	void Update(){

		if (showButton) {		
			return;		
		}

		long nowTime = System.DateTime.Now.Ticks;
		
		// Ticks divided by 10,000,000 give whole seconds; the button enables once at least 1
		// second has passed.
		int sec = (int)((nowTime - showTime) / System.TimeSpan.TicksPerSecond);

		if (sec < 1) {		
			return;		
		}

		showButton = true;
		but_ok.GetComponent<UIButton> ().SetState (UIButtonColor.State.Normal, true);
		but_ok.GetComponent<BoxCollider> ().enabled = true;
	}

}
