/*
 * Shows one preset chat line; a click hides the chat panel and sends the line through
 * UIGameChat.SendTell.
 */
using UnityEngine;

public class GameChatObj : MonoBehaviour
{
    private UIGameChat uiChat;
    public UILabel lab_tell;
    // Use this for initialization
    void Start()
    {
    }

    public void init(UIGameChat uiChat, string tell)
    {
        this.uiChat = uiChat;
        lab_tell.text = tell;
    }

    public void ClickOnObj()
    {
        this.uiChat.gameObject.SetActive(false);
        string chat = lab_tell.text;
        // The text must contain a '.'. Everything after the first one is sent, so "2.Hurry up"
        // sends "Hurry up".
        chat = chat.Split(new char[] { '.' }, 2)[1];  
        uiChat.SendTell(chat);
    
    }
}
