/*
 * Shows the end-of-round result screen and then returns the room to a ready state for the next
 * game. init takes the result message and the room UI, resets room controls, shows each player's
 * final cards, updates the player's saved lists and orders the results for display. Update then
 * runs a timeline counted in whole seconds: it shows the diCards breakdown via setDiList if there
 * are diCards, then the result panel via setResult, then closes through ClickOnClose. setResult
 * fills one RoleResultObj per ordered entry and calls setMyPlayReady, which loads the next game's
 * data from body.next.
 */
using game;
using game.GGame;
using game.GRoom;
using UnityEngine;
using System.Collections.Generic;
public class UIResult : MonoBehaviour
{
    public Transform listTran;
    public Transform diListTran;
    /// <summary>
    /// Whole seconds counted by Update since init; it drives every timed step.
    /// </summary>
    private int stateTime;
    private int state;
    private Msg_60_20_ body;
    private UIRoom uiRoom;
    public UISprite spx_gold;
    public GameObject diPai;
    public GameObject result;
    public UILabel lab_level;
    public UILabel lab_koudiTell;
    public JinDuObj jindu;
    public UILabel lab_jindu;
    public UISprite spx_title;
    /// <summary>
    /// Result entries in display order; init builds it and setResult reads it.
    /// </summary>
    private List<MPlayResultObj> list;
    private long reveTime;
    private int addDou;

    /// <summary>
    /// Time of the last one-second step in Update; init resets it so the timeline starts from init.
    /// </summary>
    private long beforTime = System.DateTime.Now.Ticks;
    void Start()
    {
    }

