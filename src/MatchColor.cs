/// <summary>
/// SolitareMatchScore.AddScore picks RedRed or BlackBlack from the match type and uses RedBlack
/// otherwise.
/// </summary>
public enum MatchColor { RedBlack, RedRed, BlackBlack }
