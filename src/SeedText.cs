/*
 * Shows DataManager's current cash in textCount, refreshing once on enable and again on each
 * cashChangeAction while the component is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 显示种子数量
/// </summary>
public class SeedText : MonoBehaviour
{
    public Text textCount;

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
}
