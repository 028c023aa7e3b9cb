/*
 * Holds level chest state and rewards. Whether a chest is opened is kept in PlayerPrefs per chest
 * index, and marking one opened notifies listeners such as the chest view. A fixed reward table is
 * read by chest and item index. The chest view passes currentLevel / 10 as the index, so level 30
 * uses chest 3.
 */
using UnityEngine;
using UnityEngine.Events;

public class LevelChestModel : BaseSingleton<LevelChestModel>
{
    public UnityAction actionChestOpened;
    /// <summary>
    /// Indexed as [chest, row, item]. Row 0 holds the item types read by GetItemType and row 1 the
    /// matching counts read by GetItemCount, with three items for each of the 43 chests.
    /// </summary>
    public int[,,] levelBonus = new int[43,2,3]
    {
        {
                {0,4,7},
                {40,1,1},
        },{
                {0,7,0},
                {30,1,30},
        },{
                {0,4,5},
                {30,1,1},
        },{
                {0,7,5},
                {20,1,1},
        },{
                {0,5,0},
                {20,1,25},
        },{
                {0,7,0},
                {40,1,35},
        },{
                {0,5,0},
                {30,1,20},
        },{
                {0,4,7},
                {40,1,1},
        },{
                {0,4,5},
                {20,1,1},
        },{
                {0,10,0},
                {40,1,25},
        },{
                {0,7,5},
                {30,1,1},
        },{
                {0,4,0},
                {30,1,30},
        },{
                {0,4,0},
                {30,1,35},
        },{
                {0,7,5},
                {20,1,1},
        },{
                {0,4,0},
                {30,1,30},
        },{
                {0,5,0},
                {30,1,35},
        },{
                {0,4,7},
                {30,1,1},
        },{
                {0,5,0},
                {30,1,20},
        },{
                {0,7,0},
                {40,1,25},
        },{
                {0,4,5},
                {20,1,1},
        },{
                {0,7,0},
                {40,1,20},
        },{
                {0,4,7},
                {40,1,1},
        },{
                {0,4,0},
                {20,1,25},
        },{
                {0,5,0},
                {20,1,30},
        },{
                {0,7,0},
                {20,1,40},
        },{
                {0,4,5},
                {30,1,1},
        },{
                {0,4,0},
                {20,1,45},
        },{
                {0,4,7},
                {40,1,1},
        },{
                {0,7,5},
                {20,1,1},
        },{
                {0,4,0},
                {40,1,35},
        },{
                {0,4,7},
                {20,1,1},
        },{
                {0,7,0},
                {30,1,30},
        },{
                {0,4,0},
                {30,1,25},
        },{
                {0,7,0},
                {30,1,20},
        },{
                {0,4,5},
                {30,1,1},
        },{
                {0,7,0},
                {20,1,20},
        },{
                {0,4,0},
                {30,1,30},
        },{
                {0,4,7},
                {20,1,1},
        },{
                {0,5,0},
                {20,1,25},
        },{
                {0,7,5},
                {40,1,1},
        },{
                {0,4,0},
                {200,1,30},
        },{
                {0,4,5},
                {20,1,1},
        },{
                {0,7,0},
                {40,1,35},
        },
    };
    
    public bool IsOpened(int chestIndex)
    {
        // A chest with no stored key reads the default 0 and counts as unopened.
        return PlayerPrefs.GetInt("level_chest_opened_" + chestIndex, 0) == 1;

    }

    public void SetOpened(int chestIndex)
    {
        PlayerPrefs.SetInt("level_chest_opened_" + chestIndex, 1);
        // Fired after the flag is written, so a subscriber such as the chest view's refresh
        // already sees IsOpened as true.
        if (actionChestOpened!=null)
        {
            actionChestOpened();
        }
    }
    

    public int GetItemType(int chestIndex,int itemIndex)
    {
        // Chest indices wrap through the 43 entries, so chest 45 reads entry 2. A negative index
        // gives a negative remainder and the array access throws.
        return levelBonus[chestIndex % 43,0, itemIndex];
    }
    public int GetItemCount(int chestIndex, int itemIndex)
    {
        return levelBonus[chestIndex % 43, 1, itemIndex];
    }
}
