/*
 * Holds the player session state that UI classes read through Game.role, plus HTTP helpers and a
 * file downloader that retries. GHttp wraps blocking WebClient and HttpWebRequest calls that post
 * form-encoded bodies, two of them adding a handler header; most of them turn network errors into
 * a null or empty result. GHttpDown starts an async download in its constructor and reports
 * through public fields that callers poll: finishDown for a complete file, YiChang after repeated
 * failures.
 */
using UnityEngine;
using System.Collections.Generic;
using game;
using GFriend = game.GFriend;
using GUser = game.GUser;
using GFamily = game.GFamily;



/// <summary>
/// Session state for the logged-in player; the UI code changes it directly, for example the world
/// chat clears labaNoSeeNum when it opens.
/// </summary>
public class Role {

	public bool isLogout = false;
	public long userid;				//玩家id号
	public int loginRand = 0;
	public Dictionary<long,MSeeOtherObj> seeOtherMap = new Dictionary<long, MSeeOtherObj>();
	public List<MFriendObj> friends = new List<MFriendObj>();
	/// <summary>
	/// The messages UIWorldChat lists when it opens, in list order.
	/// </summary>
	public List<GFriend.Msg_20_7_> worldLiaoList = new List<GFriend.Msg_20_7_>();
	public Dictionary<long,GUser.Msg_10_35_> hongbaoMap = new Dictionary<long, GUser.Msg_10_35_>();
	public int reconnId;
	public MRoleObj roleObj;
	public MRoleJiLuObj roleJiLu;
	public GFamily.MFamily family;
	public GFamily.Msg_30_1_ tuiJianFamily;
	public GFamily.MFamilyTopObj familyTop;
	public GFamily.MFamilyZhan fZhan;
	public List<long> fOnlines;
	public List<MTopObj> daDanList;
	public List<MFriendObj> allFriends;
	public MRoleFriendObj roleFriendData;
	/// <summary>
	/// Zones laid out by XuanQuManager; a zone's index i here gives its card the name xuanqu(i+1).
	/// </summary>
	public List<MLogicObj> logics;
	public int expNeed = 5;
	public int curGameType;
	public int iosVipOpen;
	public long praticleColor;
	public int curSevVersion;
	public int androidMyPay;

	public GUser.Msg_10_85_ qianShouData;
	public GUser.Msg_10_44_ helpMsg;			//救济金

	public List<Task> taskList;				//任务
	public List<MXiaoHuaObj> xiaoHuaList;
	public string xiaoHuaQi;
	public string xiaoHuaTell;
	public bool bXiaoHuaTips;
	/// <summary>
	/// Like counts matched to xiaoHuaList by index, overriding each entry's zhan.
	/// </summary>
	public List<int> xiaoHuaZhanList;
	/// <summary>
	/// Ids the player has liked; the list stays null until the first like creates it.
	/// </summary>
	public List<int> hasZanList;

	public List<MPiFuObj> pifuList;
	public GUser.Msg_10_30_ topData;

	public GFriend.Msg_20_8_ chatData;

	public List<GFriend.Msg_20_7_> tmpMsgList;

	public int labaNoSeeNum;
	public int siLiaoNoSeeNum;
	public int huodonNum;

	public int familyChatNoSeeNum;
	public int familyAskNoSeeNum;

	public int expJindu;
	public int roleLevel;

	public string huodongstr;
	public string newestVer;
	public string newestUrl;
	public List<MGoodObj> goodList;

	public MMiaoShaObj miaosha;
	public long reveMiaoShaTime;

	public int familyFuLiLenTime;
	public long reveFuLiLenTime;
	public MClientSaveObj saveObj;
	
	public void saveSaveData(int[] list, long curSocre)
	{
		if (list != null) {
			string str = string.Empty;
			foreach(int id in list){
				str = str + id+"&";
			}
		}
		// Only the voice and music switches from saveObj are stored here.
		PlayerPrefs.SetInt ("openVoice", saveObj.openVoice);
		PlayerPrefs.SetInt ("openMusic", saveObj.openMusic);
	}
}

namespace net
{
	public class GHttp
	{
		public static int plamId = 1;
		private static string postUrl = "http://203.0.113.19:5000";
		private static string getUrl = string.Empty;

		public static byte[] getBytesByUrl (string url)
		{
			// A blocking download; any failure shows a tip and yields null, which getStrByUrl
			// passes on.
			try {
				System.Net.WebClient webClient = new System.Net.WebClient ();
				return webClient.DownloadData (url);
			} catch (System.Exception) {
				DontDestroy.ShowTips("网络连接失败,请您检查您的网络");
			}
			return null;
		}
	
		public static string getStrByUrl (string url)
		{
			byte[] bytes = getBytesByUrl (url);
			if (bytes == null) {
				return null;
			}
			return System.Text.Encoding.UTF8.GetString (bytes);
		}

		public static string postStr (string url, string handler , string content)
		{
			// Returns the response body, or null after a tip when the request throws.
			try {
				System.Net.WebClient MyWebClient = new System.Net.WebClient();
				//需要注意的就是POST，请求的时候，需要用到Headers，通过Headers来设置Content-Type
				MyWebClient.Headers.Add("Content-Type","application/x-www-form-urlencoded");
				//绑定头
				MyWebClient.Headers.Add("handler",handler);
				return MyWebClient.UploadString(url, content);
			} catch (System.Exception) {
				DontDestroy.ShowTips("网络连接失败,请您检查您的网络");
			}
			return null;
		}

