/*
 * Friend tab with two views over Game.role.friends. The recommended view (type 1) shows the first
 * four entries, and the my-friends view (type 0) shows every entry from index 4 on. Start picks
 * the recommended view when there are four or fewer entries and my-friends otherwise. buildList
 * clears the grid, sorts the chosen slice with orderList and creates one MainFriendObj per entry.
 * The tab buttons return early when their view is already current.
 */
using UnityEngine;
using game;
using System.Collections.Generic;

public class UIFriend : MonoBehaviour {

    public GameObject obj_my;
    public GameObject obj_tui;
    public UILabel lab_onlineNum;  //point_4表示在线人数

    public Transform listTransfrom;

    public UIInput mInput; //输入框
    public GameObject FriendObjPrefab;
    //0我的好友 1推荐好友
    int type = -1;

	// Use this for initialization
	void Start () {
        mInput.label.maxLineCount = 1;
        if (Game.role.friends == null)
        {
            return;
        }
        // With four or fewer entries, the my-friends slice would be empty.
        if (Game.role.friends.Count <= 4)
        {
            ClickOnTuiFriend();
            type = 1;
        }
        else
        {
            ClickOnMyFriend();
            type = 0;
        }
	}

    //type是否是在线好友
    private void buildList(int type)
    {
        this.type = type;
        if (Game.role.friends == null)
        {
            return;
        }

        List<MFriendObj> list = new List<MFriendObj>();

        if (type == 1)
        {
            for (int i = 0; i < 4;i++ )
            {
                if (i >= Game.role.friends.Count)
                {
                    break;
                }
                list.Add(Game.role.friends[i]);
            }
        }
        else
        {
            if (Game.role.friends.Count > 4)
            {
                for (int i = 4; i < Game.role.friends.Count; i++)
                {
                    list.Add(Game.role.friends[i]);
                }
            }
        }
        for (int i = 0; i < listTransfrom.childCount; i++)
        {
            Destroy(listTransfrom.GetChild(i).gameObject);
        }
        // The count is shown only with at least 8 entries. It equals the size of the my-friends
        // slice; for example, 10 entries show "6".
        if (Game.role.friends.Count >= 8)
        {
            lab_onlineNum.gameObject.SetActive(true);
            lab_onlineNum.text = (Game.role.friends.Count - 4) + "";
        }
        else
        {
            lab_onlineNum.gameObject.SetActive(false);
        }

        list = orderList(list);
        for(int i = 0;i < list.Count;i ++)
        {
            MFriendObj friend = list[i];
            string objName = "FriendObj" + i;
            GameObject obj = Instantiate(FriendObjPrefab);
            obj.name = objName;
            obj.transform.parent = listTransfrom;
            obj.transform.localScale = new Vector3(1, 1, 1);
            obj.GetComponent<MainFriendObj>().init(friend,type);
        }
        listTransfrom.GetComponent<UIGrid>().repositionNow = true;
    }

    /// <summary>
    /// Returns a new list in descending level order, and the input is not changed. Each friend is
    /// inserted before every entry of equal level, so ties come out reversed: levels [5a, 3, 5b]
    /// become [5b, 5a, 3].
    /// </summary>
    public static List<MFriendObj> orderList(List<MFriendObj> list)
    {
        List<MFriendObj> newList = new List<MFriendObj>();
        
        foreach(MFriendObj friend in list)
        {
            int index = 0;
            for (int i = 0; i < newList.Count;i ++)
            {
                MFriendObj nF = newList[i];
                if(nF.level > friend.level)
                {
                   index++; 
                }
            }
            newList.Insert(index, friend);
        }
        return newList;
    }

    public void ClickOnMyFriend()
    {
        if (type == 0)
        {
            return;
        }
        obj_my.SetActive(true);
        obj_tui.SetActive(false);
        buildList(0);
    }

    public void ClickOnTuiFriend()
    {
        if (type == 1)
        {
            return;
        }
        obj_my.SetActive(false);
        obj_tui.SetActive(true);
        buildList(1);
    }


    //增删好友回调
    public void updateUIFriend()
    {
        // type is still -1 only when Start returned early because friends was null, so the
        // recommended view is used.
        if (type == -1)
        {
            ClickOnTuiFriend();
        }
        else
        {
            buildList(type);
        }
    }

    //添加删除好友
    public void ClickOnEddFriend()
    {
        // The first time allFriends is null, message 10/57 is sent instead of opening UIDelFriend.
        if (Game.role.allFriends != null)
        {
            UIDelFriend.showDelFriend();
        }
        else
        {
            HandleMessage.sendMsg(DontDestroy.game, 10, 57, null);
        }
    }

    //添加好友提示
    public void ClickOnAddFriendTips()
    {
        DontDestroy.ShowTips("您可以在游戏任何地方点其它玩家头像或昵称查看对方资料添加好友，也可以在推荐好友栏下面搜索在线玩家昵称查找玩家！");
    }

    public void OnSubmit()
    {
        ClickOnAddFriend();
    }

    //搜索玩家
    public void ClickOnAddFriend()
    {
        // The input is cleared and deselected only after a search is sent. An empty input shows a
        // tip instead.
        if (!string.IsNullOrEmpty(mInput.value))
        {
            HandleMessage.SendAskAddFriendByName(DontDestroy.game, mInput.value);
            mInput.value = string.Empty;
            mInput.isSelected = false;
        }
        else
        {
            DontDestroy.ShowTips("请输入想查找玩家的昵称");
        }
    }
}
