/*
 * Fills one task row. Tasks numbered 20 to 29 are recharge offers with a button that opens the
 * recharge store and closes the task window; the rest show a dou, coin or membership reward and
 * either a finished mark or a progress bar.
 */
using UnityEngine;
using game;

public class TaskObj : MonoBehaviour {

	public UILabel lab_title;
	public UILabel lab_tell;
	public UILabel lab_award;
	public GameObject spx_finish;
	
	public GameObject obj_finish;
	public GameObject but_task;
	
	public GameObject obj_jindu;
	
	public GameObject obj_vipaward;
	public GameObject obj_douaward;
	public GameObject obj_goldaward;
	
	public GameObject prefab_jindu;

	private UITask uiTask;

	void Start () {
		
	}

	public void init(UITask uiTask,Task task)
	{
		this.uiTask = uiTask;
		lab_title.text = task.title;
		lab_tell.text = task.info;
		
		// Integer division puts ids 20 to 29 here, e.g. 27 / 10 = 2.
		if (task.id / 10 == 2) {
			obj_jindu.SetActive(false);
			but_task.SetActive(true);
			
			// Only task 20 offers membership; the rest of the range offer gold.
			if(task.id == 20){
				obj_vipaward.SetActive(true);
				obj_douaward.SetActive(false);
				obj_goldaward.SetActive(false);
				lab_award.text = "送会员啦！";
			}else{
				obj_vipaward.SetActive(false);
				obj_douaward.SetActive(false);
				obj_goldaward.SetActive(true);
				lab_award.text = "多充多送！";
			}
			

			spx_finish.gameObject.SetActive(false);
			
			lab_tell.transform.localPosition = new Vector3(0,-160,0);
			
		}else{
			
			obj_vipaward.SetActive(false);
			obj_douaward.SetActive(true);
			obj_goldaward.SetActive(false);
			
			but_task.SetActive(false);
			
			string award = "奖励" + task.award;
			// awardType 2 means coins, 3 means days of membership and any other value means dou;
			// award 5 with type 3 reads 奖励5天会员.
			if(task.awardType == 2){
				award = award + "欢乐币";
			}else if(task.awardType == 3){
				award = award + "天会员";
			}else{
				award = award + "豆";
			}
			
			lab_award.text = award;
			
			// finishNum at or above reqNum counts as done.
			if(task.finishNum >= task.reqNum){
				spx_finish.SetActive(true);
				obj_finish.SetActive(false);
			}else{
				
				obj_finish.SetActive(true);
				spx_finish.SetActive(false);
				
				// A new bar is created under obj_finish and sized 300 by 50 before setJinDu fills
				// it from the two counts.
				GameObject obj = GameObject.Instantiate(prefab_jindu);
				obj.transform.parent = obj_finish.transform;
				obj.GetComponent<UISprite>().width = 300;
				obj.GetComponent<UISprite>().height = 50;
				obj.transform.localScale = new Vector3(1,1,1);
				obj.transform.localPosition = new Vector3(0,0,0);
				obj.GetComponent<JinDuObj> ().setJinDu(task.finishNum,task.reqNum,true);
			}			
		}		
	}

	public void ClickOnChongZhi(){
		
		MainStore.ShowChongZhi ();
		GameObject.Destroy (uiTask.gameObject);
		
	}
}
