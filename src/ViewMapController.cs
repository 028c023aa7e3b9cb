/*
 * Drives the map screen. Each time the view is enabled, it counts the visit, listens for shovel
 * changes and resets the once-per-visit flags. After 0.55 seconds it runs CheckPopUp, which opens
 * the first applicable popup in a fixed priority, with farm-only steps when the farm map is
 * current. When no popup applies, it opens the play or lives panel if shouldShowPlay is set and no
 * guide is active. Escape opens settings when no panel is showing.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class ViewMapController : BottomViewController {

    #region enter map Times
    public static int EnterMapTimes
    {
        get
        {
            return PlayerPrefs.GetInt("enter_map_times", 0);
        }
        set
        {
            PlayerPrefs.SetInt("enter_map_times", value);
        }
    }
    #endregion
    void OnEnable()
    {
        SetTapable(true);
        // Subscribed here and removed in OnDisable, so each enable adds exactly one handler.
        BaseSingleton<ShovelItemModel>.Instance.actionCheckChanged += ShevelCheckChanged;

        EnterMapTimes++;

        // Reset so the big ad and the daily win can show once per map visit.
        hasShowBigAd = false;
        hasShowDailyWin = false;
        // check pop
        Invoke("DelayCheckPopUp", 0.55f);

        SystemPorting.SendProgress(1);
    }

    void OnDisable()
    {
        BaseSingleton<ShovelItemModel>.Instance.actionCheckChanged -= ShevelCheckChanged;
    }

    /// <summary>
    /// Shevels the check changed.
    /// </summary>
    void ShevelCheckChanged()
    {
        if (BaseSingleton<ShovelItemModel>.Instance.IsChecked)
        {
            // The Animator trigger matches the shovel's current checked state.
            gameObject.GetComponent<Animator>().SetTrigger("shevel_checked");
        }
        else
        {
            gameObject.GetComponent<Animator>().SetTrigger("shevel_unchecked");
        }
    }

    #region CheckPopUp
    // check popup funtion
    private void DelayCheckPopUp()
    {
        CheckPopUp();
    }
    // check popup
    public static bool shouldShowPlay = false;
    public static void CheckPopUp()
    {
        bool isCheckPopUp = false;

        int currentLevelNumber = BaseSingleton<LevelDataManager>.Instance.OpenLevelsCount;

        // A result of 0 or more takes this branch. This branch and the TryToShow branches only set
        // the panel's shouldCheckPopUp flag, with no OpenPanel call here.
        if (BaseSingleton<AllPacksModel>.Instance.CheckAllPack() >= 0)
        {
            isCheckPopUp = true;
            BaseSingleton<UIManager>.Instance.GetPanel(UIPanelType.UIAllPacks).shouldCheckPopUp = true;
        }
        else if (UIBoosterReceived.IsValid())
        {
            isCheckPopUp = true;
            BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UIBoosterReceived);
            BaseSingleton<UIManager>.Instance.GetPanel(UIPanelType.UIBoosterReceived).shouldCheckPopUp = true;
        }
        else if (UIUpToTheSky.TryToShow())
        {
            isCheckPopUp = true;
            BaseSingleton<UIManager>.Instance.GetPanel(UIPanelType.UIUpToTheSky).shouldCheckPopUp = true;
        }
        // daily login
        else if(BaseSingleton<DailyLoginModel>.Instance.IsValid() && BaseSingleton<DailyLoginModel>.Instance.isShowDailyLogin && !BaseSingleton<DailyLoginModel>.Instance.GetBonusCollected(BaseSingleton<DailyLoginModel>.Instance.GetDailyDay()))
        {
            BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UIDailyLogin);
            BaseSingleton<UIManager>.Instance.GetPanel(UIPanelType.UIDailyLogin).shouldCheckPopUp = true;

            isCheckPopUp = true;
        }
        // daily win
        else if(!hasShowDailyWin && BaseSingleton<DailyWinModel>.Instance.IsValid() && BaseSingleton<DailyWinModel>.Instance.IsDailyFirstWin())
        {
            hasShowDailyWin = true;
            // Records whether this is the first win before opening the panel that reads it.
            UIDailyWin.isGetDailyWin = BaseSingleton<DailyWinModel>.Instance.IsFirstWin();
            BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UIDailyWin);
            BaseSingleton<UIManager>.Instance.GetPanel(UIPanelType.UIDailyWin).shouldCheckPopUp = true;

            isCheckPopUp = true;
        }
        else if(BaseSingleton<ItemRateModel>.Instance.ShouldRateUIPopUp(currentLevelNumber))
        {
            BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UIRateUs);
            // Records the level so the rate prompt is not shown again for it.
            BaseSingleton<ItemRateModel>.Instance.SetRateUIHasPopUp(currentLevelNumber);

            isCheckPopUp = true;
        }
        // big ad
        else if(MonoSingleton<BottomViewsManager>.Instance.currentType == BottomViewType.ViewMapFarm)
        {
            // big ad
            if(!hasShowBigAd && UIBigAd.TryToShow(false))
            {
                isCheckPopUp = true;
                hasShowBigAd = true;
                BaseSingleton<UIManager>.Instance.GetPanel(UIPanelType.UIBigAd).shouldCheckPopUp = true;
            }
            else if (!MonoSingleton<FarmGuide>.Instance.FinishFirstOpen)
            {
                isCheckPopUp = true;

                MonoSingleton<FarmGuide>.Instance.CheckGuide();
            }

            else if (!MonoSingleton<FarmGuide>.Instance.FinishPlayFirstGame)
            {
                isCheckPopUp = true;

                MonoSingleton<FarmGuide>.Instance.CheckGuide();
            }

            else if (MonoSingleton<FarmLandItems>.Instance.shouldShowIdleSeed)
            {
                /// show idle seed
                isCheckPopUp = true;
                MonoSingleton<FarmLandItems>.Instance.ShowIdleSeed();

                // The idle-seeds panel may not exist after ShowIdleSeed, so its flag is set only
                // when it does.
                if(BaseSingleton<UIManager>.Instance.GetPanel(UIPanelType.UIIdleSeeds) != null)
                    BaseSingleton<UIManager>.Instance.GetPanel(UIPanelType.UIIdleSeeds).shouldCheckPopUp = true;
            }
            else if(MonoSingleton<MapFarm>.Instance.shouldShowStars)
            {
                MonoSingleton<MapFarm>.Instance.ShowStars();
                isCheckPopUp = true;
            }
            else if(MonoSingleton<FarmGuide>.Instance.IsReadyUseSickle && !MonoSingleton<FarmGuide>.Instance.FinishUseSickle)
            {
                MonoSingleton<FarmGuide>.Instance.CheckGuide();
                isCheckPopUp = true;
            }
          
        }

        // play game
        if (!isCheckPopUp && shouldShowPlay && OnlyOneGuide.count == 0)
        {
            shouldShowPlay = false;
            BaseSingleton<LevelDataManager>.Instance.CurrentLevel = currentLevelNumber;

            // With no lives and no unlimited time left, the lives panel opens instead of play.
            if (LivesModel.Instance.CurrentLives == 0 && LivesModel.Instance.GetUnlimitedLeftTime() == 0)
            {
                BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UILives);
            }
            else
            {
                BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UIPlay);
            }
            



        }

    }
    #endregion

    public void SetTapable(bool isTapable)
    {
        if (!isTapable)
        {
            // The blocking object is active whenever taps are disabled.
            buttonBlocking.SetActive(true);
        }
        else
        {
            buttonBlocking.SetActive(false);
        }
    }
    public GameObject buttonBlocking;

    public static bool hasShowBigAd = false;
    public static bool hasShowDailyWin = false;


    // show setting
    void Update()
    {
        // Settings opens only when no other panel is showing, so Escape does not stack it over an
        // open popup.
        if (gameObject.activeSelf && Input.GetKeyDown(KeyCode.Escape))
        {
            if (!BaseSingleton<UIManager>.Instance.HasPanelShowing())
            {
                UISetting.currentType = BottomViewType.ViewMapFarm;
                BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UISetting);
            }
        }
    }

}
