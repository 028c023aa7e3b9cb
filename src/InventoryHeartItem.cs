/*
 * Shows lives as either the unlimited time left or "current/max", chosen by isUnlimited. The text
 * is set only once in Start. Tapping opens the lives panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class InventoryHeartItem : MonoBehaviour
{
    public Text text;
    public bool isUnlimited = false;
    void Start()
    {
        RefreshContent();
    }

    void OnDestroy()
    {
    }

    void RefreshContent()
    {
        if (isUnlimited)
        {
            text.text = string.Empty + Utility.GetTimeSting(LivesModel.Instance.GetUnlimitedLeftTime());
        }
        else
        {
            text.text = LivesModel.Instance.CurrentLives + "/" + LivesModel.Instance.MaxLives;
        }
    }

    public void OnButtonTaped()
    {
        AudioManager.Instance.PlayEffect("button_taped");
        BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UILives);
    }
}
