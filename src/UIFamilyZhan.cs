/*
 * Family battle window listing today's participants or tomorrow's sign-ups from Game.role.fZhan.
 * init redraws everything for the tab chosen by btoday: label colours, headings, fee and prize
 * text, the empty message, and one FamilyZhanObj row per entry. The tab buttons flip btoday and
 * call init again. ShowFamilyZhan sends the cached version to the server, and initData builds or
 * reuses the window and runs init. Other buttons only send fixed messages.
 */
using game.GFamily;
using MiniJSON;
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIFamilyZhan : MonoBehaviour
{

    public UILabel lab_tell;
    public Transform tranList;
    public GameObject fobj_prefab;
    public UILabel lab_today;
    public UILabel lab_tommorrow;
    public UILabel lab_jiangjin;
    /// <summary>
    /// true shows today's list and prize, false tomorrow's; only ClickOnToday and ClickOnTomorrow
    /// change it.
    /// </summary>
    bool btoday = true;

    private List<MFamilyZhanObj> todays;
    private List<MFamilyZhanObj> tomrrows;

    public UILabel lab_tell1;
    public UILabel lab_none;

    public UILabel lab_tips;
    public void init()
    {
        List<MFamilyZhanObj> list = null;
        string nullTell = string.Empty;
        if (btoday)
        {
            list = Game.role.fZhan.todays;

            // The shown tab's label turns grey and the other one blue.
            lab_today.color = new Color(0.47058824f, 0.4392157f, 0.4392157f);
            lab_tommorrow.color = new Color(0, 0.70980394f, 0.94509804f);

            lab_tell1.text = "排名";
            nullTell = "今天没有参战家族！";
        }
        else
        {
            lab_tommorrow.color = new Color(0.47058824f, 0.4392157f, 0.4392157f);
            lab_today.color = new Color(0, 0.70980394f, 0.94509804f);
            list = Game.role.fZhan.tomrrows;
            lab_tell1.text = "报名顺序";
            nullTell = "目前还没有家族报名！";
        }

        if(Game.role.fZhan!=null)
        {
            lab_tell.text = "(报名费用：" + Game.role.fZhan.baoMingDou + "豆,由家族仓库扣除)";

            if (btoday)
            {
                // Today shows jiangjin and tomorrow jiangjin2. The tips label keeps its old text
                // when the new tips are empty.
                lab_jiangjin.text = "" + Game.role.fZhan.jiangjin;
            }
            else
            {
                lab_jiangjin.text = "" + Game.role.fZhan.jiangjin2;
            }

            if (!string.IsNullOrEmpty(Game.role.fZhan.tips))
            {
                lab_tips.text = Game.role.fZhan.tips;
            }
        }

        // A null list is replaced by an empty one, so the row loop below runs zero times while
        // lab_none shows the tab's empty text.
        if (list == null || (list.Count == 0))
        {
            list = new List<MFamilyZhanObj>() ;
            this.lab_none.gameObject.SetActive(true);
            lab_none.text = nullTell;

        }
        else if(list.Count > 0)
        {
            lab_none.gameObject.SetActive(false);
        }

        int i;
        if (tranList.childCount > 0)
        {
            // Old rows are destroyed first. Destroy is deferred to the end of the frame, so
            // childCount stays fixed and every old row is reached.
            for (i = 0; i < tranList.childCount; i++)
            {
                UnityEngine.Object.Destroy(tranList.GetChild(i).gameObject);
            }
        }

        int top;
        GameObject pre;
        String objName;
        for (i = 0; i < list.Count; i++)
        {
            // Rank is list position plus one, so the third entry is named "zhanobj3" and shows 3.
            top = i + 1;
            pre = UnityEngine.Object.Instantiate(fobj_prefab);
            objName = "zhanobj" + (top);
            pre.transform.parent = tranList;
            pre.name = objName;
            pre.GetComponent<FamilyZhanObj>().init(this, top, list[i]);

            pre.transform.localScale = new Vector3(1, 1, 1);
            pre.transform.localPosition = new Vector3(0, 0, 0);
        }
        // Makes UIGrid lay the rows out again after the children changed.
        tranList.GetComponent<UIGrid>().repositionNow = true;



    }
    public void ClickOnToday()
    {
        btoday = true;
        init();
    }
    public void ClickOnTomorrow()
    {

        btoday = false;
        init();
    }
    public void ClickOnBaoMing()
    {
        HandleMessage.sendMsg(DontDestroy.game, 30, 16, null);
    }

    public void ClickOnShow()
    {

        HandleMessage.sendMsg(DontDestroy.game, 30, 21, null);

    }

    public void ClickOnJiangJinCi()
    {
        HandleMessage.sendMsg(DontDestroy.game, 30, 17, null);
    }

    public void ClickOnClose()
    {
        UnityEngine.Object.Destroy(this.gameObject);
    }

    public void ClickOnSeeJiFenTell()
    {
        HandleMessage.sendMsg(DontDestroy.game, 30, 20, null);
    }

    public static void initData()
    {
        // Reuses an open window, otherwise instantiates the prefab; either way init redraws it.
        GameObject obj = GameObject.Find("UIFamilyZhan");
        if (obj == null)
        {
            obj = UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("Prefabs/UIFamilyZhan"))
                as GameObject;

        }
        obj.name = "UIFamilyZhan";
        obj.GetComponent<UIFamilyZhan>().init();
        obj.transform.localScale = new Vector3(1, 1, 1);
        obj.transform.localPosition = new Vector3(0, 0, 0);
    }
    public static void ShowFamilyZhan()
    {
        // Sends the version of the cached data, or 0 when nothing is cached.
        int vn = 0;
        if(Game.role.fZhan!=null)
        {
            vn = Game.role.fZhan.version;
        }
        HandleMessage.SendSeeFamilyZhan(DontDestroy.game,vn);
    }
}
