/*
 * Button label that shows the current upgrade step mode. It redraws on steps or shovel changes,
 * subscribing in Start and unsubscribing in OnDestroy, and a tap moves the model to the next mode.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
public class UpgradeTimes : MonoBehaviour
{

    public Text textSteps;
    // Use this for initialization
    void Start()
    {
        var model = BaseSingleton<UpgradeTimesModel>.Instance;
        model.actionStepsChanged += RefreshContent;
        var shovel = BaseSingleton<ShovelItemModel>.Instance;
        shovel.actionCheckChanged += RefreshContent;

        RefreshContent();
    }

    void OnDestroy()
    {
        var model = BaseSingleton<UpgradeTimesModel>.Instance;
        model.actionStepsChanged -= RefreshContent;
        var shovel = BaseSingleton<ShovelItemModel>.Instance;
        shovel.actionCheckChanged -= RefreshContent;
    }

    private void RefreshContent()
    {
        switch (BaseSingleton<UpgradeTimesModel>.Instance.Steps)
        {
            case UpgradeSteps.Upgrade1: textSteps.text = "1x"; break;
            case UpgradeSteps.Upgrade10: textSteps.text = "10x"; break;
            // The max mode shows localized string 189 rather than a fixed number.
            case UpgradeSteps.UpgradeMax: textSteps.text = MultiLanguageSolitaire.GetLanguageStringById(189); break;
            // Any other value leaves the label as it was.
            default: break;
        }
    }
    public void OnButtonTaped()
    {
        AudioManager.Instance.PlayEffect("button_taped");
        BaseSingleton<UpgradeTimesModel>.Instance.ChangeSteps();
    }
}
