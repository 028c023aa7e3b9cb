/// <summary>
/// Nine card types numbered 0 to 8; the Lucky ones take 3 to 8, after normal, joker and turnover.
/// </summary>
public enum CardType { normal, joker, turnover, LuckyBlack, LuckyRed, LuckySpade, LuckyHeart, LuckyClub, LuckyDiamond }
