/*
 * Shows the leaderboard window with five tabs. For the selected tab, init picks the player's own
 * entry from topData.myList and the matching ranking list. The own entry goes into one reused
 * TopObj under tran_myTop, and listTran is filled with TopObj rows that are reused by name across
 * tab switches. initData creates the single "UITop" window and opens tab 0. ShowTop only sends a
 * server request and builds no UI.
 */
using System;
using System.Collections.Generic;
using game;
using UnityEngine;

public class MainTop : MonoBehaviour
{
    private int type;
    public Transform listTran;
    public GameObject TopObjPrefab;
    public Transform tran_myTop;
    /// <summary>
    /// The player's own rank card. It is created on the first init and reused after that.
    /// </summary>
    private GameObject myTopObj;
    public Transform tran_second;

    void Awake()
    {
        List<string> strList = new List<string>();
        strList.Add("icon_title_rib");
        strList.Add("icon_title_jifen");
        strList.Add("icon_title_rqyue");
        strList.Add("icon_title_rqzong");
        strList.Add("icon_title_jifenzong");

        // There are five tab titles, and ClickOnTitle passes the tab index straight to init as the
        // type.
        UISecondBG.AddSecondBg(5, this.tran_second, this.gameObject, "icon_title_top", strList);
    }

    private void init(int type)
    {
        // Five own entries are needed because myList[0] to myList[4] are indexed below. With
        // fewer, nothing changes.
        if (Game.role.topData == null || Game.role.topData.myList.Count <= 4)
        {
            return;
        }

        string curDay = string.Empty;
        if (type == 1)
        {
            curDay = DateTime.Now.DayOfWeek.ToString();
        }
        MTopObj topObj = null;
        // Types map to myList indexes as 0→4, 1→0, 2→2, 3→1 and 4→3. A type outside 0 to 4 leaves
        // topObj null and falls to zhanList below.
        if (type == 0)
        {
            topObj = Game.role.topData.myList[4];
        }
        else if (type == 1)
        {
            topObj = Game.role.topData.myList[0];
        }
        else if (type == 2)
        {
            topObj = Game.role.topData.myList[2];
        }
        else if (type == 3)
        {
            topObj = Game.role.topData.myList[1];
        }
        else if (type == 4)
        {
            topObj = Game.role.topData.myList[3];
        }

        if (this.myTopObj == null)
        {
            this.myTopObj = GameObject.Instantiate<GameObject>(this.TopObjPrefab);
            this.myTopObj.transform.parent = this.tran_myTop;
            this.myTopObj.transform.localScale = new Vector3(1, 1, 1);
            this.myTopObj.transform.localPosition = new Vector3(0, 0, 0);
        }
        this.myTopObj.GetComponent<TopObj>().init(type, topObj, "icon_topself");
        this.myTopObj.GetComponent<TopObj>().setAwardTell();
        List<MTopObj> list = new List<MTopObj>();
        // Type 3, like any type not listed, uses zhanList.
        if (type == 1)
        {
            list = Game.role.topData.jifenList;
        }
        else if (type == 2)
        {
            list = Game.role.topData.zhanYueList;
        }
        else if (type == 4)
        {
            list = Game.role.topData.jfAllList;
        }
        else if (type == 0)
        {
            list = Game.role.topData.jifendayList;
        }
        else
        {
            list = Game.role.topData.zhanList;
        }

        for (int i = 0; i < list.Count; i++)
        {
            string name = "TopObj" + i;
            // Rows are reused by name when present and created otherwise. Scale is reset after
            // parenting because assigning a parent keeps the world scale.
            Transform tran = listTran.FindChild(name);
            GameObject gameObj = null;
            if (tran == null)
            {
                gameObj = GameObject.Instantiate<GameObject>(TopObjPrefab);
            }
            else
            {
                gameObj = tran.gameObject;
                gameObj.transform.localScale = new Vector3(1, 1, 1);
            }
            gameObj.name = name;
            gameObj.transform.parent = listTran;

            gameObj.SetActive(true);

            string titleImg = null;
            // Only the row at index 37 on type 0 gets a title image; every other row passes null.
            if (type == 0 && i == 37)
            {
                titleImg = "icon_topshouwei";
            }
            gameObj.GetComponent<TopObj>().init(type, list[i], titleImg);
            gameObj.transform.localScale = new Vector3(1, 1, 1);
        }
        // Rows left over from a longer list are hidden, not destroyed, so a later tab can reuse
        // them.
        if (list.Count < listTran.childCount)
        {
            for (int i = list.Count; i < listTran.childCount; i++)
            {
                string name = "TopObj" + i;

                Transform tran = listTran.FindChild(name);
                if (tran != null)
                {
                    tran.gameObject.SetActive(false);
                }
            }
        }
        // Asks UIGrid to lay the rows out again after showing or hiding them.
        listTran.GetComponent<UIGrid>().repositionNow = true;
    }

    public void ClickOnTitle(int index)
    {
        // Index 10 closes the window, and every other index is used directly as the type.
        if (index == 10)
        {
            ClickOnClose();
        }
        else
        {
            init(index);
        }
    }

    public void ClickOnClose()
    {
        GameObject.Destroy(this.gameObject);
    }

    public static void initData()
    {
        // If the window is already open, this returns without switching its tab.
        GameObject ui = GameObject.Find("UITop");
        if (ui != null)
        {
            return;
        }
        ui = GameObject.Instantiate(Resources.Load("Prefabs/UITop")) as GameObject;
        ui.name = "UITop";
        ui.transform.localScale = new Vector3(1, 1, 1);
        ui.transform.localPosition = new Vector3(0, 0, 0);
        ui.GetComponent<MainTop>().init(0);
    }
    public static void ShowTop()
    {
        HandleMessage.SendSeeTop(DontDestroy.game);
    }
}
