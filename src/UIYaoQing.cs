using UnityEngine;
using System.Collections.Generic;
using game;

/// <summary>
/// Invite-friends panel of my room (UIMyRoom.yaoQing). Filled from Game.role.friends, which the
/// 10/9 reply has just set; the chosen rows are invited to the room with 20/9.
/// </summary>
public class UIYaoQing : MonoBehaviour
{
    public Transform listTran;
    public GameObject yaoQingObjPrefab;
    public GameObject lab_none;

    private UIMyRoom room;

    public void init(UIMyRoom room)
    {
        this.room = room;
        // Destroy takes effect at the end of the frame, so the old rows are gone before the next
        // look at the list.
        for (int i = 0; i < listTran.childCount; i++)
        {
            Destroy(listTran.GetChild(i).gameObject);
        }
        List<MFriendObj> friends = Game.role.friends;
        if (friends == null || friends.Count == 0)
        {
            lab_none.SetActive(true);
            return;
        }
        lab_none.SetActive(false);
        for (int i = 0; i < friends.Count; i++)
        {
            GameObject obj = Instantiate(yaoQingObjPrefab);
            obj.name = "YaoQingObj" + i;
            obj.transform.parent = listTran;
            obj.transform.localScale = new Vector3(1, 1, 1);
            obj.transform.localPosition = new Vector3(0, 0, 0);
            obj.GetComponent<YaoQingObj>().init(friends[i]);
        }
        listTran.GetComponent<UIGrid>().repositionNow = true;
    }

    public void ClickOnYaoQing()
    {
        List<long> uids = new List<long>();
        for (int i = 0; i < listTran.childCount; i++)
        {
            YaoQingObj obj = listTran.GetChild(i).GetComponent<YaoQingObj>();
            if (obj != null && obj.isChoise())
            {
                uids.Add(obj.getUid());
            }
        }
        if (uids.Count == 0)
        {
            DontDestroy.ShowTips("请您选择要邀请的好友");
            return;
        }
        HandleMessage.SendYaoQing(DontDestroy.game, room.room.room.roomId, uids);
        ClickOnClose();
    }

    public void ClickOnClose()
    {
        gameObject.SetActive(false);
    }
}
