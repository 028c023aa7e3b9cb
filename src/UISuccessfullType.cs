// Index into UISuccessful.ojbContents; boosters are BoosterType + 5.
public enum UISuccessfullType
{
	Gems, Coins, Lives, Points, JackpotFreeCount, Turnover, Add3Cards, AddJoker, Wild, Fireworks, Undo, Add5Cards,
	Sickle, Pick, PiggyBank, BeePack, Seeds, Boost2x, Boost4x, Boost10x, Boost20x, Boost50x, Boost100x, Boost5x10x100x
}
