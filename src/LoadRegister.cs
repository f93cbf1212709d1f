/*
 * Runs the registration panel with an SMS code. ClickOnGetRand checks the phone, calls the
 * requestCode handler and, on "1000", locks the get-code button for 60 seconds, which Update
 * counts down. ClickOnRegister checks the phone, the password and the code, then sends the MD5
 * hash and the code to the register handler. On "1000" it saves the phone, hash, userid and
 * loginRand just as LoadLogin does, returns to the login panel through UILoading.ShowLogin, and
 * sends the game login. Escape goes back to login only while but_back is visible.
 */
using UnityEngine;
using System.Collections.Generic;

public class LoadRegister : MonoBehaviour
{
    public UILabel lab_tips;
    public UIInput input_phone;
    public UIInput input_pw;
    public UIInput input_rand;
    public GameObject but_getRand;
    public GameObject but_back;
    public UILabel lab_time;
    /// <summary>
    /// Seconds left on the get-code lockout; 0 or less means no countdown.
    /// </summary>
    long GetTime = 0;

    /// <summary>
    /// Set when the component is built and not reset when a countdown starts. If the code is
    /// requested 30 s later, the first Update sees sec = 30 and drops GetTime from 60 to 59 at
    /// once.
    /// </summary>
    long oldTime = System.DateTime.Now.Ticks;
    // Use this for initialization
    void Start()
    {
    }

