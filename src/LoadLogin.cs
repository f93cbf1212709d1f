/*
 * Runs the phone-and-password login panel. Start fills the inputs from Game.role.saveObj and, when
 * a phone and a stored hash exist and UILoading.bZhuXiao is false, locks the buttons and validates
 * at once. doLogin checks the inputs and calls the platform login handler over HTTP, which returns
 * its reply in the same call. On code "1000" it saves the phone and hash, sets userid and
 * loginRand, then either sends the game login on an open socket or calls DontDestroy.initGame.
 * Update steps once a second, driving the ClickOnYouKe resend and an 8-second ClickOnLogin retry.
 */
using UnityEngine;
using System.Collections.Generic;
public class LoadLogin : MonoBehaviour
{
    public UILoading load;//父辈节点
    public UILabel lab_forget;
    public UILabel lab_tell;
    public UILabel lab_phone;
    public UILabel lab_pw;
    public UIInput input_phone;
    public UIInput input_pw;
    public GameObject but_youke;
    public GameObject but_register;
    public GameObject but_login;
    /// <summary>
    /// Seconds left before Update repeats ClickOnYouKe; 0 means off. ClickOnYouKe sets it back to 8
    /// each time, so the request repeats every 8 seconds while bZhuXiao stays false.
    /// </summary>
    private int sendLogonCount = 0;
    /// <summary>
    /// Tick of the last one-second step in Update.
    /// </summary>
    long beforTime = System.DateTime.Now.Ticks;
    /// <summary>
    /// Start of the 8-second retry window; reset after each retry and whenever a Tips object is
    /// found.
    /// </summary>
    long initTime = System.DateTime.Now.Ticks;
    bool bLoginFinsh = false;


