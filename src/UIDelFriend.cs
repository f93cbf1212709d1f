/*
 * Friend management panel. It lists Game.role.allFriends, sorted by UIFriend.orderList, with one
 * DelFriendObj row per friend, and hosts two confirm dialogs that the rows open through showTips
 * and showBeiZhuTips. Both dialogs store the chosen uid in delUid for their OK handlers. OK on the
 * delete dialog sends the request and removes the friend locally. OK on the remark dialog saves
 * the text into beizhuMap and sends it. After either change, updateSite destroys all rows and
 * rebuilds them through init.
 */
using UnityEngine;
using game;
using System.Collections.Generic;

public class UIDelFriend : MonoBehaviour {

    public GameObject delObjPrefab;
    public UILabel lab_tips;
    public GameObject list;

    public GameObject ojb_tips;
    public GameObject obj_bzTips;

    public UILabel lab_friendName;

    public UIInput mInput;

    public Transform tranList;

    //好友数量及上限
    public UILabel lab_num;

    public GameObject lab_none;

    //好友备注
    public static Dictionary<long, string> beizhuMap = null;
    
    /// <summary>
    /// Shared by both dialogs. It holds whichever uid was opened last.
    /// </summary>
    private long delUid = 0;

    void init()
    {
        if (ojb_tips.activeSelf)
        {
            ojb_tips.SetActive(false);
        }
        List<MFriendObj> allFriends = Game.role.allFriends;
        // The friend cap is 30, plus 20 per VIP level only while vipLenTime > 0. For example,
        // vipLev 3 gives 90.
        int max = 30;
        if (Game.role.roleObj.vipLenTime > 0)
        {
            max += Game.role.roleObj.vipLev * 20;
        } 
        // With no friends, only "0/max" and the empty marker are shown, and no rows are built.
        if(allFriends == null || allFriends.Count == 0)
        {
            lab_num.text = "0/" + max;
            lab_none.SetActive(true);
            return;
        }
        else
        {
            lab_none.SetActive(false);
        }
        lab_num.text = allFriends.Count + "/" + max;


        allFriends = UIFriend.orderList(allFriends);
        // A 1-based position in the sorted list, passed to each row.
        int num = 1;
        foreach (MFriendObj friend in allFriends)
        {
            GameObject obj = Instantiate(delObjPrefab);
            obj.transform.parent = tranList;
            obj.GetComponent<DelFriendObj>().init(friend, this,num);
            obj.transform.localScale = new Vector3(1, 1, 1);
            obj.transform.localPosition = new Vector3(0, 0, 0);
            num++;
        }
        // Asks UIGrid to lay out the new rows on its next update.
        tranList.GetComponent<UIGrid>().repositionNow = true;
    }

    //刷新位置
    public void updateSite()
    {
        for (int i = 0; i < tranList.childCount; i++)
        {
            Transform trans = tranList.GetChild(i);
            Destroy(trans.gameObject);
        }
        init();
    }

    public void ClickOnClose()
    {
        Destroy(gameObject);
    }

    public void ClickOnTipsOk()
    {
        ojb_tips.SetActive(false);
        list.SetActive(true);
        HandleMessage.SendDoOther(DontDestroy.game, delUid, 5);

        // The break right after Remove stops the enumeration before the changed list can be
        // iterated again.
        foreach(MFriendObj friend in Game.role.allFriends)
        {
            if(friend.uid == delUid)
            {
                Game.role.allFriends.Remove(friend);
                break;
            }
        }
        updateSite();
    }

    public void ClickOnTips_bzOk()
    {
        obj_bzTips.SetActive(false);
        list.SetActive(true);
        // Only remarks of 1 to 10 characters are saved and sent. Any other length just closes the
        // dialog.
        if (mInput.value.Length <= 10 && mInput.value.Length > 0)
        {
            if (beizhuMap == null)
            {
                beizhuMap = new Dictionary<long, string>();
            }
            if (!beizhuMap.ContainsKey(delUid))
            {
                beizhuMap.Add(delUid, mInput.value);
            }
            else
            {
                beizhuMap[delUid] = mInput.value;
            }
            HandleMessage.SendChangeFriendBeiZhu(DontDestroy.game, delUid,mInput.value);
            updateSite();
        } 
    }

    public void ClickOnNumTell()
    {
        HandleMessage.SendGetTell(DontDestroy.game, 2);
    }

    public void ClickOnTipsCancel()
    {
        ojb_tips.SetActive(false);
        list.SetActive(true);
    }

    public void ClickOnTips_bzCancel()
    {
        obj_bzTips.SetActive(false);
        list.SetActive(true);
    }

    //显示加入黑名单和删除好友
    public void showTips(string tips, long uid)
    {
        ojb_tips.SetActive(true);
        lab_tips.text = tips;
        delUid = uid;
        list.SetActive(false);
        Debug.Log("_________showTips____________" + uid);
    }

    public void showBeiZhuTips(string name, long uid)
    {
        obj_bzTips.SetActive(true);
        lab_friendName.text = "好友：" + name;
        delUid = uid;
        list.SetActive(false);
    }

    public static void showDelFriend()
    {
        // Does nothing while a panel named "UIDelFriend" exists, so there is never a second copy.
        GameObject obj = GameObject.Find("UIDelFriend");
        if (obj != null)
        {
            return;
        }
        GameObject delFriendObj = Instantiate(Resources.Load("Prefabs/UIDelFriend")) as GameObject;
        delFriendObj.name = "UIDelFriend";
        delFriendObj.GetComponent<UIDelFriend>().init();
        delFriendObj.transform.localPosition = new Vector3(0, 0, 0);
        delFriendObj.transform.localScale = new Vector3(1, 1, 1);
        
    }
}
