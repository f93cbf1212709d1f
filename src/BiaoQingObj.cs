using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One emote button of UIBiaoQing, the lobby counterpart of GameBiaoQingObj. type is the chat it
/// was opened from: 1 private (to ui.curSiLiaoUid), 2 world, 4 family. Emote 8 opens the
/// red-packet setup for that chat instead of sending an emote.
/// </summary>
public class BiaoQingObj : MonoBehaviour
{
    int type;
    int index;
    public UISprite spx_biaoqing;
    private UIBiaoQing ui;

    public void init(int type, int index, UIBiaoQing ui)
    {
        this.type = type;
        this.index = index;
        this.ui = ui;
        spx_biaoqing.spriteName = "" + index;
    }

    public void ClickOnBiaoQing()
    {
        if (index == 8)
        {
            // The red-packet setup takes its recipients from UIGameChat.hbUids, as in the room;
            // only private chat has one.
            UIGameChat.hbUids = new List<long>();
            if (type == 1)
            {
                UIGameChat.hbUids.Add(ui.curSiLiaoUid);
            }
            UIHongBaoSet.ShowHongBaoSet(type, 0);
            ui.ClickOnClose();
            return;
        }
        // Emotes are sent as "/<index>" text, which the chat rows split back into a sprite.
        string tell = "/" + index;
        if (type == 1)
        {
            HandleMessage.SendChat(DontDestroy.game, ui.curSiLiaoUid, tell, 0);
        }
        else if (type == 2)
        {
            HandleMessage.SendChat(DontDestroy.game, 0, tell, 0);
            // As UIWorldChat.ClickOnSend: sending in world chat resets the world-chat setting.
            if (Game.role.roleObj.setWorldChat != 0)
            {
                Game.role.roleObj.setWorldChat = 0;
            }
        }
        else if (type == 4)
        {
            HandleMessage.SendFamilyChat(DontDestroy.game, tell, 0);
        }
        ui.ClickOnClose();
    }
}
