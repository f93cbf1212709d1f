/*
 * Purchase popup for one goods item. ShowIOSPay reuses the object named UIIosPay or builds one
 * from the prefab, then init shows one of two panels and fills in the coin and price labels. Each
 * button works from the store and good that init saved. Closing destroys the popup, so the next
 * ShowIOSPay builds it again.
 */
using UnityEngine;
using game;

public class UIIosPay : MonoBehaviour {
    public UILabel lab_gold;
    public UILabel lab_yuan;
    MGoodObj good;
    MainStore store;
    public GameObject obj_ios;
    public GameObject obj_other;
    void init(MainStore store, MGoodObj good, int type)
    {
        // A type of 1 shows the iOS panel; every other value shows the alternative payment panel.
        if (type == 1)
        {
            obj_ios.SetActive(true);
            obj_other.SetActive(false);
        }
        else
        {
            obj_ios.SetActive(false);
            obj_other.SetActive(true);
        }

        this.store = store;
        this.good = good;
        lab_gold.text = "购买：" + good.num + "币";
        lab_yuan.text = "价格：" + (good.price / 100) + "元";
    }
    public void ClickOnPayAppay()
    {
        store.AppStoreBuyByGoodId(good.id);
        ClickOnClose();
    }

    public void ClickOnPayAli()
    {
        // The price is divided by 100 for the money parameter, and the saved phone number is sent
        // as ip.
        string wap = "money=" + good.price / 100 + "&gameId=1"
            + "&ip=" + Game.role.saveObj.phone + "&plamId=" + Game.plamId;
        string url = "http://pay.example/Ucenter/alipay.action?handler=pay&" + wap;
        Application.OpenURL(url);
        ClickOnClose();
    }

    public void ClickOnPayObnoNex()
    {
        // Unlike the other pay buttons, this one leaves the popup open.
        MainStore.ClickOnPayUrl();
    }
    public void ClickOnClose()
    {
        Destroy(gameObject);
    }
    public static void ShowIOSPay(MainStore store, MGoodObj good, int type)
    {
        GameObject objBtnSound = GameObject.Find("UIIosPay");
        if (objBtnSound == null)
        {
            objBtnSound = Instantiate(Resources.Load<GameObject>("Prefabs/UIIosPay")) as GameObject;
            objBtnSound.name = "UIIosPay";
        }

        objBtnSound.GetComponent<UIIosPay>().init(store, good, type);

        objBtnSound.transform.localPosition = new Vector3(0, 0, 0);
        objBtnSound.transform.localScale = new Vector3(1f, 1f, 1f);
    }
}
