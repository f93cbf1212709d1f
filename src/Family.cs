/*
 * Runs the family window: Family.init takes an MFamily, fills the header labels, sorts members
 * through FamilyUtils, and picks the own-family or other-family menus and buttons. ClickOnBut0 to
 * ClickOnBut4 then switch between five tabs. Each tab panel builds rows from prefabs under a
 * UIGrid parent, and each row component fills itself in its own init. Most panels read shared
 * state on Game.role rather than data passed in: the family model, the unseen chat and request
 * counts, the online set, the welfare timer and the ranking. User actions go out through
 * HandleMessage as numeric action or message codes, often with a uid.
 */
using game;
using game.GFamily;
using System;
using System.Collections.Generic;
using UnityEngine;

public class Family : MonoBehaviour
{
    public UILabel lab_id;
    public UILabel lab_name;
    public UILabel lab_jifen;
    public UILabel lab_level;
    public UILabel lab_chengyuan;
    /// <summary>
    /// buts_other holds the controls shown when viewing another family, and ClickOnAskAdd hides it
    /// after sending; buts_our is the own-family set, and init keeps exactly one of the two active.
    /// </summary>
    public GameObject buts_other;
    public GameObject buts_our;
    /// <summary>
    /// Shown by init only when the viewer's own entry has zhiwei 1.
    /// </summary>
    public GameObject but_ZZManger;
    public GameObject FamilyObjPrefab;
    /// <summary>
    /// Grid parent for member rows; updateFamilyRoles destroys and rebuilds all of its children.
    /// </summary>
    public Transform listTran;
    /// <summary>
    /// init shows menu for the viewer's own family and menuSee for any other family.
    /// </summary>
    public GameObject menu;
    public GameObject menuSee;

    //标签部分
    public Transform but0;
    /// <summary>
    /// Each tab transform has two children, "but" and "but1": the selected tab shows "but1" and
    /// hides "but", and every other tab does the reverse.
    /// </summary>
    public Transform but1;
    public Transform but2;
    public Transform but3;
    public Transform but4;

    /// <summary>
    /// panel0 to panel3 belong to tabs 0 to 3 and panelTop to tab 4; panel1 must carry FamilyPanel2
    /// and panel3 FamilyPanel4, since the tab handlers fetch those components.
    /// </summary>
    public GameObject panel0;
    public GameObject panel1;
    public GameObject panel2;
    public GameObject panel3;
    public GameObject panelTop;

    public GameObject familyMsgTips;
    /// <summary>
    /// Model passed to the last init; updateFamilyRoles and the header read it.
    /// </summary>
    private MFamily family;
    /// <summary>
    /// The viewer's own member entry; it is assigned only in init's own-family branch and is null
    /// when the viewer is not in the list.
    /// </summary>
    private MFamilyObj myObj;
    private int familyId;

    /// <summary>
    /// Rebuilds the member rows from family.familys, numbered from 1 in list order. It does nothing
    /// while panel0 is hidden or before init has run, so the rows reflect the model as of the last
    /// call made while tab 0 was showing.
    /// </summary>
    public void updateFamilyRoles()
    {
        if (!panel0.activeSelf || family == null) return;
        // Destroy is deferred to the end of the frame, so childCount does not shrink during this
        // loop and every old row is reached.
        for (int i = 0; i < listTran.childCount; i++)
        {
            GameObject.Destroy(listTran.GetChild(i).gameObject);
        }
        for (int i = 0; i < family.familys.Count;i++ )
        {
            MFamilyObj mobj = family.familys[i];
            GameObject obj = GameObject.Instantiate(FamilyObjPrefab);
            obj.name = "FamilyObj" + i;
            obj.transform.parent = listTran;
            // The row number is i + 1, so the order set by sortFamilys in init becomes the
            // displayed ranking; myObj lets each row decide which management buttons the viewer
            // gets.
            obj.transform.GetComponent<FamilyObj>().init(i + 1, mobj, myObj, this);
            obj.transform.localScale = new Vector3(1, 1, 1);
            obj.transform.localPosition = new Vector3(0, 0, 0);
        }
        // Rows are all placed at the local origin above; the grid repositions them once this flag
        // is set.
        listTran.GetComponent<UIGrid>().repositionNow = true;
    }

