/*
 * Binds a phone number in two steps: the SMS code button checks the number and asks the portal for
 * a code, and submit checks it again and sends phone and code to the server. GetTime is the
 * countdown shared by the code request, init and Update. A successful request sets it to 60, which
 * greys out and disables the button. Update counts it down once per elapsed second and enables the
 * button again when it reaches 0.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Phone binding panel of the info screen. The SMS code is asked from the portal the way the
/// register screen does it (handler=requestCode), then phone and code go to the server (10/43).
/// </summary>
public class UIInfoPhone : MonoBehaviour
{
    public UIInput input_phone;
    public UIInput input_rand;
    public GameObject but_getRand;
    public UILabel lab_time;
    /// <summary>
    /// Seconds left before the code button works again; 0 or less means it is usable.
    /// </summary>
    long GetTime = 0;

    /// <summary>
    /// Ticks of the last countdown step; Update measures whole seconds from here and moves it
    /// forward at each step.
    /// </summary>
    long oldTime = System.DateTime.Now.Ticks;

    public void init()
    {
        input_phone.value = string.Empty;
        input_rand.value = string.Empty;
        // A countdown still running from an earlier visit keeps the button disabled.
        if (GetTime <= 0)
        {
            lab_time.gameObject.SetActive(false);
            but_getRand.GetComponent<UISprite>().color = Color.white;
            but_getRand.GetComponent<BoxCollider>().enabled = true;
        }
    }

    /// <summary>
    /// The phone as a number when the input holds exactly 11 digits, otherwise 0 after the tip.
    /// </summary>
    private long getPhone()
    {
        string userName = input_phone.value;
        userName = userName.Replace("\n", string.Empty);
        long phone = 0;
        if (!string.IsNullOrEmpty(userName))
        {
            try
            {
                // Text that is not a number throws and gets the tip, and a number that is not 11
                // characters long gets it too, so callers treat 0 as rejected.
                phone = long.Parse(userName);
            }
            catch (System.Exception)
            {
                DontDestroy.ShowTips("请您输入正确的11位手机号码.");
                return 0;
            }
            if (userName.Length != 11)
            {
                DontDestroy.ShowTips("请您输入正确的11位手机号码.");
                return 0;
            }
        }
        else
        {
            DontDestroy.ShowTips("请您输入正确的11位手机号码.");
            return 0;
        }
        return phone;
    }

    //点击获取验证码
    public void ClickOnGetRand()
    {
        long phone = getPhone();
        if (phone == 0)
        {
            return;
        }
        but_getRand.GetComponent<BoxCollider>().enabled = false;
        string json = net.GHttp.getStrByUrl(Game.plamUrl + "&handler=requestCode&username=" + phone);
        // The collider is only off around the request. A null reply shows nothing, and only a
        // "1000" reply disables the button again.
        but_getRand.GetComponent<BoxCollider>().enabled = true;
        if (json != null)
        {
            Dictionary<string, object> dict = MiniJSON.Json.Deserialize(json) as Dictionary<string, object>;
            string code = dict["code"].ToString();
            if (code.Equals("1001"))
            {
                DontDestroy.ShowTips("请您输入正确的11位手机号码.");
            }
            else if (code.Equals("1000"))
            {
                DontDestroy.ShowTips("验证码已通过手机短信发送至您手机,请您打开手机短信箱获取,注册码在20分钟内有效..");
                // Starts the 60-second wait, which Update steps down one second at a time.
                GetTime = 60;
                lab_time.gameObject.SetActive(true);
                lab_time.text = GetTime.ToString();
                but_getRand.GetComponent<UISprite>().color = but_getRand.GetComponent<UIButton>().disabledColor;
                but_getRand.GetComponent<BoxCollider>().enabled = false;
            }
            else
            {
                DontDestroy.ShowTips("系统出错,请您稍候再试.");
            }
            Debug.Log("_______________" + code);
        }
    }

    public void submit()
    {
        ClickOnSubmit();
    }

    //点击绑定
    public void ClickOnSubmit()
    {
        long phone = getPhone();
        if (phone == 0)
        {
            return;
        }
        string code = input_rand.value;
        code = code.Replace("\n", string.Empty);
        // 检测验证码是否为空
        int rand = 0;
        try
        {
            // An empty or non-numeric code throws, shows the tip and sends nothing.
            rand = int.Parse(code);
        }
        catch (System.Exception)
        {
            DontDestroy.ShowTips("请您输入您手机短信收到验证码,如果没有收到验证短信,请您点击获取验证码按钮获取.");
            return;
        }
        HandleMessage.SendBindPhone(DontDestroy.game, phone, rand);
    }

    void Update()
    {
        // 获取验证码倒计时
        if (GetTime <= 0)
        {
            return;
        }
        long nowTime = System.DateTime.Now.Ticks;
        // Integer division keeps whole seconds: 1.6 s elapsed gives 1, so one step is taken and
        // oldTime jumps to now, dropping the 0.6 s.
        int sec = (int)((nowTime - oldTime) / System.TimeSpan.TicksPerSecond);
        if (sec < 1)
        {
            return;
        }
        oldTime = nowTime;
        // At most one second is taken per frame, however long the gap was.
        GetTime -= 1;
        lab_time.text = GetTime + "秒可重新获取";
        if (GetTime <= 0)
        {
            lab_time.gameObject.SetActive(false);
            but_getRand.GetComponent<UISprite>().color = Color.white;
            but_getRand.GetComponent<BoxCollider>().enabled = true;
        }
    }
}
