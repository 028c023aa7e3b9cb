/// <summary>
/// ShelvesModel takes the shelf index modulo 3, so shelves cycle flower, animal4, animal5.
/// </summary>
public enum ShelfType { flower, animal4, animal5 }
