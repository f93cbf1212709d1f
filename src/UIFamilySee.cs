/*
 * Two-tab switcher. Each tab button has children "but" and "but1": the selected tab shows "but1"
 * and the other shows "but", alongside panel0 or panel1. Start selects the first tab.
 */
using UnityEngine;

public class UIFamilySee : MonoBehaviour {
    public Transform but0;
    public Transform but1;
    public GameObject panel0;
    public GameObject panel1;

    void Start()
    {
        this.ClickOnTitle1();
    }
    public void ClickOnTitle1()
    {
        panel0.SetActive(true);
        panel1.SetActive(false);
        but0.FindChild("but").gameObject.SetActive(false);
        but0.FindChild("but1").gameObject.SetActive(true);
        but1.FindChild("but").gameObject.SetActive(true);
        but1.FindChild("but1").gameObject.SetActive(false);

    }
    public void ClickOnTitle2()
    {

        panel0.SetActive(false);
        panel1.SetActive(true);
        but0.FindChild("but").gameObject.SetActive(true);
        but0.FindChild("but1").gameObject.SetActive(false);
        but1.FindChild("but").gameObject.SetActive(false);
        but1.FindChild("but1").gameObject.SetActive(true);
    }


}