    public void init(MFamily mFamily)
    {
        this.family = mFamily;
        this.familyId = mFamily.familyId;
        lab_id.text = "ID:" + mFamily.familyId;
        lab_name.text = mFamily.familyName;
        lab_jifen.text = "积分:" + mFamily.jifen;
        lab_level.text = "Lv." + mFamily.level;
        // Reorders mFamily.familys in place before any row is built, so row numbers follow the
        // sorted order.
        FamilyUtils.sortFamilys(mFamily);
        //如果是自己的家族.
        if (Game.role.roleObj.familyId == mFamily.familyId)
        {
            this.menu.SetActive(true);
            this.menuSee.SetActive(false);
            buts_our.SetActive(true);
            buts_other.SetActive(false);
            familyMsgTips.SetActive(true);

            myObj = FamilyUtils.getFamilyObjByUid(mFamily, Game.role.roleObj.uid);
            this.but_ZZManger.SetActive(false);
            // Tab 3, which holds the join requests in FamilyPanel4, is hidden when the viewer is
            // not among the members or has a zhiwei above 3; a viewer with zhiwei 1 also gets
            // but_ZZManger.
            if (myObj == null || myObj.zhiwei > 3)
            {
                but3.gameObject.SetActive(false);
            }
            else
            {
                if (myObj.zhiwei == 1)
                {
                    this.but_ZZManger.SetActive(true);
                }
            }
        }
        else
        {
            familyMsgTips.SetActive(false);
            this.menu.SetActive(false);
            menuSee.SetActive(true);
            buts_our.SetActive(false);
            buts_other.SetActive(true);
        }
        // Member capacity grows with level: at level 2 the label reads "(n/40)", since 20 + 2 * 10
        // = 40.
        lab_chengyuan.text = "成员(" + family.familys.Count + "/" + (20 + family.level * 10) + ")";
        // ClickOnBut0 must run first, because it activates panel0, and updateFamilyRoles returns
        // early while panel0 is inactive.
        ClickOnBut0();
        updateFamilyRoles();
    }

    /// <summary>
    /// Sends a join request for the family shown, then hides the other-family buttons so the
    /// request is not sent again from this view.
    /// </summary>
    public void ClickOnAskAdd()
    {
        HandleMessage.SendAskAddFamily(DontDestroy.game, family.familyId);
        buts_other.SetActive(false);
    }

    /// <summary>
    /// The three See handlers differ only in the first argument (0, 2 or 4) and all use the
    /// familyId stored by init.
    /// </summary>
    public void ClickOnSeeLevel()
    {
        HandleMessage.SendSeeFamilyButTell(0, familyId);
    }

    public void ClickOnSeeJiFen()
    {
        HandleMessage.SendSeeFamilyButTell(2, familyId);
    }
    public void ClickOnSeeXinJi()
    {
        HandleMessage.SendSeeFamilyButTell(4, familyId);
    }


    /// <summary>
    /// Each ClickOnBut handler activates its own panel, deactivates the other four, and flips the
    /// "but" and "but1" children so only its own tab looks selected.
    /// </summary>
    public void ClickOnBut0()
    {
        panel0.SetActive(true);
        panel1.SetActive(false);
        panel2.SetActive(false);
        panel3.SetActive(false);
        panelTop.SetActive(false);

        but0.FindChild("but").gameObject.SetActive(false);
        but0.FindChild("but1").gameObject.SetActive(true);
        but1.FindChild("but").gameObject.SetActive(true);
        but1.FindChild("but1").gameObject.SetActive(false);
        but2.FindChild("but").gameObject.SetActive(true);
        but2.FindChild("but1").gameObject.SetActive(false);
        but3.FindChild("but").gameObject.SetActive(true);
        but3.FindChild("but1").gameObject.SetActive(false);
        but4.FindChild("but").gameObject.SetActive(true);
        but4.FindChild("but1").gameObject.SetActive(false);
    }

    public void ClickOnBut1()
    {
        panel1.SetActive(true);
        panel0.SetActive(false);
        panel2.SetActive(false);
        panel3.SetActive(false);
        panelTop.SetActive(false);

        // The panel is activated before this call. On its first opening, FamilyPanel2.Start has
        // not run yet at this point, so ClickOnPanel2 only clears the unseen count and Start later
        // builds the whole chat list.
        panel1.GetComponent<FamilyPanel2>().ClickOnPanel2();//点开聊天了.

        but1.FindChild("but").gameObject.SetActive(false);
        but1.FindChild("but1").gameObject.SetActive(true);
        but0.FindChild("but").gameObject.SetActive(true);
        but0.FindChild("but1").gameObject.SetActive(false);
        but2.FindChild("but").gameObject.SetActive(true);
        but2.FindChild("but1").gameObject.SetActive(false);
        but3.FindChild("but").gameObject.SetActive(true);
        but3.FindChild("but1").gameObject.SetActive(false);
        but4.FindChild("but").gameObject.SetActive(true);
        but4.FindChild("but1").gameObject.SetActive(false);
    }

