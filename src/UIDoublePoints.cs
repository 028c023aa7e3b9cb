/*
 * Offers a double-points video. TryShow counts its calls in PlayerPrefs and opens the panel only
 * when a video is ready, more than 5 levels are open and the count before this call divides by 3,
 * or always in test mode. Watching requests the win_double video and closes the panel.
 */
using UnityEngine;

public class UIDoublePoints : UIBasePanel
{
    public static void TryShow()
    {
        int tryTimes = PlayerPrefs.GetInt("double_points_try_times", 0);
        PlayerPrefs.SetInt("double_points_try_times", tryTimes + 1);
        bool isValid = false;
        // The check uses the value before the increment, so calls 1, 4, 7 and so on qualify
        // (counts 0, 3, 6).
        if (SystemNotify.isVideoReady && BaseSingleton<LevelDataManager>.Instance.OpenLevelsCount > 5 && tryTimes % 3 ==0)
        {
            isValid = true;
        }
        if (GameManager.isTestMode)
        {
            isValid = true;
        }
        if (isValid)
        {
            BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UIDoublePoints);
        }
    }
    public void OnButtonWatchTaped()
    {
        AudioManager.Instance.PlayEffect("button_tapped");
        SystemPorting.OpenVideoAd(VideoResquet.win_double);
        Close();
    }
}
