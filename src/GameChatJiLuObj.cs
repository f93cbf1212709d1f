/*
 * Renders one chat history entry and answers clicks on it. An entry with hbid 0 is plain chat.
 * Text after the first "/" becomes the emote sprite number and the text before it stays as the
 * message. Any other hbid shows the red-packet element with the message as its caption, and
 * clicking it requests that packet by hbid. Clicking the name opens the sender's profile unless
 * uid is 0.
 */
using System;
using System.Linq;
using UnityEngine;

public class GameChatJiLuObj : MonoBehaviour
{
    public UILabel lab_tell;
    public UISprite spx_bq;
    public UILabel lab_name;
    public GameObject obj_hongBao;
    private game.GGame.Msg_60_30_ chat;
    public void init(game.GGame.Msg_60_30_ chat)
    {
        this.chat = chat;
        if (chat.hbid == 0)
        {
            obj_hongBao.SetActive(false);
            string tell = chat.tell;

            if (tell.Contains("/"))
            {
                // "hi/5" gives message "hi" and sprite "5"; "/5" gives an empty message with
                // sprite "5".
                int index = tell.IndexOf("/");


                string num = tell.Substring(index + 1);

               


                tell = tell.Substring(0, index);
                int number = 0;
                if (!string.IsNullOrEmpty(num))
                {
                    try
                    {
                        // An unparsable or empty suffix, such as "hi/x" or "hi/", leaves number at
                        // 0, so sprite "0" is shown.
                        number = int.Parse(num);
                    }
                    catch (Exception)
                    {

                    }

                }

                 spx_bq.gameObject.SetActive(true);
                spx_bq.spriteName=""+number;
            }
            else
            {
                spx_bq.gameObject.SetActive(false);
            }
            lab_tell.gameObject.SetActive(true);
            lab_tell.text = tell;
        }
        else
        {
            obj_hongBao.SetActive(true);
            lab_tell.gameObject.SetActive(false);
            spx_bq.gameObject.SetActive(false);
            // A null or empty tell gives an empty caption on the red packet.
            String tell = string.Empty;
            if (!String.IsNullOrEmpty(chat.tell))
            {
                tell = chat.tell;
            }
            obj_hongBao.GetComponentInChildren<UILabel>().text = tell;
        }
        
        lab_name.text = chat.name;

    }

    public  void ClickOnName()
    {
        if (chat.uid != 0)
        {
            UISeeOther.SeeOther(DontDestroy.game, chat.uid);
        }
    }
    public void ClickOnHongBao()
    {
        if (chat.hbid != 0)
        {
            HandleMessage.SendGetHongBao(DontDestroy.game, chat.hbid);
        }
    }
}
