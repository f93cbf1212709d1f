/*
 * Drives the settings panel. Start sets the toggle sprites and the volume slider from saved state,
 * and each click handler flips one toggle, updates Game.role fields or the persistent DontDestroy
 * audio, and sometimes sends a server message. The toggle state is held in the sprite names
 * themselves, "danxuanon" or "danxuanoff", and each handler reads the current name to decide which
 * way to flip. The shengdian toggle is tied to music and sound: switching it on switches both of
 * them off, and switching both off one at a time switches it on. ClickOnClose writes the toggles
 * and the slider to PlayerPrefs, then destroys the single "UISet" instance that ShowMainSet
 * creates.
 */
using System;
using game;
using UnityEngine;

public class MainSet : MonoBehaviour
{
    public UISprite spx_music;
    public UISprite spx_yinxiao;
    public UISprite spx_worldchat;
    public UISprite spx_shengdian;
    public UISprite spx_yinshen;
    public UISlider slider;

    public GameObject obj_quit;
    public GameObject obj_mainScene;
    public GameObject obj_gameScene;

    void Start()
    {
        // The in-game block is shown only when the loaded scene is exactly "GameScene". Any other
        // scene gets the main-scene block.
        if (Application.loadedLevelName.Equals("GameScene"))
        {
            this.obj_mainScene.SetActive(false);
            this.obj_gameScene.SetActive(true);
        }
        else
        {
            this.obj_mainScene.SetActive(true);
            this.obj_gameScene.SetActive(false);
        }

        int sheng;

        // Only shengdian is restored from PlayerPrefs. ClickOnClose writes 0 there for on and 1
        // for off, and a missing key shows off. The toggles below read Game.role instead.
        if (PlayerPrefs.HasKey("set_shengdian"))
        {
            sheng = PlayerPrefs.GetInt("set_shengdian");
            if (sheng == 1)
            {
                spx_shengdian.GetComponent<UISprite>().spriteName = "danxuanoff";
            }
            else
            {
                spx_shengdian.GetComponent<UISprite>().spriteName = "danxuanon";
            }
        }
        else
        {
            spx_shengdian.GetComponent<UISprite>().spriteName = "danxuanoff";
        }

        // For world chat, a stored 0 shows the on sprite.
        if (Game.role.roleObj.setWorldChat == 0)
        {
            spx_worldchat.GetComponent<UISprite>().spriteName = "danxuanon";
        }
        else
        {
            spx_worldchat.GetComponent<UISprite>().spriteName = "danxuanoff";
        }

        // bYinShen uses the opposite polarity from world chat: 1 shows on.
        if (Game.role.saveObj.bYinShen == 1)
        {
            spx_yinshen.GetComponent<UISprite>().spriteName = "danxuanon";
        }
        else
        {
            spx_yinshen.GetComponent<UISprite>().spriteName = "danxuanoff";
        }

        // openMusic and openVoice are inverted. ClickOnMusic stores 1 when it calls CloseBGMusic,
        // so 1 shows the off sprite.
        if (Game.role.saveObj.openMusic == 1)
        {
            spx_music.GetComponent<UISprite>().spriteName = "danxuanoff";
        }
        else
        {

            spx_music.GetComponent<UISprite>().spriteName = "danxuanon";
        }

        if (Game.role.saveObj.openVoice == 1)
        {
            spx_yinxiao.GetComponent<UISprite>().spriteName = "danxuanoff";
        }
        else
        {
            spx_yinxiao.GetComponent<UISprite>().spriteName = "danxuanon";
        }

        // The slider mirrors the 0 to 1 volume of the AudioSource on the persistent DontDestroy
        // object.
        AudioSource sourceTra = GameObject.Find("DontDestroy").GetComponent<AudioSource>();
        if (sourceTra != null)
        {
            slider.sliderValue = sourceTra.volume;
        }

    }

