/*
 * Handles a click on one emote in the in-game chat panel. Emote 8 instead gathers the room's
 * non-machine players into UIGameChat.hbUids and opens the red-packet setup. Any other emote
 * becomes "/" plus its number. That text is shown locally when the room holds one player or fewer,
 * and sent as room chat otherwise. Every path hides the chat panel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class GameBiaoQingObj : MonoBehaviour
{
    int num;
    public UISprite spx_biaoqing;
    private UIGameChat chat;
    public void init(UIGameChat chat, int num)
    {
        this.chat = chat;
        this.num = num;
        spx_biaoqing.spriteName = "" + num;

    }

    public void ClickOnBiaoQing()
    {
        if (num == 8)
        {
            UIGameChat.hbUids = new List<long>();
            foreach (long uid in chat.room.getAllUids())
            {
                if (GameUtils.isMachine(uid))
                {
                    continue;
                }
                UIGameChat.hbUids.Add(uid);

            }
            UIHongBaoSet.ShowHongBaoSet(5, 0);
            this.chat.gameObject.SetActive(false);
            return;
        }
        // For example, emote 3 becomes "/3", which GameChatJiLuObj splits back into sprite "3".
        string tell = "/" + num;
        UIRoom ui = GameObject.Find("GameScene/Camera/UI").GetComponent<UIRoom>();
        // With no other player in the room, the message is built locally from the player's own uid
        // and name instead of being sent.
        if (ui.getAllUids().Count <= 1)
        {
            game.GGame.Msg_60_30_ cha = new game.GGame.Msg_60_30_();
            cha.uid = Game.role.roleObj.uid;
            cha.name = Game.role.roleObj.name;
            cha.tell = tell;
            ui.setPlayChat(cha);
        }
        else
        {
            HandleMessage.SendRoomChat(UIRoom.game, tell);
        }
        this.chat.gameObject.SetActive(false);
        UIRoom.bSendBiaoQingMsg = true;
    }

}
