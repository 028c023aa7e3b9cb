// PerfectX = CardKind + 5; FillKind highest (hints take the max).
public enum MatchType { Normal, Black, BlackAgain, Red, RedAgain, PerfectSpade, PerfectHeart, PerfectClub, PerfectDiamond, FillKind }
