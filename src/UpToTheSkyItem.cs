/*
 * Menu item for the UpToTheSky event. It shows the remaining time and refreshes once a second
 * while enabled; the repeat is cancelled on disable. Tapping opens the event panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpToTheSkyItem : MonoBehaviour
{
    public Text textDescription;
    public Text textLeftTime;

    public Button buttonOpen;

    private void OnEnable()
    {
        RefreshContent();

        // First repeat after one second, so the direct call above fills the display right away.
        InvokeRepeating("RefreshContent",1,1);
    }

    private void OnDisable()
    {
        CancelInvoke("RefreshContent");
    }

    void RefreshContent()
    {
        int time = BaseSingleton<UpToTheSkyModel>.Instance.GetLeftTime();

        // Positive time shows the countdown and enables the button. Zero hides the timer and
        // disables it. A negative value leaves the display as it was.
        if(time > 0)
        {
            textLeftTime.text = Utility.GetWatchString(time);

            buttonOpen.interactable = true;

            textLeftTime.transform.parent.gameObject.SetActive(true);
        }
        else if(time == 0)
        {
            buttonOpen.interactable = false;

            textLeftTime.transform.parent.gameObject.SetActive(false);
        }
    }

    public void OnButtonOpenTaped()
    {
        AudioManager.Instance.PlayEffect("button_taped");

        BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UIUpToTheSky);
    }
}
