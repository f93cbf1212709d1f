/*
 * Keeps one GSocket connection, sends message 10/5 every 15 seconds from Unity's Update, and on
 * reconnection closes the socket owned by UIRoom.game or by DontDestroy.game, chosen by this
 * instance's port and the loaded scene, then calls that owner's ReLogin. The socket comes from
 * initLoginSocket or is created lazily by the socket property from host and port. Static fields
 * hold values shared by every instance.
 */
using UnityEngine;
using System.Net.Sockets;
using System;
using ProtoBuf;

public class Game:MonoBehaviour{
	

	private GSocket gSocket;
	
	/// <summary>
	/// FromServer的玩家角色
	/// </summary>
	public static Role role = new Role();

	public static GData gData = null;
	
	/// <summary>
	/// plam url
	/// </summary>
	public static String plamUrl = "http://www.portal.example/client/user.action?sign=YOUR_SIGN_HERE" ;
	
	/// <summary>
	/// 平台ID
	/// </summary>
	public static int plamId = 3;
	
	/// <summary>
	/// 游戏客户端版本号
	/// </summary>
	public static int version = 159;
	

	
	/// <summary>
	/// 是否是强制断线
	/// </summary>
	public static bool isQiangQuit = false;

	/// <summary>
	/// 第一个游戏id
	/// </summary>
	public static int gameId = 1;
	
	/// <summary>
	/// Zero means no attempt yet, which lets the first reConnection call pass the six-second gate.
	/// </summary>
	private long beforReconnTime;//尝试重新连接的时间
	
	public String host = "www.portal.example";//服务器ip
	public int port = ServerPort;//登陆服务器的端口
	
	void Start(){

	}
	
	public void initLoginSocket(string host , int port){
		this.host = host;
		this.port = port;

		gSocket = new GSocket(this , host , port);
	}


	public GSocket getGameSocket(){
		return gSocket;
	}

	/// <summary>
	/// Reading this creates a GSocket from the current host and port when none exists, so even
	/// reConnection's port check can open one.
	/// </summary>
	public GSocket socket{
		get{
			if(gSocket == null){
				gSocket = new GSocket(this , host , port);
			}
			
			return gSocket;
		}
		set{
			gSocket = value;
		}
	}

	/// <summary>
	/// 发送心跳包
	/// </summary>
	long beforTime = System.DateTime.Now.Ticks;
	public void Update () {
		
		long nowTime = System.DateTime.Now.Ticks ; 

		// Whole seconds, truncated: 15.9 s elapsed gives 15 and sends; 14.9 s gives 14 and waits.
		int miao = (int) ( ( nowTime - beforTime ) / (TimeSpan.TicksPerSecond));
		
		int miantime = 15;
			
		if(miao < miantime){
			return;
		}
		beforTime = nowTime;
		
		HandleMessage.sendMsg (this, 10, 5 , null);
	}
	

	/// <summary>
	/// 重连
	/// </summary>
	public void reConnection(){
		if(isQiangQuit){
			return ;
		}
		
		long nowTime = System.DateTime.Now.Ticks ; 
		int miao = (int) ( ( nowTime - beforReconnTime ) / (TimeSpan.TicksPerSecond));
		// Same gate as Update with a six-second limit: a call 5 s after the last attempt returns
		// at once.
		if(beforReconnTime != 0 &&  miao < 6){
			return ;
		}
		beforReconnTime = nowTime;
		if(socket.port == LogicPort && Application.loadedLevelName.Equals("GameScene")){

			UIRoom.game.socket.close();

			GameObject.Find("GameScene/Camera/UI").GetComponent<GameTypeManager>().ReLogin();
		}else if(socket.port == ServerPort){

			DontDestroy.game.socket.close();

			GameObject.Find("DontDestroy").GetComponent<DontDestroy>().ReLogin();
		}
	}
	/// <summary>
	/// 连接成功会自动调用
	/// </summary>
	public void ConnectionSucess(){
		//连接成功
		if (this == DontDestroy.game) {
			Debug.Log("_________________MainConnectionSucess");
		
		}else{
			Debug.Log("_________________GameConnectionSucess");
		}
	}
	
	/// <summary>
	/// 游戏平到底什么游戏  棋牌游戏 还是 动物对抗 这里使用
	/// </summary>
	public static int ServerPort = 2060;
	public static int LogicPort = 2065;
}