    public void ClickOnBut2()
    {
        panel2.SetActive(true);
        panel0.SetActive(false);
        panel1.SetActive(false);
        panel3.SetActive(false);
        panelTop.SetActive(false);

        but2.FindChild("but").gameObject.SetActive(false);
        but2.FindChild("but1").gameObject.SetActive(true);
        but0.FindChild("but").gameObject.SetActive(true);
        but0.FindChild("but1").gameObject.SetActive(false);
        but1.FindChild("but").gameObject.SetActive(true);
        but1.FindChild("but1").gameObject.SetActive(false);
        but3.FindChild("but").gameObject.SetActive(true);
        but3.FindChild("but1").gameObject.SetActive(false);
        but4.FindChild("but").gameObject.SetActive(true);
        but4.FindChild("but1").gameObject.SetActive(false);
    }

    public void ClickOnBut3()
    {
        panel3.SetActive(true);
        panel0.SetActive(false);
        panel1.SetActive(false);
        panel2.SetActive(false);
        panelTop.SetActive(false);

        // As with tab 1: on first opening, Start of FamilyPanel4 runs later and builds every
        // request, so this call only resets the unseen request count.
        panel3.GetComponent<FamilyPanel4>().ClickOnPanel4();

        but3.FindChild("but").gameObject.SetActive(false);
        but3.FindChild("but1").gameObject.SetActive(true);
        but0.FindChild("but").gameObject.SetActive(true);
        but0.FindChild("but1").gameObject.SetActive(false);
        but1.FindChild("but").gameObject.SetActive(true);
        but1.FindChild("but1").gameObject.SetActive(false);
        but2.FindChild("but").gameObject.SetActive(true);
        but2.FindChild("but1").gameObject.SetActive(false);
        but4.FindChild("but").gameObject.SetActive(true);
        but4.FindChild("but1").gameObject.SetActive(false);
    }
    /// <summary>
    /// Tab 4 shows panelTop instead of one of panel0 to panel3.
    /// </summary>
    public void ClickOnBut4()
    {
        panel0.SetActive(false);
        panel1.SetActive(false);
        panel2.SetActive(false);
        panel3.SetActive(false);
        panelTop.SetActive(true);

        but4.FindChild("but").gameObject.SetActive(false);
        but4.FindChild("but1").gameObject.SetActive(true);
        but0.FindChild("but").gameObject.SetActive(true);
        but0.FindChild("but1").gameObject.SetActive(false);
        but1.FindChild("but").gameObject.SetActive(true);
        but1.FindChild("but1").gameObject.SetActive(false);
        but2.FindChild("but").gameObject.SetActive(true);
        but2.FindChild("but1").gameObject.SetActive(false);
        but3.FindChild("but").gameObject.SetActive(true);
        but3.FindChild("but1").gameObject.SetActive(false);

    }
}

/// <summary>
/// One join-request row in FamilyPanel4; it keeps the requester's uid and the owning panel for its
/// three actions.
/// </summary>
public class FamilyAddObj : MonoBehaviour
{
    public UILabel lab_time;
    public UILabel lab_name;
    private long uid;
    private FamilyPanel4 panel;
    public void init(MFamilyAddObj add, FamilyPanel4 panel)
    {
        this.panel = panel;
        this.lab_time.text = CommonUtils.getShowTime(add.time);
        this.lab_name.text = add.name;
        this.uid = add.uid;
    }

    /// <summary>
    /// Opens the requester's profile through UISeeOther by uid.
    /// </summary>
    public void ClickOnName()
    {
        UISeeOther.SeeOther(DontDestroy.game, uid);
    }

