/*
 * One row of the family battle ranking. init fills in rank, name and score, marks the player's own
 * family, and keeps the owning window. A click opens that family's view and destroys the ranking
 * window.
 */
using UnityEngine;
using game.GFamily;

public class FamilyZhanObj : MonoBehaviour
{
    public UILabel lab_index;
    public UILabel lab_name;
    public UILabel lab_jifen;
    public UISprite spx_self;
    private int fid;
    private UIFamilyZhan uiZhan;

    public void init(UIFamilyZhan zhan, int top, MFamilyZhanObj obj)
    {
        lab_index.text = "" + top;
        lab_name.text = obj.familyName;
        lab_jifen.text = "" + obj.jifen;
        fid = obj.familyId;
        uiZhan = zhan;
        // The highlight sprite shows only on the row whose family id matches the player's.
        if (obj.familyId == Game.role.roleObj.familyId)
        {
            spx_self.gameObject.SetActive(true);
        }
        else
        {
            spx_self.gameObject.SetActive(false);
        }
    }

    public void ClickOnFamily()
    {
        UIFamily.ShowFamily(fid);
        if (uiZhan != null)
        {
            UnityEngine.Object.Destroy(uiZhan.gameObject);
        }
    }
}
