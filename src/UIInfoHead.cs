using UnityEngine;

/// <summary>
/// Head picker of the info screen: one InfoHeadObj per head of the player's sex, the current head
/// marked. A pick is sent to the server; the reply (ReveChangeHead) sets the head and calls init
/// again, which moves the mark.
/// </summary>
public class UIInfoHead : MonoBehaviour
{
    public Transform listTran;
    public GameObject headPrefab;
    public GameObject obj_choise;   // 当前头像的选中框
    public int headNum = 8;         // 每种性别的头像数, 头像从1开始

    void Start()
    {
        // MainInfo.ClickOnHead only shows the panel, so the first fill happens here.
        init();
    }

    public void init()
    {
        if (Game.role.roleObj == null)
        {
            return;
        }
        int sex = Game.role.roleObj.sex;
        int curHead = Game.role.roleObj.head;
        // Items are named by head and reused, so a refresh after a change or a sex change only
        // redraws them.
        for (int i = 1; i <= headNum; i++)
        {
            string objName = "head" + i;
            GameObject obj = null;
            Transform tran = listTran.FindChild(objName);
            if (tran == null)
            {
                obj = Instantiate(headPrefab);
                obj.name = objName;
                obj.transform.parent = listTran;
                obj.transform.localScale = new Vector3(1, 1, 1);
                obj.transform.localPosition = new Vector3(0, 0, 0);
            }
            else
            {
                obj = tran.gameObject;
            }
            InfoHeadObj item = obj.GetComponent<InfoHeadObj>();
            item.infoHead = this;
            item.init(sex, i);
            if (i == curHead)
            {
                obj_choise.SetActive(true);
                obj_choise.transform.parent = obj.transform;
                obj_choise.transform.localPosition = new Vector3(0, 0, 0);
                obj_choise.transform.localScale = new Vector3(1, 1, 1);
            }
        }
        // A head outside the list (e.g. 0 before any change) is not marked.
        if (curHead < 1 || curHead > headNum)
        {
            obj_choise.SetActive(false);
        }
        listTran.GetComponent<UIGrid>().repositionNow = true;
    }

    public void ChoiseHead(int head)
    {
        // Picking the current head again sends nothing.
        if (Game.role.roleObj == null || Game.role.roleObj.head == head)
        {
            return;
        }
        HandleMessage.SendChangeHead(DontDestroy.game, head);
    }
}
