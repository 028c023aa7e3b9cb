/// <summary>
/// Flower states with invalid as 0; unlike in AnimalStatus, growing comes last here.
/// </summary>
public enum FlowerStatus { invalid, receiveSeed, blossom, growing }
