/*
 * Shows the detail list for a Msg_10_36_. The header comes from the Msg_10_35_ cached in
 * hongbaoMap and is skipped when it is not there. Below it come a remaining-count line and one
 * HongBaoGetObj row per entry in hb.gets. The packed entries of hb.hb.gets are decoded to find the
 * highest and lowest values, which are flagged only once every place is taken. ShowHongBao closes
 * UIHongBao first.
 */
using UnityEngine;
using game;
using GUser = game.GUser;

public class UIHongBaoMore : MonoBehaviour {

    public Transform tran_list;
    public UILabel lab_tell;
    public GameObject prefab_get;

    public UILabel lab_moreTell;

    public UISprite spx_head;

    void init(GUser.Msg_10_36_ hb)
    {
        long hbuid = hb.hb.uid;
        if (Game.role.hongbaoMap.ContainsKey(hbuid))
        {
            GUser.Msg_10_35_ hongbao = Game.role.hongbaoMap[hbuid];
            string headStr = "icon_nv";
            if (hongbao.sex == 1)
            {
                headStr = "icon_nan";
            }
            spx_head.spriteName = headStr + hongbao.head;

            lab_tell.text = "【" + hongbao.name + "】的红包";
        }
        bool isAll = false;
        // All places are taken when the count in gets reaches num. For example, num 5 with 3 gets
        // shows 2 left.
        if (hb.hb.num == hb.hb.gets.Count)
        {
            isAll = true;
            lab_moreTell.text = "共" + hb.hb.num + "个名额已被抢光";
        }
        else
        {
            lab_moreTell.text = "（共" + hb.hb.num + "个名额还剩" + (hb.hb.num - hb.hb.gets.Count) + "个）";
        }

        long hightGetUid = 0;
        long lessGetUid = 0;
        int hightV = 0;
        int lessV = 0;
        for (int i = 0; i < hb.hb.gets.Count; i++)
        {
            // Each entry packs uid * 10000 + value. For example, 1234560042 decodes to uid 123456
            // and value 42, so values must stay below 10000.
            long uid = hb.hb.gets[i] / 10000;
            int v = (int)(hb.hb.gets[i] % 10000);
            // The high check uses > and the low check <=, so among ties the first entry keeps the
            // highest flag and the last entry takes the lowest. For values 5, 9, 5, the highest is
            // the second entry and the lowest the third.
            if (hightGetUid == 0 || v > hightV)
            {
                hightGetUid = uid;
                hightV = v;
            }

            if (lessGetUid == 0 || v <= lessV)
            {
                lessGetUid = uid;
                lessV = v;
            }
        }
        for (int i = 0; i < tran_list.childCount; i++)
        {
            Destroy(tran_list.GetChild(i).gameObject);
        }
        for (int i = 0; i < hb.gets.Count; i++)
        {
            MTopObj g = hb.gets[i];
            GameObject obj = Instantiate(prefab_get);
            obj.transform.parent = tran_list;
            bool isHeight = false;
            bool isLess = false;
            if (isAll)
            {
                isHeight = g.uid == hightGetUid;
                isLess = g.uid == lessGetUid;
                // A single entry would be both highest and lowest, so only the highest flag is
                // kept.
                if (hb.gets.Count == 1)
                {
                    isLess = false;
                }
            }
            obj.GetComponent<HongBaoGetObj>().init(g.uid, g.value, g.name,isHeight,isLess,gameObject);
            obj.transform.localScale = new Vector3(1, 1, 1);
            obj.transform.localPosition = new Vector3(0, 0, 0);
        }
        tran_list.GetComponent<UIGrid>().repositionNow = true;
    }

    public void ClickOnClose()
    {
        Destroy(gameObject);
    }

	public static void ShowHongBao(GUser.Msg_10_36_ hb)
    {
        // The single-packet panel is closed so that only the detail view stays open.
        GameObject hongbao = GameObject.Find("UIHongBao");
        if (hongbao != null)
        {
            Destroy(hongbao);
        }
        GameObject mobj = GameObject.Find("UIHongBaoMore");
        if (mobj == null)
        {
            mobj = Instantiate(Resources.Load("Prefabs/UIHongBaoMore")) as GameObject;
        }
        mobj.name = "UIHongBaoMore";
        mobj.GetComponent<UIHongBaoMore>().init(hb);
        mobj.transform.localScale = new Vector3(1, 1, 1);
        mobj.transform.localPosition = new Vector3(0, 0, 0);
    }
}
