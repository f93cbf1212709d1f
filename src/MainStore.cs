/*
 * Runs the store window. Tab clicks map to a goods type, and init filters Game.role.goodList by
 * that type and lays the matching goods out as StoreObj cards; type 4 shows the flash-sale panel
 * instead of cards. The type field records the current type, and Update uses it to refresh the
 * flash-sale countdown about once per second. The static entry points (ShowStore and its
 * shortcuts) store the requested type in saveType and send a server request, and ShowStoreUI opens
 * or reuses the "UIStore" window with that type. Which payment hint appears depends on the
 * platform, on the client version compared with the server version, and on the platform id.
 */
using System;
using System.Collections.Generic;
using game;
using UnityEngine;

public class MainStore : MonoBehaviour
{

    public static string AppId = "YOUR_APP_ID";
    public static string AppKey = "YOUR_APP_KEY"; //第三方秘钥
    public Transform listTran;
    public GameObject obj_miaosha;
    public GameObject StoreObjPrefab;
    public GameObject goodInfo;
    public UILabel lab_tips;
    public GameObject obj_zfb;
    private MyIOSPay iosPay;
    public GameObject menu;
    public GameObject noVipMenu;
    /// <summary>
    /// Holds the goods type currently shown, where 4 is the flash-sale panel. It stays 0 until init
    /// runs.
    /// </summary>
    private int type;

    //秒杀
    public UISprite spx_miaoShaGood;
    public UILabel lab_miaoShaLenTime;
    public GameObject but_miaosha;
    public Transform tran_second;
    public UILabel lab_miaoShaTell;
    /// <summary>
    /// Tick count of the last countdown refresh. Update compares against it to refresh at most
    /// about once per second.
    /// </summary>
    private long beforTime = DateTime.Now.Ticks;

    void Awake()
    {
        List<string> strList = new List<string>();
        strList.Add("icon_title_bi");
        strList.Add("icon_title_dou");
        strList.Add("icon_title_daoju");
        strList.Add("icon_title_vip");
        strList.Add("icon_title_miaosha");
        // The five tab titles are listed in the order ClickOnTitle indexes them, so tabs 0 to 4
        // map to types 3, 0, 2, 1 and 4.
        UISecondBG.AddSecondBg(3, this.tran_second, this.gameObject, "icon_title_store", strList);

        setAndroidInit();
        setIosInit();
    }

    void Update()
    {
        // The countdown runs only while the flash-sale tab is shown and flash-sale data exists.
        if (this.type != 4 || Game.role.miaosha == null)
        {
            return;
        }
        long now = DateTime.Now.Ticks;
        // DateTime ticks are 100 ns, so dividing by 10,000,000 gives whole seconds. A 1.5 s gap
        // gives 1 and triggers a refresh; a 0.9 s gap gives 0 and waits.
        int needTime = (int)((now - beforTime) / 10000000);
        if (needTime < 1)
        {
            return;
        }
        beforTime = now;
        this.setMiaoShaTimeText(now);
    }

    /// <summary>
    /// 设置倒计时
    /// </summary>
    void setMiaoShaTimeText(long curTime)
    {
        // Remaining seconds are lenTime minus the whole seconds since reveMiaoShaTime, clamped at
        // 0 below. With lenTime 3725 and 5 s elapsed, 3720 remain and the label shows "01:02:00".
        int lasTime = Game.role.miaosha.lenTime - (int)((curTime - Game.role.reveMiaoShaTime) / 10000000);
        if (lasTime <= 0)
        {
            lasTime = 0;
            // The button is enabled only once the countdown reaches zero. Checking the collider
            // first avoids resetting the button state every second.
            if (!this.but_miaosha.GetComponent<BoxCollider>().enabled)
            {
                this.but_miaosha.GetComponent<BoxCollider>().enabled = true;
                this.but_miaosha.GetComponent<UIButton>().SetState(UIButtonColor.State.Normal, true);
            }

        }
        else
        {
            if (this.but_miaosha.GetComponent<BoxCollider>().enabled)
            {
                this.but_miaosha.GetComponent<BoxCollider>().enabled = false;
                this.but_miaosha.GetComponent<UIButton>().SetState(UIButtonColor.State.Disabled, true);
            }
        }
        string endText = string.Empty;
        // Each part is padded to two digits, but hours are not wrapped, so 100 hours shows "100".
        int hour = lasTime / 60 / 60;
        if (hour < 10)
        {
            endText += "0" + hour;
        }
        else
        {
            endText += hour;
        }
        int min = (lasTime / 60) % 60;
        endText += ":";
        if (min < 10)
        {
            endText += "0" + min;
        }
        else
        {
            endText += min;
        }
        int second = lasTime % 60;
        endText += ":";
        if (second < 10)
        {
            endText += "0" + second;
        }
        else
        {
            endText += second;
        }

        this.lab_miaoShaLenTime.text = endText;
    }