    public void ClickOnYinShen()
    {
        // SendSetWorldChat gets 1 as its second argument here and 0 in ClickOnWorldChat. The third
        // argument always equals the new bYinShen value, which is also written to PlayerPrefs.
        if (this.spx_yinshen.GetComponent<UISprite>().spriteName.Equals("danxuanon"))
        {
            this.spx_yinshen.GetComponent<UISprite>().spriteName = "danxuanoff";
            HandleMessage.SendSetWorldChat(DontDestroy.game, 1, 0);
            PlayerPrefs.SetInt("set_yinshen", 0);
            Game.role.saveObj.bYinShen = 0;
        }
        else
        {
            this.spx_yinshen.GetComponent<UISprite>().spriteName = "danxuanon";
            HandleMessage.SendSetWorldChat(DontDestroy.game, 1, 1);
            PlayerPrefs.SetInt("set_yinshen", 1);
            Game.role.saveObj.bYinShen = 1;
        }
    }

    public void ClickOnMusic()
    {
        // When music goes off while sound effects are already off, shengdian is switched on. This
        // keeps shengdian on whenever both are off.
        if (this.spx_music.GetComponent<UISprite>().spriteName.Equals("danxuanon"))
        {
            this.spx_music.GetComponent<UISprite>().spriteName = "danxuanoff";


            if (this.spx_yinxiao.GetComponent<UISprite>().spriteName.Equals("danxuanoff"))
            {
                this.spx_shengdian.GetComponent<UISprite>().spriteName = "danxuanon";
            }

            GameObject.Find("DontDestroy").GetComponent<DontDestroy>().CloseBGMusic();
            Game.role.saveObj.openMusic = 1;
        }
        else
        {
            // Turning music back on clears shengdian, because shengdian can only be on while both
            // music and sound are off.
            this.spx_music.GetComponent<UISprite>().spriteName = "danxuanon";

            if (this.spx_shengdian.GetComponent<UISprite>().spriteName.Equals("danxuanon"))
            {
                this.spx_shengdian.GetComponent<UISprite>().spriteName = "danxuanoff";
            }
            Game.role.saveObj.openMusic = 0;
            GameObject.Find("DontDestroy").GetComponent<DontDestroy>().PlayBGMusic();
        }
    }

    public void ClickOnYinXiao()
    {
        // This follows the same coupling as ClickOnMusic, but no audio is stopped here; only
        // openVoice changes. Turning sound on also enables the AudioListener on DontDestroy.
        if (this.spx_yinxiao.GetComponent<UISprite>().spriteName.Equals("danxuanon"))
        {
            this.spx_yinxiao.GetComponent<UISprite>().spriteName = "danxuanoff";
            if (this.spx_music.GetComponent<UISprite>().spriteName.Equals("danxuanoff"))
            {
                this.spx_shengdian.GetComponent<UISprite>().spriteName = "danxuanon";
            }

            Game.role.saveObj.openVoice = 1;
        }
        else
        {
            this.spx_yinxiao.GetComponent<UISprite>().spriteName = "danxuanon";
            if (this.spx_shengdian.GetComponent<UISprite>().spriteName.Equals("danxuanon"))
            {
                this.spx_shengdian.GetComponent<UISprite>().spriteName = "danxuanoff";
            }
            GameObject.Find("DontDestroy").GetComponent<AudioListener>().enabled = true;
            Game.role.saveObj.openVoice = 0;
        }
    }

    public void ClickOnWorldChat()
    {
        // The new state goes to the server with 0 as the second argument, and the third argument
        // equals the stored setWorldChat. A value of 1 matches the off sprite.
        if (this.spx_worldchat.GetComponent<UISprite>().spriteName.Equals("danxuanon"))
        {
            this.spx_worldchat.GetComponent<UISprite>().spriteName = "danxuanoff";
            HandleMessage.SendSetWorldChat(DontDestroy.game, 0, 1);
            Game.role.roleObj.setWorldChat = 1;
        }
        else
        {
            this.spx_worldchat.GetComponent<UISprite>().spriteName = "danxuanon";
            HandleMessage.SendSetWorldChat(DontDestroy.game, 0, 0);
            Game.role.roleObj.setWorldChat = 0;
        }
    }

