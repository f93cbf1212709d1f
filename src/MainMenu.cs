/*
 * Main menu controller. Awake appends to a shared color list. Start runs only once roleObj exists:
 * it builds the area grid, selects the area matching any pending reconnect id, clears that id, and
 * sets the tips marker. The click handlers open other windows or send requests.
 */
using UnityEngine;
using game;
using System.Collections.Generic;

public class MainMenu : MonoBehaviour {

	public MainScene mainScene;
    public Transform xuanQuGrid;
	/// <summary>
	/// Static, so every instance shares it, and each Awake appends its eight colors again.
	/// </summary>
	public static List<Color> colorList=new List<Color>();

	public GameObject obj_xiaoHuaTips;
	void Awake(){
		Color color=new Color(36/255f, 166/255f, 200/255f);
		colorList.Add(color);
		color=new Color(223/255f, 0, 39/255f);
		colorList.Add(color);
		color=new Color(255/255f, 0, 241/255f);
		colorList.Add(color);
		color=new Color(66/255f, 208/255f, 79/255f);
		colorList.Add(color);
		color=new Color(22/255f, 202/255f, 246/255f);
		colorList.Add(color);
		color=new Color(218/255f, 19/255f, 240/255f);
		colorList.Add(color);
		color=new Color(255/255f, 140/255f, 0);
		colorList.Add(color);
		colorList.Add(Color.magenta);
	}
    void Start()
	{
        if (Game.role.roleObj == null)
            return;
        xuanQuGrid.GetComponent<XuanQuManager>().initXuanQu();

		if(Game.role.reconnId!=0){
			// reconnId holds the game type in its ten-thousands: 30012 selects type 3.
			int gameType=Game.role.reconnId/10000;
			for(int i=0;i<xuanQuGrid.childCount;i++){
				UIXuanQu uiXuanQu=xuanQuGrid.GetChild(i).GetComponent<UIXuanQu>();
				if(uiXuanQu!=null && uiXuanQu.getXuanQuId()==gameType){
					uiXuanQu.ChoiseXuanQu("正在为您重连房间..");
					break;
				}
			}
			// Cleared even when no matching area is found, so the reconnect is tried once.
			Game.role.reconnId=0;
		}

		if(Game.role.bXiaoHuaTips){//小花提示
			obj_xiaoHuaTips.SetActive(true);
		}else{
			obj_xiaoHuaTips.SetActive(false);
		}
    }

	//更新主界面的信息
	public void updateMainInfo(){
		transform.FindChild("RoleInfoTop").GetComponent<RoleInfoObj>().init();
	}
	//查看个人信息
	public void ClickOnInfo(){
		MainInfo.ShowInfo();
	}
	//开心小花
	public void ClickOnKaiXin(){
		//小花数据已经请求过一次,直接显示
		if(Game.role.xiaoHuaList!=null && Game.role.xiaoHuaList.Count>0){
			HandleMessage.SendGetXiaoHuaData(1);
			//否则请求数据
		}else{
			HandleMessage.SendGetXiaoHuaData(0);
		}
	}
	//更多游戏
	public void ClickOnMoreGame(){
		// An empty reply shows a tip; otherwise the raw reply is wrapped as {"array": ...} before
		// UIMoreGame gets it.
		string s = net.GHttp.getStrByUrl("http://www.portal.example/client/user.action?handler=getMoreGames&gameid="+Game.gameId+"&plamid="+Game.plamId+"&var="+Game.version);
		if(string.IsNullOrEmpty(s)){
			DontDestroy.ShowTips("更多功能，敬请期待！");
		}else{
			s = "{\"array\": "+s+"}";
			UIMoreGame.ShowMoreGame(s);
		}
	}
	//点击签收
	public void ClickOnQianShou(){
		HandleMessage.SendGetQianShouData(DontDestroy.game);
	}
	//点击活动
	public void ClickOnHuoDong(){
		HandleMessage.sendMsg(DontDestroy.game, 10, 75, null);
	}
	//点击设置
	public void ClickOnSet(){
		MainSet.ShowMainSet();
	}
	//商城
	public void ClickOnStore(){
		MainStore.ShowStore(3);
	}
	//帮助
	public void ClickOnHelp(){
		MainHelp.ShowHelp();
	}
	//点击查看排行
	public void ClickOnTop(){
		HandleMessage.SendSeeTop(DontDestroy.game);
	}
	//点击任务
	public void ClickOnTask(){
		UITask.ShowTask();
	}
	//点击家族战
	public void ClickOnFamiyZhan(){
		//进入家族战界面
		UIFamilyZhan.ShowFamilyZhan();
	}

	public void ClickOnQuick()
	{
		// Nothing happens while logics is empty.
		if(Game.role.logics.Count==0)
		{
			return ;
		}
        Transform trans = transform.Find("UIXuanQu");
		UIXuanQu quickUI =null;
        // Picks the active area whose game type matches the saved beforqu; if none matches, it
        // falls back to the first child, active or not.
        for (int i = 0; i < trans.childCount; i++)
        {
            UIXuanQu xuanQu = trans.GetChild(i).GetComponent<UIXuanQu>();
			if(quickUI==null){
				quickUI=xuanQu;
			}
			if(xuanQu.gameObject.activeSelf &&xuanQu.getGameType()==Game.role.saveObj.beforqu){
				xuanQu.ChoiseXuanQu("正在根据您上次选区纪录匹配房间中..");
				return ;
			}
        }
		quickUI.ChoiseXuanQu("正在根据您上次选区纪录匹配房间中..");
	}

	public void ClickOnAddGold(){
		MainStore.ShowChongZhi();
	}

	public void ClickOnAddDou(){
		ClickOnStore();
	}

}
