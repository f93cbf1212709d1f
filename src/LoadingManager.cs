/*
 * A spinner overlay made once from Prefabs/Loading and found again by the object name "Loading".
 * ShowLoading reuses or creates it and resets its key, tips and timeout. Update spins it and,
 * about once a second, destroys it once the timeout has passed. StopLoadingByKey closes it only
 * when the key matches the latest ShowLoading call.
 */
using UnityEngine;
using System;

public class LoadingManager : MonoBehaviour {
	public UISprite loading;
	public UILabel lab_tips;
	
	private long startTime;
	
	private int key;

	private long oldTime=DateTime.Now.Ticks;
	private int loadTime=5;
	
	// Use this for initialization
	void Start () {

		
	}
	/**
	 *秒
	 **/
	private void init(int keys,string tips,int time)
	{
		startTime=DateTime.Now.Ticks;
		if(!loading.gameObject.activeSelf){
			loading.gameObject.SetActive(true);
		}
		key=keys;
		if(tips!=null){
			lab_tips.text=tips;
		}else{
			lab_tips.text=string.Empty;
		}
		// The timeout defaults to 5 seconds; a time of zero or less keeps that default.
		loadTime=5;
		if(time>0){
			loadTime=time;
		}
	}
	
	public void StopLoadingByKey(int keys)
	{
		if(key==keys){	
			StopLoading();
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(loading.gameObject.activeSelf)
		{
			long nowTime=DateTime.Now.Ticks;
			// oldTime limits the timeout check to roughly once a second, and the elapsed time is
			// then measured from startTime; with loadTime 20, the overlay is destroyed at the
			// first check after 21 whole seconds.
			int pass=(int)((nowTime-oldTime)/TimeSpan.TicksPerSecond);
			if(pass>=1){
				pass=(int)((nowTime-startTime)/TimeSpan.TicksPerSecond);
				if(pass>loadTime){
					StopLoading();
				}
				oldTime=nowTime;
			}
			
			float offset=Time.deltaTime*500f;
			loading.transform.Rotate(Vector3.back*offset,Space.Self);
		}
	}
	/**
	 * 停止加载
	 **/
	public static void StopLoading(){
		// The overlay is found by name, so this works without a reference, and does nothing when
		// no overlay exists.
		GameObject obj_more=GameObject.Find("Loading");
		if(obj_more!=null){
			GameObject.Destroy(obj_more);
		}
	}
	/**
	 * 加载
	 **/
	public static void ShowLoading(int key,string tips,int time){
		GameObject obj_more=GameObject.Find("Loading");
		if(obj_more==null){
			obj_more= Instantiate(Resources.Load("Prefabs/Loading")) as GameObject;
			obj_more.name="Loading";
			obj_more.transform.localScale=new Vector3(1,1,1);
		}
		obj_more.GetComponent<LoadingManager>().init(key,tips,time);
	}
}
