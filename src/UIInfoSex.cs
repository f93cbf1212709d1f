using UnityEngine;

/// <summary>
/// Sex panel of the info screen: two choices (1 男, 0 女) and a submit. init(sex) marks the given
/// choice; -1 means no choice of one's own, i.e. the role's current sex (used when the panel opens
/// and by ReveChangeSex after a change, which has already set roleObj.sex and counted the change in
/// changeSexNum).
/// </summary>
public class UIInfoSex : MonoBehaviour
{
    public UISprite spx_nan;
    public UISprite spx_nv;
    public UILabel lab_num;

    private int sex = -1;

    void Start()
    {
        // MainInfo.ClickOnSex only shows the panel, so the first fill happens here.
        init(-1);
    }

    public void init(int sex)
    {
        if (Game.role.roleObj == null)
        {
            return;
        }
        if (sex == -1)
        {
            sex = Game.role.roleObj.sex;
        }
        this.sex = sex;
        if (sex == 1)
        {
            spx_nan.spriteName = "icon_xuanon";
            spx_nv.spriteName = "icon_xuanoff";
        }
        else
        {
            spx_nan.spriteName = "icon_xuanoff";
            spx_nv.spriteName = "icon_xuanon";
        }
        lab_num.text = "您已修改过" + Game.role.roleObj.changeSexNum + "次性别";
    }

    public void ClickOnNan()
    {
        init(1);
    }

    public void ClickOnNv()
    {
        init(0);
    }

    public void ClickOnSubmit()
    {
        // The current sex again sends nothing, as the age field does.
        if (Game.role.roleObj == null || sex == Game.role.roleObj.sex)
        {
            return;
        }
        HandleMessage.SendChangeSex(DontDestroy.game, sex);
    }
}
