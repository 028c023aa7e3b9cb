// Slot in CardModel.isTopsValid[28]; 22..25 have a second name (the crown of the kind-fill card).
public enum CardTop
{
	Bandage = 0, VineGreenCrown = 9, VineRedCrown = 10, VineGreen = 11, VineRed = 12, Leaves = 13,
	TriangleLeft = 18, TriangleRight = 19, Letter = 20, LetterOpen = 21,
	Spade = 22, Heart = 23, Club = 24, Diamond = 25, LetterRed = 26, LetterRedOpen = 27,
	SpadeCrown = Spade, HeartCrown = Heart, ClubCrown = Club, DiamondCrown = Diamond
}
