/*
 * Persistent singleton component that receives string notifications about video availability,
 * purchases, app resume, finished videos and offerwall status, and routes them to game systems.
 * SystemPorting calls NotifyVideoWatched and NotifyItemBought on it directly in test mode by
 * finding a GameObject named "SystemNotify", so Create must have built that object first.
 * Readiness flags and callbacks are static, so other code can read them without the instance.
 */
using UnityEngine;
using UnityEngine.Events;

public class SystemNotify : MonoBehaviour
{
    private static SystemNotify _instance = null;

    public static SystemNotify Instance
    {
        get { return _instance; }

    }
    public static bool isVideoReady;
    /// <summary>
    /// Creates the object only once, named "SystemNotify" and kept across scene loads, which is the
    /// name SystemPorting looks it up by.
    /// </summary>
    public static void Create()
    {
        if (_instance == null)
        {
            GameObject obj = new GameObject("SystemNotify");
            DontDestroyOnLoad(obj);
            _instance = obj.AddComponent<SystemNotify>();
        }
    }

    public GameObject[] gift;
    public static System.Action OnSetGift;
    public static UnityAction actionVideoReady;

    public void Init()
    {

    }

    void Start()
    {
        // In test mode videos count as ready from the first frame.
        if (GameManager.isTestMode)
        {
            isVideoReady = true;
        }
    }

    /// <summary>
    /// An empty string is ignored. "1" marks videos ready and fires actionVideoReady only on the
    /// change from not ready to ready. Any other integer marks them not ready, and a non-numeric
    /// value makes int.Parse throw.
    /// </summary>
    public void NotifyVideoReady(string param)
    {
        if (param.Length > 0)
        {
            if (int.Parse(param) == 1)
            {
                if (!isVideoReady)
                {
                    isVideoReady = true;
                    if (actionVideoReady != null)
                    {
                        actionVideoReady();
                    }
                }
            }
            else
            {
                isVideoReady = false;
            }
        }
    }

    public static int shareBonusType;
    public void NotifyShareCompleted(string param)
    {
        if (shareBonusType == 0)
        {
            
        }
        if (shareBonusType == 1)
        {
           
        }
    }

    public static System.Action OnBought;
    /// <summary>
    /// The result is the purchased item's integer enum value, the same form SystemPorting.BuyItem
    /// sends in test mode. Values not listed below are ignored.
    /// </summary>
    public void NotifyItemBought(string result)
    {
        int productId = int.Parse(result);

        switch ((InAppPurchaseItem)productId)
        {
            case InAppPurchaseItem.gems1:
            case InAppPurchaseItem.gems2:
            case InAppPurchaseItem.gems3:
            case InAppPurchaseItem.gems4:
            case InAppPurchaseItem.gems5:
            case InAppPurchaseItem.gems6:

            case InAppPurchaseItem.bundle1:
            case InAppPurchaseItem.bundle2:
            case InAppPurchaseItem.bundle3:
            case InAppPurchaseItem.bundle4:
            case InAppPurchaseItem.bundle5:

            case InAppPurchaseItem.bundle0:
                UIStore.NotifyUserHaveBought((InAppPurchaseItem)productId);
                break;

            case InAppPurchaseItem.piggyBank:
                
                // The piggy bank panel is closed first when it is open, and then the piggy
                // purchase is reported.
                if(UIPiggyBank.Instance!=null&&UIPiggyBank.Instance.isActiveAndEnabled)
                {
                    UIPiggyBank.Instance.OnCloseAnimationFinshied();
                }

                UIPiggyBank.NotifyUserHaveBought();
                break;

            case InAppPurchaseItem.BeePackBig:
            case InAppPurchaseItem.BeePackMid:
            case InAppPurchaseItem.BeePackSmall:
                // Bee packs pass their offset from BeePackBig, so BeePackBig becomes 0 and the
                // others follow in enum order.
                BeePack.NotifyUserHaveBought(productId - (int)InAppPurchaseItem.BeePackBig);
                break;
        }

    }
    /// <summary>
    /// Moves the game clock forward by the reported pause length, but only for pauses over 60
    /// seconds. For example, 90 adds 90 seconds and 45 adds nothing.
    /// </summary>
    public void NotifyOnResume(string timeString)
    {
        int seconds = int.Parse(timeString);
        if (seconds > 60)
        {
            TimeManager.Instance.dateTime = TimeManager.Instance.dateTime.AddSeconds(seconds);
        }
    }

    /// <summary>
    /// Set by SystemPorting.OpenVideoAd just before a video is requested, so NotifyVideoWatched
    /// knows which reward to grant.
    /// </summary>
    public static VideoResquet videoBonusType;


    //add an Method after video,bonus window
    public void NotifyVideoWatched(string param)
    {
        // The statistic name ends with the enum value's name, such as
        // "video_watched_type_win_double".
        SystemPorting.SendStatisticsToAndroid("video_watched_type_" + videoBonusType);
        switch (videoBonusType)
        {
            case VideoResquet.win_double:
                UIGameEnd.Instance.VideoFinishedWinDoublePoints();
                break;
            case VideoResquet.failed_get_points:
                UIGameEnd.Instance.VideoFinishedFailedDoublePoints();
                break;   
            case VideoResquet.get_one_life:
                UILives.Instance.VideoFinishedGetOneLife();
                break;
            case VideoResquet.double_idle_cash:
                UIIdleSeeds.Instance.VideoFinished();
                break;
            case VideoResquet.double_output_by_rain:
                UIMakeItRain.Instance.VideoFinished();
                break;
            case VideoResquet.add_three_cards:
                // Three extra moves are granted only while the solitaire match view is the current
                // bottom view.
                if (BottomViewsManager.Instance.currentType == BottomViewType.ViewSolitaireMatch)
                {
                    LevelDataManager.Instance.CurrentMoves += 3;
                }
                break;
            case VideoResquet.retry_add_booster:
                UIManager.Instance.OpenPanel(UIPanelType.UIRetryBooster);
                break;
            case VideoResquet.free_gems:
                UIManager.Instance.OpenPanel(UIPanelType.UIVideoBonus);
                DataManager.Instance.ChangeGemsCount(5);
                // Counts toward the daily free-gem video limit tracked by VideoGiftItem.
                VideoGiftItem.VideoWatchTimesToday++;
                break;
            case VideoResquet.watch_add_3cards:
                if (UIAddMoves.Instance != null)
                {
                    UIAddMoves.Instance.Add3CardsAndClose();
                }
                break;
            case VideoResquet.more_gems_chest:
                if (UIGemsTreasueBox.Instance != null)
                {
                    UIGemsTreasueBox.Instance.VideoFinished();
                }
                break;
        }
    }

    public static bool isOfferwallsReady;

    public void NotifyOfferwallStatus(string value)
    {
        // Only the exact string "1" means ready; anything else clears the flag, and OnOfferWall is
        // raised either way.
        if(value=="1")
        {
            isOfferwallsReady = true;
        }
        else
        {
            isOfferwallsReady = false;
        }
        if (OnOfferWall != null)
        {
            OnOfferWall();
        }
    }

    public static System.Action OnOfferWall;
    public void NotifyOfferwallCoinsGot(string value)
    {
        
    }

}