    public void ClickOnMiaoSha()
    {
        HandleMessage.sendMsg(DontDestroy.game, 10, 22, null);
    }

    public void updateMiaoSha()
    {
        // The flash-sale view is rebuilt only if its tab is the one open.
        if (this.type == 4)
        {
            this.init(4);
        }
    }

    /// <summary>
    /// 初始化秒杀
    /// </summary>
    private void initMiaoSha()
    {
        if (Game.role.miaosha == null)
        {
            this.obj_miaosha.SetActive(false);
            return;
        }
        this.obj_miaosha.SetActive(true);
        this.lab_miaoShaTell.text = Game.role.miaosha.tell;
        this.spx_miaoShaGood.spriteName = Game.role.miaosha.goodImg;
        // A lenTime of 0 means the item is available now. Otherwise the button stays disabled
        // until setMiaoShaTimeText sees the countdown at zero.
        if (Game.role.miaosha.lenTime == 0)
        {
            this.but_miaosha.GetComponent<BoxCollider>().enabled = true;
            this.but_miaosha.GetComponent<UIButton>().SetState(UIButtonColor.State.Normal, true);
        }
        else
        {
            this.but_miaosha.GetComponent<BoxCollider>().enabled = false;
            this.but_miaosha.GetComponent<UIButton>().SetState(UIButtonColor.State.Disabled, true);
        }
        this.setZhiFuBaoTips();
    }

    /// <summary>
    /// type
    ///   0 普通
    ///   1 vip
    ///   2 道具
    /// </summary>
    /// <param name="type"></param>
    private void init(int type)
    {
        // If goods are not loaded, nothing changes, not even the type field.
        if (Game.role.goodList == null)
        {
            return;
        }
        // Both payment hints are hidden first, and only types 3 and 4 re-show them.
        this.lab_tips.gameObject.SetActive(false);
        this.obj_zfb.SetActive(false);
        if (type == 3 || type == 4)
        {
            this.setZhiFuBaoTips();
        }
        if (type == 4)
        {
            // Type 4 records the type and returns before the card list and title code below run.
            this.listTran.gameObject.SetActive(false);
            this.initMiaoSha();
            this.type = type;
            return;
        }
        this.obj_miaosha.SetActive(false);
        this.listTran.gameObject.SetActive(true);
        goodInfo.SetActive(false);

        List<MGoodObj> goods = new List<MGoodObj>();

        foreach (MGoodObj good in Game.role.goodList)
        {
            if (good.type == type)
            {
                goods.Add(good);
            }
        }

        // Destroy takes effect at the end of the frame, so childCount and GetChild stay stable for
        // the whole loop.
        if (this.listTran.childCount > 0)
        {
            for (int i = 0; i < this.listTran.childCount; i++)
            {
                Transform tran = this.listTran.GetChild(i);
                if (tran != null)
                {
                    GameObject.Destroy(tran.gameObject);
                }
            }
        }

        for (int i = 0; i < goods.Count; i++)
        {
            string name = "StoreObj" + i;
            Transform tran = listTran.FindChild(name);

            GameObject gameObj = GameObject.Instantiate<GameObject>(this.StoreObjPrefab);
            gameObj.name = name;
            gameObj.transform.parent = this.listTran;
            gameObj.SetActive(true);
            // Cards go in two columns at x -350 and 300, with rows 220 apart starting at y 150.
            // Card 3, for example, lands at (300, -70).
            int tempX = -350;
            if (i % 2 == 1)
            {
                tempX = 300;
            }
            int tempY = 150 - (i / 2) * 220;
            gameObj.transform.localPosition = new Vector3(tempX, tempY, 0);
            gameObj.GetComponent<StoreObj>().init(this, goods[i]);
            // Scale is reset because assigning a parent keeps the world scale.
            gameObj.transform.localScale = new Vector3(1, 1, 1);
        }

        this.type = type;

        UISecondBG sbg = this.GetComponentInChildren<UISecondBG>();

        if (sbg != null)
        {
            // This maps the type back to its tab index, the inverse of ClickOnTitle. Any unlisted
            // type falls back to index 0.
            int index = 0;
            if (type == 3)
            {
                index = 0;
            }
            else if (type == 0)
            {
                index = 1;
            }
            else if (type == 2)
            {
                index = 2;
            }
            else if (type == 1)
            {
                index = 3;
            }
            else if (type == 4)
            {
                index = 4;
            }
            sbg.setTitle(index);
        }
    }

