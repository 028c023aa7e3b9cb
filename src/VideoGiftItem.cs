using UnityEngine;

/// <summary>
/// Free gift videos watched today; the count starts again on a new network-time day.
/// </summary>
public class VideoGiftItem : MonoBehaviour
{
    public static int VideoWatchTimesToday
    {
        get
        {
            if (PlayerPrefs.GetString("video_gift_day", "") != TimeManager.Instance.dateTime.Date.Ticks.ToString())
            {
                return 0;
            }
            return PlayerPrefs.GetInt("video_gift_times", 0);
        }
        set
        {
            PlayerPrefs.SetString("video_gift_day", TimeManager.Instance.dateTime.Date.Ticks.ToString());
            PlayerPrefs.SetInt("video_gift_times", value);
        }
    }
}
