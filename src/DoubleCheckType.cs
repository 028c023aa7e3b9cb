/// <summary>
/// Two cases numbered 0 and 1, with LoseALife as the default.
/// </summary>
public enum DoubleCheckType { LoseALife, LeftFewCards }
