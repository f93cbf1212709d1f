/*
 * Renders one chat or system message row from a GFriend.Msg_20_7_ body and handles its buttons.
 * init chooses between a text, an emoji sprite and a red-packet view, builds the head sprite name,
 * and sets up to two button labels from the message type and from the body's buts string. The
 * button handlers dispatch on the label text or the message type and send the matching
 * HandleMessage request. The invite path goes through addToRoom, which picks its route from the
 * loaded scene and the server id.
 */
using System;
using game;
using GFriend = game.GFriend;
using UnityEngine;

public class MessageObj : MonoBehaviour
{
    //用于存储时间
    public UILabel lab_me;
    //用于显示“个人消息”或者“非好友聊天”
    public UILabel lab_type;
    //真正的时间或者对方的名称
    public UILabel lab_other;
    public UILabel lab_message;
    public UISprite spx_biaoqing;
    public UISprite spx_bg;
    public UISprite spx_head;
    public UISprite spx_hongbao;
    public UILabel lab_hbTell;

    //按钮们
    public UILabel but_but1;
    public UILabel but_but2;

    /// <summary>
    /// The message stored by init. All click handlers read it, so init must run before any click.
    /// </summary>
    private GFriend.Msg_20_7_ body;

    void Awake()
    {
        // Starts with the current time as H:mm, which init later replaces with the message's own
        // time.
        DateTime now = DateTime.Now;
        string minute = now.Minute.ToString();
        if (now.Minute < 10)
        {
            // Adding an int to a string concatenates, so minute 5 becomes "05". The hour is not
            // padded, as in 9:05.
            minute = 0 + minute;
        }
        this.lab_me.text = now.Hour + ":" + minute;

    }

    public void init(GFriend.Msg_20_7_ body)
    {
        this.body = body;

        this.lab_other.text = body.name;

        this.lab_other.color = MainMenu.colorList[0];
        this.lab_message.text = body.tell;
        string headStr = "icon_nv";
        // A hundreds digit of 1 in head selects the icon_nan prefix and anything else icon_nv,
        // with the remainder appended. So 103 gives "icon_nan3" and 205 gives "icon_nv5".
        if (body.head / 100 == 1)
        {
            headStr = "icon_nan";
        }

        this.spx_head.spriteName = headStr + (body.head % 100);
        // A non-zero hbuid marks a red-packet message, and ClickOnHongBao sends that id back.
        if (body.hbuid != 0)
        {
            this.lab_message.gameObject.SetActive(false);
            this.spx_biaoqing.gameObject.SetActive(false);
            this.spx_hongbao.gameObject.SetActive(true);
            this.lab_hbTell.text = body.tell;
        }
        else
        {
            this.spx_hongbao.gameObject.SetActive(false);
            // A text of the form "/n" shows the sprite named n. An empty or unparsable rest leaves
            // 0, so "/12" gives "12" and "/x" gives "0".
            if (body.tell.StartsWith("/"))
            {
                string temp = body.tell.Substring(1);
                int biaoQingIndex = 0;
                if (!string.IsNullOrEmpty(temp))
                {
                    try
                    {
                        biaoQingIndex = int.Parse(temp);
                    }
                    catch (System.Exception)
                    {

                    }
                }
                this.lab_message.gameObject.SetActive(false);
                this.spx_biaoqing.gameObject.SetActive(true);
                this.spx_biaoqing.spriteName = "" + biaoQingIndex;
            }
            else
            {
                this.spx_biaoqing.gameObject.SetActive(false);
                this.lab_message.gameObject.SetActive(true);
                this.lab_message.text = body.tell;
            }
        }

        // Types 1 and 2 show both the reply and agree labels, and type 10 shows only reply. Other
        // types leave the buttons as the prefab has them.
        if (body.type == 1 || body.type == 2)
        {
            this.but_but1.gameObject.SetActive(true);
            this.but_but1.text = "回复";
            this.but_but2.gameObject.SetActive(true);
            this.but_but2.text = "同意";
        }
        else if (body.type == 10)//公会消息
        {
            this.but_but1.gameObject.SetActive(true);
            this.but_but1.text = "回复";
        }
        this.lab_me.text = CommonUtils.getShowTime(body.time);
        if (body.type == 200)//后台发送的
        {
            this.lab_type.text = "发送给";
            this.spx_bg.color = Color.white;
        }

        // buts is split on '&', so "A&B" sets but1 to "A" and but2 to "B", and further parts are
        // ignored. Because this runs after the type checks, it replaces their labels.
        if (!string.IsNullOrEmpty(body.buts))
        {
            string[] buts = body.buts.Split('&');
            this.but_but1.gameObject.SetActive(true);
            this.but_but1.text = buts[0];
            if (buts.Length > 1)
            {
                this.but_but2.gameObject.SetActive(true);
                this.but_but2.text = buts[1];
            }
        }
    }