    /// <summary>
    /// Both answers send the uid with action code 2 (ClickOnJuJue) or 1 (ClickOnTongYi), then ask
    /// the panel to drop the request from Game.role.family.adds and rebuild its list, without
    /// waiting for a reply.
    /// </summary>
    public void ClickOnJuJue()
    {
        HandleMessage.SendDoFamilyObj(DontDestroy.game, 2, uid);
        panel.removeObj(uid);
    }
    public void ClickOnTongYi()
    {
        HandleMessage.SendDoFamilyObj(DontDestroy.game, 1, uid);
        panel.removeObj(uid);

    }
}
/// <summary>
/// One chat line, shown in one of three layouts: hongbao, sprite, or plain text.
/// </summary>
public class FamilyChatObj : MonoBehaviour
{
    public UILabel lab_time;
    public UILabel lab_name;
    public UILabel lab_tell;
    public UISprite spx_bq;
    public UISprite spx_hongbao;
    public UILabel lab_hbTell;
    private long hbuid;
    private long uid;
    public void init(MFamilyChatObj obj)
    {
        this.uid = obj.uid;
        this.lab_name.text = obj.name;
        hbuid = obj.hbuid;
        lab_time.text = CommonUtils.getShowTime(obj.time);
        // A nonzero hbuid selects the hongbao layout: the text goes to lab_hbTell, and hbuid is
        // kept for ClickOnHongBao.
        if (obj.hbuid != 0)
        {
            lab_tell.gameObject.SetActive(false);
            spx_bq.gameObject.SetActive(false);
            spx_hongbao.gameObject.SetActive(true);
            lab_hbTell.text = obj.tell;
        }
        else
        {
            spx_hongbao.gameObject.SetActive(false);
            // A message starting with "/" is drawn as the sprite named by the number after the
            // slash, so "/12" shows sprite "12". A bare "/", or a non-numeric or out-of-range tail
            // such as "/ab", makes int.Parse fail or not run, which leaves indx at 0 and shows
            // sprite "0".
            if (obj.tell.StartsWith("/"))
            {
                string result = obj.tell.Substring(1);
                int indx = 0;
                if (!string.IsNullOrEmpty(result))
                {
                    try
                    {
                        indx = int.Parse(result);
                    }
                    catch (Exception)
                    {

                    }
                }
                lab_tell.gameObject.SetActive(false);
                spx_bq.gameObject.SetActive(true);
                spx_bq.spriteName = indx + "";
            }
            else
            {
                spx_bq.gameObject.SetActive(false);
                lab_tell.gameObject.SetActive(true);
                lab_tell.text = obj.tell;
            }
        }
    }

    public void ClickOnName()
    {
        UISeeOther.SeeOther(DontDestroy.game, uid);
    }
    public void ClickOnHongBao()
    {
        //抢红包...
        HandleMessage.SendGetHongBao(DontDestroy.game, hbuid);
    }
}
/// <summary>
/// One activity row in FamilyPanel3: a formatted time and the entry text.
/// </summary>
public class FamilyDongTaiObj : MonoBehaviour
{
    public UILabel lab_time;
    public UILabel lab_tell;
    public void init(MFamilyDongTaiObj obj)
    {
        this.lab_time.text = CommonUtils.getShowTime(obj.time);
        this.lab_tell.text = obj.tell;
    }
    
}

/// <summary>
/// Badge on the family entry icon.
/// </summary>
public class FamilyIconNum : MonoBehaviour
{
    public GameObject obj_num;
    private int num = 0;

    /// <summary>
    /// Opens the family window with argument 0 and hides the badge.
    /// </summary>
    public void ClickOnFamily()
    {
        UIFamily.ShowFamily(0);
        obj_num.SetActive(false);
    }

    /// <summary>
    /// Shows the badge with the sum of unseen chats and unseen join requests. The badge stays
    /// visible even when that total is 0; in this class only ClickOnFamily hides it.
    /// </summary>
    public void setTipsNum()
    {
        int total = Game.role.familyChatNoSeeNum + Game.role.familyAskNoSeeNum;
        if (!obj_num.activeSelf)
        {
            obj_num.SetActive(true);
        }
        this.num = total;
        obj_num.GetComponentInChildren<UILabel>().text = total + "";
    }
}

public class FamilyMsgTips : MonoBehaviour 
{
    public GameObject chatNoSeeObj;
    public GameObject askNoSeeObj;
    /// <summary>
    /// Tick value of the last refresh; Update measures its throttle from it.
    /// </summary>
    private long beforTime = System.DateTime.Now.Ticks;

    void Start()
    {

    }

    /// <summary>
    /// DateTime ticks are 100 ns, so dividing by 1,000,000 counts tenths of a second. The badges
    /// are therefore refreshed about ten times per second rather than every frame.
    /// </summary>
    void Update()
    {
        long curTime = System.DateTime.Now.Ticks;
        int lenTime = (int)((curTime - beforTime) / 1000000);
        if (lenTime < 1) return;
        beforTime = curTime;
        // Each badge shows its unseen count while the count is positive and is hidden at 0;
        // SetActive is called only when the visible state changes.
        if (Game.role.familyChatNoSeeNum > 0)
        {
            if (!chatNoSeeObj.activeSelf)
                chatNoSeeObj.SetActive(true);
            chatNoSeeObj.GetComponentInChildren<UILabel>().text = Game.role.familyChatNoSeeNum + "";
        }
        else
        {
            if (chatNoSeeObj.activeSelf)
                chatNoSeeObj.SetActive(false);
        }
        if (Game.role.familyAskNoSeeNum > 0)
        {
            if (!askNoSeeObj.activeSelf)
                askNoSeeObj.SetActive(true);
            askNoSeeObj.GetComponentInChildren<UILabel>().text = Game.role.familyAskNoSeeNum + "";
        }
        else
        {
            if (askNoSeeObj.activeSelf)
                askNoSeeObj.SetActive(false);
        }
    }

}
/// <summary>
/// One member row, built by Family.updateFamilyRoles.
/// </summary>
public class FamilyObj : MonoBehaviour
{
    public Transform butsTran;
    public Transform tran_head;
    public GameObject prefab_head;
    public UILabel lab_name;
    public UILabel lab_gx;
    public UILabel lab_zw;
    public UISprite spx_online;

