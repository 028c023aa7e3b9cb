/*
 * Entry button for the daily booster wheel. It stays visible only while the model reports the
 * wheel as valid. It switches between a countdown with a disabled button and an enabled spin state
 * with a tip. It refreshes when enabled and whenever the model raises actioStatusChanged.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class DailyBoosterWheelItem : MonoBehaviour {

    public Text textDescription;
    public Text textButton;
    public Text textLeftTime;

    public Button buttonOpen;

    public GameObject objTips;

    // Use this for initialization
void Start () {
        // The subscription lasts from Start to OnDestroy, so it survives RefreshContent hiding the
        // object. A later status change can therefore show it again.
        DailyBoosterWheelModel.actioStatusChanged += RefreshContent;
    }

    void OnDestroy()
    {
        DailyBoosterWheelModel.actioStatusChanged -= RefreshContent;
    }

    void OnEnable()
    {
        RefreshContent();
    }

        void RefreshContent()
        {
        if (BaseSingleton<DailyBoosterWheelModel>.Instance.IsValid())
        {
            gameObject.SetActive(true);
            
            
        }
        else
        {
            gameObject.SetActive(false);
        }

        // -1 (wheel not valid) leaves the labels unchanged. A positive value means waiting, and 0
        // means a spin is available.
        int time = BaseSingleton<DailyBoosterWheelModel>.Instance.GetNextSpinTime();
        if (time > 0)
        {
            textLeftTime.text = Utility.GetWatchString(time);
            textButton.text = MultiLanguageSolitaire.GetLanguageStringById(53);
            textDescription.text = MultiLanguageSolitaire.GetLanguageStringById(211);

            buttonOpen.interactable = false;
            textLeftTime.transform.parent.gameObject.SetActive(true);
            objTips.SetActive(false);
        }
        else if (time == 0)
        {
            textButton.text = MultiLanguageSolitaire.GetLanguageStringById(105);
            textDescription.text = MultiLanguageSolitaire.GetLanguageStringById(104);

            buttonOpen.interactable = true;
            textLeftTime.transform.parent.gameObject.SetActive(false);
            objTips.SetActive(true);
        }
    }

    public void OnButtonOpenTaped()
    {
        AudioManager.Instance.PlayEffect("button_taped");
        BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UIDailyBoosterWheel);

    }
}
