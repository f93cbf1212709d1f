/*
 * Holds two components of the player info window. InfoHeadObj is one head choice: init picks a
 * sprite by sex and head number and keeps the number, which ClickOnHead hands to
 * UIInfoHead.ChoiseHead. MainInfo drives the window: the static ShowInfo creates the UIInfo prefab
 * at most once and calls init, which fills the labels from Game.role.roleObj. Click handlers swap
 * infoMain for a single subpanel, and ClickOnBack (also bound to Escape) either closes the window
 * or refreshes it and returns to infoMain. Other clicks send HandleMessage requests.
 */
using UnityEngine;
using game.GUser;

public class InfoHeadObj : MonoBehaviour
{
    public UISprite spx_head;
    public UIInfoHead infoHead;
    int head;
    void Start()
    {
    }

    /// <summary>
    /// Sex 1 gives "icon_nan" and any other value gives "icon_nv"; the head number is appended, so
    /// sex 1 with head 3 gives "icon_nan3", the same rule MainInfo.init uses.
    /// </summary>
    public void init(int sex, int head)
    {
        string headStr = "icon_nv";
        if (sex == 1)
        {
            headStr = "icon_nan";
        }
        spx_head.spriteName = headStr + head;
        this.head = head;
    }

    void ClickOnHead()
    {
        // With no infoHead assigned, the click does nothing.
        if (infoHead != null)
        {
            infoHead.ChoiseHead(head);
        }
    }
}
public class MainInfo : MonoBehaviour
{
    public GameObject UIInfo;
    public GameObject infoMain;
    public GameObject infoHead;
    public GameObject infoPhone;
    public GameObject infoSex;
    public GameObject infoName;

    public GameObject obj_yaoqing;
    public GameObject obj_woyao;

    public GameObject infoChangeRole;

    public UILabel lab_becomevip;
    public UISprite spx_vip;

    public UILabel lab_pan;
    public UILabel lab_winRet;
    public UILabel lab_zhan;
    public UILabel lab_chou;
    public UILabel lab_jifen;
    public UILabel lab_name;
    public UILabel lab_sex;
    public UILabel lab_phone;
    public UISprite spx_head;
    public UILabel lab_change;  // 换钱
    public UILabel lab_doublelen;
    public UILabel lab_huanlejuan;
    public GameObject but_banPhone;
    public UIInput mInput;

    public UIInput input_yaoqing;
    