    public UILabel lab_index;
    public UILabel lab_xj;

    private MFamilyObj obj;
    private Family family;
    /// <summary>
    /// This field hides the inherited Object.name, so inside this class name is the member's name
    /// used in the confirmation texts, not the GameObject's name.
    /// </summary>
    private string name;
    /// <summary>
    /// index is the 1-based row number; lab_xj shows jfLevel + 1, so jfLevel 0 displays as 1.
    /// </summary>
    public void init(int index, MFamilyObj obj, MFamilyObj myObj, Family family)
    {
        this.obj = obj;
        this.family = family;
        name = obj.name;
        lab_name.text = obj.name;
        lab_gx.text = obj.jifen + "";
        lab_zw.text = FamilyUtils.getZhiWeiByLevel(obj.zhiwei);
        lab_index.text = index + "";
        lab_xj.text = (obj.jfLevel + 1) + "";
        // A head prefab is instantiated under tran_head at 0.7 scale for every init, using the
        // member's uid, sex and head.
        GameObject hobj = GameObject.Instantiate(prefab_head);
        hobj.transform.parent = tran_head;
        hobj.transform.localScale = new Vector3(0.7f, 0.7f, 1);
        hobj.transform.localPosition = new Vector3(0, 0, 0);
        hobj.transform.GetComponent<HeadObj>().init(obj.uid,obj.sex, obj.head, 0, "mainheadbg");
        // Lower zhiwei ranks higher, so management buttons appear only when the viewer's zhiwei is
        // strictly smaller than the member's; viewing one's own row hides them. A viewer at 1 gets
        // "type1" for a member at 3 and "type0" for any other member; any other viewer who
        // qualifies gets "type2".
        if (myObj == null || myObj.zhiwei >= obj.zhiwei)
        {
            butsTran.gameObject.SetActive(false);
        }
        else
        {
            if (myObj.zhiwei == 1)
            {
                if (obj.zhiwei == 3)
                {
                    butsTran.FindChild("type1").gameObject.SetActive(true);
                }
                else
                {
                    butsTran.FindChild("type0").gameObject.SetActive(true);
                }
            }
            else
            {
                butsTran.FindChild("type2").gameObject.SetActive(true);
            }
        }
        //是否在线显示!
        if (Game.role.fOnlines != null)
        {
            // fOnlines stores uid * 10 plus a state digit. For uid 57, 570 shows icon_gamestate0
            // and 571 shows icon_gamestate1, and 570 wins if both are present. The early return
            // skips the hide at the end.
            if (Game.role.fOnlines.Contains(obj.uid * 10) || Game.role.fOnlines.Contains(obj.uid * 10 + 1))
            {
                spx_online.gameObject.SetActive(true);
                if (Game.role.fOnlines.Contains(obj.uid * 10))
                {
                    spx_online.spriteName = "icon_gamestate0";
                }
                else
                {
                    spx_online.spriteName = "icon_gamestate1";
                }
                return;
            }
        }
        spx_online.gameObject.SetActive(false);

    }

    public void ClickOnHead()
    {
        UISeeOther.SeeOther(DontDestroy.game, obj.uid);
    }
    public void ClickOnYiJiao()
    {
         // These handlers only open a two-button tip, type 2 here and type 1 for ClickOnTiChu; the
         // network calls are in the matching Ok handlers.
         TipsTwoButs.ShowTips(gameObject, 2, "您是否真的要花1000币移交族长位置给【" + name + "】？", 0, null, null);
    }
    public void ClickOnTiChu()
    {
        TipsTwoButs.ShowTips(gameObject, 1, "您是否真的要踢除家族成员【" + name + "】？", 0, null, null);
    }

    /// <summary>
    /// Action codes sent with the member's uid: 6 from ClickOnYiJiaoOk, 3 from ClickOnTiChuOk, 4
    /// from ClickOnTiSheng and 5 from ClickOnTiShengCancel.
    /// </summary>
    public void ClickOnYiJiaoOk()
    {
        HandleMessage.SendDoFamilyObj(DontDestroy.game, 6, obj.uid);
    }

