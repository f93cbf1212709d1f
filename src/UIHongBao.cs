/*
 * Shows one Msg_10_35_ entry: the sender's head sprite, the name, and either an open button or the
 * igetgold amount. ShowHongBao caches the message in Game.role.hongbaoMap by hbuid, where the
 * first copy is kept. It then reuses or loads the panel and calls init. ClickOnChaiKai and
 * ClickOnSeeMore send hbuid to the server, and updateGetGold switches the panel to the result.
 */
using UnityEngine;
using game;
using GUser = game.GUser;

public class UIHongBao : MonoBehaviour {

    public UILabel lab_tell;
    public GameObject obj_seeMore;
    public GameObject obj_chaikai;
    public GameObject prefab_head;
    public UILabel lab_getGold;
    private long hbuid = 0;

    public UISprite spx_head;

    public void init(GUser.Msg_10_35_ hb)
    {
        hbuid = hb.hbuid;
        
        string headStr = "icon_nv";
        if (hb.sex == 1)
        {
            headStr = "icon_nan";
        }
        // sex 1 with head 3 gives "icon_nan3". Any other sex value gives "icon_nv3".
        spx_head.spriteName = headStr + hb.head;

        if (hb.igetgold > 0)
        {
            obj_seeMore.SetActive(true);
            lab_getGold.gameObject.SetActive(true);
            lab_getGold.text = hb.igetgold + "币";
        }
        else
        {
            obj_seeMore.SetActive(false);
            lab_getGold.gameObject.SetActive(false);
        }
        // The open button appears only when state is 0 and nothing has been received. Otherwise,
        // with igetgold 0, the label shows a too-late message.
        if (hb.state == 0 && hb.igetgold == 0)
        {  
            obj_chaikai.SetActive(true);
        }
        else
        {
            obj_chaikai.SetActive(false);
            obj_seeMore.SetActive(true);
            if (hb.igetgold == 0)
            {
                lab_getGold.gameObject.SetActive(true);
                lab_getGold.text = "您来晚了一步";
            }
        }
        lab_tell.text = "【" + hb.name + "】的红包";
    }

    public void updateGetGold(int gold)
    {
        lab_getGold.gameObject.SetActive(true);
        lab_getGold.text = "获得" + gold + "币";
        obj_chaikai.SetActive(false);
        obj_seeMore.SetActive(true);
    }

    public void ClickOnClose()
    {
        Destroy(gameObject);
    }

    public void ClickOnChaiKai()
    {
        HandleMessage.SendChaiHongBao(DontDestroy.game, hbuid);
    }

    public void ClickOnSeeMore()
    {
        HandleMessage.SendHongBaoGetMore(DontDestroy.game, hbuid);
    }

    public static void ShowHongBao(GUser.Msg_10_35_ hb)
    {
        // UIHongBaoMore reads this cache for its header.
        if (!Game.role.hongbaoMap.ContainsKey(hb.hbuid))
        {
             Game.role.hongbaoMap.Add(hb.hbuid, hb);
        }
        
        GameObject mobj = GameObject.Find("UIHongBao");
        if (mobj == null)
        {
            mobj = Instantiate(Resources.Load("Prefabs/UIHongBao")) as GameObject;
        }
        mobj.name = "UIHongBao";
        mobj.GetComponent<UIHongBao>().init(hb);
        mobj.transform.localScale = new Vector3(1, 1, 1);
        mobj.transform.localPosition = new Vector3(0, 0, 0);
    }
}