		public static string HttpPost(string Url, string postDataStr)
		{            
			System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(Url);            
			request.Method = "POST";           
			request.ContentType = "application/x-www-form-urlencoded";            
			// ContentLength counts UTF-8 bytes, not characters: a two-character Chinese string is
			// 6 bytes.
			request.ContentLength = System.Text.Encoding.UTF8.GetByteCount(postDataStr);          
			System.IO.Stream myRequestStream = request.GetRequestStream();           
			System.IO.StreamWriter myStreamWriter = new System.IO.StreamWriter(myRequestStream, System.Text.Encoding.GetEncoding("utf-8"));            myStreamWriter.Write(postDataStr);           
			myStreamWriter.Close(); 
			return string.Empty;
		}

		public static string PostWebRequest(string postUrl, string paramData , System.Text.Encoding dataEncode)
		{
			// Any exception leaves ret empty, and that is what is returned.
			string ret = string.Empty;
			try
			{
				byte[] byteArray = dataEncode.GetBytes(paramData); //转化
				System.Net.HttpWebRequest webReq = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(new System.Uri(postUrl));            webReq.Method = "POST";            webReq.ContentType = "application/x-www-form-urlencoded";
				webReq.ContentLength = byteArray.Length;            
				System.IO.Stream newStream = webReq.GetRequestStream();

				newStream.Write(byteArray, 0, byteArray.Length); //写入参数
				newStream.Close();
				System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)webReq.GetResponse();            
				// The reply is read with the encoding passed in for the request.
				System.IO.StreamReader sr = new System.IO.StreamReader(response.GetResponseStream(), dataEncode);            
				ret = sr.ReadToEnd();
				sr.Close();
				response.Close();
				newStream.Close();
			}
			catch (System.Exception)
			{
			}
			return ret;
		}

		public static byte[] requestPost(string url, string handler , string content) {
			// Locking the shared static postUrl string makes concurrent requestPost calls run one
			// at a time.
			lock (postUrl) {
				try {
					// A null or empty url returns null before any request is made.
					if (url == null || url.Equals (string.Empty)) {
						return null;
					}
					byte[] data = System.Text.Encoding.GetEncoding ("utf-8").GetBytes (content);
					System.Net.WebClient webClient = new System.Net.WebClient ();
					//绑定头
					webClient.Headers.Add ("Content-Type", "application/x-www-form-urlencoded");
					webClient.Headers.Add ("handler", handler);
					Debug.Log (url);
					Debug.Log ("size:"+content.Length);
					byte[] rdata = webClient.UploadData (url, "POST", data);
					Debug.Log ("收到:"+rdata.Length);
					return rdata;
				} catch (System.Exception) {
					Debug.Log("requestPost请求出错");
				}
				return null;
			}
		
		}
	}
}

public class GHttpDown
{
	string url;
	string savePath;
	System.Net.WebClient webClient;
	public long down_size = 0;
	public long max_size = 0;
	public bool finishDown = false;
	public bool YiChang = false;
	int errorCount = 0;
	/// <summary>
	/// The fields are set before the download starts because the retry path uses them again.
	/// </summary>
	public GHttpDown(string _url,string _savePath){
		url = _url;
		savePath = _savePath;
		initWebClient (url,savePath);
	}

	void initWebClient (string url, string savePath)
	{
		try{
			webClient = new System.Net.WebClient();
			webClient.DownloadProgressChanged += new System.Net.DownloadProgressChangedEventHandler(webClient_DownloadProgressChanged);
			webClient.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(webClient_DownloadFileCompleted);
			webClient.DownloadFileAsync(new System.Uri(url), savePath);
		}catch{
			Debug.Log("2222");
			// The method waits 100 ms before retrying. errorCount is shared with failed
			// completions, so ten failures of either kind in total set YiChang.
			System.Threading.Thread.Sleep(100);
			errorCount++;
			if(errorCount >= 10){
				Debug.Log("1111");
				YiChang = true;
				webClient.Dispose();
			}else
				initWebClient(url,savePath);
		}
	}
	
	void webClient_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
	{
		// A finished download counts as failed unless a size was reported and all of it arrived,
		// for example 4096 of 4096 bytes. Each failure restarts the same download until errorCount
		// reaches 10.
		if(max_size == 0 || down_size != max_size){
			errorCount++;
			if(errorCount >= 10){
				Debug.Log("url"+url);
				Debug.Log("savePath"+savePath);
				YiChang = true;
				webClient.Dispose();
			}else
				initWebClient(url,savePath);
		}else{
			finishDown =true;
			webClient.Dispose();
		}
	}
	
	void webClient_DownloadProgressChanged(object sender,System.Net.DownloadProgressChangedEventArgs e)
	{
		// Holds the latest progress from WebClient; the completion handler compares the two
		// values.
		down_size = e.BytesReceived;
		max_size = e.TotalBytesToReceive;
	}
}
