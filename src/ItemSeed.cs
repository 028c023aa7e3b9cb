/*
 * Shows the current cash amount and keeps it updated through cashChangeAction while the object is
 * enabled. It also exposes the seed icon's RectTransform.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemSeed : MonoSingleton<ItemSeed>
{
    public Text textCount;
    public Image imageSeed;

    private void RenewCashText()
    {
        textCount.text = DataManager.Instance.GetCurrentCash().GetStringForShow();
    }

    private void OnEnable()
    {
        DataManager.Instance.cashChangeAction += RenewCashText;
        RenewCashText();
    }

    private void OnDisable()
    {
        DataManager.Instance.cashChangeAction -= RenewCashText;
    }

    public RectTransform GetSeedIconPos()
    {
        return imageSeed.transform as RectTransform;
    }
}