    public void init()
    {
        game.MRoleObj roleObj = Game.role.roleObj;
        if (roleObj == null)
        {
            return;
        }
        // Games played are wins plus losses.
        lab_pan.text = (roleObj.winNum + roleObj.falseNum) + "";
        // The win rate is in hundredths of a percent: 7 wins and 3 losses give 7000, and 1 win and
        // 2 losses give 3333.
        int per = (int)((double)roleObj.winNum / (double)(roleObj.winNum + roleObj.falseNum) * 10000);
        // A negative result is clamped to 0, so the text never shows a minus sign.
        if (per < 0)
        {
            per = 0;
        }
        // Whole percent, then two padded decimals: 705 becomes "7.05" and 3333 becomes "33.33".
        string strRet = (per / 100) + "." + (per % 100).ToString("00");
        lab_winRet.text = strRet + "%";
        lab_zhan.text = roleObj.zhanNum + "";
        lab_chou.text = roleObj.chouNum + "";
        lab_jifen.text = roleObj.jiFen + "";
        lab_name.text = roleObj.name;
        lab_doublelen.text = "剩" + roleObj.doubleNum + "局";
        lab_huanlejuan.text = roleObj.huanlejuan + "";
        mInput.label.text = roleObj.age + "";
        string strSex = "女";
        if(roleObj.sex == 1)
        {
           strSex = "男";
        }
        lab_sex.text = strSex;
        // Once a phone is saved, the bind button is hidden; ClickOnPhone uses that visibility to
        // choose its branch.
        if (Game.role.saveObj.phone != 0)
        {
            but_banPhone.SetActive(false);
            lab_phone.text = Game.role.saveObj.phone + "";
        }
        // The level shown is at least 1, so vipLev 0 shows "icon_vip1".
        int viplv = 1;
        if(Game.role.roleObj.vipLev > viplv)
        {
           viplv = Game.role.roleObj.vipLev;
        }
        spx_vip.spriteName = "icon_vip" + viplv;
        if (Game.role.roleObj.vipLenTime <= 0)
        {
            // With no VIP days left, the icon is greyed to 180/255; otherwise it is left at full
            // white.
            spx_vip.color = new Color(180.0f / 255.0f, 180.0f / 255.0f, 180.0f / 255.0f);
        }
        else
        {
            spx_vip.color = new Color(255.0f / 255.0f, 255.0f / 255.0f, 255.0f / 255.0f);
        }
        string head = "icon_nv";
        if (Game.role.roleObj.sex == 1)
        {
            head = "icon_nan";
        }
        spx_head.spriteName = head + Game.role.roleObj.head;
        if (Game.role.roleObj.vipLenTime <= 0)
        {
            lab_becomevip.gameObject.SetActive(true);
            // spx_vip must have a child named "lab_vipLenTime" on both branches.
            spx_vip.transform.FindChild("lab_vipLenTime").gameObject.SetActive(false);
        }
        else
        {
            lab_becomevip.gameObject.SetActive(false);
            spx_vip.transform.FindChild("lab_vipLenTime").gameObject.SetActive(true);
            spx_vip.transform.FindChild("lab_vipLenTime").GetComponent<UILabel>().text = "剩" + Game.role.roleObj.vipLenTime + "天";
        }
        // On iPhone, when Game.version is newer than curSevVersion, both invite objects are
        // hidden.
        if (Game.version > Game.role.curSevVersion && Application.platform == RuntimePlatform.IPhonePlayer)
        {
            obj_yaoqing.SetActive(false);
            obj_woyao.SetActive(false);
        }
        else
        {
            obj_yaoqing.SetActive(true);
            // Otherwise exactly one is shown: a taoNum of 0 shows obj_yaoqing, and any other value
            // shows obj_woyao.
            if(Game.role.roleObj.taoNum == 0)
            {
                obj_yaoqing.SetActive(true);
                obj_woyao.SetActive(false);
            }
            else
            {
                obj_yaoqing.SetActive(false);
                obj_woyao.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Closes from the top level; from a subpanel it runs init again so any changes made there show
    /// up, then shows only infoMain.
    /// </summary>
    public void ClickOnBack()
    {
        if (infoMain.activeSelf)
        {
            ClickOnClose();
        }
        else
        {
            init();
            infoMain.SetActive(true);
            infoHead.SetActive(false);
            infoSex.SetActive(false);
            infoPhone.SetActive(false);
            infoName.SetActive(false);
			infoChangeRole.SetActive(false);
        }
    }
    //点击补充负场数
    public void ClickOnXiRet()
    {
        TipsTwoButs.ShowTips(null, 6, "您可以在商城购买【负场清洗卡】快速提高胜率，是否要去商城购买呢？");
    }
    //点击洗掉臭蛋
    public void ClickOnChouDan()
    {
        TipsTwoButs.ShowTips(null, 6, "太多臭蛋会影响您的形象和限制您聊天发言，您可以在商城购买【臭蛋清洗卡】洗掉这些臭蛋，是否要去商城购买呢？");
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            ClickOnBack();
        }
    }
    public void ClickOnClose()
    {
        // Refreshes the header of the scene underneath before closing; in GameScene the UIRoom
        // object must exist, since that lookup is used directly.
        if (Application.loadedLevelName.Equals("MainScene"))
        {
            GameObject main = GameObject.Find("MainScene/Camera/UI/MainMenu");
            if (main != null)
            {
                main.GetComponent<MainMenu>().updateMainInfo();//更新主界面的数据
            }
        }
        else if (Application.loadedLevelName.Equals("GameScene"))
        {//游戏界面的
            GameObject.Find("GameScene/Camera/UI").GetComponent<UIRoom>().setMyHeadAndName();
        }

        Destroy(UIInfo);
    }
	//设置角色界面
	public void SetChangeRole(game.GUser.Msg_10_67_ body){
		// Takes the Msg_10_67_ body that matches the 10/67 request sent by ClickOnChangeRole.
		infoMain.SetActive(false);
		infoChangeRole.SetActive(true);
		infoChangeRole.GetComponent<UIInfoChangeRole>().init(body);
	}

	//点击设置角色查看
	public void ClickOnChangeRole(){
		HandleMessage.sendMsg(DontDestroy.game, 10, 67, null);
	}

    public void ClickOnHead()
    {
        infoMain.SetActive(false);
        infoHead.SetActive(true);
    }

    public void ClickOnSex()
    {
        infoMain.SetActive(false);
        infoSex.SetActive(true);
    }

    public void ClickOnHuanleJuan()
    {
        HandleMessage.SendGetTell(DontDestroy.game, 6);
    }
    
    public void ClickOnName()
    {
        UISeeOther.SeeOther(DontDestroy.game, Game.role.roleObj.uid);
    }
    public void ClickOnChangeName()
    {
        infoMain.SetActive(false);
        infoName.SetActive(true);
    }

    public void ClickOnPhone()
    {
        if (but_banPhone.activeSelf)
        {
            infoMain.SetActive(false);
            infoPhone.SetActive(true);
            infoPhone.GetComponent<UIInfoPhone>().init();
        }
        else
        {
            // 返回平台登录界面
            if (Game.plamId < 20)
            {
                UILoading.bZhuXiao = true;
                Application.LoadLevel("LoadScene");
            }
        }
    }

    public void ClickOnBecomeVIP()
    {
        // Opens store tab 1, then destroys the info window.
        MainStore.ShowStore(1);
        Destroy(UIInfo);
    }

    public void ClickOnVIP()
    {
        HandleMessage.SendGetVipTell(Game.role.roleObj.uid);
    }

    public void ClickOnDouble()
    {
        HandleMessage.SendGetTell(DontDestroy.game, 3);
    }

    public void ClickOnYaoPenYou()
    {
        HandleMessage.sendMsg(DontDestroy.game, 10, 64, null);
    }

    public void submit()
    {
        // Only inputs of up to two characters are handled: "7" is sent, "100" is silently ignored,
        // and "" fails int.Parse and shows the tip.
        if (mInput.value.Length <= 2)
        {
            if (Game.role.roleObj.age.ToString() != mInput.value)
            {
                try
                {
                    int age = int.Parse(mInput.value);
                    HandleMessage.SendChangeAge(DontDestroy.game, age);
                    // The local age, and the player's own cached seeOtherMap entry if there is
                    // one, are updated right after sending, without waiting for a reply.
                    Game.role.roleObj.age = age;
                    DontDestroy.ShowTips("修改年龄成功!");
                    if (Game.role.seeOtherMap != null && Game.role.seeOtherMap.ContainsKey(Game.role.roleObj.uid))
                    {
                        Game.role.seeOtherMap[Game.role.roleObj.uid].age = age;
                    }
                }
                catch (System.Exception)
                {
                    DontDestroy.ShowTips("请您输入0-99的数字年龄");
                }
            }
        }
    }

    public void submityaoqing()
    {
        // An empty invite input is ignored; otherwise it must be exactly 11 characters that
        // long.Parse accepts.
        if (!string.IsNullOrEmpty(input_yaoqing.value))
        {
            try
            {
                if (input_yaoqing.value.Length != 11)
                {
                    DontDestroy.ShowTips("请您输入11位手机号码");
                    return;
                }
                long phone = long.Parse(input_yaoqing.value);
                HandleMessage.SendSetYaoQing(DontDestroy.game, phone);
            }
            catch (System.Exception)
            {
                DontDestroy.ShowTips("请您输入11位手机号码");
            }
        }

    }


    public static void ShowInfo()
    {
        if (Game.role.roleObj == null)
        {
            return;
        }
        // An existing "UIInfo" object blocks a second window, and the rename below is what lets
        // this Find catch it next time.
        GameObject info = GameObject.Find("UIInfo");
        if (info != null)
        {
            return;
        }
        info = Instantiate(Resources.Load("Prefabs/UIInfo")) as GameObject;
        info.name = "UIInfo";
        info.transform.Find("Camera/UI/MainInfo").GetComponent<MainInfo>().init();
    }
}
