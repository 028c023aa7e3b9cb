/*
 * Entry button for the daily login reward. It shows or hides itself by the model's IsValid, and it
 * switches between a countdown and a ready tip. It refreshes when enabled and whenever the model's
 * static actioStatusChanged fires.
 */
using UnityEngine;
using UnityEngine.UI;

public class DailyLoginFarmItem : MonoBehaviour
{
    public Text textDescription;
    public Text textLeftTime;
    public Button buttonOpen;
    public GameObject objTips;

    void Start()
    {
        DailyLoginFarmModel.actioStatusChanged += RefreshContent;
    }

    void OnDestroy()
    {
        // The event is static and outlives this object, so the handler must be removed here.
        DailyLoginFarmModel.actioStatusChanged -= RefreshContent;
    }

    void OnEnable()
    {
        RefreshContent();
    }

    void RefreshContent()
    {
        if (BaseSingleton<DailyLoginFarmModel>.Instance.IsValid())
        {
            gameObject.SetActive(true);
        }
        else
        {
            gameObject.SetActive(false);
        }

        // -1 means the reward is unavailable; neither branch runs, and the timer and tip keep
        // their last state.
        int second = BaseSingleton<DailyLoginFarmModel>.Instance.GetNextBonusTime();
        if (second > 0)
        {
            textLeftTime.text = Utility.GetWatchString(second);
            buttonOpen.interactable = true;
            textLeftTime.transform.parent.gameObject.SetActive(true);
            objTips.SetActive(false);
        }
        else if (second == 0)
        {
            buttonOpen.interactable = true;
            textLeftTime.transform.parent.gameObject.SetActive(false);
            objTips.SetActive(true);
        }
    }

    public void OnButtonOpenTaped()
    {
        AudioManager.Instance.PlayEffect("button_taped");
        BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UIDailyLoginFarm);
    }
}
