// 0 = none; Common..Jackpot = 1..6 follow JackpotModle.JackpotBonus.
public enum BonusType { Common = 1, Uncommon2, Unusual, Rare, Legendary, Jackpot, Uncommon }
