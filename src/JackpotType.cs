/// <summary>
/// Jackpot phases numbered 0 to 3 in declared order, Start being the default.
/// </summary>
public enum JackpotType { Start, Loading, Playing, End }
