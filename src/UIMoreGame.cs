/*
 * Shows the portal's "more games" list. ShowMoreGame parses the JSON and shows a tip when there is
 * no entry. Otherwise it replaces any open panel and passes the entries to init, which builds one
 * row per object entry.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// "More games" list from the portal; icons downloaded by the rows are kept in imgMap by url.
/// </summary>
public class UIMoreGame : MonoBehaviour {

	/// <summary>
	/// Static, so downloaded icons outlive the panel and are reused the next time it opens.
	/// </summary>
	public static Dictionary<string, Texture> imgMap = new Dictionary<string, Texture>();

	public Transform listTran;
	public GameObject moreGamePrefab;

	void init(List<object> array){
		for (int i = 0; i < array.Count; i++) {
			Dictionary<string, object> entry = array[i] as Dictionary<string, object>;
			// Entries that are not JSON objects are skipped, but i still counts them, so row names
			// can have gaps.
			if (entry == null) {
				continue;
			}
			GameObject obj = Instantiate(moreGamePrefab);
			obj.name = "moregame" + i;
			obj.transform.parent = listTran;
			obj.transform.localScale = new Vector3(1,1,1);
			obj.GetComponent<MoreGameObj>().init(getStr(entry,"name"),getStr(entry,"tell"),getStr(entry,"iconurl"),getStr(entry,"downurl"));
		}
		listTran.GetComponent<UIGrid>().repositionNow = true;
	}

	private string getStr(Dictionary<string, object> entry,string key){
		// A missing or null field becomes an empty string rather than throwing.
		if (entry.ContainsKey(key) && entry[key] != null) {
			return entry[key].ToString();
		}
		return string.Empty;
	}

	public void ClickOnClose(){
		Destroy(gameObject);
	}

	/// <summary>
	/// json is {"array": [...]}, one object per game with name, tell, iconurl and downurl.
	/// </summary>
	public static void ShowMoreGame(string json){
		Dictionary<string, object> dict = MiniJSON.Json.Deserialize(json) as Dictionary<string, object>;
		List<object> array = null;
		if (dict != null && dict.ContainsKey("array")) {
			array = dict["array"] as List<object>;
		}
		// A missing or empty array leaves any panel already open untouched.
		if (array == null || array.Count == 0) {
			DontDestroy.ShowTips("更多功能，敬请期待！");
			return;
		}
		GameObject pobj = GameObject.Find("UIMoreGame");
		if (pobj != null) {
			// Destroy takes effect at the end of the frame, so for a moment the old panel and the
			// new one share the same name.
			Destroy(pobj);
		}
		pobj = Instantiate(Resources.Load("Prefabs/UIMoreGame")) as GameObject;
		pobj.name = "UIMoreGame";
		pobj.transform.localScale = new Vector3(1,1,1);
		pobj.transform.localPosition = new Vector3(0,0,0);
		pobj.GetComponent<UIMoreGame>().init(array);
	}
}
