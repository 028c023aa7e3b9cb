using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Shelf progress in PlayerPrefs. Shelves cycle flower (3 flowers, levels 0..5), animal4, animal5;
/// the current item fills with exp and LevelUp grows it, moving on to the next item after its last
/// level. At least five shelves are shown, one locked shelf above the current one.
/// </summary>
public class ShelvesModel : BaseSingleton<ShelvesModel>
{
    static readonly int[] itemCounts = { 3, 4, 5 };

    public int curShelfIndex;
    public int shelfItemIndex;
    public int shelfItemLevel;
    public int totalShelfCount;
    public UnityAction expChangeAction;

    int exp;

    public ShelvesModel()
    {
        Init();
    }

    public void Init()
    {
        curShelfIndex = PlayerPrefs.GetInt("shelf_index", 0);
        shelfItemIndex = PlayerPrefs.GetInt("shelf_item_index", 0);
        shelfItemLevel = PlayerPrefs.GetInt("shelf_item_level", 0);
        exp = PlayerPrefs.GetInt("shelf_exp", 0);
        totalShelfCount = Mathf.Max(5, curShelfIndex + 2);
    }

    public ShelfType GetShelfType(int shelf)
    {
        return (ShelfType)(shelf % 3);
    }

    public ShelfItemType GetShelftItemType(int shelf, int item)
    {
        switch (GetShelfType(shelf))
        {
            case ShelfType.flower:
                return ShelfItemType.Flower1 + (shelf + item) % 7;
            case ShelfType.animal4:
                return ShelfItemType.Animal8 + (shelf + item) % 8;
            default:
                return ShelfItemType.Animal16 + item % 5;
        }
    }

    int GetLevelExp()
    {
        return GetShelfType(curShelfIndex) == ShelfType.flower ? 1000 + 500 * curShelfIndex : 3000 + 1000 * curShelfIndex;
    }

    public float GetCurrentPer()
    {
        return Mathf.Min(1f, (float)exp / GetLevelExp());
    }

    public int GetUpgradeLeftExp()
    {
        return Mathf.Max(0, GetLevelExp() - exp);
    }

    public void AddExp(int count)
    {
        exp = Mathf.Min(GetLevelExp(), exp + count);
        PlayerPrefs.SetInt("shelf_exp", exp);
        if (expChangeAction != null)
        {
            expChangeAction();
        }
    }

    // The caller refreshes the views when the grow animation ends.
    public void LevelUp()
    {
        exp = 0;
        shelfItemLevel++;
        if (GetShelfType(curShelfIndex) != ShelfType.flower || shelfItemLevel > 5)
        {
            shelfItemLevel = 0;
            shelfItemIndex++;
            if (shelfItemIndex >= itemCounts[(int)GetShelfType(curShelfIndex)])
            {
                shelfItemIndex = 0;
                curShelfIndex++;
            }
        }
        PlayerPrefs.SetInt("shelf_index", curShelfIndex);
        PlayerPrefs.SetInt("shelf_item_index", shelfItemIndex);
        PlayerPrefs.SetInt("shelf_item_level", shelfItemLevel);
        PlayerPrefs.SetInt("shelf_exp", exp);
        totalShelfCount = Mathf.Max(5, curShelfIndex + 2);
    }
}
