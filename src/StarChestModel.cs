using UnityEngine;

/// <summary>
/// Stars collected on the map fill the star chest; opening it spends 30 stars for three fixed rewards.
/// </summary>
public class StarChestModel : BaseSingleton<StarChestModel>
{
    const int starsPerChest = 30;

    // GameItem types and their counts: 50 gems, 2 wilds, 2 add-3-cards.
    readonly int[] itemTypes = { 0, 7, 5 };
    readonly int[] itemCounts = { 50, 2, 2 };

    public void AddOneStar()
    {
        PlayerPrefs.SetInt("star_chest_stars", PlayerPrefs.GetInt("star_chest_stars", 0) + 1);
    }

    public int GetItemType(int itemIndex)
    {
        return itemTypes[itemIndex];
    }

    public int GetItemCount(int itemIndex)
    {
        return itemCounts[itemIndex];
    }

    public void SetOpened()
    {
        PlayerPrefs.SetInt("star_chest_stars", Mathf.Max(0, PlayerPrefs.GetInt("star_chest_stars", 0) - starsPerChest));
    }
}
