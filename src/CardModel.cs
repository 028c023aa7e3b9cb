/*
 * Plain data for one card: its type, kind, number, face-up state, placement (pos, angle, scale),
 * 28 top-item flags and a leaves layer count. A new card is normal and face up, with kind invalid,
 * number -1 and no flags set. The helper methods each report whether any of a fixed group of flag
 * slots is set.
 */
using UnityEngine;

public class CardModel
{
    public CardType cardType;
    public CardKind cardKind;
    public CardLocation location;
    public int number;
    public bool isFaceUp;
    public Vector2 pos;
    public float angle;
    public float scale;
    /// <summary>
    /// Slots are read by fixed index: for example, IsTriangle is true when slot 18 or 19 is set.
    /// </summary>
    public bool[] isTopsValid = new bool[28];
    public int leavesLayer;

    public CardModel()
    {
        cardType = CardType.normal;
        cardKind = CardKind.invalid;
        // -1 means no number, so CardController.RefreshContent leaves the number sprite unchanged.
        number = -1;
        isFaceUp = true;

        for(int i = 0; i < isTopsValid.Length; i++)
        {
            isTopsValid[i] = false;
        }
    }

    public bool IsTriangle()
    {
        bool isTriangle = false;
        if (isTopsValid[18]) isTriangle = true;
        if (isTopsValid[19]) isTriangle = true;
        return isTriangle;
    }

    public bool IsLetter()
    {
        bool isLetter = false;
        if (isTopsValid[21]) isLetter = true;
        if (isTopsValid[27]) isLetter = true;
        return isLetter;
    }

    public bool IsVine()
    {
        bool isVine = false;
        if (isTopsValid[11]) isVine = true;
        if(isTopsValid[12]) isVine = true;
        return isVine;
    }

    /// <summary>
    /// 是否是fill卡
    /// </summary>
    public bool IsKindFillCard()
    {
        bool isKindFillCard = false;
        if (isTopsValid[22]) isKindFillCard = true;
        if (isTopsValid[23]) isKindFillCard = true;
        if (isTopsValid[24]) isKindFillCard = true;
        if (isTopsValid[25]) isKindFillCard = true;
        return isKindFillCard;
    }
}
