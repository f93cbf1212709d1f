/*
 * Static helpers over MFamily.familys: a display sort done in place, a label for a zhiwei value,
 * and a lookup of a member by uid.
 */
using game.GFamily;
using System;
using System.Collections.Generic;
using UnityEngine;


public class FamilyUtils
{
    /// <summary>
    /// Pass one puts zhiwei 1 at the front, several in reverse order, then zhiwei 3 in list order.
    /// Pass two inserts each entry above 3 before the first entry above 3 with lower jifen, so
    /// scores 50, 80, 80 become 80, 80, 50, with ties keeping input order. Entries with zhiwei 2 or
    /// below 1 match neither pass and drop out.
    /// </summary>
    public static void sortFamilys(MFamily family)
    {

        List<MFamilyObj> objs = new List<MFamilyObj>();
        foreach (MFamilyObj mobj in family.familys)
        {
            if (mobj.zhiwei == 1)
            {
                objs.Insert(0, mobj);
            }
            else if (mobj.zhiwei == 3)
            {
                objs.Insert(objs.Count, mobj);
            }
        }
        foreach (MFamilyObj mobj in family.familys)
        {
            if (mobj.zhiwei > 3)
            {
                bool isAdd = false;
                for (int i = 0; i < objs.Count; i++)
                {
                    MFamilyObj temp = objs[i];
                    if (mobj.jifen > temp.jifen && temp.zhiwei > 3)
                    {
                        objs.Insert(i, mobj);
                        isAdd = true;
                        break;
                    }
                }
                if (!isAdd)
                {
                    objs.Add(mobj);
                }
            }
        }
        family.familys.Clear();
        family.familys.AddRange(objs);
    }

    /// <summary>
    /// Values 1 and 3 have their own labels; every other value gets the third.
    /// </summary>
    public static string getZhiWeiByLevel(int level)
    {
        if (level == 1)
        {
            return "族长";
        }
        else if (level == 3)
        {
            return "长老";
        }
        return "族员";
    }

    /// <summary>
    /// Linear scan that returns the first member with this uid, or null.
    /// </summary>
    public static MFamilyObj getFamilyObjByUid(MFamily family, long uid)
    {
        foreach (MFamilyObj obj in family.familys)
        {
            if (obj.uid == uid)
            {
                return obj;
            }
        }
        return null;
    }


}
