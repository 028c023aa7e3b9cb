// Booster values are BoosterType + 4. Aliases follow Turnover so that ToString of 4 gives "Turnover".
public enum GameItem
{
	Gems, Coins, Lives, Points, Turnover, Add3Cards, AddJoker, Wild, Fireworks, Undo, Add5Cards,
	BOOSTER_MIN = Turnover, Booster4 = Turnover
}
