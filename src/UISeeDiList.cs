using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Shows the bottom cards (60_12 diCards, server coding) on UIRoom.seeDiObj, laid out like the
/// bottom of UIResult. 60_13 hides the panel again. The cards are for looking only.
/// </summary>
public class UISeeDiList : MonoBehaviour
{
    public Transform listTran;

    public void init(UIRoom uiRoom, List<int> diCards)
    {
        int ge = UIRoom.ge;
        int leftX = -(diCards.Count - 1) * ge / 2;
        for (int i = 0; i < diCards.Count; i++)
        {
            int card = diCards[i];
            Transform child = listTran.FindChild("poker" + i);
            GameObject go = null;
            if (child == null)
            {
                go = GameObject.Instantiate(uiRoom.pokerPrefab);
                go.name = "poker" + i;
            }
            else
            {
                go = child.gameObject;
            }
            go.transform.GetComponent<UISprite>().depth = i + 1;
            go.transform.parent = listTran;
            go.transform.localPosition = new Vector3(leftX + i * ge, 0, 0);
            go.transform.localScale = new Vector3(1, 1, 1);
            bool isZhu = false;
            if (GameUtils.bNTCard(uiRoom, card) || GameUtils.getHuaByServerCard(card) == uiRoom.room.curXian)
            {
                isZhu = true;
            }
            // Shown with the result's display mode 4, which UIRoomRayEvent ignores; clicks are off.
            go.GetComponent<Poker>().init(card, i, i + 1, 4, isZhu, i == diCards.Count - 1);
            go.GetComponent<BoxCollider>().enabled = false;
        }
    }
}
