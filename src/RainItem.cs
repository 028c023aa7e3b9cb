/*
 * Make-it-rain button, refreshed every second and when network time arrives. It is shown once the
 * shovel guide is finished, enough levels are open and the double bonus is valid; it shows a
 * countdown and the rain effect while the bonus time remains. A guide finger points at it until
 * the first tap.
 */
using UnityEngine;
using UnityEngine.UI;

public class RainItem : MonoBehaviour
{
    public Text textTime;
    public OnlyOneGuide gameObjectFinger;
    public GameObject gameObjectRain;

    void Start()
    {
        TimeManager.Instance.notifyNetworkTimeGot += RefreshContent;
        RefreshContent();
        InvokeRepeating("RefreshContent", 1, 1);
    }

    private void OnDestroy()
    {
        TimeManager.Instance.notifyNetworkTimeGot -= RefreshContent;
        CancelInvoke("RefreshContent");
    }

    private void RefreshContent()
    {
        // The button appears only when OpenLevelsCount reaches six levels past
        // IdleFarmItem.openLevel.
        bool shouldVisible = FarmGuide.Instance.FinishUseShovel && LevelDataManager.Instance.OpenLevelsCount >= IdleFarmItem.openLevel + 6
            && VideoDoubleModelFarm.Instance.IsValid();
        
        if (shouldVisible)
            gameObject.SetActive(true);
        else
            gameObject.SetActive(false);

        int leftTime = VideoDoubleModelFarm.Instance.GetDoubleLeftTime();
        // A zero or negative remaining time hides the countdown and the rain effect.
        if (leftTime <= 0)
        {
            textTime.gameObject.SetActive(false);
            gameObjectRain.SetActive(false);
        }            
        else
        {
            textTime.gameObject.SetActive(true);
            textTime.text = Utility.GetFullTimeSting(leftTime);
            gameObjectRain.SetActive(true);
        }

        // The stored flag is set on the first tap and never cleared here, so the finger stays
        // hidden from then on.
        if (PlayerPrefs.GetInt("guide_make_it_rain", 0) == 1)
        {
            gameObjectFinger.Hide();
        }
        else
        {
            if (gameObject.activeSelf)
                gameObjectFinger.Show();
        }
    }

    public void OnButtonTaped()
    {
        AudioManager.Instance.PlayEffect("button_taped");
        UIManager.Instance.OpenPanel(UIPanelType.UIMakeItRain);

        PlayerPrefs.SetInt("guide_make_it_rain", 1);
        // Refreshes at once so the finger hides without waiting for the next one-second tick.
        RefreshContent();
    }
}
