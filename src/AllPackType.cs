// Same order as BeePackType.
public enum AllPackType { Big, Mid, Small }