    /// <summary>
    /// 设置充值提示
    /// </summary>
    private void setZhiFuBaoTips()
    {
        // On iPhone, the recharge entry appears only when the client version is not newer than the
        // server's curSevVersion; otherwise the tip label appears. On other platforms obj_zfb is
        // shown when plamId is below 20 or androidMyPay is 1, and otherwise it stays as the caller
        // left it.
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            this.lab_tips.gameObject.SetActive(true);
            if (Game.version <= Game.role.curSevVersion)
            {
                this.lab_tips.gameObject.SetActive(false);
                this.obj_zfb.SetActive(true);
            }
            else
            {
                this.obj_zfb.SetActive(false);
                this.lab_tips.gameObject.SetActive(true);
            }
        }
        else if (Game.plamId < 20 || Game.role.androidMyPay == 1)
        {
            this.obj_zfb.SetActive(true);
        }
    }

    //ios的初始化
    private void setIosInit()
    {
        // Only iPhone builds get MyIOSPay, and iosPay stays null everywhere else.
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            iosPay = gameObject.AddComponent<MyIOSPay>();
        }
    }


    private void setAndroidInit()
    {
    }

    /// <summary>
    /// The App Store product id of a good is its id.
    /// </summary>
    public void AppStoreBuyByGoodId(int goodId)
    {
        // This needs iosPay, which setIosInit adds only on the iPhone player.
        iosPay.buy(goodId.ToString());
    }

    public void ShowGoodInfo(MGoodObj good)
    {
        goodInfo.SetActive(true);
        goodInfo.GetComponent<GoodInfoObj>().init(this, good);
    }


    /// <summary>
    /// Index 10 closes the window, and indexes 0 to 4 select goods types.
    /// </summary>
    public void ClickOnTitle(int index)
    {
        if (index == 0)
        {
            this.init(3);
        }
        else if (index == 1)
        {
            this.init(0);
        }
        else if (index == 2)
        {
            this.init(2);
        }
        else if (index == 3)
        {
            this.init(1);
        }
        else if (index == 4)
        {
            this.init(4);
        }
        else if (index == 10)
        {
            ClickOnClose();
        }
    }

    public void ClickOnClose()
    {
        GameObject.Destroy(this.gameObject);
    }

    public void ClickOnTop1()
    {
        this.init(1);
    }

    public void ClickOnTop2()
    {
        this.init(2);
    }

    /// <summary>
    /// 点击按钮切换商品的类型:俊币
    /// </summary>
    public void ClickOnTop3()
    {
        this.init(3);
    }

    public void ClickOnTop4()
    {
        this.init(4);
    }

    public void ClickOnAddGold()
    {
        MainStore.ShowChongZhi();
    }

    public void ClickOnStoreGold()
    {
        // This uses the same version test as setZhiFuBaoTips. It opens the web pay page when the
        // client is not newer than the server, and otherwise switches to the coin tab (type 3).
        if (Game.version <= Game.role.curSevVersion)
        {
            MainStore.ClickOnPayUrl();
        }
        else
        {
            ClickOnTop3();
        }
    }

    public void ClickOnUrl()
    {
        MainStore.ClickOnPayUrl();
    }

    public static void ClickOnPayUrl()
    {
        // The web recharge page needs a non-zero phone on the role, and passes that phone and
        // plamId as query parameters. Without one, it falls back to opening the store on type 3.
        if (Game.role.roleObj != null && Game.role.roleObj.phone != 0)
        {
            Application.OpenURL("http://www.pay.example/Ucenter/recharge.jsp?ip=" + Game.role.roleObj.phone + "&gameId=1&plamId=" + Game.plamId);
        }
        else
        {
            MainStore.ShowStore(3);
        }
    }

    private static int saveType = 3;//保存一下打开商城时的商品类型 防止访问不到商城实例

    public static void ShowStoreUI()
    {
        // An open window is reused, also looking for an object named "StoreObj4". In either case
        // init receives saveType from the latest ShowStore.
        GameObject ui = GameObject.Find("UIStore");
        if (ui == null)
        {
            ui = GameObject.Find("StoreObj4");
        }
        if (ui != null)
        {
            ui.GetComponent<MainStore>().init(saveType);
            return;
        }

        // A new window is named "UIStore" so that later Find calls reuse it.
        ui = GameObject.Instantiate(Resources.Load("Prefabs/UIStore")) as GameObject;
        ui.GetComponent<MainStore>().init(saveType);
        ui.name = "UIStore";
    }

    public static void ShowStore(int type)
    {
        // The type is recorded before any request is sent. If goods were never loaded, request
        // 10/20 fetches them; otherwise SendOpenStoreHasData is sent.
        MainStore.saveType = type;
        if (Game.role.goodList == null)
        {
            HandleMessage.sendMsg(DontDestroy.game, 10, 20, null);
            return;
        }
        HandleMessage.SendOpenStoreHasData(DontDestroy.game);
    }

    public static void ShowAddDou()
    {
        MainStore.ShowStore(0);
    }

    public static void ShowBuyVIP()
    {
        MainStore.ShowStore(1);
    }

    public static void ShowChongZhi()
    {
        MainStore.ShowStore(3);
    }
}
