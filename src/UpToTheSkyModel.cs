using System;
using UnityEngine;

/// <summary>
/// Up to the sky event on network time: from the first valid check it runs 3 days, then rests 4
/// days, every week. Wins in a row while it runs are counted in "up_to_the_sky_wins"; a loss
/// clears the count.
/// </summary>
public class UpToTheSkyModel : BaseSingleton<UpToTheSkyModel>
{
    public static int openLevel = 12;

    // Seconds left while running, 0 while resting, -1 while not open.
    public int GetLeftTime()
    {
        bool isValid = TimeManager.Instance.isNetworkTimeReady && BaseSingleton<LevelDataManager>.Instance.OpenLevelsCount >= openLevel;
        if (!isValid)
        {
            return -1;
        }
        DateTime now = TimeManager.Instance.dateTime;
        long start = long.Parse(PlayerPrefs.GetString("up_to_the_sky_start", "0"));
        if (start == 0 || now.Ticks < start)
        {
            start = now.Ticks;
            PlayerPrefs.SetString("up_to_the_sky_start", start.ToString());
        }
        int passed = (int)(now.Subtract(new DateTime(start)).TotalSeconds % (7 * 86400));
        return Mathf.Max(0, 3 * 86400 - passed);
    }

    public void NotifyLevelPass(bool win)
    {
        if (GetLeftTime() > 0)
        {
            PlayerPrefs.SetInt("up_to_the_sky_wins", win ? PlayerPrefs.GetInt("up_to_the_sky_wins", 0) + 1 : 0);
        }
    }
}
