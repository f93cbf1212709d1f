/*
 * Find-and-create panel of the family window. init, called from UIFamily.ShowFamily with a 30/1
 * reply, shows the recommended or searched-for family and the creation cost. It stores that
 * result's family id and builder uid for the see-family, see-builder and ask-to-join buttons. The
 * search and create inputs send a find by numeric id or a create by name, then clear themselves.
 * Two tabs switch between panel0 and panel1.
 */
using System;
using UnityEngine;
using game.GFamily;
using game.GGame;

public class UIFindFamily : MonoBehaviour {
    public GameObject obj_findObj;
    public UILabel lab_tips;
    public UILabel lab_createNeed;

    public UIInput input;
    public UIInput input_c;

    public UILabel lab_name;
    public UILabel lab_level;
    public UILabel lab_builder;

    public Transform but0;
    public Transform but1;
    public GameObject panel0;
    public GameObject panel1;
    /// <summary>
    /// Id and builder uid of the shown result; both stay 0 until a result with a non-zero id
    /// arrives.
    /// </summary>
    int familyId;
    long uid;
    // Use this for initialization
    void Start()
    {
        this.ClickOnTitle1();
   
    }

    public void init(Msg_30_1_ body)
    {
        // type 1 gets the recommendation heading; any other type names the found family.
        if (body.type == 1)
        {
            lab_tips.text = "推荐家族";
        }
        else
        {
            lab_tips.text = "查找到家族【" + body.familyName+"】";
           
        }
        lab_createNeed.text = "（花费" + body.createNeedGold + "欢乐币创建家族）";
        setFamilyObj(body);
        
    }
    void setFamilyObj(Msg_30_1_ body)
    {
        // A family id of 0 means no result: the result element is hidden and the previously stored
        // ids are kept.
        if (body.familyId == 0)
        {
            obj_findObj.SetActive(false);
        }
        else
        {
            obj_findObj.SetActive(true);
            familyId = body.familyId;
            uid = body.builderUid;
            lab_name.text = body.familyName;
            lab_level.text = "" + body.level;
            lab_builder.text = body.builderName;
        }
    }
    /// <summary>
    /// submit and submitc are the input-submit hooks and behave exactly like the matching buttons.
    /// </summary>
    public void submitc()
    {
        this.ClickOnCreate();
    }

    public void submit()
    {
        this.ClickOnSubmit();
    }
  
    public void ClickOnSubmit()
    {
        if (!string.IsNullOrEmpty(input.value))
        {
            int fid = 0;
            // Non-numeric or out-of-range input shows a tip and clears the field without sending.
            // A valid id is sent and the field is cleared.
            try
            {
                fid = int.Parse(input.value);
            }
            catch (Exception)
            {
                DontDestroy.ShowTips("请您输入要查找的帮派id(五位数字)");
                input.value = string.Empty;
                input.isSelected = false;
                return;
            }

            HandleMessage.SendFindFamily(DontDestroy.game, fid);

            input.value = String.Empty;
            input.isSelected = false;

        }else
        {
            DontDestroy.ShowTips("请您输入要查找帮派的id");
        }
    }
    public void ClickOnCreate()
    {
        if (!string.IsNullOrEmpty(input_c.value))
        {
            // The name is sent exactly as typed, with no length check here.
            HandleMessage.SendCreateFamily(DontDestroy.game, input_c.value);

            input_c.value = string.Empty;
            input_c.isSelected = false;

        }else
        {
            DontDestroy.ShowTips("请您输入要创建帮派的名字");
        }

    }

    public void ClickOnSeeFamily()
    {
        // With no result shown, familyId is 0, which ShowFamily treats as the player's own family.
        UIFamily.ShowFamily(familyId);
    }

    public void ClickOnSeeBuilder()
    {
        UISeeOther.SeeOther(DontDestroy.game, uid);
    }
    public void ClickOnAskAdd()
    {
        HandleMessage.SendAskAddFamily(DontDestroy.game, familyId);
    }
	
	   /// <summary>
	   /// Tab 1 shows panel0 and its button's "but1" child; tab 2 does the reverse.
	   /// </summary>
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
