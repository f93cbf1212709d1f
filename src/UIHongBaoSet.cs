using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Red envelope setup: amount in coins (roleObj.gold, the currency UIHongBao pays out) and a
/// message, sent into the chat of type: 1 private (the one uid in UIGameChat.hbUids), 2 world,
/// 4 family, 5 in-room (every uid in UIGameChat.hbUids, filled by the caller).
/// num is the number of shares (名额, as MHongBaoObj.num); 0 leaves it to the recipients: one per
/// uid in the room, otherwise the server's choice. No request carries it, so it is only shown.
/// </summary>
public class UIHongBaoSet : MonoBehaviour {

    public UILabel lab_tell;
    public UILabel lab_gold;
    public UIInput input_gold;
    public UIInput input_tell;

    private int type;
    private int num;

    void init(int type, int num)
    {
        this.type = type;
        this.num = num;
        if (type == 5 && num == 0 && UIGameChat.hbUids != null)
        {
            this.num = UIGameChat.hbUids.Count;
        }
        string tell = "发红包";
        if (type == 1)
        {
            tell = "给好友发红包";
        }
        else if (type == 2)
        {
            tell = "在世界频道发红包";
        }
        else if (type == 4)
        {
            tell = "在家族频道发红包";
        }
        else if (type == 5)
        {
            tell = "给房间内的玩家发红包";
        }
        if (this.num > 0)
        {
            tell = tell + "（共" + this.num + "个名额）";
        }
        lab_tell.text = tell;
        lab_gold.text = "欢乐币:" + Game.role.roleObj.gold;
        input_gold.value = string.Empty;
        input_tell.value = string.Empty;
    }

    public void ClickOnClose()
    {
        Destroy(gameObject);
    }

    public void ClickOnOK()
    {
        int gold = 0;
        try
        {
            gold = int.Parse(input_gold.value);
        }
        catch (System.Exception)
        {
            DontDestroy.ShowTips("请您输入红包欢乐币数额");
            return;
        }
        if (gold <= 0)
        {
            DontDestroy.ShowTips("请您输入大于0的数字");
            return;
        }
        if (gold > Game.role.roleObj.gold)
        {
            DontDestroy.ShowTips("您的欢乐币不足" + gold + "，不能发红包！");
            return;
        }
        string message = input_tell.value;
        if (string.IsNullOrEmpty(message))
        {
            DontDestroy.ShowTips("请输您想对大家说的内容");
            return;
        }
        if (type == 5)
        {
            if (UIGameChat.hbUids == null)
            {
                return;
            }
            HandleMessage.SendGameHongBao(DontDestroy.game, message, gold, UIGameChat.hbUids);
        }
        else if (type == 1)
        {
            if (UIGameChat.hbUids == null || UIGameChat.hbUids.Count == 0)
            {
                return;
            }
            HandleMessage.SendChat(DontDestroy.game, UIGameChat.hbUids[0], message, gold);
        }
        else if (type == 2)
        {
            HandleMessage.SendChat(DontDestroy.game, 0, message, gold);
            // As UIWorldChat.ClickOnSend: sending in world chat resets the world-chat setting.
            if (Game.role.roleObj.setWorldChat != 0)
            {
                Game.role.roleObj.setWorldChat = 0;
            }
        }
        else if (type == 4)
        {
            HandleMessage.SendFamilyChat(DontDestroy.game, message, gold);
        }
        Destroy(gameObject);
    }

    public static void ShowHongBaoSet(int type, int num)
    {
        GameObject mobj = GameObject.Find("UIHongBaoSet");
        if (mobj != null)
        {
            Destroy(mobj);
        }
        mobj = Instantiate(Resources.Load("Prefabs/UIHongBaoSet")) as GameObject;
        mobj.name = "UIHongBaoSet";
        mobj.transform.localScale = new Vector3(1, 1, 1);
        mobj.transform.localPosition = new Vector3(0, 0, 0);
        mobj.GetComponent<UIHongBaoSet>().init(type, num);
    }
}
