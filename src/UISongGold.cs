using UnityEngine;

/// <summary>
/// Give-coins panel opened from another player's profile: the amount typed in is sent with 20/11.
/// Coins are roleObj.gold (欢乐币); the server answers with the usual coin update.
/// </summary>
public class UISongGold : MonoBehaviour {
	public UILabel lab_tell;
	public UILabel lab_gold;
	public Transform tran_head;
	public UILabel lab_name;
	public GameObject prefab_head;
	public UIInput mInput;
	private long uid;
	private string ssex = "她";
	public void init(game.MSeeOtherObj other){
		this.uid = other.uid;
		if(other.sex == 0)
			ssex = "她";
		else
			ssex = "他";
		lab_name.text = other.name;
		GameObject pobj = GameObject.Instantiate(prefab_head);
		pobj.transform.parent = tran_head;
		pobj.transform.localScale = new Vector3(1.2f,1.2f,1f);
		pobj.transform.localPosition = new Vector3(0,0,0);

		pobj.transform.GetComponent<HeadObj>().init(0,other.sex,other.head,other.vipLevel,"mainheadbg");
		lab_tell.text = "赠送欢乐币给"+ssex;
		lab_gold.text = "欢乐币:"+Game.role.roleObj.gold;
		mInput.value = string.Empty;
	}
	public void ClickOnClose(){
		Destroy(gameObject);
	}
	public void submit(){
		ClickOnOK ();
	}
	public void ClickOnOK(){
		// Like the clan donation: a number above 0 is needed, and it may not exceed the coins the
		// player holds.
		int gold = 0;
		try{
			gold = int.Parse(mInput.value);
		}
		catch(System.Exception){
			DontDestroy.ShowTips("请您输入赠送欢乐币数额");
			return;
		}
		if(gold <= 0){
			DontDestroy.ShowTips("请您输入大于0的数字");
			return;
		}
		if(gold > Game.role.roleObj.gold){
			DontDestroy.ShowTips("您的欢乐币不足"+gold+"，不能赠送！");
			return;
		}
		HandleMessage.SendSongGold(DontDestroy.game,uid,gold);
		Destroy(gameObject);
	}
	public static void ShowSongGold(game.MSeeOtherObj other){
		GameObject pobj = GameObject.Find("UISongGold");
		if(pobj != null)Destroy(pobj);
		pobj = Instantiate(Resources.Load("Prefabs/UISongGold"))as GameObject;
		pobj.name = "UISongGold";
		pobj.transform.localScale = new Vector3(1f,1f,1f);
		pobj.transform.localPosition = new Vector3(0,0,0);
		pobj.GetComponent<UISongGold>().init(other);
	}
}
