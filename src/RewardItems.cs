/*
 * Holds a reward as three parallel lists that share one index: the item, its unlimited seconds and
 * its count. AddItem is the only writer, and the getters read back by that index.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class RewardItems
{
    List<GameItem> itemList;
    List<int> unlimitedSecondsList;
    List<int> itemCountList;

    public RewardItems()
    {
        itemList = new List<GameItem>();
        unlimitedSecondsList = new List<int>();
        itemCountList = new List<int>();
    }

    /// <summary>
    /// A positive unlimitedSeconds stores the seconds with count 0. Otherwise it stores 0 seconds
    /// and the count. For example, (item, 5, 0) stores count 5, and (item, 5, 600) stores 600
    /// seconds with count 0.
    /// </summary>
    public void AddItem(GameItem item, int count, int unlimitedSeconds)
    {
        itemList.Add(item);
        if(unlimitedSeconds > 0){
            unlimitedSecondsList.Add(unlimitedSeconds);
            itemCountList.Add(0);
        }
        else
        {
            unlimitedSecondsList.Add(0);
            itemCountList.Add(count);
        }
    }

    public int GetItemsCount()
    {
        return itemList.Count;
    }

    public GameItem GetItem(int index)
    {
        return itemList[index];
    }

    public int GetUnlimitedTime(int index)
    {
        return unlimitedSecondsList[index];
    }

    public int GetItemCount(int index)
    {
        return itemCountList[index];
    }
}
