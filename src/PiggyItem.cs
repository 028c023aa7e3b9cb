/*
 * Shows the piggy-bank entry with the current gem count. The entry is hidden while the status is
 * NotReady. When the bank is full, it shows the tip object and a localized string in place of the
 * count. It refreshes at Start and on every changeAction from the model, and opens the piggy-bank
 * panel when tapped.
 */
using UnityEngine;
using UnityEngine.UI;

public class PiggyItem : MonoBehaviour
{
    public Text textPiggyText;
    public GameObject objTip;

    void RefreshContent()
    {
        PiggyStatus status = BaseSingleton<PiggyBankModel>.Instance.GetStatus();
        // Visibility and tip are reset first, so each status only needs to change what differs.
        gameObject.SetActive(true);
        objTip.SetActive(false);
        textPiggyText.text = BaseSingleton<PiggyBankModel>.Instance.CurrentGems +"";
        switch (status)
        {
            case PiggyStatus.NotReady:
                gameObject.SetActive(false);
                break;
            case PiggyStatus.NewPiggy:
                break;
            case PiggyStatus.CanNotBuy:
                break;
            case PiggyStatus.ReadyToBuy:
                break;
            case PiggyStatus.Full:
                objTip.SetActive(true);
                textPiggyText.text=MultiLanguageSolitaire.GetLanguageStringById(52);
                break;
        }
    }

    void Start()
    {
        RefreshContent();
        BaseSingleton<PiggyBankModel>.Instance.changeAction += RefreshContent;
    }

    void OnDestroy()
    {
        BaseSingleton<PiggyBankModel>.Instance.changeAction -= RefreshContent;
    }

    public void OnButtonPiggyTaped()
    {
        AudioManager.Instance.PlayEffect("button_taped");
        UIManager.Instance.OpenPanel(UIPanelType.UIPiggyBank);
    }
    void Update()
    {
    }
}
