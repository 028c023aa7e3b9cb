/// <summary>
/// Upgrade cost effect of store managers per plot; no manager is hired, so costs stay unchanged.
/// </summary>
public class StoreManagerModel : BaseSingleton<StoreManagerModel>
{
    // Cost multiplier, 1 = none.
    public float GetCostBoostEffect(int layer)
    {
        return 1f;
    }
}
