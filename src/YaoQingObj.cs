using UnityEngine;
using game;

/// <summary>
/// One friend row of the invite panel (UIYaoQing); a click toggles whether the friend is invited.
/// </summary>
public class YaoQingObj : MonoBehaviour
{
    public UILabel lab_name;
    public UILabel lab_level;
    public UISprite spx_choise;

    private long uid;
    private bool bChoise = false;

    public void init(MFriendObj friend)
    {
        uid = friend.uid;
        lab_name.text = friend.name;
        lab_level.text = "Lv." + friend.level;
        bChoise = false;
        spx_choise.spriteName = "duoxuanoff";
    }

    public void ClickOnChoise()
    {
        bChoise = !bChoise;
        // The sprite and bChoise change together.
        if (bChoise)
        {
            spx_choise.spriteName = "duoxuanon";
        }
        else
        {
            spx_choise.spriteName = "duoxuanoff";
        }
    }

    public long getUid()
    {
        return uid;
    }

    public bool isChoise()
    {
        return bChoise;
    }
}
