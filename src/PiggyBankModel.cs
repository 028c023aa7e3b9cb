/*
 * Stores the piggy-bank gems and the current piggy index in PlayerPrefs, and derives the piggy's
 * status from them and from the open-level count. AddGems fills the bank up to maxGems and
 * notifies listeners through changeAction. It also queues the piggy-bank panel when a fill crosses
 * the buy threshold or reaches full. SetPiggyBought moves on to the next piggy entry.
 */
using UnityEngine;
using UnityEngine.Events;

public class PiggyBankModel : BaseSingleton<PiggyBankModel>
{
    public UnityAction changeAction;

    public static int maxGems = 500;
    public static int minBuyGems = 250;
    /// <summary>
    /// For each piggy index, that piggy becomes available once the open-level count exceeds this
    /// entry.
    /// </summary>
    public static  int[] openLevels=new int[]{6,10,15,80,130,152};
    public static int[] starGems = new int[] { 10, 20, 40, 20, 40, 80 };

    int currentGems = 0;

    int piggyIndex = 0;

    public int CurrentGems
    {
        get
        {
            // The getter reloads from PlayerPrefs each time, so the stored value is the one that
            // counts.
            currentGems = PlayerPrefs.GetInt("piggy_gems", 0);
            return currentGems;
        }
        set
        {
            currentGems = value;
            // Values above maxGems are clamped; for example, 480 + 40 stores 500.
            if (currentGems > maxGems)
            {
                currentGems = maxGems;
            }
            PlayerPrefs.SetInt("piggy_gems", currentGems);
        }
    }

    int PiggyIndex
    {
        get
        {
            piggyIndex = PlayerPrefs.GetInt("piggy_Index", 0);
            return piggyIndex;
        }
        set
        {
            piggyIndex = value;
            PlayerPrefs.SetInt("piggy_Index", piggyIndex);
        }
    }
    public PiggyStatus GetStatus()
    {
        PiggyStatus status = PiggyStatus.NotReady;
        int openLevelsCount = BaseSingleton<LevelDataManager>.Instance.OpenLevelsCount;
        // Reading PiggyIndex also refreshes the piggyIndex field used below.
        int index = PiggyIndex;
        currentGems = CurrentGems;

        // Once the index is past the last entry in openLevels, the status stays NotReady.
        if (piggyIndex < openLevels.Length && openLevelsCount > openLevels[piggyIndex])
        {
            if (currentGems == maxGems)
            {
                status = PiggyStatus.Full;
            }
            else if (currentGems > minBuyGems)
            {
                status = PiggyStatus.ReadyToBuy;
            }
            else if (currentGems > 0)
            {
                status = PiggyStatus.CanNotBuy;
            }
            else if (currentGems == 0)
            {
                // An empty bank counts as NewPiggy until SetNewReaded marks this index as seen.
                if (PlayerPrefs.GetInt("new_piggy" + piggyIndex, 0) == 1)
                {
                    status = PiggyStatus.CanNotBuy;
                }
                else
                {
                    status = PiggyStatus.NewPiggy;
                }
            }
        }
        else
        {
            status = PiggyStatus.NotReady;
        }
        return status;
    }

    public void SetNewReaded()
    {
        PlayerPrefs.SetInt("new_piggy" + PiggyIndex, 1);
    }

    public void SetPiggyBought()
    {
        PiggyIndex++;
        if (changeAction != null)
        {
            changeAction();
        }
    }

    public bool AddGems(int Gems)
    {
        bool flag = false;
        if (CurrentGems < maxGems)
        {
            int lastGems = CurrentGems;
            CurrentGems += Gems;
            if (changeAction != null)
            {
                changeAction();
            }
            flag = true;
            // Both checks compare the values before and after this add, so the panel is queued
            // only by the add that crosses the threshold.
            if (lastGems < minBuyGems && CurrentGems > minBuyGems)
            {
                ViewFinishController.AddWinPanels(UIPanelType.UIPiggyBank);
            }
            if (lastGems < maxGems && CurrentGems >= maxGems)
            {
                ViewFinishController.AddWinPanels(UIPanelType.UIPiggyBank);
            }
        }
        return flag;
    }
}
