/// <summary>
/// Piggy bank states numbered 0 to 4, with NotReady as the default 0.
/// </summary>
public enum PiggyStatus { NotReady, NewPiggy, CanNotBuy, ReadyToBuy, Full }