    private List<PlayObj> plays;
    public void init(UIRoom uiRoom, Msg_60_20_ body)
    {
        result.SetActive(false);
        diPai.SetActive(false);
        this.body = body;
        this.uiRoom = uiRoom;
        uiRoom.seeDiObj.SetActive(false);
        uiRoom.but_chupai.SetActive(false);
        uiRoom.but_befor.SetActive(false);
        uiRoom.but_tishi.SetActive(false);
        uiRoom.room.state = 0;
        uiRoom.room.qiyueGold = body.next.qiyueGold;
        uiRoom.setQiYueGoldNum();
        uiRoom.list.Clear();
        // reveTime marks when the result arrived; setResult uses it to work out how much of the
        // 25-second wait is left.
        reveTime = System.DateTime.Now.Ticks;
        beforTime = System.DateTime.Now.Ticks;


        // Destroy is deferred to the end of the frame, so childCount stays the same and
        // GetChild(i) reaches every child.
        for (int i = 0; i < uiRoom.pokerList.transform.childCount; i++)
        {
            Destroy(uiRoom.pokerList.transform.GetChild(i).gameObject);
        }
        PlayObj myPO = uiRoom.myRole.GetComponent<PlayObj>();
        myPO.setHeadSee(true);
        PlayObj friendPlay = uiRoom.getPlayObjByUid(uiRoom.friendUid);
        // A record is only added for a friend who has play data and is not a machine player.
        if (friendPlay != null && friendPlay.getPlay()!=null && !GameUtils.isMachine(uiRoom.friendUid))
        {
            if (Game.role.daDanList == null)
            {
                Game.role.daDanList = new List<MTopObj>();
            }
            MPlayObj play = friendPlay.getPlay();
            MTopObj topObj = new MTopObj();
            topObj.name = play.name;
            topObj.uid = play.uid;
            topObj.head = play.head;
            Game.role.daDanList.Add(topObj);
            System.DateTime now = System.DateTime.Now;
            // Time stored as HHMM, e.g. 14:05 gives 1405.
            topObj.value = now.Hour * 100 + now.Minute;
            // Only the latest 10 entries are kept; the oldest is dropped first.
            if (Game.role.daDanList.Count > 10)
            {
                Game.role.daDanList.RemoveAt(0);
            }
        }
        bool isWin = false;
        stateTime = 0;
        list = new List<MPlayResultObj>();
        // plays holds only the PlayObjs found for result uids, so setResult can match entries to
        // seats.
        plays = new List<PlayObj>();
        foreach (MPlayResultObj mr in body.results)
        {
            PlayObj po = uiRoom.getPlayObjByUid(mr.uid);
            if (po != null)
            {
                plays.Add(po);
                po.clearChuPai();
                po.chuPai(mr.cards);
                if (mr.biger == 1)
                {
                    po.setBigerTrue();
                }
            }
            if (mr.uid == Game.role.roleObj.uid)
            {
                if (mr.addType == 1)
                {
                    spx_gold.spriteName = "title_bi";
                }
                else
                {
                    spx_gold.spriteName = "title_dou";
                }
                addDou = mr.addDou;
                Game.role.roleObj.jiFen += mr.addJiFen;
                // Integer division: score 85 gives 85/40+1 = 3, then +1 = 4; score 0 is forced to
                // 0 and ends as 1.
                int level = (body.score / 40) + 1;
                if ((body.score) == 0)
                {
                    level = 0;
                }
                level = level + 1;
                // The local player's entry always goes first; the other entries are placed around
                // it in the second loop.
                list.Insert(0, mr);
                if (mr.addJiFen > 0)
                {
                    isWin = true;
                }
                // A history record is only written when roleJiLu exists and addType is 0; isWin
                // was set just above from this player's addJiFen.
                if (Game.role.roleJiLu != null && mr.addType == 0)
                {
                    MJiLuObj jiLuObj = new MJiLuObj();
                    jiLuObj.dou = mr.addDou;
                    jiLuObj.jifen = mr.addJiFen;
                    jiLuObj.scoreType = level;
                    jiLuObj.doublejf = mr.doublejf;
                    jiLuObj.faimlyzhan = mr.family;
                    jiLuObj.qianshou = mr.qianshou;
                    System.DateTime now = System.DateTime.Now;
                    jiLuObj.time = now.Hour * 100 + now.Minute;
                    if (isWin)
                    {
                        jiLuObj.win = 1;
                    }
                    Game.role.roleJiLu.jilvs.Add(jiLuObj);
                }
            }


            // With diCards present, scoring cards from every player's played cards are gathered
            // for setFenPokers.
            if (body.diCards.Count > 0)
            {
                foreach (int card in mr.cards)
                {
                    if (GameUtils.getFenByCard(card) > 0)
                    {
                        uiRoom.fenList.Add(card);
                    }
                }
            }
        }
        uiRoom.setFenPokers();
        uiRoom.room.site1Zhu = body.next.site1Zhu;
        uiRoom.room.site2Zhu = body.next.site2Zhu;
        if (isWin)
        {
            spx_title.spriteName = "icon_win";
        }
        else
        {
            spx_title.spriteName = "icon_false";
        }
        // An entry whose addJiFen sign matches this player's outcome goes to index 1, next to the
        // player; the others are appended. A win with one partner at +10 and two others at -10
        // gives [me, partner, other, other].
        foreach (MPlayResultObj mr in body.results)
        {
            if (mr.uid != Game.role.roleObj.uid)
            {
                if ((isWin && mr.addJiFen > 0) || (!isWin && mr.addJiFen < 0))
                {
                    list.Insert(1, mr);
                }
                else
                {
                    list.Add(mr);
                }
            }
        }
        // On a loss the order is reversed, so the winning entries come first: [me, partner, A, B]
        // becomes [B, A, partner, me].
        if (!isWin)
        {
            List<MPlayResultObj> tempList = new List<MPlayResultObj>();
            tempList.AddRange(list);
            list.Clear();
            for (int i = tempList.Count - 1; i >= 0; i--)
            {
                list.Add(tempList[i]);
            }
        }
    }