    public void ClickOnTiChuOk()
    {
        HandleMessage.SendDoFamilyObj(DontDestroy.game, 3, obj.uid);
    }
    
    public void ClickOnTiSheng()
    {
        HandleMessage.SendDoFamilyObj(DontDestroy.game, 4, obj.uid);
    }

    public void ClickOnTiShengCancel()
    {
        HandleMessage.SendDoFamilyObj(DontDestroy.game, 5, obj.uid);
    }
}

public class FamilyOurButs : MonoBehaviour
{
    public GameObject quitTipsPrefab;
    public GameObject but_lingqu;
    public UILabel lab_num;
    public UILabel lab_dou;
    public UILabel lab_onlines;
    public UILabel lab_lenTime;
    public GameObject obj_zhuzhangset;
    /// <summary>
    /// Tick value of the last countdown refresh, used for the throttle in Update.
    /// </summary>
    private long beforTime = System.DateTime.Now.Ticks;
    /// <summary>
    /// Fills the labels only when Game.role.family exists; lab_onlines shows the number of entries
    /// in fOnlines, or 0 when that set is null.
    /// </summary>
    private void Start()
    {
        if (Game.role.family != null)
        {
            this.lab_num.text = "整点福利:" + Game.role.family.giveDou.ToString() + string.Empty;

            //福利
            long curTime = System.DateTime.Now.Ticks;
            setFuLiTimeText(curTime);

            setDou();
            int all = 0;
            if (Game.role.fOnlines != null)
            {
                all = Game.role.fOnlines.Count;
            }
            lab_onlines.text = "在线:" + all;
        }
    }

    private void Update()
    {
        long curTime = System.DateTime.Now.Ticks;
        // This divides by TicksPerSecond, so unlike FamilyMsgTips the countdown is redrawn about
        // once per second.
        int lenTime = (int)((curTime - beforTime) / TimeSpan.TicksPerSecond);
        if (lenTime < 1) return;
        beforTime = curTime;
        setFuLiTimeText(curTime);
    }

    public void setFuLiTimeText(long curTime)
    {
        // Remaining seconds are familyFuLiLenTime minus the whole seconds elapsed since
        // reveFuLiLenTime, which is a tick value. With 600 and 125 s elapsed, 475 remain and the
        // label shows "07:55".
        int lenTime = Game.role.familyFuLiLenTime - (int)((curTime - Game.role.reveFuLiLenTime) / TimeSpan.TicksPerSecond);
        // At zero or below, the text is cleared and but_lingqu is shown on every call. After
        // ClickOnLingQu hides it, the next tick shows it again unless one of those two Game.role
        // values has changed by then.
        if (lenTime <= 0)
        {
            lab_lenTime.text = string.Empty;
            but_lingqu.SetActive(true);
            return;
        }
        else
        {
            if (but_lingqu.activeSelf)
            {
                but_lingqu.SetActive(false);
            }
        }
        string timeText = string.Empty;
        // Minutes are not capped at 59: 3725 seconds shows "62:05".
        int min = lenTime / 60;
        if (min < 10)
            timeText += "0" + min;
        else
            timeText += min;
        int second = lenTime % 60;
        timeText += ":";
        if (second < 10)
            timeText += "0" + second;
        else
            timeText += second;
        this.lab_lenTime.text = timeText;
    }

    public void setDou()
    {
        if (Game.role.family != null)
            this.lab_dou.text = "仓库:" + Game.role.family.dou + "豆";
    }
    public void ClickOnZZSet()
    {
        UIFamilyManager.ShowFamilyManager();
    }

    public void ClickOnCangKu()
    {
        UIFamilyCangKu.ShowCangKu();
    }
    public void ClickOnFuLi()
    {
        //发送整点福利查看协议.
        HandleMessage.SendSeeFamilyButTell(1, Game.role.roleObj.familyId);
    }

    public void ClickOnLingQu()
    {
        // Sends message 30/8 and hides the button; setFuLiTimeText decides when it reappears.
        HandleMessage.sendMsg(DontDestroy.game, 30, 8, null);
        this.but_lingqu.SetActive(false);
    }

    public void ClickOnQuitFamily()
    {
        // The new tip is renamed so this Find can see it on the next click. GameObject.Find
        // returns only active objects, so an inactive tip would not block a second one.
        if (GameObject.Find("FamilyQuitTips") != null) return;
        GameObject open = GameObject.Instantiate(quitTipsPrefab);
        open.name = "FamilyQuitTips";
    }
}

