/*
 * PowerUpsItem is a menu button shown once more than six levels are open, or in test mode. It
 * carries a badge counting how many of three features are ready: a jackpot free spin, a booster
 * wheel spin and a daily farm bonus. It refreshes on open-level changes and on jackpot and wheel
 * events. UIPowerUps is the panel it opens: each slot is shown or hidden by its model's IsValid,
 * unusable buttons are disabled and greyed, and everything refreshes on enter and resume.
 */
using UnityEngine;
using UnityEngine.UI;

public class PowerUpsItem : MonoBehaviour
{
    public GameObject tip;
    public Text tipCount;

    public void Start()
    {
        RefreshContent();

        // These handlers are removed in OnDestroy. The events are static or belong to singletons,
        // so they would otherwise keep calling this destroyed object.
        LevelDataManager.actionOpenLevelChanged += RefreshContent;

        JackpotModle.Instance.OnChangeFreeTimes += ShowTip;

        DailyBoosterWheelModel.actioStatusChanged += ShowTip;
    }

    public void OnDestroy()
    {
        LevelDataManager.actionOpenLevelChanged -= RefreshContent;

        JackpotModle.Instance.OnChangeFreeTimes -= ShowTip;

        DailyBoosterWheelModel.actioStatusChanged -= ShowTip;
    }

    public void RefreshContent()
    {
        if (LevelDataManager.Instance.OpenLevelsCount > 6)
        {
            gameObject.SetActive(true);
        }
        else
        {
            gameObject.SetActive(false);
        }

        // Test mode forces the button visible whatever the level count.
        if(GameManager.isTestMode)
        {
            gameObject.SetActive(true);
        }

        ShowTip();
    }

    public void OnButtonRowerUpsTaped()
    {
        AudioManager.Instance.PlayEffect("button_taped");

        BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UIPowerUps);
    }

    void ShowTip()
    {
        int readyCount = 0;

        // Each ready feature adds one, so the count runs 0 to 3, and the badge is hidden at 0.
        if(JackpotModle.Instance.IsValid() && JackpotModle.Instance.GetFreeCount() > 0)
        {
            readyCount++;
        }

        if(DailyBoosterWheelModel.Instance.IsValid() && DailyBoosterWheelModel.Instance.GetNextSpinTime() == 0)
        {
            readyCount++;
        }

        if (DailyLoginFarmModel.Instance.IsValid() && DailyLoginFarmModel.Instance.GetNextBonusTime() == 0)
        {
            readyCount++;
        }

        tip.SetActive(readyCount > 0);

        tipCount.text = readyCount.ToString();
    }
}

public class UIPowerUps : UIBasePanel 
{
    public GameObject DailyBoosterWheel;
    public GameObject DailyWin;
    public GameObject DailyTreatCalender;
    public GameObject Jackpot;
    public GameObject objUpToTheSky;

    public Text dailyWinText;
    public Text boosterWheelTime;

    public Button[] slotButtons;

    public Image[] dailyWinStickers;
    

    public override void OnEnter()
    {
        base.OnEnter();

        RefreshContent();
    }

    public override void OnResume()
    {
        base.OnResume();

        RefreshContent();
    }

    public override void RefreshContent()
    {
        DailyBoosterWheel.SetActive(DailyBoosterWheelModel.Instance.IsValid());

        DailyWin.SetActive(DailyWinModel.Instance.IsValid());

        // The label text depends on whether a sticker can be collected.
        int id = DailyWinModel.Instance.IsCollectSticker() ? 212 : 199;

        dailyWinText.text = MultiLanguageSolitaire.GetLanguageStringById(id);

        // slotButtons[1] is the daily-win slot. Disabling the Button alone doesn't change its
        // look, so the image is tinted grey (0.7) as well.
        slotButtons[1].enabled = DailyWinModel.Instance.IsValid();
        slotButtons[1].transform.GetComponent<Image>().color = DailyWinModel.Instance.IsValid() ? Color.white : new Color(0.7f, 0.7f, 0.7f, 1);

        int count = DailyWinModel.Instance.GetFirsrtWinCount();

        // Shows the first count stickers out of six. Example: count 2 enables stickers 0 and 1.
        for (int i = 0; i < 6; i++)
        {
            dailyWinStickers[i].enabled = (count > i);
        }

        DailyTreatCalender.SetActive(DailyLoginModel.Instance.IsValid());

        // The daily-login slot needs both a valid model and isShowDailyLogin.
        slotButtons[2].enabled = DailyLoginModel.Instance.IsValid() && DailyLoginModel.Instance.isShowDailyLogin;
        slotButtons[2].transform.GetComponent<Image>().color = DailyLoginModel.Instance.IsValid() && DailyLoginModel.Instance.isShowDailyLogin ? Color.white : new Color(0.7f, 0.7f, 0.7f, 1);

        Jackpot.SetActive(JackpotModle.Instance.IsValid());

        // Shown while the event has time left.
        objUpToTheSky.SetActive(UpToTheSkyModel.Instance.GetLeftTime() > 0);
    }

    public void OpenBoosterWheel()
    {
        AudioManager.Instance.PlayEffect("button_taped");
    }

    public void OpenDailyWinPenal()
    {
        DailyLoginModel.Instance.GetDailyDay();

        if (DailyWinModel.Instance.IsValid())
        {
            AudioManager.Instance.PlayEffect("button_taped");

            // Static flag set before opening so the daily-win panel can read it.
            UIDailyWin.isGetDailyWin = DailyWinModel.Instance.IsFirstWin();
            BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UIDailyWin);
        }
    }

    public void OpenDailyLoginPanel()
    {
        if (DailyLoginModel.Instance.isShowDailyLogin)
        {
            AudioManager.Instance.PlayEffect("button_taped");

            BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UIDailyLogin);
        }
    }

    public void OpenJackpot()
    {
        AudioManager.Instance.PlayEffect("button_taped");
        BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UIJackpot);
    }
}