    void Start()
    {
        // init must run first, because doLogin(0) reads input_phone and input_pw rather than
        // saveObj.
        init();
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            // On iPhone this label gets fixed contact text instead, and ClickOnForgetPW does
            // nothing there.
            lab_forget.text = "官方QQ群：1234567";
        }
        // Both a saved phone (non-zero) and a saved hash are needed; when bZhuXiao is set the
        // panel waits for a click instead.
        if (Game.role.saveObj.phone != 0 && !string.IsNullOrEmpty(Game.role.saveObj.pw) && !UILoading.bZhuXiao)
        {
            //自动登录
            LoadingManager.ShowLoading(1002, "等待帐号验证..", 0);
            setButsState(false);
            // Type 0 means a success sends SendLogin directly if the socket is already connected,
            // instead of calling initGame.
            doLogin(0);
        }
        else
        {
            setButsState(true);
        }
    }

    public void init()
    {
        // A phone of 0 means none is saved, and the input is left as it is.
        if (Game.role.saveObj.phone != 0)
        {
            lab_phone.text = Game.role.saveObj.phone.ToString();
            input_phone.value = lab_phone.text;
        }
        // The saved value is an MD5 hash, so only three asterisks are shown; doLogin treats any
        // input containing "*" as "keep the saved hash".
        if (!string.IsNullOrEmpty(Game.role.saveObj.pw))
        {
            string store = string.Empty;
            for (int i = 0; i < 3; i++)
            {
                store += "*";
            }
            lab_pw.text = store;
            input_pw.value = lab_pw.text;
            lab_tell.text = "欢迎您登录星海娱乐平台";
        }


    }

    /// <summary>
    /// The collider is what blocks clicks; the colour is only the look. A false state needs a
    /// UIButton on each button for its disabledColor.
    /// </summary>
    public void setButsState(bool state)
    {
        if (state)
        {
            but_youke.GetComponent<UISprite>().color = Color.white;
            but_youke.GetComponent<BoxCollider>().enabled = true;
            but_register.GetComponent<UISprite>().color = Color.white;
            but_register.GetComponent<BoxCollider>().enabled = true;
            but_login.GetComponent<UISprite>().color = Color.white;
            but_login.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            but_youke.GetComponent<UISprite>().color = but_youke.GetComponent<UIButton>().disabledColor;
            but_youke.GetComponent<BoxCollider>().enabled = false;
            but_register.GetComponent<UISprite>().color = but_register.GetComponent<UIButton>().disabledColor;
            but_register.GetComponent<BoxCollider>().enabled = false;
            but_login.GetComponent<UISprite>().color = but_login.GetComponent<UIButton>().disabledColor;
            but_login.GetComponent<BoxCollider>().enabled = false;

        }
    }

    public void ClickOnLogin()
    {
        //如果这时候是重新登录
        if (UILoading.bZhuXiao)
        {
            doLogin(0);
        }
        else
        {
            // A non-zero loginRand means a platform token is already held from an earlier success,
            // so HTTP validation is skipped and the game is started directly.
            if (Game.role.loginRand != 0)
            {
                GameObject.Find("DontDestroy").GetComponent<DontDestroy>().initGame();
                LoadingManager.ShowLoading(1002, "正在登录游戏..", 0);
            }
            else
            {
                // Type 1 always ends in initGame after success, never in SendLogin.
                doLogin(1);
            }
        }
    }

    public void doLogin(int loginType)
    {
        string userName = input_phone.value;
        // Newlines are stripped before the length check, so "12345678901\n" becomes 11 characters
        // and passes.
        userName = userName.Replace("\n", string.Empty);
        // Length is checked before parsing, so 11 characters that long.Parse rejects fall through
        // to the second tip.
        if (userName == null || userName.Length != 11)
        {
            DontDestroy.ShowTips("请输入您平台帐号的11位手机号码");
            return;

        }
        long phone = 0;
        try
        {
            phone = long.Parse(userName);
        }
        catch (System.Exception)
        {
            DontDestroy.ShowTips("请您输入正确11位手机号码");
            return;
        }
        long uname = phone;
        // Defaults to the saved hash; it is replaced only when the user types a password without
        // "*".
        string pw = Game.role.saveObj.pw;
        string preP = input_pw.value;
        preP = preP.Replace("\n", string.Empty);
        if (!string.IsNullOrEmpty(preP))
        {
            // Input containing "*" is taken as the mask from init, so pw stays the saved hash.
            if (preP.Contains("*"))
            {
            }
            else
            {
                // Accepted lengths run from 6 to 10 inclusive: 5 characters are rejected and 10
                // are accepted.
                if (preP == null || preP.Length < 6 || preP.Length > 10)
                {
                    DontDestroy.ShowTips("请输入您平台帐号的(6-10位)密码");
                    return;
                }
                else
                {
                    uname = phone;
                    // Only the MD5 hash is sent and later stored, not the typed text.
                    pw = CommonUtils.Md5(preP);
                }
            }
        }
        else
        {
            DontDestroy.ShowTips("输入您平台帐号的(6-10位)密码");
            return;
        }
        load.lab_tips.text = "等待平台帐号验证..";
        {
            // The query carries Game.gameId, the phone and the hash; the call blocks until a reply
            // or null.
            string json = net.GHttp.getStrByUrl(Game.plamUrl + "&handler=login&sid=" + Game.gameId + "&username=" + uname + "&password=" + pw);
            // A null reply re-enables the buttons and stops loading without showing any tip.
            if (json != null)
            {
                Dictionary<string, object> dict = MiniJSON.Json.Deserialize(json) as Dictionary<string, object>;
                string code = dict["code"].ToString();
                if (code.Equals("1000"))
                {
                    // PlayerPrefs and saveObj are written only when the values changed;
                    // LoadRegister writes the same keys.
                    if (Game.role.saveObj.phone != phone)
                    {
                        PlayerPrefs.SetString("data_phone", phone.ToString());
                        Game.role.saveObj.phone = phone;
                    }
                    if (Game.role.saveObj.pw != pw)
                    {
                        PlayerPrefs.SetString("data_pw", pw);
                        Game.role.saveObj.pw = pw;
                    }
                    Dictionary<string, object> obj = dict["data"] as Dictionary<string, object>;
                    string token = obj["token"].ToString();
                    string username = obj["username"].ToString();
                    // The server's username becomes userid, and the numeric token becomes
                    // loginRand, which turns on ClickOnLogin's direct path and the Update retry.
                    Game.role.userid = long.Parse(username);
                    int login = int.Parse(token);
                    Game.role.loginRand = login;
                    if (loginType == 0 && DontDestroy.game.socket.isConnected)
                    {
                        HandleMessage.SendLogin(DontDestroy.game, login);
                    }
                    else{
                        GameObject.Find("DontDestroy").GetComponent<DontDestroy>().initGame();
                    }
                    // On success the buttons stay locked while loading continues.
                    LoadingManager.ShowLoading(1002, "帐号验证完成,正在登录游戏.", 10);
                }
                else
                {

                    if (code.Equals("1009"))
                    {
                        // This is the only code shown as a two-button tip tied to this panel; the
                        // other codes use DontDestroy.ShowTips.
                        TipsTwoButs.ShowTips(base.gameObject, 3, "密码错误！如果您忘记了密码请您到星海娱乐官网重新设置密码！");
                    }
                    else if (code.Equals("1006"))
                    {
                        DontDestroy.ShowTips("该手机号还未注册!");
                        // 还没有注册 没有引导注册
                    }
                    else if (code.Equals("1007"))
                    {
                        DontDestroy.ShowTips("该用户帐号锁定中,请联系游戏管理员!");
                    }
                    else if (code.Equals("1003"))
                    {
                        DontDestroy.ShowTips("手机号不正确,请输入11位手机号码!");
                    }
                    else
                    {
                        DontDestroy.ShowTips("抱歉,系统出错,请您稍候尝试,code:" + code);
                    }
                    // Any code other than "1000" unlocks the buttons and stops loading so the user
                    // can try again.
                    setButsState(true);
                    LoadingManager.StopLoading();
                    Debug.Log("_______________" + code);
                }
            }
            else
            {
                setButsState(true);
                LoadingManager.StopLoading();
            }
        }
    }


    //点击忘记密码
    public void ClickOnYiJiaoOk()
    {
        // Opens the fixed password-reset page in the system browser.
        Application.OpenURL("http://www.portal.example/Ucenter/reset_pwd.jsp");
    }
    public void ClickOnForgetPW()
    {
        if (Application.platform != RuntimePlatform.IPhonePlayer)
        {
            Application.OpenURL("http://www.portal.example");
        }
    }


    //块点击游客登录
    public void ClickOnYouKe()
    {
        // Locks the buttons, sends the request on the game socket and arms the 8-second resend in
        // Update.
        setButsState(false);
        HandleMessage.SendYouKeLogin(DontDestroy.game);
        sendLogonCount = 8;
    }

    //点击注册
    public void ClickOnRegister()
    {
        // Swaps to the sibling register panel held by UILoading; UILoading.ShowLogin swaps back.
        this.gameObject.SetActive(false);
        load.register.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        // While bZhuXiao is set, both timers stand still.
        if (UILoading.bZhuXiao)
        {
            return;
        }
        long nowTime = System.DateTime.Now.Ticks;
        // Whole seconds only: a frame 1.7 s after the last step runs one step and resets
        // beforTime, so the 0.7 s is dropped rather than carried over.
        int sec = (int)((nowTime - beforTime) / System.TimeSpan.TicksPerSecond);
        if (sec < 1)
        {
            return;
        }
        beforTime = nowTime;
        if (sendLogonCount > 0)
        {
            sendLogonCount -= 1;
            if (sendLogonCount <= 0)
            {
                ClickOnYouKe();
            }
        }
        sec = (int)((nowTime - initTime) / System.TimeSpan.TicksPerSecond);
        if (sec >= 8 && Game.role.loginRand != 0)
        {
            // While UIQiangQuit exists, initTime is not reset, so the retry fires on the first
            // second after it goes away.
            GameObject qiangQuit = GameObject.Find("UIQiangQuit");
            if (qiangQuit != null)
            {
                return;
            }
            GameObject tips = GameObject.Find("Tips");
            if (tips != null)
            {
                initTime = nowTime;
                return;
            }
            // bZhuXiao is false here and loginRand is non-zero, so this call reaches initGame
            // again.
            ClickOnLogin();
            initTime = nowTime;
        }

    }
}
