/*
 * Keeps textCount showing DataManager's current cash, refreshing on each cashChangeAction while
 * enabled. It also exposes the seed image's RectTransform as the starting point for animations.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 显示种子数量
/// </summary>
public class SeedCount : MonoBehaviour
{
    public Text textCount;

    /// <summary>
    /// 种子图片锚点, 用于动画发射点
    /// </summary>
    public Image imageSeed;

    private void RenewCashText()
    {
        textCount.text = DataManager.Instance.GetCurrentCash().GetStringForShow();
    }

    private void OnEnable()
    {
        DataManager.Instance.cashChangeAction += RenewCashText;
        // Refreshes once on enable, since cashChangeAction only reports later changes.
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
