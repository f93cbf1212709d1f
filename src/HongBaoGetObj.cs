/*
 * Fills one list row with a player's name and coin amount, marks it max or min, and on a name
 * click opens that player's profile and destroys the passed obj_more.
 */
using UnityEngine;

public class HongBaoGetObj : MonoBehaviour {
	public UILabel lab_name;
	public UILabel lab_gold;
	public GameObject obj_max;
	public GameObject obj_min;
	private long uid;
	private GameObject obj_more;
	public void init(long uid,int gold,string name,bool max,bool min,GameObject obj_more){
		this.obj_more=obj_more;
		this.uid=uid;
		lab_gold.text=gold+"币";
		lab_name.text=name;
		// max wins over min: with both flags true, only obj_max shows.
		if(max){
			obj_max.SetActive(true);
			obj_min.SetActive(false);
		}else{
			obj_max.SetActive(false);
			if(min){
				obj_min.SetActive(true);
			}else{
				obj_min.SetActive(false);
			}
		}
	}

	public void ClickOnName(){
		UISeeOther.SeeOther(DontDestroy.game,uid);
		Destroy(obj_more);
	}
}