    private void setMyPlayReady()
    {
        PlayObj myPO = uiRoom.myRole.GetComponent<PlayObj>();

        if (uiRoom.pokerList.transform.childCount > 0)
        {
            for (int i = 0; i < uiRoom.pokerList.transform.childCount; i++)
            {
                // Relies on the cards being named poker0, poker1 and so on; the deferred Destroy
                // keeps childCount fixed during the loop.
                Transform child = uiRoom.pokerList.transform.FindChild("poker" + i);
                Destroy(child.gameObject);
            }
        }
        myPO.spx_ready.gameObject.SetActive(false);
        myPO.spx_zhuang.gameObject.SetActive(false);
        myPO.xian.SetActive(false);
        uiRoom.room.state = 0;
        uiRoom.list.Clear();
        uiRoom.but_chupai.SetActive(false);
        uiRoom.but_canceauto.SetActive(false);
        uiRoom.but_ready.SetActive(true);
        uiRoom.but_change.SetActive(true);
        // The change button is moved and rescaled for the ready layout.
        uiRoom.but_change.transform.localPosition = new Vector3(-140, 0, 0);
        uiRoom.but_change.transform.localScale = new Vector3(1f, 1f, 1f);
        uiRoom.setMenuList(true);
        setGameInfo();
    }

    /// <summary>
    /// 设置游戏信息
    /// </summary>
    private void setGameInfo()
    {
        // Copies the next game's trump, dealer and seat data into the room before the room UI is
        // refreshed.
        MNextGameInfo info = body.next;
        uiRoom.room.curZhu = info.curZhu;
        uiRoom.room.zhuangUid = info.zhuangUid;
        uiRoom.room.site1Zhu = info.site1Zhu;
        uiRoom.room.site2Zhu = info.site2Zhu;
        uiRoom.setNewGameInfo(false);
    }
    // Update is called once per frame

    void Update()
    {
        long curTime = System.DateTime.Now.Ticks;
        // Whole seconds since the last step; a step runs only after at least one full second.
        int between = (int)((curTime - beforTime) / System.TimeSpan.TicksPerSecond);
        if (between < 1)
        {
            return;
        }
        beforTime = curTime;
        stateTime++;
        // With diCards: breakdown at 3, result at 8, close from 19 on (eddTime 0). Without: result
        // at 3 and eddTime 5, so close from 14 on.
        if (stateTime == 3)
        {
            foreach (MPlayResultObj mr in body.results)
            {
                PlayObj po = uiRoom.getPlayObjByUid(mr.uid);
                if (po != null)
                {
                    po.clearChuPai();
                    po.xian.SetActive(false);
                    po.setLevelSee(true);
                    po.spx_zhuang.gameObject.SetActive(false);
                }
            }
            if (body.diCards.Count > 0)
            {
                setDiList();
                eddTime = 0;
            }
            else
            {
                setResult();
                eddTime = 5;
            }
        }
        else if (stateTime == 8 && !result.activeSelf)
        {
            setResult();
        }
        else if (stateTime > 18 - eddTime)
        {
            ClickOnClose();
        }
    }

    int eddTime = 0;
    private long showResultTime;
    private void setResult()
    {
        long resultTime = System.DateTime.Now.Ticks;
        int between = (int)((resultTime - reveTime) / System.TimeSpan.TicksPerSecond);
        // Time left of a 25-second wait, minus one; a result shown 8 s after init gives 25-8-1 =
        // 16.
        int less = 25 - between - 1;
        PlayObj po = uiRoom.myRole.GetComponent<PlayObj>();
        po.clock.SetActive(true);
        uiRoom.setAllWaitXianTenSec(less);
        Clock clock = po.clock.GetComponent<Clock>();
        clock.SetSoundTime(8);
        for (int i = 0; i < uiRoom.fenPokerList.transform.childCount; i++)
        {
            Destroy(uiRoom.fenPokerList.transform.GetChild(i).gameObject);
        }
        diPai.SetActive(false);
        result.SetActive(true);
        showResultTime = resultTime;
        setLevel();
        setMyPlayReady();
        MPlayResultObj friendResult = null;
        for (int i = 0; i < list.Count; i++)
        {
            MPlayResultObj resultObj = list[i];
            // Entries are paired 0 with 1 and 2 with 3, so each result row gets its neighbour's
            // entry; any other index takes the entry before it.
            if (i == 0 || i == 2)
            {
                friendResult = list[i + 1];
            }
            else
            {
                friendResult = list[i - 1];
            }
            PlayObj po1 = null;
            for (int j = 0; j < plays.Count; j++)
            {
                if (plays[j].getUid() == resultObj.uid)
                {
                    po1 = plays[j];
                    break;
                }
            }
            // Rows are found by the child name RoleResultObj plus the index, so the panel needs
            // one child for each entry.
            listTran.FindChild("RoleResultObj" + i).GetComponent<RoleResultObj>().init(uiRoom, resultObj, friendResult, po1);
        }
    }

