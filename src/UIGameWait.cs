/*
 * Shows the matchmaking wait screen: optional tip text, how many players have been matched, and an
 * elapsed timer in mm:ss. ShowGameWait is the entry point; it reuses a screen already in the scene
 * by name or loads the prefab, and init resets the timer each time. Update advances the timer once
 * per full second of wall-clock time.
 */
using UnityEngine;

public class UIGameWait : MonoBehaviour
{
	public UILabel lab_tips;
	public UILabel lab_wait;
	public UILabel lab_time;
	private int waitSecond = 0;
	private long beforTime;

	public void init (string tips, int waitNum)
	{
		waitSecond = 0;
		beforTime = System.DateTime.Now.Ticks;
		if(string.IsNullOrEmpty(tips)){
			lab_tips.gameObject.SetActive(false);
		}else{
			lab_tips.gameObject.SetActive(true);
			lab_tips.text = tips;
		}
		setWaitNum (waitNum);
	}

	private void setWaitNum (int num)
	{
		lab_wait.text = "已匹配到" + num + "人";
	}

	void Update(){
		long curTime = System.DateTime.Now.Ticks;
		int passSecond = (int)((curTime - beforTime)/System.TimeSpan.TicksPerSecond);
		// Less than a full second since the last tick leaves the display unchanged.
		if(passSecond < 1){ 
			return;
		}
		// The counter gains one per tick however long the gap was, so a stall of several seconds
		// adds only one second.
		beforTime = curTime;
		setTimeText(curTime);
	}
	
	/// <summary>
	/// type 1 updates the tip, 2 the matched count, 3 both; any other value changes nothing.
	/// </summary>
	public void setUpdate(int type, string tips, int num){
		if (type == 1) {
			lab_tips.text = tips;
		} else if (type == 2 ) {
			setWaitNum (num);
		} else if (type == 3) {
			lab_tips.text = tips;
			setWaitNum (num);
		}
	}

	private void setTimeText (long curTime)
	{
		waitSecond ++;
		string tell = "";
		// Zero-pads minutes and seconds: waitSecond 75 gives "01:15", and minutes keep growing
		// past 99.
		int minte = waitSecond/60;
		if(minte < 10){
			tell += "0"+ minte;
		}else{
			tell+=minte;
		}
		int second = waitSecond % 60;
		tell += ":";
		if(second <10){
			tell += "0"+second;
		}else{
			tell+=second;
		}
		lab_time.text = "已等待时间 " + tell;
	}

	public void ClickOnCancel ()
	{
		HandleMessage.sendMsg (UIRoom.game, 50, 19, null);
	}

	public static void ShowGameWait (string tips, int waitNum)
	{
		LoadingManager.StopLoading();
		GameObject obj = GameObject.Find ("UIGameWait");
		if (obj != null) {
			obj.GetComponent<UIGameWait> ().init (tips, waitNum);
			return;
		}
		// The new object is named "UIGameWait" so later calls find and reuse it.
		obj = GameObject.Instantiate (Resources.Load ("Prefabs/UIGameWait")) as GameObject;
		obj.GetComponent<UIGameWait> ().init (tips, waitNum);
		obj.transform.localScale = new Vector3 (1, 1, 1);
		obj.transform.localPosition = new Vector3 (0, 0, 0);
		obj.name = "UIGameWait";
	}
}
