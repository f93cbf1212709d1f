using UnityEngine;

/// <summary>
/// Trump-calling menu of the table (UIRoom.xianMenu). While the cards are dealt it counts them per
/// suit (1..4) and the jokers (5 small, 6 big), and the level cards (rank room.curZhu) per suit.
/// Child "but_xian1".."but_xian6" is the call of that suit or joker; its "Label" shows the count.
/// A call needs the level card of the suit (a pair counts double) or a pair of the joker, and must
/// beat the call on the table (room.curXian / doubleXian): single level card 1, pair 2, pair of
/// small jokers 3, pair of big jokers 4. State 1 is calling during the deal; state 2 is the
/// chao di round, where only the player who is asked (but_buchaodi showing) may call.
/// </summary>
public class XianMenu : MonoBehaviour
{
    public UIRoom room;

    private int xianState = 1;
    //每个花色的牌数,下标为花色(5小王,6大王)
    private int[] huaNums = new int[7];
    //每个花色的级牌数
    private int[] zhuNums = new int[5];

    /// <summary>
    /// Starts the counts over from the hand, which is empty before a deal and already set when the
    /// menu comes back after a reconnect.
    /// </summary>
    public void init()
    {
        huaNums = new int[7];
        zhuNums = new int[5];
        foreach (int card in room.list)
        {
            addCardLogic(card);
        }
        setHuaNums();
    }

    public void setXianState(int state)
    {
        xianState = state;
        setXianZhu();
    }

    public void addCardLogic(int card)
    {
        if (card == 1000000 || card == 2000000)
        {
            huaNums[GameUtils.getHuaByCard(card)]++;
            return;
        }
        // Modulo 5 keeps the suit of trump-marked codes: 310, 810 and 500810 are all suit 3.
        int hua = GameUtils.getHuaByServerCard(card);
        huaNums[hua]++;
        if (card % 100 == room.room.curZhu)
        {
            zhuNums[hua]++;
        }
    }

    public void setHuaNums()
    {
        for (int hua = 1; hua <= 6; hua++)
        {
            getBut(hua).transform.FindChild("Label").GetComponent<UILabel>().text = huaNums[hua].ToString();
        }
        setXianZhu();
    }

    //刷新可以选的主
    public void setXianZhu()
    {
        for (int hua = 1; hua <= 6; hua++)
        {
            GameObject but = getBut(hua);
            if (canXian(hua))
            {
                but.GetComponent<BoxCollider>().enabled = true;
                but.GetComponent<UIButton>().SetState(UIButtonColor.State.Normal, true);
            }
            else
            {
                but.GetComponent<BoxCollider>().enabled = false;
                but.GetComponent<UIButton>().SetState(UIButtonColor.State.Disabled, true);
            }
        }
    }

    GameObject getBut(int hua)
    {
        return transform.FindChild("but_xian" + hua).gameObject;
    }

    /// <summary>
    /// Value of a call with num cards: 0 is no call (a single joker, or none of the card).
    /// </summary>
    int getXianValue(int hua, int num)
    {
        if (num >= 2)
        {
            return hua >= 5 ? hua - 2 : 2;
        }
        if (num == 1 && hua < 5)
        {
            return 1;
        }
        return 0;
    }

    // setNextChaoDi turns "no call yet" into curXian 6 without doubleXian, which values 0 here.
    bool canXian(int hua)
    {
        if (xianState == 2 && !room.but_buchaodi.activeSelf)
        {
            return false;
        }
        int num = hua >= 5 ? huaNums[hua] : zhuNums[hua];
        int curValue = 0;
        if (room.room.curXian != 0)
        {
            curValue = getXianValue(room.room.curXian, room.room.doubleXian > 0 ? 2 : 1);
        }
        return getXianValue(hua, num) > curValue;
    }

    void xianZhu(int hua)
    {
        if (canXian(hua))
        {
            HandleMessage.SendXianZhu(UIRoom.game, hua);
        }
    }

    public void ClickOnXian1()
    {
        xianZhu(1);
    }

    public void ClickOnXian2()
    {
        xianZhu(2);
    }

    public void ClickOnXian3()
    {
        xianZhu(3);
    }

    public void ClickOnXian4()
    {
        xianZhu(4);
    }

    public void ClickOnXian5()
    {
        xianZhu(5);
    }

    public void ClickOnXian6()
    {
        xianZhu(6);
    }
}
