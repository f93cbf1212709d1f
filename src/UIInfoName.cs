using UnityEngine;

/// <summary>
/// Rename panel of the info screen. changeNameNum counts the renames already made (ReveChangeName
/// adds one after each success and calls init again); any limit or cost is the server's.
/// </summary>
public class UIInfoName : MonoBehaviour
{
    public UILabel lab_name;
    public UILabel lab_num;
    public UIInput mInput;

    void Start()
    {
        // MainInfo.ClickOnChangeName only shows the panel, so the first fill happens here.
        init();
    }

    public void init()
    {
        if (Game.role.roleObj == null)
        {
            return;
        }
        lab_name.text = Game.role.roleObj.name;
        lab_num.text = "您已修改过" + Game.role.roleObj.changeNameNum + "次昵称";
        mInput.value = string.Empty;
    }

    public void submit()
    {
        ClickOnSubmit();
    }

    public void ClickOnSubmit()
    {
        string name = mInput.value;
        name = name.Replace("\n", string.Empty);
        if (string.IsNullOrEmpty(name))
        {
            DontDestroy.ShowTips("请您输入新名字不能为空!");
            return;
        }
        // The current name again sends nothing, as the age field does.
        if (name == Game.role.roleObj.name)
        {
            return;
        }
        HandleMessage.SendChangeName(DontDestroy.game, name);
        mInput.isSelected = false;
    }
}
