/// <summary>
/// Enum of ten user action kinds, valued 0 to 9 in declared order.
/// </summary>
public enum UserAction
{
	MatchTwoCards, TurnOneCard, TurnTwoCards, TriangleMerge, LetterOpen, LetterRedOpen, KindCardMerge,
	BandageRemove, VineGreenRemove, VineRedRemove
}
