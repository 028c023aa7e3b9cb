/*
 * Jackpot entry button. It refreshes when enabled and on the model's free-times and per-second
 * events. It shows a free-spin tip and a countdown, and when the countdown reaches zero it calls
 * ChangeJackpotTime and grants one free spin if none are left.
 */
using UnityEngine;
using UnityEngine.UI;

public class JackpotItem : MonoBehaviour
{
    public Button buttonOpen;
    public GameObject objTips;
    public Text textLeftTime;

    void Awake()
    {
        // Subscribing in Awake keeps the handlers while the object is inactive, so RefreshContent
        // can reactivate it.
        BaseSingleton<JackpotModle>.Instance.OnChangeFreeTimes += RefreshContent;
        BaseSingleton<JackpotModle>.Instance.OnPassOneSecond += RefreshContent;
    }

    void OnDestroy()
    {
        BaseSingleton<JackpotModle>.Instance.OnChangeFreeTimes -= RefreshContent;
        BaseSingleton<JackpotModle>.Instance.OnPassOneSecond -= RefreshContent;
    }

    void OnEnable()
    {
        RefreshContent();
    }

    public void OnButtonOpenJackpotTaped()
    {
        AudioManager.Instance.PlayEffect("button_taped");
        BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UIJackpot);
    }

    void RefreshContent()
    {
        if (BaseSingleton<JackpotModle>.Instance.IsValid())
        {
            gameObject.SetActive(true);
        }
        else
        {
            gameObject.SetActive(false);
        }

        buttonOpen.interactable = BaseSingleton<JackpotModle>.Instance.IsValid();
        objTips.gameObject.SetActive(BaseSingleton<JackpotModle>.Instance.GetFreeCount() > 0);

        int second = BaseSingleton<JackpotModle>.Instance.GetNextJackpotTime();
        // The label is optional; without it the countdown handling, including the free-spin grant,
        // is skipped.
        if (textLeftTime != null)
        {
            if (second > 0)
            {
                textLeftTime.transform.parent.gameObject.SetActive(true);
                textLeftTime.text = Utility.GetWatchString(second);
            }
            else if (second == 0)
            {
                BaseSingleton<JackpotModle>.Instance.ChangeJackpotTime();
                textLeftTime.transform.parent.gameObject.SetActive(false);
                // The spin is granted only when the count is zero or less, so repeated zero ticks
                // do not stack spins.
                if (BaseSingleton<JackpotModle>.Instance.GetFreeCount() <= 0)
                {
                    BaseSingleton<JackpotModle>.Instance.ChangeFreeCount(1);
                }
            }
        }
    }
}
