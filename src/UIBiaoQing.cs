/*
 * Opens the emoticon panel and fills it with BiaoQingObj slots. Each slot gets the type, a slot
 * number and this panel, which exposes curSiLiaoUid. ShowBiaoQing finds the panel or loads it,
 * then calls init. init clears both lists, then builds a top row of 3 or 4 slots and a grid of
 * slots numbered 10 to 57. ClickOnClose destroys the whole panel.
 */
using UnityEngine;

/// <summary>
/// Emoticon picker; one instance is reused by name, and each open replaces its row of bubble slots
/// and the 48-face grid with ones for the given chat target.
/// </summary>
public class UIBiaoQing : MonoBehaviour {

    public Transform listTran;
    public Transform listPTTran;
    public GameObject biaoQingPrefab;

    public long curSiLiaoUid = 0;

    // Use this for initialization
    void Start () {
    }

    private void init(int type, long curSiLiaoUid)
    {
        this.curSiLiaoUid = curSiLiaoUid;
        // Destroy is deferred, so indexing by childCount still covers every old child in this
        // frame.
        for (int i = 0; i < listPTTran.childCount; i++)
        {
            Destroy(listPTTran.GetChild(i).gameObject);
        }
        for (int i = 0; i < listTran.childCount; i++)
        {
            Destroy(listTran.GetChild(i).gameObject);
        }
        int numPT = 3;
        bool addYckQipao = false;
        // Types 1, 2 and 4 get a fourth top-row slot at a fixed place. All other types get three.
        if (type == 1 || type == 2 || type == 4)//泡泡(好友界面只有一种形态)
        {
            numPT = 4;
            addYckQipao = true;
        }
        for (int i = 0; i < numPT; i++)
        {
            GameObject obj = Instantiate(biaoQingPrefab);
            obj.name = "biaoqing" + i;
            obj.transform.parent = listPTTran;
            obj.transform.localScale = new Vector3(1, 1, 1);
            if (addYckQipao && i == numPT - 1)
            {
                // Setting i to 8 gives the last slot number 8 and also ends the loop. For numPT 4,
                // slots 0 to 2 sit at x -420, -300 and -180, the fourth becomes 8 at x 180, and
                // i++ then makes 9, which is not below 4.
                i = 8;
                obj.transform.localPosition = new Vector3(180, 240, 0);
            }
            else
            {
                obj.transform.localPosition = new Vector3(-420 + i * 120, 240, 0);
            }
            obj.GetComponent<BiaoQingObj>().init(type,i,this);
        }
        for (int i = 10; i <= 57; i++)
        {
            GameObject obj = Instantiate(biaoQingPrefab);
            obj.name = "biaoqing" + i;
            obj.transform.parent = listTran;
            obj.transform.localScale = new Vector3(1, 1, 1);
            // The grid has eight columns of 120 each, 120 apart per row. Slot 10 is at (-420, 90),
            // slot 17 at (420, 90) and slot 18 at (-420, -30), so the 48 slots fill six rows.
            obj.transform.localPosition = new Vector3(-420 + (i - 10) % 8 * 120, 90 - (i - 10) / 8 * 120, 0);
            obj.GetComponent<BiaoQingObj>().init(type,i,this);
        }
    }

    public void ClickOnClose()
    {
        Destroy(gameObject);
    }

    /// <summary>
    /// Reuses an existing "UIBiaoQing" object; init then replaces the old slots.
    /// </summary>
    public static void ShowBiaoQing(int type,long curSiLiaoUid)
    {
        GameObject tipsObj = GameObject.Find("UIBiaoQing");
        if (tipsObj == null)
        {
            tipsObj = Instantiate(Resources.Load("Prefabs/UIBiaoQing")) as GameObject;
        }
        tipsObj.name = "UIBiaoQing";
        tipsObj.transform.localScale = new Vector3(1, 1, 1);
        tipsObj.GetComponent<UIBiaoQing>().init(type,curSiLiaoUid);
    }
}
