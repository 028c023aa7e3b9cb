// Card id (1..53): kind = (id-1)/13; odd kinds are red.
public enum CardKind { spade, heart, club, diamond, joker, invalid }
