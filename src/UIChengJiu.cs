/*
 * Shows the achievement badge screen. init lays out every entry of a Msg_10_55_ under sysTran,
 * then ShowShowXunZhang fills the three worn slots from the role's cj1, cj2 and cj3 ids. allList
 * is kept from init as the lookup table for those ids, so ShowShowXunZhang needs init to have run
 * first. Each slot's remove button is shown only while a badge is worn in it. ShowMyChengJiu
 * destroys any existing screen and any UISeeOther view before building a new one.
 */
using UnityEngine;
using System.Collections.Generic;
using game;
using GUser = game.GUser;

public class UIChengJiu : MonoBehaviour {

    public GameObject prefab_cj;

    public Transform tran_cj1;
    public Transform tran_cj2;
    public Transform tran_cj3;

    public GameObject obj_del1;
    public GameObject obj_del2;
    public GameObject obj_del3;

    public Transform sysTran;

    List<MCJObj> allList = null;

    public void init(GUser.Msg_10_55_ body)
    {
        allList = body.cJList;
        for (int i = 0; i < body.cJList.Count; i++)
        {
            MCJObj obj = body.cJList[i];
            // Seven columns, 150 wide and 140 tall. For i = 8, x = 1 * 150 = 150 and y = (-8 / 7)
            // * 140 = -140, since integer division truncates toward zero.
            float x = i % 7 * 150;
            float y = -i / 7 * 140;

            setXunZhangObj(x, y, obj, sysTran,1);
        }
        ShowShowXunZhang();
    }

    /// <summary>
    /// Linear search. It returns null when no entry has the id, for example an empty worn slot.
    /// </summary>
    private MCJObj getCJById(int id)
    {
        foreach (MCJObj obj in allList)
        {
            if (obj.id == id)
            {
                return obj;
            }
        }
        return null;
    }

    public void ShowShowXunZhang()
    {
        // The same three steps repeat for each slot. When a badge is found, the remove button is
        // shown and the badge is redrawn. Otherwise the button is hidden and any badge left from
        // before is destroyed.
        MCJObj obj = getCJById(Game.role.roleObj.cj1);
        if (obj != null)
        {
            if (!obj_del1.activeSelf)
            {
                obj_del1.SetActive(true);
            }
            setXunZhangObj(0, 20, obj, tran_cj1,0);
        }
        else
        {
            if (obj_del1.activeSelf)
            {
                obj_del1.SetActive(false);
            }
            Transform trans = tran_cj1.FindChild("CJObj");
            if(trans != null)
            {
                Destroy(trans.gameObject);
            }
        }
        obj = getCJById(Game.role.roleObj.cj2);
        if (obj != null)
        {
            if (!obj_del2.activeSelf)
            {
                obj_del2.SetActive(true);
            }
            setXunZhangObj(0, 20, obj, tran_cj2,0);
        }
        else
        {
            if (obj_del2.activeSelf)
            {
                obj_del2.SetActive(false);
            }
            Transform trans = tran_cj2.FindChild("CJObj");
            if (trans != null)
            {
                Destroy(trans.gameObject);
            }
        }
        obj = getCJById(Game.role.roleObj.cj3);
        if (obj != null)
        {
            if (!obj_del3.activeSelf)
            {
                obj_del3.SetActive(true);
            }
            setXunZhangObj(0, 20, obj, tran_cj3,0);
        }
        else
        {
            if (obj_del3.activeSelf)
            {
                obj_del3.SetActive(false);
            }
            Transform trans = tran_cj3.FindChild("CJObj");
            if (trans != null)
            {
                Destroy(trans.gameObject);
            }
        }
        
    }

    /// <summary>
    /// Every badge is named "CJObj" so the slot code above can find it by name; the final argument
    /// is 1 for the list and 0 for worn slots, where the badge shown before is removed.
    /// </summary>
    private void setXunZhangObj(float x, float y, MCJObj cj, Transform parent,int type)
    {
        // Only worn slots (type 0) look for an old badge. List entries (type 1) all share the name
        // "CJObj" under sysTran without removing each other.
        Transform old = type == 0 ? parent.FindChild("CJObj") : null;
        if (old != null)
        {
            Destroy(old.gameObject);
        }
        GameObject cjObj = Instantiate(prefab_cj);
        cjObj.transform.parent = parent;
        cjObj.transform.localScale = new Vector3(1, 1, 1);
        cjObj.transform.localPosition = new Vector3(x, y, 0);
        XunZhangObj xzObj = cjObj.GetComponent<XunZhangObj>();
        cjObj.name = "CJObj";
        xzObj.init(-1, cj,type);
    }

    public void ClickOnClose()
    {
        Destroy(gameObject);
    }

    /// <summary>
    /// Each remove button only sends its slot number, 1, 2 or 3. The slots on screen are not
    /// changed here.
    /// </summary>
    public void ClickOnDel1()
    {
        HandleMessage.SendDelXunZhang(1);
    }

    public void ClickOnDel2()
    {
        HandleMessage.SendDelXunZhang(2);
    }
    public void ClickOnDel3()
    {
        HandleMessage.SendDelXunZhang(3);
    }

    public static void ShowMyChengJiu(GUser.Msg_10_55_ body)
    {
        // An earlier screen and a UISeeOther view are removed, so only one of them stays open.
        GameObject obj = GameObject.Find("UIMyChengJiu");
        if (obj != null)
        {
            Destroy(obj);
        }
        GameObject seeOtherObj = GameObject.Find("UISeeOther");
        if (seeOtherObj != null)
        {
            Destroy(seeOtherObj);
        }
        GameObject chengjiuObj = Instantiate(Resources.Load("Prefabs/UIMyChengJiu")) as GameObject;
        chengjiuObj.name = "UIMyChengJiu";
        chengjiuObj.transform.localScale = new Vector3(1, 1, 1);
        chengjiuObj.transform.localPosition = new Vector3(0, 0, 0);
        chengjiuObj.GetComponent<UIChengJiu>().init(body);
    }
	
}
