/// <summary>
/// Three pack sizes numbered 0 to 2, in the same order as AllPackType.
/// </summary>
public enum BeePackType { Big, Mid, Small }
