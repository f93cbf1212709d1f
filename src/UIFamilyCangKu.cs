/*
 * Family warehouse donation window. ShowCangKu opens it only when none is already open. It shows
 * the family's bean balance and sends the typed amount as a donation.
 */
using System;
using UnityEngine;

public class UIFamilyCangKu : MonoBehaviour {
    public UIInput mInput;
    public UILabel lab_dou;

    public void submit()
    {
        // Empty input does nothing.
        if (!string.IsNullOrEmpty(mInput.value))
        {
            try
            {
                // Zero or negative amounts show one tip. Text that is not an int, including values
                // beyond int range, lands in the catch and shows another.
                if (int.Parse(mInput.value) <= 0)
                {
                    DontDestroy.ShowTips("请您输入大于0的数字");
                    return;
                }
                int dou = int.Parse(mInput.value);
                HandleMessage.SendFamilyJuanZeng(DontDestroy.game, dou);
            }
            catch (Exception)
            {
                DontDestroy.ShowTips("请您输入捐献豆豆数额");
            }
        }
    }
    public void init()
    {
        if (Game.role.family != null)
        {
            lab_dou.text = "欢乐豆:" + Game.role.family.dou;
        }
    }
    public void ClickOnClose()
    {
        UnityEngine.Object.Destroy(this.gameObject);
    }

    public static void ShowCangKu()
    {
        // If a window named "UIFamilyCangKu" already exists, the call does nothing.
        GameObject obj = GameObject.Find("UIFamilyCangKu");
        if (obj != null)
        {
            return;
        }
        GameObject cangKuObj = UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("Prefabs/UIFamilyCangKu")) as GameObject;
        cangKuObj.name = "UIFamilyCangKu";
        UIFamilyCangKu ui = cangKuObj.GetComponent<UIFamilyCangKu>();
        ui.init();

        cangKuObj.transform.localScale = new Vector3(1, 1, 1);
        cangKuObj.transform.localPosition = new Vector3(0, 0, 0);
    }

}
