/*
 * Drives the table view of a four-seat card game. Server messages reach reconnRoom and the public
 * set… methods, which update the shared room object, the local hand in list and each seat's
 * PlayObj; the ClickOn… handlers send the player's choices back through HandleMessage. Seats are
 * placed relative to the local player and found through siteMap, so setPlays or setPlay must run
 * before any uid lookup returns a seat. Hand cards use a client encoding: cards whose suit equals
 * room.curXian are raised by 500, plus 500000 more when their low two digits equal room.curZhu,
 * and the selection getters used for sending undo that shift. The current trick lives in chuMap
 * until Update's once-per-second pass moves a finished trick into beforChuMap; the same pass also
 * times tips and the ready button.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using game;
using GGame = game.GGame;
using GRoom = game.GRoom;

/// <summary>
/// Hand positions 0 to 24 are drawn as children of pokerList and positions from 25 up as children
/// of diPokerList, each named "poker" plus its slot in that row. Selection, hints and burying all
/// find a card's sprite by that name, so the order of list and the child names must stay in step.
/// </summary>
public class UIRoom : MonoBehaviour
{
    //inspector需要拖动
    public SoundManager sounds;
    public GameObject chat;
    public GameObject pokerList;
    public GameObject diPokerList;
    public GameObject fenPokerList;

    public GameObject pokerPrefab;
    public GameObject xianMenu;
    public GameObject obj_pifu;
    public UITexture tex_bg;
    public Transform tran_role0;
    public Transform tran_role1;
    public Transform tran_role2;
    public Transform tran_role3;
    public GameObject result;
    public GameObject ZhanTips;
    public GameObject dou;
    public GameObject but_ready;
    public GameObject but_change;
    public GameObject but_buchaodi;
    public GameObject but_canceauto;
    public GameObject but_maidi;
    public GameObject but_shouqi;
    public GameObject but_chupai;
    public GameObject but_tishi;
    public GameObject but_befor;
    public GameObject but_kerens;
    public GameObject myRole;

    public GameObject menu;
    public GameObject menuList;
    public Transform tranYinCang;
    public UILabel lab_ourPlay;
    public UILabel lab_otherPlay;
    public UILabel lab_score;
    public UILabel lab_addFen;
    public UILabel lab_tips;
    public UILabel lab_myName;
    public UILabel lab_hasMaiNum;
    public UILabel lab_qiyueGold;
    public bool bChuPaiTiShi = false;
    public GameObject seeDiObj;

    /// <summary>
    /// Chat records shown by the chat panel; setPlayChat drops the oldest once more than 30 are
    /// held.
    /// </summary>
    public List<GGame.Msg_60_30_> chatJiLuList = new List<GGame.Msg_60_30_>();

    //传到game中的变量
    public long friendUid = 0;

    //变量
    public GRoom.MRoomObj room = null;
    /// <summary>
    /// Absolute seat index of the local player in room.roles, set by setPlays and left at -1 if the
    /// player is not found; every relative seat is computed from it.
    /// </summary>
    public int meSite = 0;
    /// <summary>
    /// Maps uid to relative seat 0 to 3, where the local player is 0 and the partner 2. setPlays
    /// rebuilds it, setPlay adds entries and setPlayLeave removes them, and getPlayObjByUid returns
    /// null for any uid not in it.
    /// </summary>
    private Dictionary<long, int> siteMap = new Dictionary<long, int>();
    /// <summary>
    /// Cards each uid has put into the current trick, in client encoding; a count of 4 means the
    /// trick is complete and arms the delayed clearing in updateClearChuCards.
    /// </summary>
    private Dictionary<long, List<int>> chuMap = new Dictionary<long, List<int>>();
    /// <summary>
    /// Uid that led the current trick; its chuMap entry sets how many cards followers must select.
    /// </summary>
    private long firstChuUid = 0;
    /// <summary>
    /// The previous complete trick, filled by setBeforChuPaiMap and shown by ClickOnBefor.
    /// </summary>
    public Dictionary<long, List<int>> beforChuMap = new Dictionary<long, List<int>>();
    private bool bSeeBefor = false;
    /// <summary>
    /// Set when the local player must lead right after a complete trick; updateClearChuCards resets
    /// it and reruns setChuPaiButtonStateAI once the table is cleared.
    /// </summary>
    private bool beforMeBiger = false;
    /// <summary>
    /// Uid whose turn it is; setChuPaiButtonStateAI acts when this is the local player or when the
    /// local clock is running.
    /// </summary>
    private long nextChuUid = 0;
    /// <summary>
    /// Rank labels indexed by rank minus 2, so 2 gives "2" and 14 gives "A"; setVSPlay reads it
    /// with room.site1Zhu and room.site2Zhu, which must lie between 2 and 14.
    /// </summary>
    private string[] sCard = { "2", "3", "4", "5", "6", "7", "8", "9", "10", "J", "Q", "K", "A" };
    /// <summary>
    /// Counts once-per-second ticks since the last setTips call; Update hides the tip label when it
    /// reaches 5 and then stops counting.
    /// </summary>
    private int setTipsTime = 0;
    //手牌
    public List<int> list = new List<int>();
    /// <summary>
    /// Point cards captured so far this hand, drawn small in fenPokerList by setFenPokers;
    /// setNewGameInfo empties it.
    /// </summary>
    public List<int> fenList = new List<int>();
    /// <summary>
    /// Uid currently holding the trick; its chuMap entry gives the card count that
    /// setChuPaiButtonStateAI requires.
    /// </summary>
    private long curBigerUid = 0;
    /// <summary>
    /// Local y of the hand row, read in Awake; it is static, so it keeps the last value written by
    /// any instance.
    /// </summary>
    public static int pokerY = 0;
    /// <summary>
    /// Running point total for this hand. showAddFen adds to it at once, before lab_score catches
    /// up, and setNewGameInfo resets it to 0.
    /// </summary>
    private int curFen = 0;
    /// <summary>
    /// Frames left in the +N animation; showAddFen sets it to 100 and updateAddFen counts it down
    /// once per frame.
    /// </summary>
    private int showAddFenCount = 0;
    /// <summary>
    /// Once-per-second ticks left before Update re-enables a disabled ready button; 0 means no
    /// countdown is running.
    /// </summary>
    private int showReadyTime = 0;
    /// <summary>
    /// Stage counter for clearing a finished trick. 0 arms it, Update raises it once per second,
    /// the clearing runs at 2, and 3 or more is the idle start value.
    /// </summary>
    private int clearChuPaiSet = 3;
    private long beforTime = DateTime.Now.Ticks;

    /// <summary>
    /// Static connection object shared by every instance; Update pumps it each frame and the click
    /// handlers send through it.
    /// </summary>
    public static Game game = new Game();
    /// <summary>
    /// Pixel spacing between neighbouring hand cards, also used by the bottom row and the point
    /// row. It is set in Awake and is static, so the last Awake wins.
    /// </summary>
    public static int ge = 65;
    /// <summary>
    /// Narrows card spacing on wider screens. The width-to-height ratio above 1.3, in truncated
    /// tenths, is taken off 21 slots per 1280 pixels, with a floor of 17. A 4:3 screen gives 0, so
    /// 21 slots and ge 60; 16:9 gives 4, so 17 slots and ge 75; 2:1 gives 7, clamped to 17, also
    /// 75.
    /// </summary>
    void Awake()
    {
        //根据屏幕比例动态设计牌的间距
        int max = 21;
        float shuPing = (float)Screen.width / (float)Screen.height;
        int cha = (int)((shuPing - 1.3) * 10);
        if (cha < 0)
        {
            cha = 0;
        }
        max = 21 - cha;
        if (max < 17)
        {
            max = 17;
        }
        ge = 1280 / max;

        pokerY = (int)pokerList.transform.localPosition.y;
    }

	// Use this for initialization
	void Start () {
        // The name label is left as it is when no role object is loaded.
        if (Game.role.roleObj != null)
        {
            lab_myName.text = Game.role.roleObj.name;
        }
	}

    /// <summary>
    /// Static flag read by ClickOnChat to choose which chat page opens first; this class never
    /// changes it.
    /// </summary>
    public static bool bSendBiaoQingMsg = true;

    /// <summary>
    /// Resets setTipsTime so the label stays for five more once-per-second ticks, counted from the
    /// latest tip.
    /// </summary>
    public void setTips(string tips)
    {
        if (!lab_tips.gameObject.activeSelf)
        {
            lab_tips.gameObject.SetActive(true);
        }
        lab_tips.text = tips;
        setTipsTime = 0;
    }
    /// <summary>
    /// Returns the live dictionary, not a copy, so callers see later changes and any change they
    /// make alters this trick's bookkeeping.
    /// </summary>
    public Dictionary<long, List<int>> getChuMap()
    {
        return chuMap;
    }

    //重连房间
    public void reconnRoom(GRoom.Msg_50_15_ body)
    {
        //设置房间信息
        if (body.room != null)
        {
            // init with type 3 comes first because it rebuilds the seats and siteMap; without it,
            // the uid lookups below return null.
            init(3, body.room);
            curFen = body.room.curFen;
            lab_score.text = curFen.ToString();
            setQiYueGoldNum();
        }
        myRole.GetComponent<PlayObj>().setMyPlaySee(false);
        //设置手牌
        but_ready.gameObject.SetActive(false);
        but_change.gameObject.SetActive(false);
        but_chupai.SetActive(false);
        but_tishi.SetActive(false);
        // setCards encodes against room.curXian from the room just loaded, so the restored hand
        // matches the restored suit.
        if (body.mycards != null && body.mycards.Count > 0)
        {

            setCards(room.gameState, body.mycards);
            setMenuList(false);
        }
        //是否显示选庄菜单
        if (body.room.gameState <= 4 && body.mycards.Count <= 25)
        {
            // The selection menu comes back only while gameState is 4 or less and the hand holds
            // 25 or fewer cards. gameState 4 opens it in state 2 and every lower state opens it in
            // state 1.
            xianMenu.SetActive(true);
            XianMenu xm = xianMenu.gameObject.GetComponent<XianMenu>();
            xm.init();
            int xianState = 1;
            if (body.room.gameState == 4)
            {
                xianState = 2;
            }
            xm.setXianState(xianState);
            //如果是选庄状态，则不显示出牌提示按钮
            but_tishi.SetActive(false);
        }
        else
        {
            xianMenu.SetActive(false);
        }


        //设置分牌
        if (body.fens != null && body.fens.Count > 0)
        {
            fenList.Clear();
            fenList.AddRange(body.fens);
            //设置分牌
            setFenPokers();
        }
        // Set before the trick loop so the restored holder can be marked with setBigerTrue as its
        // cards are drawn; a 0 keeps the held value.
        if (body.curBigUid != 0)
        {
            curBigerUid = body.curBigUid;
        }

        // The trick is rebuilt from body.chus in order; the first entry is taken as the leader,
        // and only entries that carry cards go into chuMap.
        chuMap.Clear();
        //设置出牌和计时器
        for (int i = 0; i < body.chus.Count; i++)
        {
            GRoom.MChuPaiObj chu = body.chus[i];
            if (i == 0)
            {
                firstChuUid = chu.uid;
            }
            PlayObj ob = getPlayObjByUid(chu.uid);
            if (ob != null)
            {
                if (chu.cards != null && chu.cards.Count > 0)
                {
                    ob.clearChuPai();
                    ob.chuPai(chu.cards);
                    chuMap.Add(chu.uid, chu.cards);
                    if (chu.uid == curBigerUid)
                    {
                        ob.setBigerTrue();
                    }
                }
                else if (chu.lenTime >= 0)
                {
                    // A seat with no cards yet but a lenTime of 0 or more is the one on turn, and
                    // its clock resumes from lenTime.
                    ob.clock.SetActive(true);
                    Clock cl = ob.clock.GetComponent<Clock>();
                    cl.init(chu.lenTime);
                    //自己轮到出牌，并且已经有手牌
                    if (chu.uid == Game.role.roleObj.uid && body.room.gameState == 5 && list.Count > 0)
                    {
                        // On the local player's restored turn in gameState 5, the play button
                        // shows but stays disabled until a selection enables it through
                        // setChuPaiButtonStateAI.
                        but_chupai.SetActive(true);
                        but_chupai.GetComponent<BoxCollider>().enabled = false;
                        but_chupai.GetComponent<UIButton>().SetState(UIButtonColor.State.Disabled, true);
                        bChuPaiTiShi = false;
                        but_tishi.SetActive(true);

                    }

                }
            }
        }


        //取消离开状态
        for (int i = 0; i < 4; i++)
        {
            // Clears each seat's away marker and re-reads the partner, who sits at relative seat
            // 2.
            Transform tran = getRoleTransfromBySite(i);
            PlayObj ob = tran.GetComponent<PlayObj>();
            ob.setLevelSee(false);
            //设置队友
            if (i == 2)
            {
                friendUid = ob.getUid();
            }
        }
        setVSPlay();
    }

    //
    public Transform getRoleTransfromBySite(int site)
    {
        // Any value other than 1, 2 or 3, including -1, gives seat 0.
        if (site == 1)
        {
            return tran_role1;
        }
        if (site == 2)
        {
            return tran_role2;
        }
        if (site == 3)
        {
            return tran_role3;

        }
        return tran_role0;
    }

    /// <summary>
    /// Passes the room to GameTypeManager and, when a room is given, rebuilds the seats; type 0
    /// also starts the local ready countdown.
    /// </summary>
    public void init(int type, GRoom.MRoomObj mRoom)
    {
        LoadingManager.StopLoading();
        //如果房间得信息不完整，需要强制重进
        if (mRoom == null || mRoom.state == -1)
        {
            // A missing room or a room in state -1 forces type 1. A null room stops after
            // GameTypeManager.init, leaving room and the seats unchanged.
            type = 1;
        }
        GetComponent<GameTypeManager>().init(type, mRoom, this, true);
        //如果是强制重进的bug，则不继续往下设置数据
        if (mRoom == null) return;
        room = mRoom;
        setPlays();
        // Type 0 starts a 15-second ready clock on the local seat, with its sound at 8, and shows
        // the change and ready buttons.
        if (type == 0)
        {
            //自己出的准备按钮
            myRole.GetComponent<PlayObj>().clock.SetActive(true);
            Clock cl = myRole.GetComponent<PlayObj>().clock.GetComponent<Clock>();
            cl.init(15);
            cl.SetSoundTime(8);
            but_change.SetActive(true);
            but_ready.SetActive(true);
            but_change.transform.localPosition = new Vector3(-140, 0, 0);
            but_change.transform.localScale = new Vector3(1, 1, 1);
            // With three or more players seated, the ready button starts disabled. showReadyTime 3
            // lets Update re-enable it after three once-per-second ticks if it is still shown.
            if (mRoom.roles.Count >= 3)
            {
                but_ready.GetComponent<UIButton>().SetState(UIButtonColor.State.Disabled, true);
                but_ready.GetComponent<BoxCollider>().enabled = false;
                showReadyTime = 3;
            }
        }
    }

    //设置座位
    public void setPlays()
    {
        // Empties all four seats, finds the local player's index, then seats every role through
        // setPlay and restores the spx_zhuang and announcer markers.
        myRole.SetActive(true);
        //所有玩家信息初始化
        for (int i = 0; i < 4; i++)
        {
            Transform tran = getRoleTransfromBySite(i);
            PlayObj ob = tran.GetComponent<PlayObj>();
            ob.init(this, null);
        }
        //减少要遍历多次的循环
        siteMap = new Dictionary<long, int>();
        // meSite must be known before the seating loop, because setPlay computes every relative
        // seat from it.
        this.meSite = -1;
        //获取角色位置
        foreach (GRoom.MPlayObj pl in room.roles)
        {
            if (pl.uid == Game.role.roleObj.uid)
            {
                this.meSite = pl.index;
                break;
            }
        }
        //设置角色
        foreach (GRoom.MPlayObj pl in room.roles)
        {
            // setPlay also records the uid in siteMap, which is what lets getPlayObjByUid on the
            // next line find the seat.
            setPlay(pl);
            PlayObj ob = getPlayObjByUid(pl.uid);
            if (ob != null)
            {
                ob.clock.SetActive(false);
                if (room.zhuangUid == pl.uid)
                {
                    ob.spx_zhuang.gameObject.SetActive(true);
                }
                if (room.curXianUid == pl.uid)
                {
                    ob.setXianZhu(room, room.curXianUid, 0, 1);
                }
            }
        }
    }

    /// <summary>
    /// Adds the received bottom cards to the hand and redraws both rows. It then selects the new
    /// cards and starts the local burying turn, with the bury button disabled.
    /// </summary>
    public void setGetDi(int time, List<int> cards)
    {
        if (xianMenu.activeSelf)
        {
            xianMenu.SetActive(false);
        }
        List<int> listTemp = new List<int>();
        for (int i = 0; i < cards.Count; i++)
        {
            int c = cards[i];
            int hua = GameUtils.getHuaByCard(c);
            // A received card is shifted when its suit equals room.curXian and is below 5, the
            // same rule setCards uses. For example, a value v whose low two digits equal curZhu
            // becomes v + 500500.
            if (hua == room.curXian && hua < 5)
            {
                c = c + 500;
                if (c % 100 == room.curZhu)
                {
                    c += 500000;
                }
            }
            list.Add(c);
            listTemp.Add(c);
        }

        // Sorting moves the new cards in among the old ones, so the loop below finds their new
        // positions by value.
        CommonUtils.listSort(list);
        setMyPokers(list.Count);
        setMyDiPokers();
        //选牌
        while (listTemp.Count > 0)
        {
            // For each received card, the first matching hand slot not yet selected gets selected,
            // so two equal received cards select two different copies. Slots 25 and up map to the
            // bottom row, and a slot with no sprite ends the search for that card.
            int servCard = listTemp[0];
            for (int j = 0; j < list.Count; j++)
            {
                int clientC = list[j];
                if (servCard == clientC)
                {
                    Transform tranGameObj = null;
                    if (j < 25)
                    {
                        tranGameObj = pokerList.transform.FindChild("poker" + j);
                    }
                    else
                    {
                        tranGameObj = diPokerList.transform.FindChild("poker" + (j - 25));
                    }
                    if (tranGameObj != null)
                    {
                        Poker pk = tranGameObj.GetComponent<Poker>();
                        if (pk.isSelect == true)
                        {
                            continue;
                        }
                        else
                        {
                            pk.setSelect(true);
                        }
                    }
                    break;
                }
            }
            listTemp.RemoveAt(0);
        }

        // Clears the local seat's earlier played cards and runs its clock for time seconds, with
        // the warning sound at 10.
        PlayObj ob = myRole.GetComponent<PlayObj>();
        ob.clearChuPai();
        ob.clock.SetActive(true);
        Clock cl = ob.clock.GetComponent<Clock>();
        cl.init(time);
        cl.SetSoundTime(10);
        but_buchaodi.SetActive(false);
        but_chupai.SetActive(false);
        but_maidi.SetActive(true);
        // The counter label, if shown, starts at 8; setChuPaiButtonStateAI later overwrites it
        // with the live count of selected cards.
        setMaiSelectNumState(8);
        but_shouqi.SetActive(true);
        //选了8个牌之前不许点买按钮
        but_maidi.GetComponent<BoxCollider>().enabled = false;
        but_maidi.GetComponent<UIButton>().SetState(UIButtonColor.State.Disabled, true);
        // Marks the local player as next so that setChuPaiButtonStateAI reacts to selection
        // changes during burying.
        nextChuUid = Game.role.roleObj.uid;
    }

    /// <summary>
    /// Applies a suit announcement: updates room, clears a replaced announcer, restarts the
    /// announcer's clock in gameState 4, re-encodes the hand if the suit changed, and refreshes
    /// markers and the menu.
    /// </summary>
    public void setXianZhu(GGame.Msg_60_2_ body)
    {
        int beforXian = room.curXian;
        room.curXian = body.zhu;
        // A doubleXian of 0 or less and a gameState of 0 in the message leave the room's values
        // unchanged.
        if (body.doubleXian > 0)
        {
            room.doubleXian = body.doubleXian;
        }
        long xianUid = body.xianUid;
        if (body.gameState != 0)
        {
            room.gameState = body.gameState;
        }

        //清空以前选庄玩家的出牌
        if (room.curXianUid != 0 && room.curXianUid != xianUid)
        {
            // When another player takes over the announcement, the previous announcer's marker and
            // played cards are removed.
            PlayObj pbefor = getPlayObjByUid(room.curXianUid);
            pbefor.xian.SetActive(false);
            pbefor.clearChuPai();
        }

        //以前选咱玩家重新选
        if (room.gameState == 4)
        {
            // In gameState 4, every spx_buChaoDi marker is cleared and the announcer's clock
            // restarts for body.time seconds.
            for (int i = 0; i < 4; i++)
            {
                Transform tran = getRoleTransfromBySite(i);
                PlayObj pb = tran.GetComponent<PlayObj>();
                //不超底
                if (pb.spx_buChaoDi.gameObject.activeSelf)
                {
                    pb.spx_buChaoDi.gameObject.SetActive(false);
                }
            }
            //选庄
            PlayObj po = getPlayObjByUid(xianUid);
            po.clock.SetActive(true);
            po.clock.GetComponent<Clock>().init(body.time);
        }

        room.curXianUid = xianUid;
        int zhuang = body.zhuang;
        //如果换主了，手牌重新计算主牌
        if (room.curXian != beforXian)
        {
            // Re-encodes the hand for the new suit. Jokers stay as they are, and a value reading a
            // suit above 5 is shifted back (minus 500, then minus 500000 if its low two digits
            // equal curZhu). Cards of the new suit are shifted up; adding or removing 500 never
            // changes the low two digits.
            for (int k = 0; k < list.Count; k++)
            {
                int jisuanCard = list[k];
                //每个副东西都要改变
                if (jisuanCard == 1000000 || jisuanCard == 2000000)
                {
                    continue;
                }
                int hua = GameUtils.getHuaByCard(jisuanCard);
                if (hua > 5)
                {
                    jisuanCard = jisuanCard - 500;
                    if (jisuanCard % 100 == room.curZhu)
                    {
                        jisuanCard -= 500000;
                    }
                    list[k] = jisuanCard;
                }
                else if (hua == room.curXian)
                {
                    jisuanCard = jisuanCard + 500;
                    if (jisuanCard % 100 == room.curZhu)
                    {
                        jisuanCard += 500000;
                    }
                    list[k] = jisuanCard;
                }
            }
        }
        //设置庄家
        if (zhuang == 1)
        {
            // zhuang 1 hides spx_zhuang on the previous room.zhuangUid seat before the announcer's
            // seat is updated.
            if (room.zhuangUid != 0)
            {
                PlayObj pbzhuang = getPlayObjByUid(room.zhuangUid);
                pbzhuang.spx_zhuang.gameObject.SetActive(false);
            }
        }
        PlayObj p = getPlayObjByUid(xianUid);
        p.setXianZhu(room, xianUid, zhuang, body.noXian);
        CommonUtils.listSort(list);
        setMyPokers(list.Count);
        // While seeDiObj is hidden, the selection menu is shown again (state 2 in gameState 4,
        // state 1 otherwise) and the hint button is hidden.
        if (!seeDiObj.activeSelf)
        {
            if (!xianMenu.activeSelf)
            {
                xianMenu.SetActive(true);
            }
            //隐藏出牌按钮
            if (but_tishi.activeSelf)
            {
                but_tishi.SetActive(false);
            }
            //更改显示选主状态
            XianMenu xm = xianMenu.gameObject.GetComponent<XianMenu>();
            int xianState = 1;
            if (room.gameState == 4)
            {
                xianState = 2;
            }
            xm.setXianState(xianState);
            xm.setXianZhu();
        }

        // In gameState 1, a positive time restarts every seat's clock with that value.
        if (body.time > 0 && room.gameState == 1)
        {
            setAllWaitXianTenSec(body.time);
        }
        //最后设置级牌
        setVSPlay();
    }

    /// <summary>
    /// Moves the local player to absolute seat site. It records each seat's ready display in its
    /// role data, rebuilds room.roles and the seats, then restores those displays on the new seats.
    /// </summary>
    public void setChangeSite(int site)
    {
        //先把所有玩家的位置存下来
        List<GRoom.MPlayObj> temp = new List<GRoom.MPlayObj>();
        for (int i = 0; i < 4; i++)
        {
            Transform tran = getRoleTransfromBySite(i);
            PlayObj ob = tran.GetComponent<PlayObj>();
            GRoom.MPlayObj play = ob.getPlay();
            // Empty seats and a role already at the target index are left out of the new list.
            if (play == null || play.index == site)
            {
                continue;
            }
            if (play.uid == Game.role.roleObj.uid)
            {
                play.index = site;
            }
            //加载准备状态
            //设置提前准备状态，时间
            if (ob.spx_ready.gameObject.activeSelf)
            {
                // The ready display is packed into play.ready: 1 means ready, and a running clock
                // becomes 10 plus remaining seconds (7 seconds left gives 17). The local player's
                // clock becomes 25, which restores 15 seconds.
                play.ready = 1;
            }
            else if (ob.clock.activeSelf)
            {
                play.ready = 10 + ob.clock.GetComponent<Clock>().getLenTime();
                if (play.uid == Game.role.roleObj.uid)
                {
                    play.ready = 25;
                }
            }
            temp.Add(play);
        }
        // room.roles is refilled in place, so other holders of this room object see the new list.
        room.roles.Clear();
        room.roles.AddRange(temp);
        setPlays();
        //设置座位上的准备状态
        for (int i = 0; i < 4; i++)
        {
            Transform tran = getRoleTransfromBySite(i);
            PlayObj ob = tran.GetComponent<PlayObj>();
            GRoom.MPlayObj play = ob.getPlay();
            if (play != null)
            {
                // Unpacks play.ready: 1 shows the ready marker, a value above 10 restarts the
                // clock with that value minus 10, and anything else hides both.
                if (play.ready == 1)
                {

                    ob.spx_ready.gameObject.SetActive(true);
                    ob.clock.SetActive(false);

                }
                else if (play.ready > 10)
                {
                    ob.spx_ready.gameObject.SetActive(false);
                    ob.clock.SetActive(true);
                    ob.clock.GetComponent<Clock>().init(play.ready - 10);
                }
                else
                {
                    ob.spx_ready.gameObject.SetActive(false);
                    ob.clock.SetActive(false);
                }
            }

        }

        setTips("位置切换成功！");
    }

    /// <summary>
    /// Marks uid as ready. For the local player it also hides the ready button, moves the change
    /// button and reruns GameTypeManager.init. It returns early instead only when the guest ready
    /// button was showing and MyRoomObjs is active.
    /// </summary>
    public void setPlayReady(long uid)
    {
        if (siteMap.ContainsKey(uid))
        {
            int site = siteMap[uid];
            Transform tran = getRoleTransfromBySite(site);
            PlayObj ob = tran.GetComponent<PlayObj>();
            ob.spx_ready.gameObject.SetActive(true);
            ob.clock.SetActive(false);
            ob.spx_machine.gameObject.SetActive(false);
            if (uid == Game.role.roleObj.uid)
            {
                GameTypeManager gameTypeManager = GetComponent<GameTypeManager>();
                if (but_kerens.activeSelf)
                {
                    but_kerens.SetActive(false);
                    if (gameTypeManager.MyRoomObjs.activeSelf) return;
                }
                gameTypeManager.init(0, room, this, false);
                but_ready.SetActive(false);
                but_change.transform.localPosition = new Vector3(360, -10, 0);
                but_change.transform.localScale = new Vector3(1, 1, 1);

            }
        }
    }

    /// <summary>
    /// Empties the seat of uid and forgets its mapping. clearGameInfo runs even for an unknown uid,
    /// and it only acts while room.state is 0.
    /// </summary>
    public void setPlayLeave(long uid)
    {
        if (siteMap.ContainsKey(uid))
        {
            int site = siteMap[uid];
            Transform tran = getRoleTransfromBySite(site);
            PlayObj ob = tran.GetComponent<PlayObj>();
            ob.init(this, null);
            if (ob.spx_ready.gameObject.activeSelf)
            {
                ob.spx_ready.gameObject.SetActive(false);
            }
            siteMap.Remove(uid);
        }
        clearGameInfo();
    }
    //提前准备带入房间(提前准备状态1,提前准备右倒计时状态)
    public void setPlay(GRoom.MPlayObj play)
    {
        // Converts the absolute index to a relative seat. With meSite 1, index 0 gives (0 + 4 - 1)
        // % 4 = 3 and index 1 gives 0, so the local player always sits at 0.
        int site = (play.index + 4 - this.meSite) % 4;
        Transform tran = getRoleTransfromBySite(site);
        //是否提前准备,并记录提前准备状态
        int ready = 0;
        //到这里之前，玩家已经入座
        if (siteMap.ContainsKey(play.uid))
        {
            // A uid already mapped is changing seats. Its ready marker or remaining clock is
            // carried over in ready (1, or 10 plus seconds). setPlayLeave then frees the old seat
            // and removes the uid, which keeps the siteMap.Add at the end from meeting a duplicate
            // key.
            PlayObj pbbefor = getPlayObjByUid(play.uid);
            if (pbbefor != null)
            {
                if (pbbefor.spx_ready.gameObject.activeSelf)
                {
                    ready = 1;
                }
                else if (pbbefor.clock.activeSelf)
                {
                    ready = 10 + pbbefor.clock.GetComponent<Clock>().getLenTime();
                }
            }
            setPlayLeave(play.uid);
            setTips(play.name + "切换位置！");
        }
        PlayObj ob = tran.GetComponent<PlayObj>();
        ob.init(this, play);
        //如果是牌开始走了，则都要播放准备界面
        if (ready == 1 || (play.ready == 1 && room.state != RoomState.TOU))
        {
            // A carried ready state always shows; a ready flag from the server shows only when the
            // room is not in RoomState.TOU.
            ob.spx_ready.gameObject.SetActive(true);
            ob.clock.SetActive(false);
        }
        else if (ready > 10)
        {
            ob.spx_ready.gameObject.SetActive(false);
            ob.clock.SetActive(true);
            ob.clock.GetComponent<Clock>().init(ready - 10);
        } else if (play.ready == -1 && room.state == 0)
        {
            // A server ready value of -1 in room state 0 starts a fresh 15-second ready clock.
            ob.spx_ready.gameObject.SetActive(false);
            ob.clock.SetActive(true);
            ob.clock.GetComponent<Clock>().init(15);
        }
        else
        {
            ob.spx_ready.gameObject.SetActive(false);
            ob.clock.SetActive(false);
        }
        //缓存Map
        siteMap.Add(play.uid, site);
    }

    /// <summary>
    /// Shows every card of a failed throw on the thrower's seat for time seconds. It then clears
    /// them and plays the forced cards through setChuPai with clear 1, score 0 and biger 0.
    /// </summary>
    IEnumerator doShuaiPai(float time, GGame.Msg_60_11_ body)
    {
        PlayObj play = getPlayObjByUid(body.uid);
        play.chuPai(body.allCards);
        yield return new WaitForSeconds(time);
        play.clearPai(true);
        //设置出牌
        setChuPai(body.uid, body.nextUid, 1, 0, body.time, 0, body.cards, 0);
    }

    /// <summary>
    /// Hides the local play button at once if the local player threw; the forced play follows after
    /// 2 seconds.
    /// </summary>
    public void setShuaiFail(GGame.Msg_60_11_ body)
    {
        sounds.PlaySound("wronggive");
        setTips("甩牌失败,强制出最小的牌!");
        if (body.uid == Game.role.roleObj.uid)
        {
            but_chupai.SetActive(false);
        }
        StartCoroutine(doShuaiPai(2, body));
    }


    /// <summary>
    /// Shows spx_buChaoDi on uid's seat for one second, clears all four markers, then hands the
    /// turn to nextUid with time seconds.
    /// </summary>
    IEnumerator doLastChaoDi(long uid, long nextUid, int time)
    {
        PlayObj play = getPlayObjByUid(uid);
        if (play != null)
        {
            play.spx_buChaoDi.gameObject.SetActive(true);
            if (uid == Game.role.roleObj.uid)
            {
                but_buchaodi.SetActive(false);
            }
            play.clock.SetActive(false);

        }
        yield return new WaitForSeconds(1);
        for (int i = 0; i < 4; i++)
        {
            Transform tran = getRoleTransfromBySite(i);
            PlayObj p = tran.GetComponent<PlayObj>();
            p.spx_buChaoDi.gameObject.SetActive(false);
        }
        setNextChuPai(nextUid, time);

    }

    public long getCurBigerUid()
    {
        return curBigerUid;
    }
    //出牌
    public void setChuPai(long uid, long nextUid, int clear, int score, int time, int biger, List<int> cards, int bConti)
    {
        // The first play message before gameState 5 moves the game to state 5. If the hand then
        // holds exactly 25 cards and a player is named, the message only ends that phase through
        // doLastChaoDi and returns without drawing its cards.
        if (room.gameState < 5)
        {
            //注意，如果都已经超32张牌了，那么一发牌的时候就操底了，这时候谁先出牌，则谁已出牌状态上最后的牌
            if (list.Count == 25 && uid != 0)
            {
                StartCoroutine(doLastChaoDi(uid, nextUid, time));
                room.gameState = 5;
                return;
            }
            room.gameState = 5;
        }

        //有分了，则把前面的分牌保存下来
        if (score > curFen)
        {
            // The added amount is measured against curFen, which already counts a +N animation
            // that is still running.
            int willAddScore = score - curFen;
            if (willAddScore > 0)
            {
                showAddFen(willAddScore);
            }
            // The captured point cards are the earlier plays of this trick plus this play; fenList
            // only grows here and is then redrawn.
            foreach (List<int> itList in chuMap.Values)
            {
                foreach (int card in itList)
                {
                    if (GameUtils.getFenByCard(card) > 0)
                    {
                        fenList.Add(card);
                    }
                }
            }
            foreach (int card in cards)
            {
                if (GameUtils.getFenByCard(card) > 0)
                {
                    fenList.Add(card);
                }
            }
            //设置分牌
            setFenPokers();
        }


        //是否清空所有玩家牌
        if (clear == 1)
        {
            // clear 1 starts a new trick. Every seat's played cards are removed, with clearChuPai
            // while the hand holds 25 or more and clearPai otherwise; if the message carries
            // cards, its sender becomes the leader.
            for (int i = 0; i < 4; i++)
            {
                Transform tran = getRoleTransfromBySite(i);
                PlayObj p = tran.GetComponent<PlayObj>();
                if (list.Count >= 25)
                {
                    p.clearChuPai();
                }
                else
                {
                    p.clearPai(true);
                }
            }
            if (cards != null && cards.Count > 0)
            {
                firstChuUid = uid;
                //保收起上次出的牌
                if (chuMap.Count == 4)
                {
                    // A complete previous trick of 4 entries is kept for ClickOnBefor before
                    // chuMap is emptied.
                    setBeforChuPaiMap();
                }
                chuMap.Clear();
            }
            if (xianMenu.activeSelf)
            {
                xianMenu.SetActive(false);
            }
            if (but_buchaodi.activeSelf)
            {
                but_buchaodi.SetActive(false);
            }
            if (but_maidi.activeSelf)
            {
                but_maidi.SetActive(false);
            }
        }
        //记录当前出牌
        if (cards.Count > 0)
        {
            // Played cards are stored in client encoding so they compare directly with list; only
            // the first play per uid in a trick is kept.
            List<int> clientCards = new List<int>();
            foreach (int c in cards)
            {
                int clientC = c;
                if (c == 1000000)
                {
                    //小王
                }
                else if (c == 2000000)
                {
                    //大王
                }
                else
                {
                    //判断客户端是否副东西
                    int hua = GameUtils.getHuaByCard(c);
                    if (hua == room.curXian)
                    {
                        clientC += 500;
                        if (clientC % 100 == room.curZhu)
                        {
                            clientC += 500000;
                        }
                    }
                }
                clientCards.Add(clientC);
            }
            if (!chuMap.ContainsKey(uid))
            {
                chuMap.Add(uid, clientCards);
            }
        }

        //是否本次有出牌玩家
        if (uid != 0)
        {
            PlayObj ob = getPlayObjByUid(uid);
            ob.chuPai(cards);
            //清空手牌
            if (uid == Game.role.roleObj.uid)
            {
                //减少手牌(如果服务器给的牌没染副东西颜色，则客户端再染一下)
                foreach (int c in cards)
                {
                    int clientC = c;
                    if (c == 1000000)
                    {
                        //小王
                    }
                    else if (c == 2000000)
                    {
                        //大王
                    }
                    else
                    {
                        //判断客户端是否副东西
                        int hua = GameUtils.getHuaByCard(c);
                        if (hua == room.curXian)
                        {
                            clientC += 500;
                            if (clientC % 100 == room.curZhu)
                            {
                                clientC += 500000;
                            }
                        }
                    }
                    // After the same shift, List.Remove takes out one matching copy per played
                    // card, so a pair removes two copies.
                    list.Remove(clientC);
                }
                setMyPokers(list.Count);
                but_chupai.SetActive(false);
                but_tishi.SetActive(false);
                if (xianMenu.activeSelf)
                {
                    xianMenu.SetActive(false);
                }
            }
            else if (!but_tishi.activeSelf && !chuMap.ContainsKey(Game.role.roleObj.uid))
            {

                // Another player's play shows the hint button while the local player has no cards
                // in this trick.
                but_tishi.SetActive(true);
            }
            if (ob.clock.gameObject.activeSelf)
            {
                ob.clock.gameObject.SetActive(false);
            }
            if (cards.Count > 0)
            {
                string sex = "nv";
                if (ob.sex == 1)
                {
                    sex = "nan";
                }
                if (cards.Count == 1)
                {
                    // A single card plays a sound named by the seat's sex prefix plus its low two
                    // digits; jokers give 0 there, so they use 15 and 16. Two equal non-joker
                    // cards add "dui", bConti 1 plays "liandui", and anything else plays "no".
                    int index = cards[0] % 100;
                    if (cards[0] == 1000000)
                    {
                        index = 15;
                    }
                    else if (cards[0] == 2000000)
                    {
                        index = 16;
                    }
                    sounds.PlaySound(sex + index);
                }
                else if (cards.Count == 2 && cards[0] == cards[1] && cards[0] != 2000000 && cards[0] != 1000000)
                {
                    int index = cards[0] % 100;
                    if (cards[0] == 1000000)
                    {
                        index = 15;
                    }
                    else if (cards[0] == 2000000)
                    {
                        index = 16;
                    }
                    sounds.PlaySound(sex + "dui" + index);
                }
                else if (bConti == 1)
                {
                    sounds.PlaySound(sex + "liandui");
                }
                else
                {
                    sounds.PlaySound("no");
                }
            }
        }

        //该玩家变为上个出牌领先
        if (biger == 1)
        {
            // biger 1 moves the holder marker from the previous curBigerUid to uid and records
            // uid.
            if (curBigerUid != 0)
            {
                PlayObj bigPo = getPlayObjByUid(curBigerUid);
                if (bigPo != null)
                {
                    bigPo.setBigerFalse();
                }
            }
            getPlayObjByUid(uid).setBigerTrue();
            curBigerUid = uid;
        }

        //是否还有下家出牌
        if (nextUid != 0)
        {
            setNextChuPai(nextUid, time);
        }

        // A fourth play hides the play button and sets clearChuPaiSet to 0, so updateClearChuCards
        // clears the table on the third once-per-second tick.
        if (chuMap.Count >= 4)
        {
            but_chupai.SetActive(false);
            clearChuPaiSet = 0;
        }
    }

    /// <summary>
    /// Starts nextUid's clock. On the local player's turn outside auto mode (but_canceauto hidden),
    /// it sets up the play and hint buttons for following or leading.
    /// </summary>
    void setNextChuPai(long nextUid, int time)
    {
        nextChuUid = nextUid;
        //启用计时器
        PlayObj nextOb = getPlayObjByUid(nextUid);
        nextOb.clock.SetActive(true);
        Clock cl = nextOb.clock.GetComponent<Clock>();
        cl.init(time);
        //下家是自己的情况
        if (nextUid == Game.role.roleObj.uid && !but_canceauto.activeSelf)
        {
            if (xianMenu.activeSelf)
            {
                xianMenu.SetActive(false);
            }
            cl.SetSoundTime(10);
            //设置出牌按钮的状态
            if (chuMap.Count > 0 && chuMap.Count < 4)
            {
                // When following a trick with 1 to 3 plays, the play button starts disabled and
                // setSelectPaiAI preselects a suggestion, which may enable it.
                but_chupai.SetActive(true);
                but_chupai.GetComponent<BoxCollider>().enabled = false;
                but_chupai.GetComponent<UIButton>().SetState(UIButtonColor.State.Disabled, true);
                bChuPaiTiShi = false;
                //AI选牌
                setSelectPaiAI();
            }
            else
            {
                //如果没操底完，则闪烁买，如果操底了，则闪烁出牌按钮
                if (list.Count != 25)
                {
                    // When leading with chuMap empty or full and the hand not at 25 cards, the
                    // button stays hidden and the clearing timer is rearmed. updateClearChuCards
                    // later sees beforMeBiger and runs setChuPaiButtonStateAI.
                    beforMeBiger = true;
                    //
                    but_chupai.SetActive(false);
                    clearChuPaiSet = 0;
                }
                else
                {
                    // With exactly 25 cards the button shows at once, disabled while nothing is
                    // selected.
                    but_chupai.SetActive(true);
                    if (getSelectCards().Count == 0)
                    {
                        but_chupai.GetComponent<BoxCollider>().enabled = false;
                        but_chupai.GetComponent<UIButton>().SetState(UIButtonColor.State.Disabled, true);
                    }
                }
                bChuPaiTiShi = false;
                but_tishi.SetActive(true);
            }
        }
        // The hint button also shows whenever the local player is not in auto mode, has not played
        // in this trick and holds other than 25 cards, even off turn.
        if (!but_canceauto.activeSelf && !chuMap.ContainsKey(Game.role.roleObj.uid) && list.Count != 25)
        {

            but_tishi.SetActive(true);
        }

    }

    /// <summary>
    /// The lists are shared with chuMap rather than copied; chuMap.Clear afterwards drops only its
    /// entries, so the saved trick survives.
    /// </summary>
    void setBeforChuPaiMap()
    {
        beforChuMap.Clear();
        if (!but_befor.activeSelf)
        {
            but_befor.SetActive(true);
        }
        foreach (long uid in chuMap.Keys)
        {
            beforChuMap.Add(uid, chuMap[uid]);
        }
    }


    //超地
    public void setNextChaoDi(GGame.Msg_60_9_ body)
    {
        // This local variable hides the field of the same name, so the field is assigned through
        // this explicitly.
        long nextChuUid = body.uid;
        int time = body.time;
        this.nextChuUid = nextChuUid;
        long beforChuUid = body.beforUid;
        room.gameState = 4;
        // Entering gameState 4 with no suit announced sets curXian to 6.
        if (room.curXian == 0)
        {
            room.curXian = 6;
        }
        if (beforChuUid != 0)
        {
            // The player who passed shows spx_buChaoDi and has their seat's cards cleared; if that
            // was the local player, the pass button is hidden.
            PlayObj beforP = getPlayObjByUid(beforChuUid);
            beforP.spx_buChaoDi.gameObject.SetActive(true);
            beforP.clearPai(true);
            if (beforChuUid == Game.role.roleObj.uid)
            {
                but_buchaodi.SetActive(false);
            }
        }
        if (nextChuUid != 0)
        {
            PlayObj ob = getPlayObjByUid(nextChuUid);
            // The seat just before the next player has its clock stopped and cards cleared. If the
            // next player is local, they get the selection menu in state 2 and the pass button.
            PlayObj beforOb = getBeforPlay(ob);
            if (beforOb.clock.activeSelf)
            {
                beforOb.clock.SetActive(false);
            }
            beforOb.clearPai(true);

            ob.clock.SetActive(true);
            ob.clock.GetComponent<Clock>().init(time);
            if (nextChuUid == Game.role.roleObj.uid)
            {
                if (but_chupai.activeSelf)
                {
                    but_chupai.SetActive(false);
                }
                //只有选庄状态的玩家，才可以设置主牌
                //设置主牌菜单
                xianMenu.SetActive(true);
                XianMenu xm = xianMenu.GetComponent<XianMenu>();
                xm.setXianZhu();
                xm.setXianState(2);
                but_buchaodi.SetActive(true);
            }
        }
        if (but_maidi.activeSelf)
        {
            but_maidi.SetActive(false);
        }
    }

    /// <summary>
    /// Relative seat minus 1, wrapping 0 to 3; for example, seat 2 gives seat 1.
    /// </summary>
    PlayObj getBeforPlay(PlayObj play)
    {
        int site = play.site;
        int beforSite = site - 1;
        if (beforSite < 0)
        {
            beforSite = 3;
        }
        Transform tran = getRoleTransfromBySite(beforSite);
        PlayObj beforP = tran.GetComponent<PlayObj>();
        return beforP;

    }
    /// <summary>
    /// Replaces the hand with cards in client encoding, sorted, and redraws both rows from scratch;
    /// an empty list leaves everything as it was.
    /// </summary>
    public void setCards(int gameState, List<int> cards)
    {
        if (cards.Count > 0)
        {
            //清空数据
            list.Clear();
            foreach (int c in cards)
            {
                int cClient = c;
                int hua = GameUtils.getHuaByCard(cClient);
                //如果是主牌副东西，则变色
                if (hua == room.curXian && hua < 5)
                {
                    cClient = cClient + 500;
                    if (cClient % 100 == room.curZhu)
                    {
                        cClient += 500000;
                    }
                }
                list.Add(cClient);
            }
            CommonUtils.listSort(list);
            //少于32张牌则不买操底
            if (list.Count > 25)
            {
                // More than 25 cards means the bottom cards are in hand. The given gameState is
                // stored and the bury and fold buttons appear, with bury disabled until 8 cards
                // are selected.
                this.room.gameState = gameState;
                diPokerList.SetActive(false);
                but_maidi.SetActive(true);
                but_shouqi.SetActive(true);
                but_maidi.GetComponent<BoxCollider>().enabled = false;
                but_maidi.GetComponent<UIButton>().SetState(UIButtonColor.State.Disabled, true);
            }
            else
            {
                diPokerList.SetActive(false);
            }
            // setMyPokers(0) recreates every hand sprite; setMyDiPokers then re-shows the bottom
            // row, which was hidden above, when there are more than 25 cards.
            setMyPokers(0);
            setMyDiPokers();
        }
    }
    //开始下一局后
    private void clearGameInfo()
    {
        // Acts only while room.state is 0: it hides spx_zhuang, clears the team labels, and resets
        // the score label, room.zhuangUid and room.curZhu (to 2).
        if (this.room.state != 0) return;
        //清空已有信息
        PlayObj zhuangP = getPlayObjByUid(room.zhuangUid);
        if (zhuangP != null)
        {
            zhuangP.spx_zhuang.gameObject.SetActive(false);
        }

        GetComponent<GameTypeManager>().clearVSPlay();
        lab_score.text = "0";
        room.zhuangUid = 0;
        room.curZhu = 2;
    }

    /// <summary>
    /// An even meSite reads site1Zhu as the local team's level and an odd meSite reads site2Zhu.
    /// Once zhuangUid is set, the team holding it (local player or partner) gets rgb on both labels
    /// and the other team gets the grey.
    /// </summary>
    public void setVSPlay()
    {
        Color rgb = new Color(255, 255, 255);
        Color grayRgb = new Color(137f / 255, 137f / 255, 137f / 255);
        if (meSite % 2 == 0)
        {
            lab_ourPlay.text = sCard[room.site1Zhu - 2];
            lab_otherPlay.text = sCard[room.site2Zhu - 2];
        }
        else
        {
            lab_ourPlay.text = sCard[room.site2Zhu - 2];
            lab_otherPlay.text = sCard[room.site1Zhu - 2];
        }
        if (room.zhuangUid != 0)
        {
            if (room.zhuangUid == Game.role.roleObj.uid || room.zhuangUid == friendUid)
            {
                lab_ourPlay.color = rgb;
                lab_ourPlay.transform.FindChild("Label").GetComponent<UILabel>().color = rgb;
                lab_otherPlay.color = grayRgb;
                lab_otherPlay.transform.FindChild("Label").GetComponent<UILabel>().color = grayRgb;
            }
            else
            {
                lab_otherPlay.color = rgb;
                lab_otherPlay.transform.FindChild("Label").GetComponent<UILabel>().color = rgb;
                lab_ourPlay.color = grayRgb;
                lab_ourPlay.transform.FindChild("Label").GetComponent<UILabel>().color = grayRgb;
            }
        }

    }

    /// <summary>
    /// tranYinCang turns 180 degrees only when the list actually opens or closes, so repeated calls
    /// never over-rotate it.
    /// </summary>
    public void setMenuList(bool bOpen)
    {
        if (bOpen)
        {
            if (!menuList.gameObject.activeSelf)
            {
                menuList.gameObject.SetActive(true);
                tranYinCang.Rotate(0, -180, 0);
            }
            if (!obj_pifu.activeSelf)
            {
                obj_pifu.SetActive(true);
            }
        }
        else
        {

            if (menuList.gameObject.activeSelf)
            {
                menuList.gameObject.SetActive(false);
                tranYinCang.Rotate(0, 180, 0);
            }
            if (obj_pifu.activeSelf)
            {
                obj_pifu.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Resets per-hand state. It refreshes GameTypeManager only when MyRoomObjs is shown, redraws
    /// spx_zhuang from room.zhuangUid, and zeroes score, suit, announcer, game state and holder.
    /// </summary>
    public void setNewGameInfo(bool setVSPlay)
    {
        LoadingManager.StopLoading();
        GameTypeManager gameTypeManager = GetComponent<GameTypeManager>();
        if (gameTypeManager.MyRoomObjs.activeSelf)
        {
            gameTypeManager.init(0, room, this, setVSPlay);
        }
        //清空庄家
        for (int i = 0; i < 4; i++)
        {
            Transform tran = getRoleTransfromBySite(i);
            PlayObj ob = tran.GetComponent<PlayObj>();
            if (ob != null && ob.spx_zhuang.gameObject.activeSelf)
            {
                ob.spx_zhuang.gameObject.SetActive(false);
            }
        }
        if (room.zhuangUid != 0)
        {
            PlayObj zhuang = getPlayObjByUid(room.zhuangUid);
            if (zhuang != null)
            {
                zhuang.spx_zhuang.gameObject.SetActive(true);
            }
        }
        this.setVSPlay();
        beforChuMap.Clear();
        fenList.Clear();
        seeDiObj.SetActive(false);
        lab_score.text = "0";
        curFen = 0;
        but_befor.SetActive(false);
        room.doubleXian = 0;
        room.curXian = 0;
        room.curXianUid = 0;
        room.gameState = 0;
        curBigerUid = 0;
    }

    /// <summary>
    /// 设置亲友圈金币数量
    /// </summary>
    public void setQiYueGoldNum()
    {
        // A qiyueGold of 0 hides the label instead of showing 0.
        if (room.qiyueGold == 0)
        {
            lab_qiyueGold.gameObject.SetActive(false);
        }
        else
        {
            lab_qiyueGold.gameObject.SetActive(true);
            lab_qiyueGold.text = room.qiyueGold.ToString();
        }
    }

    //开始游戏
    public void setStartGame(int eddDou, List<int> cards)
    {
        // Starts a hand: hides the table buttons, resets state through setNewGameInfo, sets
        // RoomState.TOU, empties the hand and seat markers, opens the menu in state 1, and deals
        // at 0.4 seconds per card.
        but_change.SetActive(false);
        but_ready.SetActive(false);
        but_tishi.SetActive(false);
        setMenuList(false);
        setNewGameInfo(false);
        setQiYueGoldNum();
        //招豆动画(招豆的动画，会把新开一局的分数改变，所以放在有原来分数时重新调一次)
        dou.GetComponent<GoldObj>().ShowAddGold(-eddDou);
        sounds.PlaySound("start");
        room.state = RoomState.TOU;
        //清空玩家信息,手牌
        list = new List<int>();
        // Each seat loses its clock and its away, ready, auto and previous-trick markers; the seat
        // at relative site 2 supplies friendUid.
        for (int i = 0; i < 4; i++)
        {
            Transform tran = getRoleTransfromBySite(i);
            PlayObj ob = tran.GetComponent<PlayObj>();
            ob.clock.SetActive(false);
            //取消离开状态
            ob.setLevelSee(false);
            //取消准备
            ob.spx_ready.gameObject.SetActive(false);
            ob.spx_machine.gameObject.SetActive(false);
            ob.setSeeBefor(false);
            //设置队友
            if (i == 2)
            {
                this.friendUid = ob.getUid();
            }
        }
        //设置选主菜单
        xianMenu.SetActive(true);
        XianMenu xm = xianMenu.gameObject.GetComponent<XianMenu>();
        xm.init();
        xm.setXianState(1);
        myRole.GetComponent<PlayObj>().setMyPlaySee(false);
        StartCoroutine(faPai(0.4f, cards));
    }

    /// <summary>
    /// Starts all four seat clocks with time seconds, whether or not a seat is occupied.
    /// </summary>
    public void setAllWaitXianTenSec(int time)
    {
        for (int i = 0; i < 4; i++)
        {
            Transform tran = getRoleTransfromBySite(i);
            PlayObj ob = tran.GetComponent<PlayObj>();
            ob.clock.SetActive(true);
            Clock cl = ob.clock.GetComponent<Clock>();
            cl.init(time);

        }

    }

    //变成机器人
    public void setBecomeMachine(int state, long uid)
    {
        // state 1 ends auto mode and any other state starts it. For the local player this toggles
        // but_canceauto and the play buttons; for others it toggles spx_machine.
        if (uid == Game.role.roleObj.uid)
        {
            if (state == 1)
            {
                but_canceauto.SetActive(false);
                setChuPaiButtonStateAI();
            }
            else
            {

                but_canceauto.SetActive(true);
                but_chupai.SetActive(false);
            }
        }
        else
        {
            PlayObj ob = getPlayObjByUid(uid);
            if (state == 1)
            {
                ob.spx_machine.gameObject.SetActive(false);
            }
            else
            {
                ob.spx_machine.gameObject.SetActive(true);
            }
        }
    }
    /// <summary>
    /// 玩家发消息
    /// </summary>
    /// <param name="chat"></param>
    public void setPlayChat(GGame.Msg_60_30_ chat)
    {
        PlayObj po = getPlayObjByUid(chat.uid);
        chatJiLuList.Add(chat);
        // Keeps the latest 30 records, refreshes the panel if it is open, shows the bubble on the
        // sender's seat and plays a sound for others' messages.
        if (chatJiLuList.Count > 30)
        {
            chatJiLuList.RemoveAt(0);
        }
        if (this.chat.activeSelf)
        {
            this.chat.GetComponent<UIGameChat>().setJiLuText();
        }


        po.setChat(chat.tell, chat.hbid);
        if (chat.uid != Game.role.roleObj.uid)
        {
            sounds.PlaySound("msgtips");
        }

    }
    //
    IEnumerator faPai(float time, List<int> cards)
    {
        // Deals at most the first 25 cards, one every time seconds. Each card is added in client
        // encoding, the hand is re-sorted and redrawn, and the selection menu's counts are
        // updated.
        XianMenu xm = xianMenu.GetComponent<XianMenu>();
        for (int i = 0; i < cards.Count; i++)
        {
            if (i == 25)
            {
                break;
            }
            //13*4张牌
            int card = cards[i];
            if (card != 1000000 && card != 2000000)
            {
                int hua = GameUtils.getHuaByCard(card);
                if (hua == room.curXian)
                {
                    card += 500;
                    if (card % 100 == room.curZhu)
                    {
                        card += 500000;
                    }
                }
                //牌升序
            }
            // Re-sorting after each card moves slots; setMyPokers(list.Count) reuses existing
            // sprites and adds one for the new slot.
            list.Add(card);
            CommonUtils.listSort(list);
            setMyPokers(list.Count);
            //选主菜单加主
            xm.addCardLogic(card);
            xm.setHuaNums();
            //播放声音
            sounds.PlaySound("deal");
            yield return new WaitForSeconds(time);
        }
        // Afterwards setCards rebuilds the hand from the whole list, including any cards past 25,
        // and all clocks run for 5 seconds.
        setCards(1, cards);
        setAllWaitXianTenSec(5);
    }

    //设置手牌，begin(0,25)，如果begin是0，则全部删除重设
    private void setMyPokers(int begin)
    {
        //牌太少需要删除多于牌list的牌
        if (list.Count < pokerList.transform.childCount || begin == 0)
        {
            // When the hand shrank or begin is 0, sprites from slot begin up are destroyed.
            // Destroy takes effect only at the end of the frame, so begin 0 also forces fresh
            // sprites below instead of reusing the doomed ones.
            for (int i = begin; i < pokerList.transform.childCount; i++)
            {
                Transform tran = pokerList.transform.FindChild("poker" + i);
                GameObject.Destroy(tran.gameObject);
            }
        }
        //中间牌-->复用牌
        int card_num = list.Count;
        //最多显示25张
        if (card_num > 25)
        {
            card_num = 25;
        }
        // Cards are centred: 20 cards at ge 60 span 1140 pixels, from -570 to +570.
        int width = (card_num - 1) * ge;
        int start_x = -width / 2;
        for (int i = 0; i < list.Count; i++)
        {
            if (i == 25)
            {
                break;
            }
            int card = list[i];
            Transform tranOld = pokerList.transform.FindChild("poker" + i);
            GameObject itemPoker = null;
            if (tranOld == null || begin == 0)
            {
                //新初始化扑克牌
                itemPoker = GameObject.Instantiate(pokerPrefab);
                itemPoker.name = "poker" + i;
            }
            else//复用牌
            {
                itemPoker = tranOld.gameObject;
            }
            // Depth i + 1 draws each card over its left neighbour; only the rightmost drawn card
            // (slot 24 or the last) gets the show flag.
            itemPoker.transform.GetComponent<UISprite>().depth = i + 1;
            itemPoker.transform.parent = pokerList.transform;
            itemPoker.transform.localPosition = new Vector3(start_x + i * ge, 0, 0);
            itemPoker.transform.localScale = new Vector3(1.2f, 1.2f, 1);
            //是否主牌
            bool isZhu = GameUtils.bZhuPai(card);
            bool bShow = false;
            if (i == 24 || i == list.Count - 1)
            {
                bShow = true;
            }
            itemPoker.GetComponent<Poker>().init(card, i, i, 0, isZhu, bShow);
        }
    }


    private void setMyDiPokers()
    {
        //是否操完地，如果手牌大于25张，则操地了
        if (list.Count <= 25) return;
        diPokerList.SetActive(true);
        // The bottom row starts at hand index 25 and holds up to 8 sprites, centred; 8 cards at ge
        // 60 span 420 pixels.
        int width = (list.Count - 1 - 25) * ge;
        int start_x = -width / 2;
        for (int i = 0; i < 8; i++)
        {
            if (25 + i >= list.Count)
            {
                continue;
            }
            int card = list[25 + i];
            Transform tranOld = diPokerList.transform.FindChild("poker" + i);
            GameObject itemPoker = null;
            if (tranOld == null)
            {
                //新初始化扑克牌
                itemPoker = GameObject.Instantiate(pokerPrefab);
                itemPoker.name = "poker" + i;
            }
            else//复用牌
            {
                itemPoker = tranOld.gameObject;
            }
            itemPoker.transform.GetComponent<UISprite>().depth = i + 1;
            itemPoker.transform.parent = diPokerList.transform;
            itemPoker.transform.localPosition = new Vector3(start_x + i * ge, 0, 0);
            itemPoker.transform.localScale = new Vector3(1.2f, 1.2f, 1);
            //是否主牌
            bool isZhu = GameUtils.bZhuPai(card);
            bool bShow = false;
            if (i == 7)
            {
                bShow = true;
            }
            itemPoker.GetComponent<Poker>().init(card, i, i, 1, isZhu, bShow);
        }

    }

    /// <summary>
    /// Draws point cards left to right at 45% of ge and scale 0.6, reusing sprites by name. A card
    /// is flagged when GameUtils.bNTCard says so or its server-encoded suit equals room.curXian,
    /// and only the last card gets the show flag.
    /// </summary>
    public void setFenPokers()
    {
        for (int i = 0; i < fenList.Count; i++)
        {
            int card = fenList[i];
            Transform tranOld = fenPokerList.transform.FindChild("poker" + i);
            GameObject itemPoker = null;
            if (tranOld == null)
            {
                //新初始化扑克牌
                itemPoker = GameObject.Instantiate(pokerPrefab);
                itemPoker.name = "poker" + i;
            }
            else//复用牌
            {
                itemPoker = tranOld.gameObject;
            }
            itemPoker.transform.GetComponent<UISprite>().depth = i + 1;
            itemPoker.transform.parent = fenPokerList.transform;
            itemPoker.transform.localPosition = new Vector3(i * ge * 0.45f, 0, 0);
            itemPoker.transform.localScale = new Vector3(0.6f, 0.6f, 1);
            //是否主牌
            bool isZhu = false;
            //是否主副牌
            if (GameUtils.bNTCard(this, card) || GameUtils.getHuaByServerCard(card) == room.curXian)
            {
                isZhu = true;
            }
            //是否显示分
            bool bShow = false;
            if (i == fenList.Count - 1)
            {
                bShow = true;
            }
            itemPoker.GetComponent<Poker>().init(card, i, i, 1, isZhu, bShow);
        }
    }

    //获取所有玩家
    public List<long> getAllUids()
    {
        // Occupied seats in relative order 0 to 3; a uid of 0 marks an empty seat.
        List<long> temp = new List<long>();
        for (int i = 0; i < 4; i++)
        {
            Transform tran = getRoleTransfromBySite(i);
            PlayObj ob = tran.GetComponent<PlayObj>();
            //未入座
            if (ob.getUid() != 0)
            {
                temp.Add(ob.getUid());
            }
        }
        return temp;
    }


    /// <summary>
    /// Returns null for any uid not in siteMap, such as 0 or a player who left.
    /// </summary>
    public PlayObj getPlayObjByUid(long uid)
    {
        if (!siteMap.ContainsKey(uid))
        {
            return null;
        }
        int site = siteMap[uid];
        Transform tran = getRoleTransfromBySite(site);
        PlayObj ob = tran.GetComponent<PlayObj>();
        return ob;
    }

    /// <summary>
    /// Adds fen to curFen at once and starts a 100-frame +N rise. If one is still running, its
    /// amount is folded into lab_score first: with score 10 and "+5" showing, a new +10 makes the
    /// score 15 and the label "+10", and 25 when it ends.
    /// </summary>
    public void showAddFen(int fen)
    {
        showAddFenCount = 100;
        curFen += fen;
        if (this.lab_addFen.gameObject.activeSelf == true)
        {
            int oldFen = int.Parse(this.lab_score.text);
            int stateFen = int.Parse(this.lab_addFen.text.Substring(1));
            this.lab_score.text = (oldFen + stateFen).ToString();

        }
        else
        {
            this.lab_addFen.gameObject.SetActive(true);
        }
        this.lab_addFen.text = "+" + fen;
        lab_addFen.transform.localPosition = new Vector3(0, 0, 0);
    }
    //加分动画
    private void updateAddFen()
    {
        // When the count hits 0, the pending +N is added to the score label; parsing assumes
        // lab_score holds digits and lab_addFen starts with "+".
        if (this.showAddFenCount > 0)
        {
            lab_addFen.transform.Translate(0, 0.0005f, 0);
            showAddFenCount--;
            if (showAddFenCount <= 0)
            {
                //显示最新分数
                int oldFen = int.Parse(this.lab_score.text);
                int stateFen = int.Parse(this.lab_addFen.text.Substring(1));
                this.lab_score.text = (oldFen + stateFen).ToString();
                this.lab_addFen.gameObject.SetActive(false);
            }

        }
    }

    /// <summary>
    /// Called once per second from Update; it does nothing while clearChuPaiSet is above 2 or the
    /// hand is empty.
    /// </summary>
    private void updateClearChuCards()
    {
        if (clearChuPaiSet > 2 || this.list.Count == 0)
        {
            return;
        }
        // At stage 2, a complete trick is cleared from all seats and saved for ClickOnBefor, and a
        // pending lead gets its buttons set up.
        if (clearChuPaiSet == 2)
        {
            if (chuMap.Count >= 4)
            {
                for (int i = 0; i < 4; i++)
                {
                    Transform tran = getRoleTransfromBySite(i);
                    PlayObj ob = tran.GetComponent<PlayObj>();
                    ob.clearPai(true);
                }
                setBeforChuPaiMap();
                chuMap.Clear();
            }
            if (beforMeBiger)
            {
                beforMeBiger = false;
                setChuPaiButtonStateAI();
            }
        }
        clearChuPaiSet++;

    }
    /// <summary>
    /// Every frame advances the point animation and pumps the connection; the rest runs at most
    /// once per second.
    /// </summary>
    void Update()
    {
        updateAddFen();
        game.Update();
        long nowTick = System.DateTime.Now.Ticks;
        // Counts whole seconds, truncated, since the last pass. beforTime moves only when one has
        // passed, so with frames 0.4 seconds apart the pass runs on the third frame.
        int ss = (int)((nowTick - beforTime) / TimeSpan.TicksPerSecond);
        if (ss < 1)//降低帧率
        {
            return;
        }
        beforTime = nowTick;
        if (setTipsTime < 5)
        {
            setTipsTime++;
            if (setTipsTime >= 5)
            {
                lab_tips.gameObject.SetActive(false);
            }
        }
        if (showReadyTime > 0)
        {
            showReadyTime--;
            if (showReadyTime == 0 && but_ready.activeSelf)//可能会在这个期间按钮被隐藏，如果按钮被隐藏则不需要判断了
            {
                but_ready.GetComponent<UIButton>().SetState(UIButtonColor.State.Normal, true);
                but_ready.GetComponent<BoxCollider>().enabled = true;
            }
        }
        updateClearChuCards();
    }
    //获取首出的牌
    public List<int> getFirstChuList()
    {
        // Returns null when there is no leader or the leader's cards are not in chuMap.
        if (this.firstChuUid == 0 || !chuMap.ContainsKey(firstChuUid))
        {
            return null;
        }
        return chuMap[firstChuUid];
    }
    //首出的牌是队友还是闲家，如果首出的牌是队友，未先出完，则什么都不提示，如果是闲家，则大的牌提示出来，如果是自己首出牌，则什么都不提示
    public bool getFirstChuIsFriend()
    {
        // Returns false with no leader, and otherwise true only when the partner led.
        if (firstChuUid == 0)
        {
            return false;
        }
        return firstChuUid == friendUid;
    }
    //选出最大的牌，放到手牌中等玩家出牌
    private void setSelectPaiAI()
    {
        //判断出牌第一个为闲家的情况
        if (getSelectCards().Count > 0)
        {
            setChuPaiButtonStateAI();
            return;
        }
        // An existing selection is kept and only re-evaluated. Otherwise, with a known leader,
        // UIGameAI.AIGenPai's suggestion is selected in the hand.
        if (!chuMap.ContainsKey(firstChuUid))
        {
            return;
        }
        List<int> chuCardList = UIGameAI.AIGenPai(chuMap[this.firstChuUid], this);
        if (chuCardList == null || chuCardList.Count == 0)
        {
            return;
        }
        int selectNum = 0;
        for (int i = 0; i < list.Count; i++)
        {
            int card = list[i];
            if (chuCardList.Contains(card))
            {
                selectNum++;
                Transform tran = pokerList.transform.FindChild("poker" + i);
                tran.GetComponent<Poker>().setSelect(true);
                // Selection stops at the leader's count: if the leader played 2 cards and 3 hand
                // slots match, only the 2 leftmost are selected.
                if (selectNum >= chuMap[firstChuUid].Count)
                {
                    break;
                }
            }
        }
        bChuPaiTiShi = true;
        setChuPaiButtonStateAI();
    }


    /// <summary>
    /// Writes num only while the counter label is shown.
    /// </summary>
    public void setMaiSelectNumState(int num)
    {
        if (lab_hasMaiNum.gameObject.activeSelf)
        {
            lab_hasMaiNum.text = num.ToString();
        }

    }


    public void setChuPaiButtonStateAI()
    {
        // The buttons are updated only on the local turn with no pending lead, or while the local
        // clock runs.
        if ((nextChuUid != Game.role.roleObj.uid || beforMeBiger) && !myRole.GetComponent<PlayObj>().clock.activeSelf)
        {
            return;
        }
        int selectNum = getSelectCards().Count + getDiSelectCards().Count;
        // More than 25 cards means burying. Bury is enabled only at exactly 8 selected across both
        // rows, fold is enabled once anything is selected, and the counter shows the total.
        if (list.Count > 25)
        {
            if (selectNum == 8)
            {
                but_maidi.GetComponent<BoxCollider>().enabled = true;
                but_maidi.GetComponent<UIButton>().SetState(UIButtonColor.State.Normal, true);

            }
            else
            {
                but_maidi.GetComponent<BoxCollider>().enabled = false;
                but_maidi.GetComponent<UIButton>().SetState(UIButtonColor.State.Disabled, true);
            }

            if (selectNum > 0)
            {
                if (!but_shouqi.GetComponent<BoxCollider>().enabled)
                {
                    but_shouqi.GetComponent<BoxCollider>().enabled = true;
                    but_shouqi.GetComponent<UIButton>().SetState(UIButtonColor.State.Normal, true);
                }

            }
            setMaiSelectNumState(selectNum);

        }
        else
        {
            // In gameState 4 or below there is no play, so the play buttons are left alone.
            if (room.gameState <= 4)
            {
                return;
            }
            but_chupai.SetActive(true);
            but_tishi.SetActive(true);
            //计算领先的牌长度
            int needLength = 0;
            // needLength is the card count of the trick's current holder, or 0 when none is
            // recorded.
            if (chuMap.ContainsKey(curBigerUid))
            {
                needLength = chuMap[curBigerUid].Count;
            }
            //都已出牌
            if (needLength == 0)
            {
                // With no holder recorded, any non-empty selection enables play.
                if (selectNum <= 0)
                {
                    but_chupai.GetComponent<BoxCollider>().enabled = false;
                    but_chupai.GetComponent<UIButton>().SetState(UIButtonColor.State.Disabled, true);
                }
                else
                {
                    but_chupai.GetComponent<BoxCollider>().enabled = true;
                    but_chupai.GetComponent<UIButton>().SetState(UIButtonColor.State.Normal, true);
                }
            }
            else if (chuMap.Count > 0 && chuMap.Count < 4)
            {
                //如果有首出牌，并且选中牌数不是首出牌数时则需要禁止出牌按钮,如果是秒甩的时候则需要全部牌选中再变亮
                if (selectNum <= 0 || (chuMap.ContainsKey(firstChuUid) && selectNum != needLength))
                {
                    // When following with 1 to 3 plays and the leader known, the selection must
                    // match exactly: a led pair needs 2, so 1 or 3 keep play disabled.
                    but_chupai.GetComponent<BoxCollider>().enabled = false;
                    but_chupai.GetComponent<UIButton>().SetState(UIButtonColor.State.Disabled, true);
                }
                else
                {
                    but_chupai.GetComponent<BoxCollider>().enabled = true;
                    but_chupai.GetComponent<UIButton>().SetState(UIButtonColor.State.Normal, true);
                }
            }
            else//领先
            {
                // With chuMap empty, any selection works; with 4 entries the selection must match
                // needLength.
                if (selectNum <= 0 || (chuMap.Count > 0 && selectNum != needLength))
                {
                    but_chupai.GetComponent<BoxCollider>().enabled = false;
                    but_chupai.GetComponent<UIButton>().SetState(UIButtonColor.State.Disabled, true);
                }
                else
                {
                    but_chupai.GetComponent<BoxCollider>().enabled = true;
                    but_chupai.GetComponent<UIButton>().SetState(UIButtonColor.State.Normal, true);
                }
            }
        }
    }


    /// <summary>
    /// Unselects hand slots 0 to 24 that have a sprite.
    /// </summary>
    public void setAllSelectFalse()
    {
        for (int i = 0; i < list.Count; i++)
        {
            if (i == 25)
            {
                break;
            }
            Transform tran = pokerList.transform.FindChild("poker" + i);
            if (tran != null)
            {
                Poker pk = tran.GetComponent<Poker>();
                if (pk.isSelect)
                {
                    pk.setSelect(false);
                }
            }
        }
    }

    /// <summary>
    /// Unselects the bottom-row sprites for hand indices 25 and up.
    /// </summary>
    public void setAllDiSelectFalse()
    {
        if (list.Count > 25)
        {
            for (int i = 25; i < list.Count; i++)
            {
                Transform tran = diPokerList.transform.FindChild("poker" + (i - 25));
                if (tran != null)
                {
                    Poker pk = tran.GetComponent<Poker>();
                    if (pk.isSelect)
                    {
                        pk.setSelect(false);
                    }
                }
            }
        }
    }

    //获取被选中的牌,按照操底后逻辑获取
    public List<int> getAiSelectCards()
    {
        // Returns the selected cards of slots 0 to 24 from right to left, still in client
        // encoding; empty before any sprite exists.
        List<int> temp = new List<int>();
        int x = list.Count;
        if (x > 25)
        {
            x = 25;
        }
        if (pokerList.transform.childCount == 0) return temp;
        for (int i = x - 1; i >= 0; i--)
        {
            int card = list[i];
            Poker pk = (pokerList.transform.FindChild("poker" + i)).GetComponent<Poker>();
            if (pk.isSelect)
            {
                temp.Add(card);
            }

        }
        return temp;
    }
    /// <summary>
    /// Same scan as getAiSelectCards, but each card returns to server encoding. A value reading a
    /// suit above 5 loses 500, then 500000 when its low two digits equal curZhu, undoing v + 500500
    /// back to v.
    /// </summary>
    public List<int> getSelectCards()
    {
        List<int> temp = new List<int>();
        int x = list.Count;
        if (x > 25)
        {
            x = 25;
        }
        if (pokerList.transform.childCount == 0) return temp;
        for (int i = x - 1; i >= 0; i--)
        {
            int card = list[i];
            Poker pk = (pokerList.transform.FindChild("poker" + i)).GetComponent<Poker>();
            if (pk.isSelect)
            {
                if (card != 2000000 && card != 1000000)
                {
                    int hua = GameUtils.getHuaByCard(card);
                    if (hua > 5)
                    {
                        card = card - 500;
                        if (card % 100 == room.curZhu)
                        {
                            card -= 500000;
                        }
                    }
                }
                temp.Add(card);
            }
        }
        return temp;
    }

    /// <summary>
    /// Returns the selected bottom-row cards in server encoding, scanning hand indices from the
    /// last down to 25; empty with 25 or fewer cards.
    /// </summary>
    public List<int> getDiSelectCards()
    {
        List<int> temp = new List<int>();
        if (list.Count <= 25 || diPokerList == null) return temp;
        for (int i = list.Count - 1; (i > 24); i--)
        {
            int card = list[i];
            Poker pk = (diPokerList.transform.FindChild("poker" + (i - 25))).GetComponent<Poker>();
            if (pk.isSelect)
            {
                if (card != 2000000 && card != 1000000)
                {
                    int hua = GameUtils.getHuaByCard(card);
                    if (hua > 5)
                    {
                        card = card - 500;
                        if (card % 100 == room.curZhu)
                        {
                            card -= 500000;
                        }
                    }
                }
                temp.Add(card);
            }
        }
        return temp;
    }

    /// <summary>
    /// 获取还需要打出的牌数，否则返回25
    /// </summary>
    /// <returns></returns>
    public int getNeedChuNum()
    {
        // While following a trick the local player has not yet joined, returns the leader's card
        // count; otherwise returns 25, which ClickOnTiShi reads as no count to follow.
        if (this.chuMap != null && chuMap.Count < 4 && chuMap.Count > 0 && !chuMap.ContainsKey(Game.role.roleObj.uid) && chuMap.ContainsKey(firstChuUid))
        {
            return chuMap[firstChuUid].Count;
        }
        return 25;
    }
    /// <summary>
    /// 设置自己的头像和姓名
    /// </summary>
    public void setMyHeadAndName()
    {
        // The sprite name is icon_nan or icon_nv by sex, followed by the head value.
        string sex = "icon_nv";
        if (Game.role.roleObj.sex == 1)
        {
            sex = "icon_nan";
        }
        HeadObj head = this.myRole.GetComponentInChildren<HeadObj>();
        if (head != null)
        {
            head.spx_head.spriteName = sex + Game.role.roleObj.head;
        }
        this.lab_myName.text = Game.role.roleObj.name;
    }

    /// <summary>
    /// A hidden button, or one its enabling code has turned off, takes no click.
    /// </summary>
    private bool canClick(GameObject but)
    {
        return but.activeSelf && but.GetComponent<BoxCollider>().enabled;
    }

    //准备(桌上的准备和房间里客人的准备),回50_5
    public void ClickOnReady()
    {
        // With the ready button shown, it must also be clickable; with it hidden, the guest ready
        // button must be shown instead.
        if (but_ready.activeSelf ? !canClick(but_ready) : !but_kerens.activeSelf) return;
        HandleMessage.sendMsg(game, 50, 5, null);
    }

    //换桌:重新匹配一张桌子(50_1 type 2),回50_1和新桌的50_2
    public void ClickOnChange()
    {
        if (!but_change.activeSelf) return;
        HandleMessage.SendLoginLogic(game, 2, 0, Game.role.curGameType);
    }

    //不超底,回60_9
    public void ClickOnBuChaoDi()
    {
        if (!but_buchaodi.activeSelf) return;
        HandleMessage.sendMsg(game, 60, 9, null);
    }

    //取消托管,回60_10 state 1
    public void ClickOnCancelAuto()
    {
        if (!but_canceauto.activeSelf) return;
        HandleMessage.sendMsg(game, 60, 10, null);
    }

    //埋底:选中的8张牌(服务器牌)
    public void ClickOnMaiDi()
    {
        // Sends only when exactly 8 cards are selected across both rows, in server encoding, then
        // hides the bury and fold buttons.
        if (!canClick(but_maidi)) return;
        List<int> cards = getSelectCards();
        cards.AddRange(getDiSelectCards());
        if (cards.Count != 8) return;
        HandleMessage.SendMaiDi(game, cards);
        but_maidi.SetActive(false);
        but_shouqi.SetActive(false);
    }

    //收起选中的牌
    public void ClickOnShouQi()
    {
        if (!canClick(but_shouqi)) return;
        setAllSelectFalse();
        setAllDiSelectFalse();
        setChuPaiButtonStateAI();
    }

    //出牌
    public void ClickOnChuPai()
    {
        // Sends the selected hand cards in server encoding; setChuPai hides the play button when
        // it handles a play from the local player.
        if (!canClick(but_chupai)) return;
        List<int> cards = getSelectCards();
        if (cards.Count == 0) return;
        HandleMessage.SendChuPai(game, cards);
    }

    /// <summary>
    /// Selects the hint: the next pair after a led pair when one is selected (ChoiseDoubleAi), else
    /// getTiShi, which follows the trick's lead or, with no lead to follow, picks a lead.
    /// </summary>
    public void ClickOnTiShi()
    {
        if (!but_tishi.activeSelf || list.Count == 0) return;
        List<int> firstChuList = null;
        // The lead is passed to the hint logic only while following; when leading, null is passed.
        if (getNeedChuNum() != 25)
        {
            firstChuList = getFirstChuList();
        }
        List<int> tiShi = UIGameAI.ChoiseDoubleAi(this, firstChuList, getAiSelectCards());
        if (tiShi == null)
        {
            tiShi = UIGameAI.getTiShi(this, firstChuList);
        }
        // One hand card per hint card, so a pair selects both copies.
        List<int> temp = new List<int>(tiShi);
        // The hint is added to any existing selection; nothing is unselected first.
        for (int i = 0; i < list.Count && i < 25; i++)
        {
            if (temp.Remove(list[i]))
            {
                pokerList.transform.FindChild("poker" + i).GetComponent<Poker>().setSelect(true);
            }
        }
        bChuPaiTiShi = true;
        setChuPaiButtonStateAI();
    }

    //看上一轮的牌,再点一次回到这一轮
    public void ClickOnBefor()
    {
        if (!but_befor.activeSelf) return;
        // Each click flips between the previous trick and the current one. Hiding clears the old
        // cards from all seats; showing fills only seats with an entry in beforChuMap.
        bSeeBefor = !bSeeBefor;
        for (int i = 0; i < 4; i++)
        {
            PlayObj ob = getRoleTransfromBySite(i).GetComponent<PlayObj>();
            if (!bSeeBefor)
            {
                ob.setDelBeforCards();
            }
            else if (beforChuMap.ContainsKey(ob.getUid()))
            {
                ob.setChuBeforCards(beforChuMap[ob.getUid()]);
            }
        }
    }

    //菜单
    public void ClickOnMenu()
    {
        setMenuList(!menuList.activeSelf);
    }

    //聊天:打开聊天面板,上次发的是表情则先显示表情页
    public void ClickOnChat()
    {
        chat.SetActive(true);
        UIGameChat gameChat = chat.GetComponent<UIGameChat>();
        if (bSendBiaoQingMsg)
        {
            gameChat.ClickOnPage2();
        }
        else
        {
            gameChat.ClickOnPage1();
        }
    }

    public void ClickOnSet()
    {
        setMenuList(false);
        MainSet.ShowMainSet();
    }

    //离开房间,其他玩家收到50_4,自己由10_74回到大厅
    public void ClickOnLeave()
    {
        setMenuList(false);
        HandleMessage.sendMsg(game, 50, 4, null);
    }
}
