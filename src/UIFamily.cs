/*
 * Family window: one prefab holding a family panel and a find panel, only one of which is shown.
 * The static ShowFamily overloads are the entry points. The int form decides which request to send
 * for a family id. The MFamily form builds the window from a reply, replacing any window already
 * named "UIFamily".
 */
using System;
using UnityEngine;
using game.GFamily;

public class UIFamily : MonoBehaviour {
    public GameObject obj_family;
    public GameObject obj_find;

    public void ClickOnClose()
    {
        UnityEngine.Object.Destroy(this.gameObject);
    }

    public void updateFamilyRoles()
    {
        if (obj_family != null)
        {
            obj_family.GetComponent<Family>().updateFamilyRoles();
        }
    }



    public static void ShowFamily(MFamily family, Msg_30_1_ body)
    {
        GameObject obj = GameObject.Find("UIFamily");
        if (obj != null)
        {
            // Destroy is deferred, so the old window lingers until the frame ends while the new
            // one takes the same name.
            UnityEngine.Object.Destroy(obj);
        }
        GameObject familyObj = UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("Prefabs/UIFamily")) as GameObject;
        familyObj.name = "UIFamily";
        UIFamily ui = familyObj.GetComponent<UIFamily>();
        // A null family shows the find panel, filled from body; otherwise the family panel is
        // filled from family.
        if (family == null)
        {
            ui.obj_family.SetActive(false);
            ui.obj_find.SetActive(true);
            ui.obj_find.GetComponent<UIFindFamily>().init(body);
        }
        else
        {
            ui.obj_family.SetActive(true);
            ui.obj_find.SetActive(false);
            ui.obj_family.GetComponent<Family>().init(family);
        }
        familyObj.transform.localScale = new Vector3(1, 1, 1);
        familyObj.transform.localPosition = new Vector3(0, 0, 0);
    }
    public void ClickOnSeeGongXian()
    {
        HandleMessage.SendSeeFamilyButTell(3, Game.role.roleObj.familyId);
    }

    public static void ShowFamily(int familyId)
    {
        // Id 0 means the player's own family. With no family, the cached recommendation is shown,
        // or a find with id 0 is sent. With a cached family, message (30, 22) is sent. Otherwise
        // the own id is looked up like any other id.
        if (familyId == 0)
        {
            if (Game.role.roleObj.familyId == 0)
            {
                if (Game.role.tuiJianFamily != null)
                {
                    UIFamily.ShowFamily(null, Game.role.tuiJianFamily);
                }
                else
                {
                    HandleMessage.SendFindFamily(DontDestroy.game, 0);
                }
                return;
            }
            else if (Game.role.family != null)
            {
                HandleMessage.sendMsg(DontDestroy.game, 30, 22, null);
                return;
            }
            else
            {
                //查自己的家族
                familyId = Game.role.roleObj.familyId;
            }
        }


        HandleMessage.SendSeeFamily(DontDestroy.game, familyId);
       
    }
}
