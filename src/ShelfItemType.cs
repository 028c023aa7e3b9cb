// Names are prefabs Resources/Prefabs/<name>; 0..6 flowers.
public enum ShelfItemType
{
	/// <summary>
	/// The order matters: ShelvesModel adds offsets to Flower1, Animal8 and Animal16.
	/// </summary>
	Flower1, Flower2, Flower3, Flower4, Flower5, Flower6, Flower7, Animal8, Animal9, Animal10,
	Animal11, Animal12, Animal13, Animal14, Animal15, Animal16, Animal17, Animal18, Animal19, Animal20
}
