using UnityEngine;

/// <summary>
/// Card selection on the table. It sits on the parent of UIRoom.pokerList and diPokerList, where
/// Poker.PressOnPoker reports a pressed card: type 0 is the hand row (pokerList), type 1 the row of
/// the taken bottom (diPokerList, only while the hand holds more than 25 cards). Other display modes
/// (played cards, point cards, result) are not selectable. A press turns the card over (selected /
/// not selected). A drag is not followed: each card to turn over is pressed on its own.
/// </summary>
public class UIRoomRayEvent : MonoBehaviour
{
    public UIRoom room;

    public void PressFirst(int index, int type)
    {
        GameObject row = null;
        if (type == 0)
        {
            row = room.pokerList;
        }
        else if (type == 1 && room.list.Count > 25)
        {
            row = room.diPokerList;
        }
        if (row == null) return;
        Transform tran = row.transform.FindChild("poker" + index);
        if (tran == null) return;
        Poker pk = tran.GetComponent<Poker>();
        // PressOnPoker greys the card while it is held; the press ends here.
        pk.GetComponent<UISprite>().color = Color.white;
        // When following, a new card on a full selection starts the selection over.
        int need = room.getNeedChuNum();
        if (type == 0 && !pk.isSelect && need != 25 && room.getSelectCards().Count >= need)
        {
            room.setAllSelectFalse();
        }
        pk.ChangePaiSelect();
        room.setChuPaiButtonStateAI();
    }
}
