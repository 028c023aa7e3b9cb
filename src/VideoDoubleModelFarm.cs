/*
 * Tracks a double-time window whose end time is stored as a DateTime tick count string in
 * PlayerPrefs under "rain_double_end_time". IsValid requires network time plus at least 3 open
 * levels, unless test mode is on. GetDoubleLeftTime returns the seconds left, capped at 32 hours.
 * AddDoubleTime extends an active window by 4 hours (never past now+32h) or starts a new 4-hour
 * window.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.Events;
public class VideoDoubleModelFarm : BaseSingleton<VideoDoubleModelFarm>
{
    public bool IsValid()
    {
        var isValid = false;
        if (TimeManager.Instance.isNetworkTimeReady&&BaseSingleton<LevelDataManager>.Instance.OpenLevelsCount>=3)
        {
            isValid = true;
        }
        if(GameManager.isTestMode)
        {
            isValid = true;
        }
        return isValid;
    }
    public int GetDoubleLeftTime()
    {
        var leftTime = -1;
        // A stored 0 means no window; -1 is returned only for a negative stored value. long.Parse
        // throws if the stored text is not a number.
        var doubleEndTInm = long.Parse(PlayerPrefs.GetString("rain_double_end_time", "0"));
        if (doubleEndTInm == 0)
        {
            leftTime = 0;
        }
        else if (doubleEndTInm > 0)
        {
            var timeEnd = new DateTime(doubleEndTInm);
            var timeNow = TimeManager.Instance.dateTime;
            if (timeEnd > timeNow)
            {
                var timeLeft = (int)timeEnd.Subtract(timeNow).TotalSeconds;
                // 32 hours is 115200 seconds.
                int doubleLimit = 32 * 3600;     //max time can to add
                if (timeLeft >= doubleLimit)
                {
                    leftTime = doubleLimit;
                }
                else
                {
                    leftTime = timeLeft;
                }
            }
            else
            {
                leftTime = 0;
            }
        }
        return leftTime;
    }
    public void AddDoubleTime()
    {
        var doubleEndTInm = long.Parse(PlayerPrefs.GetString("rain_double_end_time", "0"));
        var timeNow = TimeManager.Instance.dateTime;
        if (doubleEndTInm > 0)
        {
            var timeEnd = new DateTime(doubleEndTInm);
            if (timeEnd > timeNow )
            {
                // Example: an end time 30h away plus 4h gives 34h, which is clamped back to
                // now+32h.
                timeEnd = timeEnd.AddHours(4);
                if(timeEnd> timeNow.AddHours(32f))
                {
                    timeEnd = timeNow.AddHours(32f);
                }
                PlayerPrefs.SetString("rain_double_end_time", timeEnd.Ticks.ToString());
            }
            else
            {
                PlayerPrefs.SetString("rain_double_end_time", timeNow.AddHours(4).Ticks.ToString());
            }
        }
        else
        {
            PlayerPrefs.SetString("rain_double_end_time", timeNow.AddHours(4).Ticks.ToString());
        }
    }
}
