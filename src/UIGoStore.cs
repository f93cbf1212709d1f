/*
 * Store prompt dialog. ShowGoStore does nothing while one is open. Go destroys the dialog and any
 * UIWorldChat, then opens MainStore with the type given to init.
 */
using UnityEngine;

public class UIGoStore : MonoBehaviour {
    
    private int type;
    public UILabel lab_tips;

    public void ClickOnCancel()
    {
        Destroy(gameObject);
    }
    public void ClickOnGo()
    {
        // Destroy is deferred, so the stored type is still readable below.
        ClickOnCancel();
        GameObject chat = GameObject.Find("UIWorldChat");
        if (chat != null)
        {
            Destroy(chat);
        }
        MainStore.ShowStore(type);
    }

    void init(string tips,int type)
    {
        this.type = type;
        lab_tips.text = tips;
    }

    public static void ShowGoStore(string tips,int type)
    {
        GameObject goStoreObj = GameObject.Find("UIGoStore");
        if (goStoreObj != null)
        {
            return;
        }
        goStoreObj = Instantiate(Resources.Load("Prefabs/UIGoStore")) as GameObject;
        goStoreObj.name = "UIGoStore";
        goStoreObj.transform.localScale = new Vector3(1, 1, 1);
        goStoreObj.transform.localPosition = new Vector3(0, 0, 0);
        goStoreObj.GetComponent<UIGoStore>().init(tips,type);
    }
}
