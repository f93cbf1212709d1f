/*
 * Builds a task list from Game.role.taskList in Start, one TaskObj row per task, and then re-lays
 * out the grid. ShowTask does not create the panel; it only sends one request when the list is
 * null and another when it is loaded.
 */
using UnityEngine;

public class UITask : MonoBehaviour {
	public Transform listTran;
	public GameObject TaskObjPrefab;
	void Start () {
		// With no task list, the panel stays empty.
		if(Game.role.taskList == null)return;
		for(int i = 0;i<Game.role.taskList.Count;i++){
			game.Task task = Game.role.taskList[i];
			GameObject pobj = GameObject.Instantiate(TaskObjPrefab);
			pobj.transform.parent = listTran;
			pobj.transform.localScale = new Vector3(1f,1f,1f);
			if(pobj!=null)
			pobj.GetComponent<TaskObj>().init(this,task);
		}
		listTran.GetComponent<UIGrid>().repositionNow = true;
	}
	public void ClickOnClose(){
		UnityEngine.Object.Destroy(gameObject);
	}
	public void ClickOnVip(){
		MainStore.ShowStore(1);
	}
	public static void ShowTask(){
		if(Game.role.taskList == null){
			HandleMessage.sendMsg(DontDestroy.game, 10, 31, null);
		}
		else{
			HandleMessage.sendMsg(DontDestroy.game, 10, 32, null);
		}

	}
}
