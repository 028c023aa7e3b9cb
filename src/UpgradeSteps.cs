/// <summary>
/// Enum of three upgrade step choices, valued 0 to 2 in declared order.
/// </summary>
public enum UpgradeSteps { Upgrade1, Upgrade10, UpgradeMax }
