/// <summary>
/// Growth states numbered 0 to 4 in declared order, with invalid as the default 0.
/// </summary>
public enum AnimalStatus { invalid, canGrow, growing, receiveSeed, finished }