    /// <summary>
    /// 红包消息
    /// </summary>
    public void ClickOnHongBao()
    {
        HandleMessage.SendGetHongBao(DontDestroy.game, body.hbuid);
    }

    private void ClickSeeOther()
    {
        // A uid of 0 means there is no sender to look up. This passes 1 where ClickOnBut2 passes
        // 4.
        if (body.uid != 0)
        {
            HandleMessage.SendDoOther(DontDestroy.game, body.uid, 1);
        }
    }

    /// <summary>
    /// 点击了，回复按钮
    /// </summary>
    private void ClickOnBut1()
    {
        // The action is chosen by the label text. A buts label equal to the reply or recharge text
        // therefore behaves like that built-in action.
        if (this.but_but1.text.Equals("回复"))
        {
            GameObject.Find("UISiLiao").GetComponent<UISiLiao>().setCurSiLiaoObj(this.body.uid, this.body.name);
        }
        else if (this.but_but1.text.Equals("充值"))
        {
            MainStore.ClickOnPayUrl();
        }
        else
        {
            if (!string.IsNullOrEmpty(body.buts))
            {
                HandleMessage.SendChatBut(DontDestroy.game, body.uid, body.type, this.but_but1.text);
            }
        }
    }

    private void ClickOnBut2()
    {
        //邀请进入房间
        if (body.type == 2)
        {
            // The message's tid is passed as the server id.
            this.addToRoom(this.body.uid, this.body.tid);
        }
        else if (body.type == 1)
        {
            HandleMessage.SendDoOther(DontDestroy.game, body.uid, 4);
        }
        else
        {
            if (!string.IsNullOrEmpty(body.buts))
            {
                HandleMessage.SendChatBut(DontDestroy.game, body.uid, body.type, this.but_but2.text);
            }
        }
    }

    private void addToRoom(long uid, int serverId)
    {
        if (Application.loadedLevelName.Equals("GameScene"))
        {
            UIRoom uiRoom = GameObject.Find("GameScene/Camera/UI").GetComponent<UIRoom>();
            // A room state of 1 or more blocks switching and shows a tip instead.
            if (uiRoom.room != null && uiRoom.room.state >= 1)
            {
                DontDestroy.ShowTips("您还在游戏中,不能切换房间");
                return;
            }
            HandleMessage.SendAddRoomByUid(UIRoom.game, uid);
        }
        else
        {
            // For a different server, the uid's server is requested first. On the same server,
            // only MainScene acts, logging in through the first logic url and targeting uid. Any
            // other scene does nothing.
            if (serverId != Game.role.saveObj.sreverId)
            {
                HandleMessage.SendGetUidServer(DontDestroy.game, uid);
            }
            else
            {
                if (Application.loadedLevelName.Equals("MainScene"))
                {
                    string url = Game.role.logics[0].url;
                    GameObject.Find("MainScene").GetComponent<LoginLogicObj>().LoginLogic(
                        1,//type
                        0,//roleId
                        url,//url
                        uid, //uid
                        "正在为您寻找目标房间.."
                        );
                }
            }
        }
    }
}
