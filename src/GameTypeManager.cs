/*
 * Switches the room screen between the private-room view and the matching view, using the UIRoom
 * on the same GameObject. init takes the mode and room model and sets the current game type. It
 * also clears dealt cards, resets seats, the owner label and the room-type and contract-gold
 * controls, and picks owner or guest buttons. setPiFU swaps the background skin, clearVSPlay
 * resets the VS score labels, and ReLogin reopens the socket then asks to rejoin the room after a
 * delay.
 */
using game.GGame;
using game.GRoom;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameTypeManager : MonoBehaviour
{

    public GameObject gameCenter;
    public GameObject XianMenuSite;
    public GameObject MyRoomCenter;
    public GameObject MyRoomObjs;
    UIRoom uiRoom;

    public GameObject but_fangZhus;
    public GameObject but_kerens;
    public UISprite spx_gameType;

    public UILabel lab_fangzhu;

    /// <summary>
    /// Skin id whose texture was last loaded; it stays unchanged when a texture is missing.
    /// </summary>
    public int curShowPiFuId;

    void Awake()
    {
      
        // UIRoom must be found here, since setPiFU and every other method write through uiRoom.
        uiRoom = GetComponent<UIRoom>();
        setPiFU(-1);
    }
    void Start()
    {
        clearVSPlay();
    }

    /// <summary>
    /// A setpifu of -1 means use the role's current skin; any other value overrides it. The
    /// background only changes when Resources has "Texture/bg&lt;id&gt;". A missing texture with an
    /// explicit id shows a tip saying the version lacks that skin. The skin sprite name is set in
    /// every case.
    /// </summary>
    public void setPiFU( int setpifu)
    {
        int  piFuId = Game.role.roleObj.curPiFu;

        if (setpifu != -1)
        {
            piFuId = setpifu;
        }


        Object rs = Resources.Load("Texture/bg" + piFuId);
        if(rs!=null)
        {

            uiRoom.tex_bg.mainTexture = rs as Texture;

            curShowPiFuId = piFuId;
        }
        else if (setpifu != -1)
        {
            DontDestroy.ShowTips( "您的版本不支持该皮肤，请您在帮助界面升级游戏版本！");
        }

        uiRoom.obj_pifu.transform.FindChild("bg").GetComponent<UISprite>().spriteName = "bg" + piFuId;
       
    }

    public void clearVSPlay()
    {
        // Game type 3 starts each side at 5; every other type starts at 2.
        if (Game.role.curGameType == 3)
        {
            uiRoom.lab_ourPlay.text = "5";
            uiRoom.lab_otherPlay.text = "5";
        }
        else
        {
            uiRoom.lab_ourPlay.text = "2";
            uiRoom.lab_otherPlay.text = "2";
        }

        // Both score labels and their "Label" children get the same colour.
        Color color = new Color(255, 255, 255);
        uiRoom.lab_ourPlay.color = color;
        uiRoom.lab_ourPlay.transform.FindChild("Label").GetComponent<UILabel>().color = color;
        uiRoom.lab_otherPlay.color = color;
        uiRoom.lab_otherPlay.transform.FindChild("Label").GetComponent<UILabel>().color = color;
    }

    public void ClickOnPiFu()
    {
        // With no cached skin list, request (10, 87) is sent instead of opening the skin window.
        if (Game.role.pifuList == null)
        {
            HandleMessage.sendMsg(DontDestroy.game, 10, 87, null);
         
        }
        else
        {
            UIPiFu.ShowPifuManager();
        }

     
    }

    public void setTeamGoPiPeiSet()
    {
        // Acts only while the private-room view is showing: room state becomes 0, the matching
        // view appears and the scoreboard is reset.
        if (MyRoomCenter.activeSelf)
        {
            MyRoomCenter.SetActive(false);
            MyRoomObjs.SetActive(false);
            uiRoom.room.state = 0;
            XianMenuSite.SetActive(true);
            gameCenter.SetActive(true);
            clearVSPlay();

           uiRoom.setTips("房间开始匹配..");
        }
    }

    /// <summary>
    /// type 1 shows the private-room view, and type 3 shows the matching view and refreshes VS and
    /// score from room. Any other value just shows the matching view. The uiRoom parameter is used
    /// throughout, not the field. A null room keeps the previous uiRoom.room, which type 1 then
    /// sets to state -1.
    /// </summary>
    public void init(int type,MRoomObj room, UIRoom uiRoom,bool setVSPlay)
    {
       
        if (room != null)
        {
            uiRoom.room = room;
           
            Game.role.curGameType = room.gameType;

            spx_gameType.spriteName = "icon_game_xuanqu" + Game.role.curGameType;
            
            if (setVSPlay)
            {
                clearVSPlay();
            }

        }

        //清除牌
        if (uiRoom.pokerList.transform.childCount > 0 && uiRoom.pokerList.transform.childCount < 25)
        {
            // Dealt cards are cleared only when there are 1 to 24 children. Destroy takes effect
            // at the end of the frame, so childCount stays fixed during this loop.
            for (int i = 0; i < uiRoom.pokerList.transform.childCount; i++)
            {
                Destroy(uiRoom.pokerList.transform.GetChild(i).gameObject);
            }
        }


        if (type == 1)
        {
            // A room skin of -1, or no room, falls back to the player's own skin.
            if (room != null && room.pifu != -1)
            {
                setPiFU(room.pifu);
            }
            else
            {
                setPiFU(-1);
            }
            uiRoom.room.state = -1;
            // Covers seats 0 to 3 and skips missing ones. Seat 0 hides only its ready marker and
            // clock; other seats are reset with a null player.
            for (int site = 0; site < 4; site++)
            {
                Transform tran = uiRoom.getRoleTransfromBySite(site);
                if (tran == null) continue;
                PlayObj obj = tran.GetComponent<PlayObj>();
                if (site == 0)
                {
                    obj.spx_ready.gameObject.SetActive(false);
                    obj.clock.SetActive(false);
                }
                else
                {
                    obj.init(uiRoom, null);
                }
            }

            MyRoomCenter.SetActive(true);

            // The first role in room.roles is the owner; with no room or no roles, the player's
            // own name is shown.
            if (room == null || room.roles.Count <= 0)
            {
                lab_fangzhu.text = Game.role.roleObj.name;

            }
            else
            {
                lab_fangzhu.text = room.roles[0].name;
            }
            

            MyRoomObjs.SetActive(true);

            UIMyRoom my = MyRoomObjs.GetComponent<UIMyRoom>();
            if (room != null)
            {
                my.ChangeRoomType(room.pType);
            }

            // Contract gold of 0, or no room, resets the control. A positive value is applied, and
            // a negative one leaves the control unchanged.
            if (room == null || room.qiyueGold == 0)
            {
                MyRoomObjs.GetComponent<UIMyRoom>().resetQiYue();
            }
            else if( room.qiyueGold > 0)
            {
                my.ChangeRoomQiYueGold(room.qiyueGold);
            }

            // The player counts as owner when there is no room or they are the first role; a guest
            // also loses any open "UISiLiao" window.
            if (room==null ||  (room.roles.Count > 0 && Game.role.roleObj.uid == room.roles[0].uid) )//房主
            {
                but_fangZhus.SetActive(true);
                but_kerens.SetActive(false);
            }
            else
            {
                
                but_kerens.SetActive(true);
                but_fangZhus.SetActive(false);
                GameObject siLiao = GameObject.Find("UISiLiao");
                if (siLiao != null)
                {
                    Destroy(siLiao);
                }
            }

            XianMenuSite.SetActive(false);
            gameCenter.SetActive(false);
        }
        else
        {
            if (type == 3)
            {
                // room must be non-null for type 3, since curFen is read from it.
                uiRoom.setVSPlay();



                uiRoom.lab_score.text = "" + room.curFen;
            }
            MyRoomCenter.SetActive(false);
            MyRoomObjs.SetActive(false);
            XianMenuSite.SetActive(true);
            gameCenter.SetActive(true);

        }
     
    }

    public void ReLogin()
    {
        
        // Reconnects to the same host and port; the rejoin request goes out after a 3-second wait
        // in SendLoginLogic.
        UIRoom.game.initLoginSocket(UIRoom.game.socket.host,UIRoom.game.socket.port);
        
        StartCoroutine(SendLoginLogic(UIRoom.game));
        
    }

   

    private IEnumerator SendLoginLogic(Game game)
    {
        
        yield return new WaitForSeconds(3);
        HandleMessage.SendReconnGameRoom(UIRoom.game);

    }
}
