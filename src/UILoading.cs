/*
 * Root of the loading scene. Start shows huanle_obj or plam_obj depending on Game.plamId, and
 * opens the login panel when bZhuXiao is set. The static flags are shared with LoadLogin and
 * MainInfo across scene loads. ShowLogin is the common way back to the login panel for Start and
 * LoadRegister. Update shows the register panel while needLogin is set.
 */
using UnityEngine;

public class UILoading : MonoBehaviour
{
    public GameObject huanle_obj;
    public GameObject plam_obj;
    public UILabel lab_tips;
    public GameObject updateApp;

    public GameObject register;
    public GameObject login;
    public static bool bNetOk;
    public static bool bReadSaveOk;
    public static bool needLogin;
    /// <summary>
    /// Set by MainInfo.ClickOnPhone before LoadScene is reloaded, and read by LoadLogin to skip the
    /// automatic login.
    /// </summary>
    public static bool bZhuXiao = false;
    string updateAppUrl;
    string tipsAdd = string.Empty;
    int oldSec = 0;
    int load = 0;
    bool loadOK = false;
    // Use this for initialization
    void Start()
    {
        if (Game.plamId >= 20)
        {
            huanle_obj.SetActive(false);
            plam_obj.SetActive(true);

        }
        else
        {
            huanle_obj.SetActive(true);
            plam_obj.SetActive(false);
        }
        if (bZhuXiao)
        {
            ShowLogin();
            login.GetComponent<LoadLogin>().setButsState(true);
        }
    }

    private void initSdk()
    {
    }
    // Update is called once per frame
    void Update()
    {
        if (loadOK)
        {
            return;
        }
        //初始化需要登录状态 
        if (needLogin)
        {
            // The register panel is activated once; after that every frame returns here, so the
            // counter below does not advance while needLogin is set.
            if (register.activeSelf)
            {
                return;
            }
            register.SetActive(true);
            return;
        }
        int nowSec = System.DateTime.Now.Second;
        if (nowSec == oldSec)
        {
            return;
        }
        load += 1;
        oldSec = nowSec;

    }

    // 初始化资源进度完成 登录游戏
    public void ShowLogin()
    {
        // Activates huanle_obj whatever Start chose from plamId.
        huanle_obj.SetActive(true);
        register.SetActive(false);
        login.SetActive(true);
        login.GetComponent<LoadLogin>().init();
    }

    //弹出有新版本提示
    public void ShowUpdateApp(string url, string tell)
    {
        // Stored for DownNewVersionButton, which opens it and then quits the app.
        updateAppUrl = url;
        updateApp.SetActive(true);
        // An empty tell keeps the prefab's own text.
        if (!string.IsNullOrEmpty(tell))
        {
            updateApp.transform.FindChild("Lab_tell").GetComponent<UILabel>().text = tell;
        }
    }
    //点击升级按钮下载新版本
    private void DownNewVersionButton()
    {
        Application.OpenURL(updateAppUrl);
        Application.Quit();
    }

    //点击跳转平台网址
    private void ClickOnUrl()
    {
        Application.OpenURL("http://www.portal.example");
    }
}
