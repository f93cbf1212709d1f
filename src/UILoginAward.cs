using UnityEngine;
using game.GUser;

/// <summary>
/// Daily login reward popup (pushed after login): one row per day of the cycle with its beans.
/// The award is already credited by the server, so the only button closes the popup.
/// </summary>
public class UILoginAward : MonoBehaviour {

	public Transform listTran;
	public GameObject awardPrefab;

	/// <summary>
	/// has counts the days reached in a row, today included: those rows are lit, and today's
	/// (the last of them) gets the tick.
	/// </summary>
	public void init(Msg_10_7_ body){
		for (int i = 0; i < body.list.Count; i++) {
			GameObject obj = Instantiate(awardPrefab);
			obj.name = "award" + i;
			obj.transform.parent = listTran;
			obj.transform.localScale = new Vector3(1,1,1);
			int has = 0;
			if (i < body.has) {
				has = 1;
			}
			obj.GetComponent<LoginAwradObj>().init(has,i,body.list[i],i == body.has - 1);
		}
		listTran.GetComponent<UIGrid>().repositionNow = true;
	}

	public void ClickOnClose(){
		Destroy(gameObject);
	}
}