    private void setLevel()
    {
        jindu.setJinDu(Game.role.expJindu, Game.role.expNeed, false);
        lab_jindu.text = Game.role.expJindu + "/" + Game.role.expNeed;
        lab_level.text = "Lv." + Game.role.roleLevel;
    }

    private void setDiList()
    {
        diPai.SetActive(true);
        List<int> cards = body.diCards;
        int ge = UIRoom.ge;
        // Cards are centred on zero: 8 cards with ge 30 give width 210 and x from -105 to 105.
        int allWight = (cards.Count - 1) * ge;
        int leftX = -allWight / 2;
        int fen = 0;
        for (int i = 0; i < cards.Count; i++)
        {
            int card = cards[i];
            int f = GameUtils.getFenByCard(card);
            if (f > 0)
            {
                fen += f;
            }
            // Existing poker children are reused by name and only missing ones are instantiated.
            Transform child = diListTran.FindChild("poker" + i);
            GameObject go = null;
            if (child == null)
            {
                go = GameObject.Instantiate(uiRoom.pokerPrefab);
                go.name = "poker" + i;
            }
            else
            {
                go = child.gameObject;
            }

            // Depth rises with the index, so each card draws over the one to its left.
            go.transform.GetComponent<UISprite>().depth = i + 1;
            go.transform.parent = diListTran.transform;
            go.transform.localPosition = new Vector3(leftX + i * ge, 0);
            go.transform.localScale = new Vector3(1, 1, 1);
            bool isTeShu = false;
            // A card counts as special when bNTCard accepts it or its suit equals the room's
            // curXian.
            if (GameUtils.bNTCard(uiRoom, card) || GameUtils.getHuaByServerCard(card) == uiRoom.room.curXian)
            {
                isTeShu = true;
            }
            bool isLast = false;
            if (i == 7)
            {
                isLast = true;
            }
            go.GetComponent<Poker>().init(card, i + 1, i + 1, 4, isTeShu, isLast);
            if (GameUtils.getFenByCard(card) > 0)
            {
                go.GetComponent<Poker>().setSelect(true);
            }
        }
        // The label splits the score into base plus scoring points times fangBei: score 120, fen
        // 25, fangBei 2 gives "70 + 25 x 2".
        int allF = fen * body.fangBei;
        diPai.GetComponent<UILabel>().text = (body.score - allF) + " + " + fen + " x " + body.fangBei;
        uiRoom.lab_score.text = body.score + "";
        lab_koudiTell.text = body.fangBei + "张牌抠底,底分翻" + body.fangBei + "倍";
    }

    public void ClickOnClose()
    {
        if (!result.activeSelf)
        {
            return;
        }
        long curTime = System.DateTime.Now.Ticks;
        // Ticks divided by 10000 gives milliseconds, so the panel must be visible for at least
        // 1000 ms before it can close.
        int between = (int)((curTime - showResultTime) / 10000);
        if (between < 1000)
        {
            return;
        }
        gameObject.SetActive(false);
        // The added dou is shown only when init picked "title_dou", which happens when addType is
        // not 1.
        if (spx_gold.spriteName.Equals("title_dou"))
        {
            uiRoom.dou.GetComponent<GoldObj>().ShowAddGold(addDou);
        }
    }
}
