// Title string 367 + value.
public enum FarmTools { Pick, Shovel, Sickle }
