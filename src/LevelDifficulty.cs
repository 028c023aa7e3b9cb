/// <summary>
/// Has one member, so every value that is named is normal, which is 0.
/// </summary>
public enum LevelDifficulty { normal }
