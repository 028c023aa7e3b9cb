/*
 * Closes the panel, then requests a free-gems video ad, or after 10 watches today opens a tips
 * panel.
 */
using UnityEngine;

public class UIFreeGift : UIBasePanel
{
    public GameObject objButtonWatch;
    public GameObject objButtonOk;

    public void OnButtonVideoTaped()
    {
        OnCloseAnimationFinshied();

        if (VideoGiftItem.VideoWatchTimesToday < 10)
        {
            SystemPorting.OpenVideoAd(VideoResquet.free_gems);
        }
        else
        {
            // The tips text is assigned before the panel opens.
            UITips.contentString = MultiLanguageSolitaire.GetLanguageStringById(373);
            BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UITips);
        }  
    }
}
