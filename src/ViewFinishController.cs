/*
 * After a level is finished, CheckPopUp opens the first applicable popup in this order: booster
 * unlock, name input, weekly race, daily first win. Each popup is offered once, and the game-end
 * panel opens when none applies. Separately, a queue of win panels is shown one at a time.
 * Enabling the view resets every once-only flag except the name-input one, and disabling it clears
 * the queue.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public  class ViewFinishController : BottomViewController
{
    private static bool isWeeklyChecked = false;
    private static bool isNewBoosterChecked = false;
    private static bool isDailyWinEndChecked = false;
    /// <summary>
    /// Not reset in OnEnable, so the name prompt is offered at most once while this static field
    /// lives.
    /// </summary>
    private static bool isNameInputChecked = false;

    void OnEnable()
    {
        isWeeklyChecked = false;
        isNewBoosterChecked = false;
        isDailyWinEndChecked = false;
    }

    void OnDisable()
    {
        listWinOpenPanels.Clear();
    }

    public static void CheckPopUp()
    {
        bool isCheckPopUp = false;

        // A result of -1 means no new booster; any other value is cast to BoosterType for the
        // unlock panel.
        int newBooster = BaseSingleton<BoosterModel>.Instance.GetNewBooster();
        if (newBooster != -1 && !isNewBoosterChecked)
        {
            UIBoosterUnlock.boosterType = (BoosterType)newBooster;
            BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UIBoosterUnlock);
            // Each opened popup is given shouldCheckPopUp, and its flag here stops it from being
            // chosen again until OnEnable runs.
            BaseSingleton<UIManager>.Instance.GetPanel(UIPanelType.UIBoosterUnlock).shouldCheckPopUp = true;
            isNewBoosterChecked = true;
            isCheckPopUp = true;
        }
        else if (BaseSingleton<LevelDataManager>.Instance.OpenLevelsCount == 6 && !isNameInputChecked)
        {
            BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UINameInput);
            BaseSingleton<UIManager>.Instance.GetPanel(UIPanelType.UINameInput).shouldCheckPopUp = true;
            isNameInputChecked = true;
            isCheckPopUp = true;
        }
        else if (BaseSingleton<WeeklyRaceModel>.Instance.IsValid() && !isWeeklyChecked)
        {
            BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UIWeeklyRace);
            BaseSingleton<UIManager>.Instance.GetPanel(UIPanelType.UIWeeklyRace).shouldCheckPopUp = true;
            isWeeklyChecked = true;
            isCheckPopUp = true;
        }
        else if (!isDailyWinEndChecked && BaseSingleton<DailyWinModel>.Instance.IsValid() && BaseSingleton<DailyWinModel>.Instance.IsDailyFirstWin())
        {
            Debug.Log("OpenDailyWin");
            BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UIDailyWinEnd);
            BaseSingleton<UIManager>.Instance.GetPanel(UIPanelType.UIDailyWinEnd).shouldCheckPopUp = true;
            isDailyWinEndChecked = true;
            isCheckPopUp = true;
        }

        if (!isCheckPopUp)
        {
            BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UIGameEnd);
        }
    }

    /// Add/Remove win Panels
    static List<UIPanelType> listWinOpenPanels = new List<UIPanelType>();
    /// <summary>
    /// Only the first panel added to an empty queue opens at once; later ones wait until
    /// RemoveWinPanels brings them to the front.
    /// </summary>
    public static void AddWinPanels(UIPanelType type)
    {
        listWinOpenPanels.Add(type);

        if (listWinOpenPanels.Count == 1)
        {
            BaseSingleton<UIManager>.Instance.OpenPanel(type);
        }
    }

    /// <summary>
    /// Removes the first matching entry, then opens whatever is now at the front. Removing the last
    /// entry opens nothing.
    /// </summary>
    public static void RemoveWinPanels(UIPanelType type)
    {
        listWinOpenPanels.Remove(type);
        if (listWinOpenPanels.Count > 0)
        {
            BaseSingleton<UIManager>.Instance.OpenPanel(listWinOpenPanels[0]);
        }
    }
}
