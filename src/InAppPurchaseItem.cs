// The value is the product id (sent as 50 + value); UIStore.GemsCount[value - 1].
public enum InAppPurchaseItem
{
	gems1 = 1, gems2, gems3, gems4, gems5, gems6, bundle1, bundle2, bundle3, bundle4, bundle5, piggyBank,
	BeePackBig, BeePackMid, BeePackSmall, bundle0
}
