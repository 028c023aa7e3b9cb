/// <summary>
/// Eight boosters numbered 0 to 7; GameItem gives the first seven as these values plus 4, and
/// Shuffle has no GameItem.
/// </summary>
public enum BoosterType { Turnover, Add3Cards, AddJoker, Wild, Fireworks, Undo, Add5Cards, Shuffle }