public class FamilyPanel2 : MonoBehaviour
{
    public GameObject FamilyChatObjPrefab;
    public Transform listTran;
    public UIInput input;
    // Start builds every chat, so ClickOnPanel2 appends the unseen ones only after it has run.
    bool bStarted = false;
    // Use this for initialization
    void Start()
    {
        bStarted = true;
        //添加聊天
        for (int i = 0; i < Game.role.family.chats.Count; i++)
        {
            MFamilyChatObj chat = Game.role.family.chats[i];
            addChat(chat);
        }
    }

    /// <summary>
    /// Appends only the last familyChatNoSeeNum chats, since the rest were built in Start. Nothing
    /// is appended if the count exceeds the list, or before Start has built them all. The count is
    /// reset either way.
    /// </summary>
    public void ClickOnPanel2()
    {
        if (bStarted && Game.role.familyChatNoSeeNum <= Game.role.family.chats.Count)
        {
            int first = Game.role.family.chats.Count - Game.role.familyChatNoSeeNum;
            for (int i = first; i < Game.role.family.chats.Count; i++)
            {
                MFamilyChatObj chat = Game.role.family.chats[i];
                addChat(chat);
            }
        }
        Game.role.familyChatNoSeeNum = 0;
    }

    /// <summary>
    /// Appends one chat row and sets repositionNow on each call, so the grid is laid out again
    /// after rows are added.
    /// </summary>
    public void addChat(MFamilyChatObj chat)
    {
        GameObject obj = GameObject.Instantiate(FamilyChatObjPrefab);
        obj.name = "MessageObj";
        obj.GetComponent<FamilyChatObj>().init(chat);
        obj.transform.parent = listTran;
        obj.transform.localPosition = new Vector3(0, 0, 0);
        obj.transform.localScale = new Vector3(1, 1, 1);
        listTran.GetComponent<UIGrid>().repositionNow = true;
    }

    public void ClickOnBiaoQing()
    {
        UIBiaoQing.ShowBiaoQing(4, 0);
    }

    public void submit()
    {
        ClickOnSend();
    }

    /// <summary>
    /// Clears and deselects the input only after sending non-empty text. The sent line is not added
    /// to the list here.
    /// </summary>
    public void ClickOnSend()
    {
        if (!string.IsNullOrEmpty(input.value))
        {
            HandleMessage.SendFamilyChat(DontDestroy.game, input.value, 0);
            input.value = string.Empty;
            input.isSelected = false;
        }
        else
        {
            DontDestroy.ShowTips("请输您想对大家说的内容");
        }
    }


}
public class FamilyPanel3 : MonoBehaviour
{
    public UIInput input;
    public GameObject FamilyDongTaiObjPrefab;
    public Transform listTran;
    public UILabel lab_gonggao;
    // Use this for initialization
    void Start()
    {
        // A null or empty announcement shows placeholder text instead.
        if (!string.IsNullOrEmpty(Game.role.family.gonggao))
        {
            this.lab_gonggao.text = Game.role.family.gonggao;
        }
        else
        {
            this.lab_gonggao.text = "暂时还没有公告";
        }
        //动态
        for (int i = 0; i < Game.role.family.dongtais.Count; i++)
        {
            // Rows are built from the last element of dongtais to the first.
            MFamilyDongTaiObj mobj = Game.role.family.dongtais[Game.role.family.dongtais.Count - 1 - i];
            GameObject obj = GameObject.Instantiate(FamilyDongTaiObjPrefab);
            obj.transform.parent = this.listTran.transform;
            obj.transform.localScale = new Vector3(1, 1, 1);
            obj.transform.localPosition = new Vector3(0, 0, 0);
            obj.GetComponent<FamilyDongTaiObj>().init(mobj);
        }
        listTran.GetComponent<UIGrid>().repositionNow = true;
    }

    /// <summary>
    /// Only a viewer with zhiwei 3 or lower may post; anyone else, or a viewer not in the member
    /// list, returns silently. The label and Game.role.family.gonggao are updated right after
    /// sending, not on a reply.
    /// </summary>
    public void submit()
    {
        MFamilyObj obj = FamilyUtils.getFamilyObjByUid(Game.role.family, Game.role.roleObj.uid);
        if (obj == null || obj.zhiwei > 3) return;
        if (!string.IsNullOrEmpty(input.value))
        {
            HandleMessage.SendFamilyGongGao(DontDestroy.game, input.value);
            this.lab_gonggao.text = input.value;
            Game.role.family.gonggao = input.value;
        }
        else
        {
            DontDestroy.ShowTips("请输公告内容");
        }
    }
}
public class FamilyPanel4 : MonoBehaviour
{
    public GameObject FamilyAddObjPrefab;
    public Transform listTran;
    public GameObject lab_hasNo;
    // Start builds every request, so ClickOnPanel4 appends the unseen ones only after it has run.
    bool bStarted = false;
    // Use this for initialization
    void Start()
    {
        bStarted = true;
        init();
    }

