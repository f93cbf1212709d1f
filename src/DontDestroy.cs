/*
 * Persistent controller that owns the static Game instance and its login socket, restores saved
 * settings, plays background music and shows text tips. Awake creates the Game and opens the login
 * connection, then setGame loads PlayerPrefs into a new save object on Game.role. Start runs after
 * Awake, so PlayBGMusic already sees the saved music flag. ReLogin and initGame reopen the socket
 * and send their login message three seconds later through Invoke, and Update drives the Game
 * every frame.
 */
using UnityEngine;
using game;
public class DontDestroy : MonoBehaviour {

    public static Game game;


    public AudioClip bgMusic;

    private long bgMusicStartTime;

    #region 文字提示方法


    /// <summary>
    /// Every ShowTips call shares one tips object. It is not kept across scene loads, so after a
    /// load Unity's null check is true and the object is built again.
    /// </summary>
    private static GameObject Tips;
    private bool isNeedReconn;
    long beforTime = System.DateTime.Now.Ticks;
    /// <summary>
    /// setGame must run after the Game is created, because it writes to Game.role and sets the
    /// volume on the AudioSource of the object named DontDestroy. A sleepTimeout of -1 keeps the
    /// screen awake.
    /// </summary>
    void Awake()
    {
        game = new Game();
        game.initLoginSocket(game.host, Game.ServerPort);

        GameObject.DontDestroyOnLoad(this);
        Screen.sleepTimeout = -1;
        Application.runInBackground = true;
        setGame();

    }

    public void PlayBGMusic()
    {
        bgMusicStartTime = System.DateTime.Now.Ticks;

        // A saved openMusic of 0 means music is on, and 0 is also the default when set_music was
        // never stored. Any other value skips playback.
        if (Game.role.saveObj.openMusic == 0)
        {
        AudioSource l_AudioSource = GameObject.Find("DontDestroy").GetComponent<AudioSource>();
        if (l_AudioSource != null)
        {
            // Turning the source off and on again stops whatever it was playing, so this one-shot
            // does not overlap an earlier one.
            l_AudioSource.enabled = false;
            l_AudioSource.enabled = true;
        }
        else
        {
            l_AudioSource = GameObject.Find("DontDestroy").AddComponent<AudioSource>();
        }
        float m_Value = 0.81f;
        l_AudioSource.PlayOneShot(bgMusic, m_Value);

        }
    }
    void Start()
    {
        PlayBGMusic();
    }

    public void OnBillingResult(string result)
    {
    }


    public void AndroidShowTips(string tips)
    {
        NGUIDebug.Log(tips);
    }

    public static void ShowTips(string text)
    {
        if (Tips == null)
        {
            Tips = Instantiate(Resources.Load<GameObject>("Prefabs/Tips"));

            Tips.transform.localScale = new Vector3(1f, 1f, 1f);
            Tips.transform.localPosition = new Vector3(0, 0, 0);
            Tips.name = "Tips";
        }

        if (!Tips.activeSelf)
        {
            Tips.SetActive(true);
        }

        Tips.GetComponentInChildren<Tips>().ShowWordTips(text);
    }

    #endregion
    void sendReLogin()
    {
        HandleMessage.SendReLogin(game);
    }

    public void ReLogin()
    {
        if (Game.role.roleObj == null)
        {
            initGame();
            return;
        }

        game.initLoginSocket(game.host, Game.ServerPort);
        if (Game.role != null)
        {
            Invoke("sendReLogin", 3);
        }
      
    }
    void setGame()
    {
        MClientSaveObj saveObj = new MClientSaveObj();

        if (PlayerPrefs.HasKey("data_uid"))
        {
            string value = PlayerPrefs.GetString("data_uid");
            if (!string.IsNullOrEmpty(value))
            {
                // long.Parse throws on a stored value that is not a whole number, and the
                // exception leaves setGame.
                long dataInt = long.Parse(value);
                saveObj.uid = dataInt;
            }
        }

        if (PlayerPrefs.HasKey("data_phone"))
        {
            string value = PlayerPrefs.GetString("data_phone");
            if (!string.IsNullOrEmpty(value))
            {
                long dataInt = long.Parse(value);
                saveObj.phone = dataInt;
            }

        }

        if (PlayerPrefs.HasKey("data_pw"))
        {
            string value = PlayerPrefs.GetString("data_pw");
            if (!string.IsNullOrEmpty(value))
            {
                saveObj.pw = value;
            }
        }

        if (PlayerPrefs.HasKey("set_music"))
        {
            int index = PlayerPrefs.GetInt("set_music");
            saveObj.openMusic = index;
            // A stored 1 means music is off, so the source is stopped as well as the flag
            // recorded.
            if (index == 1)
            {
                CloseBGMusic();
            }
        }
        else
        {
            saveObj.openMusic = 0;
        }

        if (PlayerPrefs.HasKey("set_yinxiao"))
        {
            int index = PlayerPrefs.GetInt("set_yinxiao");
            saveObj.openVoice = index;
        }
        else
        {
            saveObj.openVoice = 0;
        }

        if (PlayerPrefs.HasKey("set_beforqu"))
        {
            int index = PlayerPrefs.GetInt("set_beforqu");
            saveObj.beforqu = index;
        }
        else
        {
            saveObj.beforqu = 0;
        }

        if (PlayerPrefs.HasKey("set_yinshen"))
        {
            int index = PlayerPrefs.GetInt("set_yinshen");
            saveObj.bYinShen = index;
        }
        else
        {
            saveObj.bYinShen = 0;
        }

        if (PlayerPrefs.HasKey("set_serverid"))
        {
            int index = PlayerPrefs.GetInt("set_serverid");
            saveObj.sreverId = index;
        }
        else
        {
            saveObj.sreverId = 0;
        }

        // Volume is stored as a percentage with a default of 80. For example, 80 gives 0.8 and 50
        // gives 0.5.
        int soundValue = 80;
        if (PlayerPrefs.HasKey("set_soundvalue"))
        {
            int index = PlayerPrefs.GetInt("set_soundvalue");
            soundValue = index;
        }

        AudioSource l_AudioSource = GameObject.Find("DontDestroy").GetComponent<AudioSource>();
        l_AudioSource.volume = soundValue / 100.0f;

        // The whole save object is replaced, so earlier values on Game.role.saveObj are lost.
        Game.role.saveObj = saveObj;
    }



    public void initGame()
    {

        // The old Game and its state are dropped. A login carrying Game.role.loginRand is sent 3
        // seconds later.
        game = new Game();
        game.initLoginSocket(game.host, Game.ServerPort);


        Invoke("sendLogin", 3);
    }
    void sendLogin()
    {
        HandleMessage.SendLogin(game, Game.role.loginRand);
    }

    /// <summary>
    /// Stops playback by turning the source off and on, which leaves it enabled for later
    /// PlayOneShot calls. Does nothing if there is no AudioSource.
    /// </summary>
    public void CloseBGMusic()
    {
        AudioSource l_AudioSource = GameObject.Find("DontDestroy").GetComponent<AudioSource>();
        if (l_AudioSource != null)
        {
            l_AudioSource.enabled = false;
            l_AudioSource.enabled = true;
        }
    }

    void Update()
    {
        game.Update();
    }


}
