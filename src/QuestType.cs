/// <summary>
/// Quest goals numbered from 0; the four suit goals at 4 to 7 equal CardKind plus 4.
/// </summary>
public enum QuestType
{
	CollectCardA, CollectCardJ, CollectCardQ, CollectCardK,
	CollectCardSpade, CollectCardHeart, CollectCardClub, CollectCardDiamond,
	PlayGames, WinGames, EarnPoints
}