    /// <summary>
    /// Builds one row per request in list order; lab_hasNo is shown when there is no family or no
    /// request.
    /// </summary>
    private void init()
    {
        if (Game.role.family != null && Game.role.family.adds.Count > 0)
        {
            lab_hasNo.SetActive(false);
            for (int i = 0; i < Game.role.family.adds.Count; i++)
            {
                MFamilyAddObj add = Game.role.family.adds[i];
                addChat(add);
            }
        }
        else
        {
            lab_hasNo.SetActive(true);
        }
    }

    public void ClickOnPanel4()
    {
        if (bStarted && Game.role.familyAskNoSeeNum <= Game.role.family.adds.Count)
        {
            int first = Game.role.family.adds.Count - Game.role.familyAskNoSeeNum;
            for (int i = first; i < Game.role.family.adds.Count; i++)
            {
                MFamilyAddObj add = Game.role.family.adds[i];
                addChat(add);
            }
        }
        Game.role.familyAskNoSeeNum = 0;
    }

    /// <summary>
    /// Removes the first request with this uid from the model and then rebuilds every row. An
    /// unknown uid leaves the model unchanged, but the list is still rebuilt. Because Destroy is
    /// deferred, the loop reaches every old row while init adds the new ones in the same frame.
    /// </summary>
    public void removeObj(long uid)
    {
        for (int i = 0; i < Game.role.family.adds.Count; i++)
        {
            MFamilyAddObj mobj = Game.role.family.adds[i];
            if (mobj.uid == uid)
            {
                Game.role.family.adds.Remove(mobj);
                break;
            }
        }
        for (int i = 0; i < listTran.childCount; i++)
        {
            GameObject.Destroy(listTran.GetChild(i).gameObject);
        }
        init();
    }

    public void addChat(MFamilyAddObj add)
    {
        GameObject obj = GameObject.Instantiate(FamilyAddObjPrefab);
        obj.name = "MessageObj";
        obj.GetComponent<FamilyAddObj>().init(add, this);
        obj.transform.parent = listTran;
        obj.transform.localPosition = new Vector3(0, 0, 0);
        obj.transform.localScale = new Vector3(1, 1, 1);
        listTran.GetComponent<UIGrid>().repositionNow = true;
    }
}

/// <summary>
/// Confirmation dialog created by FamilyOurButs.ClickOnQuitFamily. Confirming sends message 30/6,
/// and both buttons destroy the dialog.
/// </summary>
public class FamilyQuitTips : MonoBehaviour 
{
    public void ClickOnTrueQuitFamily()
    {
        HandleMessage.sendMsg(DontDestroy.game, 30, 6, null);
        ClickOnCloseTips();
    }

    public void ClickOnCloseTips()
    {
        GameObject.Destroy(this.gameObject);
    }
}

public class FamilyTopPanel : MonoBehaviour
{
    public GameObject top_prefab;
    public Transform tran_myTop;
    public Transform tran_list;
    public UILabel lab_none;
    /// <summary>
    /// Builds the ranking only if Game.role.familyTop is already set when the panel starts.
    /// </summary>
    private void Start()
    {
        if (Game.role.familyTop != null)
        {
            init(Game.role.familyTop);
        }
    }


    /// <summary>
    /// myTop goes into its own slot with icon_topself and hides lab_none; if it is null, lab_none
    /// is shown. Each entry in tops goes to tran_list and is marked icon_topself when its uid
    /// equals the viewer's familyId; otherwise it gets a null sprite name.
    /// </summary>
    public void init(MFamilyTopObj top)
    {
        if (top.myTop != null)
        {
            setTopObj(top.myTop, tran_myTop, "icon_topself");
            lab_none.gameObject.SetActive(false);
        }
        else
        {
            lab_none.gameObject.SetActive(true);
        }
        foreach (MTopObj mobj in top.tops)
        {
            string spName = null;
            if (mobj.uid == Game.role.roleObj.familyId)
            {
                spName = "icon_topself";
            }
            setTopObj(mobj, tran_list, spName);
        }
    }
    private void setTopObj(MTopObj mobj, Transform parent, string spname)
    {
        GameObject obj = GameObject.Instantiate(top_prefab);
        obj.transform.parent = parent;
        obj.GetComponent<TopObj>().init(5, mobj, spname);
        obj.transform.localScale = new Vector3(1, 1, 1);
        obj.transform.localPosition = new Vector3(0, 0, 0);
    }
}