    //点击注册
    public void ClickOnRegister()
    {
        string userName = input_phone.value;
        userName = userName.Replace("\n", string.Empty);
        // 检测用户名是否为空
        if (!string.IsNullOrEmpty(userName))
        {
            try
            {
                // Parsing only checks the input; the number is thrown away and the string itself
                // goes into the URL.
                long phone = long.Parse(userName);
            }
            catch (System.Exception)
            {
                DontDestroy.ShowTips("请您输入正确的11位手机号码.");
                return;

            }
            if (userName.Length != 11)
            {
                DontDestroy.ShowTips("请您输入正确的11位手机号码.");
                return;
            }
        }
        else
        {
            DontDestroy.ShowTips("请您输入正确的11位手机号码.");
            return;
        }
        string password = input_pw.value;
        password = password.Replace("\n", string.Empty);
        // 检测密码是否为空
        if (!string.IsNullOrEmpty(password))
        {
            //检测长度
            if (password.Length > 10 || password.Length < 6)
            {
                DontDestroy.ShowTips("请您输入6-10位数字或字母密码.");
                return;
            }
        }
        else
        {
            DontDestroy.ShowTips("请您输入6-10位数字或字母密码.");
            return;
        }
        string code = input_rand.value;
        code = code.Replace("\n", string.Empty);
        // 检测验证码是否为空
        if (string.IsNullOrEmpty(code))
        {
            DontDestroy.ShowTips("请您输入您手机短信收到验证码,如果没有收到验证短信,请您点击获取验证码按钮获取.");
            return;
        }

        string ipass = CommonUtils.Md5(password);
        // Unlike LoadLogin, which passes Game.gameId, the sid sent here is a fixed 1.
        string json = net.GHttp.getStrByUrl(Game.plamUrl + "&handler=register&sid=1&username=" + userName + "&password=" + ipass + "&randcode=" + code);
        // A null reply shows nothing and leaves the panel as it was.
        if (json != null)
        {
            Dictionary<string, object> dict = MiniJSON.Json.Deserialize(json) as Dictionary<string, object>;
            string replyCode = dict["code"].ToString();
            if (replyCode.Equals("1001"))
            {
                DontDestroy.ShowTips("您输入手机号码或密码不合法.");
            }
            else if (replyCode.Equals("1002"))
            {
                DontDestroy.ShowTips("该手机号已经注册过了,您可以直接用该帐号登陆游戏,如果您忘记密码请去游戏官网找回.");
            }
            else if (replyCode.Equals("1003"))
            {
                DontDestroy.ShowTips("验证码错了.");
            }
            else if (replyCode.Equals("1000"))
            {
                DontDestroy.ShowTips("恭喜您,注册成功,请妥善保管您的帐号密码,祝您游戏愉快.");
                // Looked up by its scene path, so that object must exist for the success path.
                GameObject load = GameObject.Find("LoadScene/Camera/UI");
                Dictionary<string, object> obj = dict["data"] as Dictionary<string, object>;
                string username = obj["username"].ToString();
                string token = obj["token"].ToString();
                int login = int.Parse(token);
                // The saved phone comes from the typed string, and userid comes from the server's
                // username.
                Game.role.saveObj.phone = long.Parse(userName);
                Game.role.userid =  long.Parse(username);
                Game.role.saveObj.pw = ipass;
                // These keys match LoadLogin, so its next Start finds them for the automatic
                // login.
                PlayerPrefs.SetString("data_phone", userName);
                PlayerPrefs.SetString("data_pw", ipass);
                Game.role.loginRand = login;
                // ShowLogin runs first: it hides this panel and calls LoadLogin.init, which reads
                // the saveObj values just written.
                load.GetComponent<UILoading>().ShowLogin();
                HandleMessage.SendLogin(DontDestroy.game, login);
            }
            else
            {
                DontDestroy.ShowTips("系统出错,请您稍候重试.");
            }
            Debug.Log("_______________" + replyCode);
        }
    }
    //点击获取验证码
    public void ClickOnGetRand()
    {
        string userName = input_phone.value;
        userName = userName.Replace("\n", string.Empty);
        if (!string.IsNullOrEmpty(userName))
        {
            try
            {
                long phone = long.Parse(userName);
            }
            catch (System.Exception)
            {
                DontDestroy.ShowTips("请您输入正确的11位手机号码.");
                return;

            }
            if (userName.Length != 11)
            {
                DontDestroy.ShowTips("请您输入正确的11位手机号码.");
                return;
            }
        }
        else
        {
            DontDestroy.ShowTips("请您输入正确的11位手机号码.");
            return;
        }
        // For the length of the blocking request, back is hidden and get-code cannot be clicked;
        // both come back right after, whatever the outcome.
        but_back.SetActive(false);
        but_getRand.GetComponent<BoxCollider>().enabled = false;
        string json = net.GHttp.getStrByUrl(Game.plamUrl + "&handler=requestCode&username=" + userName);
        but_getRand.GetComponent<BoxCollider>().enabled = true;
        but_back.SetActive(true);
        if (json != null)
        {
            Dictionary<string, object> dict = MiniJSON.Json.Deserialize(json) as Dictionary<string, object>;
            string code = dict["code"].ToString();
            if (code.Equals("1001"))
            {
                DontDestroy.ShowTips("请您输入正确的11位手机号码.");
            }
            else if (code.Equals("1002"))
            {
                DontDestroy.ShowTips("抱歉,系统出错,请您稍候重试.");
            }
            else if (code.Equals("1000"))
            {
                DontDestroy.ShowTips("验证码已通过手机短信发送至您手机,请您打开手机短信箱获取,注册码在20分钟内有效..");
                GetTime = 60;
                lab_time.gameObject.SetActive(true);
                // Shows the bare number at first; Update then switches to the text with the
                // seconds suffix.
                lab_time.text = GetTime.ToString();
                but_getRand.GetComponent<UISprite>().color = but_getRand.GetComponent<UIButton>().disabledColor;
                but_getRand.GetComponent<BoxCollider>().enabled = false;
            }
            else if (code.Equals("1003"))
            {
                DontDestroy.ShowTips("抱歉,封测帐号已被全部领取,请您继续关注我们官网消息,获取内测资格");
            }
            else
            {
                DontDestroy.ShowTips("系统出错,请您稍候再试.");
            }
            Debug.Log("_______________" + code);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // but_back is hidden during a code request, so Escape does nothing then.
        if (Input.GetKeyDown(KeyCode.Escape) && but_back.activeSelf)
        {
            GameObject load = GameObject.Find("LoadScene/Camera/UI");
            load.GetComponent<UILoading>().ShowLogin();
            return;
        }
        // 获取验证码倒计时
        if (GetTime <= 0)
        {
            return;
        }
        long nowTime = System.DateTime.Now.Ticks;
        // Same whole-second stepping as LoadLogin.Update; leftover fractions are dropped.
        int sec = (int)((nowTime - oldTime) / System.TimeSpan.TicksPerSecond);
        if (sec < 1)
        {
            return;
        }
        oldTime = nowTime;
        GetTime -= 1;
        lab_time.text = GetTime + "秒可重新获取";
        // At zero the label is hidden and the button's colour and collider come back.
        if (GetTime <= 0)
        {
            lab_time.gameObject.SetActive(false);
            but_getRand.GetComponent<UISprite>().color = Color.white;
            but_getRand.GetComponent<BoxCollider>().enabled = true;
        }
    }
}
