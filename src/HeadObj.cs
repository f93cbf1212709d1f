using UnityEngine;

/// <summary>
/// Avatar widget: head sprite, VIP badge and background. A click opens the player's profile
/// (uid 0 means no click-through), or, with click type 1, goes to the event target instead.
/// </summary>
public class HeadObj : MonoBehaviour {

	public enum EVENT_TYPE {
		OtherPlayObj,	//桌上的玩家,点击交给PlayObj处理
	}

	public UISprite spx_head;
	public UISprite spx_vip;
	public UISprite spx_bg;

	private long uid;
	private GameObject target;
	private EVENT_TYPE eventType;
	//0:按uid查看资料 1:交给target处理
	private int clickType = 0;

	public void init(long uid,int sex,int head,int vipLevel,string bgSprite){
		this.uid = uid;
		string headStr = "icon_nv";
		if (sex == 1) {
			headStr = "icon_nan";
		}
		spx_head.spriteName = headStr + head;

		if (vipLevel > 0) {
			spx_vip.gameObject.SetActive(true);
			spx_vip.spriteName = "icon_vip" + vipLevel;
		} else {
			spx_vip.gameObject.SetActive(false);
		}

		// An empty background name leaves the head without its own frame.
		if (string.IsNullOrEmpty (bgSprite)) {
			spx_bg.gameObject.SetActive(false);
		} else {
			spx_bg.gameObject.SetActive(true);
			spx_bg.spriteName = bgSprite;
		}
	}

	public void setEventType(GameObject target,EVENT_TYPE type){
		this.target = target;
		this.eventType = type;
	}

	public void setClickType(int type){
		this.clickType = type;
	}

	public void ClickOnHead(){
		if (clickType == 1 && target != null) {
			if (eventType == EVENT_TYPE.OtherPlayObj) {
				target.GetComponent<PlayObj>().ClickOnHead();
			}
			return;
		}
		if (uid != 0) {
			UISeeOther.SeeOther(DontDestroy.game,uid);
		}
	}
}