    /// <summary>
    /// This is the master switch. Turning it off re-enables both music and sound, sets openVoice
    /// and openMusic to 0, and restarts background music. Turning it on does the reverse.
    /// </summary>
    public void ClickOnShengDian()
    {
        if (this.spx_shengdian.GetComponent<UISprite>().spriteName.Equals("danxuanon"))
        {
            this.spx_shengdian.GetComponent<UISprite>().spriteName = "danxuanoff";
            this.spx_music.GetComponent<UISprite>().spriteName = "danxuanon";
            this.spx_yinxiao.GetComponent<UISprite>().spriteName = "danxuanon";
            GameObject.Find("DontDestroy").GetComponent<AudioListener>().enabled = true;
            Game.role.saveObj.openVoice = 0;
            Game.role.saveObj.openMusic = 0;
            GameObject.Find("DontDestroy").GetComponent<DontDestroy>().PlayBGMusic();
        }
        else
        {
            this.spx_shengdian.GetComponent<UISprite>().spriteName = "danxuanon";
            this.spx_music.GetComponent<UISprite>().spriteName = "danxuanoff";
            this.spx_yinxiao.GetComponent<UISprite>().spriteName = "danxuanoff";
            GameObject.Find("DontDestroy").GetComponent<DontDestroy>().CloseBGMusic();
            Game.role.saveObj.openVoice = 1;
            Game.role.saveObj.openMusic = 1;
        }
    }

    public void ClickOnClose()
    {
        // Each sprite state is saved as 0 for on and 1 for off. Start reads back only
        // set_shengdian.
        if (this.spx_shengdian.GetComponent<UISprite>().spriteName.Equals("danxuanon"))
        {
            PlayerPrefs.SetInt("set_shengdian", 0);
        }
        else
        {
            PlayerPrefs.SetInt("set_shengdian", 1);
        }
        if (this.spx_music.GetComponent<UISprite>().spriteName.Equals("danxuanon"))
        {
            PlayerPrefs.SetInt("set_music", 0);
        }
        else
        {
            PlayerPrefs.SetInt("set_music",1);
        }
        if (this.spx_yinxiao.GetComponent<UISprite>().spriteName.Equals("danxuanon"))
        {
            PlayerPrefs.SetInt("set_yinxiao", 0);
        }
        else
        {
            PlayerPrefs.SetInt("set_yinxiao", 1);
        }
        // The 0 to 1 slider value is saved as a truncated integer percentage, so 0.756 becomes 75.
        int soundValue = (int)(slider.sliderValue * 100);
        PlayerPrefs.SetInt("set_soundvalue", soundValue);

        // The panel is found by name, which works because ShowMainSet names its instance "UISet".
        GameObject.Destroy(GameObject.Find("UISet"));
    }

    /// <summary>
    /// 取消退出游戏
    /// </summary>
    public void ClickOnQuitCancel()
    {
        this.obj_quit.transform.FindChild("quitTips").gameObject.SetActive(false);
    }

    public void ClickOnQuit()
    {
        // This only shows the confirmation. ClickOnQuitOk performs the quit.
        this.obj_quit.transform.FindChild("quitTips").gameObject.SetActive(true);
    }

    public void ClickOnQuitOk()
    {
        Application.Quit();
    }
    
    public void ClickOnTuoGuang()
    {
        // Message 60/11 is sent through UIRoom.game. ClickOnClose then saves the settings and
        // closes the panel.
        HandleMessage.sendMsg(UIRoom.game, 60, 11, null);
        ClickOnClose();
    }

    public static void ShowMainSet()
    {
        // Only one settings panel can exist: a second call while "UISet" exists does nothing.
        if (GameObject.Find("UISet") == null)
        {
            GameObject ui = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/UISet")) as GameObject;
            ui.name = "UISet";
        }
    }

    public void setSoundSliderValue()
    {
        // The slider is applied live to the DontDestroy AudioSource. It is persisted only when
        // ClickOnClose runs.
        AudioSource sourceTra = GameObject.Find("DontDestroy").GetComponent<AudioSource>();
        if (sourceTra != null)
        {
            sourceTra.volume = slider.sliderValue;
        }
    }
}
