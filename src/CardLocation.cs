/// <summary>
/// Card places numbered 0 to 4, with Left as the default 0.
/// </summary>
public enum CardLocation { Left, Table, Reserve1, Reserve2, Matched }
