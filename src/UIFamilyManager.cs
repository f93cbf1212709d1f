/*
 * Family management window, opened only when none is already open. It renames the family and
 * toggles automatic enrolment (autoBM). On confirmation it sends message (30, 18), then closes
 * itself and the family window. The confirmation tip panel is shown by ClickOnJC and hidden by
 * ClickOnJCCancel or init.
 */
using System;
using UnityEngine;

public class UIFamilyManager : MonoBehaviour {
    public UIInput mInput;
    public GameObject obj_tips;
    public UISprite spx_auto;

    public void submit()
    {
        // A null value sends nothing and an empty one shows a tip; any other text is sent as the
        // new name.
        if (mInput.value != null)
        {
            if (mInput.value.Length <= 0)
            {
                DontDestroy.ShowTips("请您输入新名字不能为空!");
                return;
            }
            HandleMessage.SendFamilyChangeName(DontDestroy.game, mInput.value);
		}

 



    }

    public void init()
    {
        obj_tips.SetActive(false);
        if (Game.role.family != null)
        {

                // autoBM of 1 shows "icon_xuanon"; every other value shows "icon_xuanoff".
                if (Game.role.family.autoBM == 1)
                {
                    spx_auto.GetComponent<UISprite>().spriteName = "icon_xuanon";
                }
                else
                {
                    spx_auto.GetComponent<UISprite>().spriteName = "icon_xuanoff";
                }


        }
    }
    public void ClickOnClose()
    {
        UnityEngine.Object.Destroy(this.gameObject);
    }

    public void ClickOnJC()
    {
        obj_tips.SetActive(true);
    }
    public void ClickOnJCOK()
    {
    
        HandleMessage.sendMsg(DontDestroy.game, 30, 18, null);

        this.ClickOnClose();
        // Also closes the family window, found by its name "UIFamily".
        GameObject obj = GameObject.Find("UIFamily");
        if (obj != null)
        {
            UnityEngine.Object.Destroy(obj);
        }
    }
    public void ClickOnAuto()
    {

        // The current sprite decides the new state: on becomes off and sends 0, anything else
        // becomes on and sends 1. The local autoBM is updated before the message, so
        // Game.role.family must be non-null here.
        int set = 0;
        if (spx_auto.GetComponent<UISprite>().spriteName.Equals("icon_xuanon"))
        {
            spx_auto.GetComponent<UISprite>().spriteName = "icon_xuanoff";
        }
        else
        {
            spx_auto.GetComponent<UISprite>().spriteName = "icon_xuanon";
            set = 1;
        }
       

        Game.role.family.autoBM = set;
        HandleMessage.SendSetFamilyAutoBM(DontDestroy.game, set);
    }
    public void ClickOnJCCancel()
    {
        obj_tips.SetActive(false);
    }

    public static void ShowFamilyManager()
    {
        GameObject obj = GameObject.Find("UIFamilyManager");
        if (obj != null)
        {
            return;
        }
        GameObject managerObj = UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("Prefabs/UIFamilyManager")) as GameObject;
        managerObj.name = "UIFamilyManager";
        UIFamilyManager ui = managerObj.GetComponent<UIFamilyManager>();
        ui.init();
        managerObj.transform.localScale = new Vector3(1, 1, 1);
        managerObj.transform.localPosition = new Vector3(0, 0, 0);
    }
}
