/*
 * Decides whether the daily booster wheel is available and how long until the next spin. The last
 * spin is stored in PlayerPrefs as DateTime ticks. The wheel is usable once network time is ready
 * and enough levels are open, or at any time in test mode. TimePassOneSeconds is polled and fires
 * actioStatusChanged only when the countdown value changes.
 */
using UnityEngine;
using System;
using UnityEngine.Events;

public class DailyBoosterWheelModel : BaseSingleton<DailyBoosterWheelModel> {

    public static int openLevel = 15;
    public static UnityAction actioStatusChanged;

    /// <summary>
    /// The last countdown value broadcast. Starting at -1 makes the first valid reading fire.
    /// </summary>
    int lastNextTime = -1;

    public bool IsValid()
    {
        bool isValid = false;

        if (TimeManager.Instance.isNetworkTimeReady && BaseSingleton<LevelDataManager>.Instance.OpenLevelsCount >= openLevel)
        {
            isValid = true;
        }
        if (GameManager.isTestMode)
        {
            isValid = true;
        }

        return isValid;
    }

    public int GetNextSpinTime()//-1为不可用 单位秒
    {
        int time = -1;
        // Holds the ticks of the midnight before the last spin, and "0" means never spun. A stored
        // string that is not a number makes long.Parse throw.
        long spinDayTicks = long.Parse(PlayerPrefs.GetString("booster_wheel_spin_time", "0"));

        if (IsValid())
        {
            if (spinDayTicks == 0)
            {
                time = 0;
            }
            else if (spinDayTicks > 0)
            {
                DateTime dateTime = new DateTime(spinDayTicks);
                DateTime now = TimeManager.Instance.dateTime;
                // If now is not after the stored time, the result stays -1.
                if (now > dateTime)
                {
                    int elapsedSeconds = (int)(now.Subtract(dateTime).TotalSeconds);
                    // The cooldown is 24 hours from the stored midnight. For a spin at 18:00,
                    // 64800 seconds have elapsed by then, leaving 86400 - 64800 = 21600 seconds.
                    if (elapsedSeconds >= 3600*24)
                    {
                        time = 0;
                    }else
                    {
                        time = 3600*24 - elapsedSeconds;
                    }
                }
            }
        }


        return time;
    }

    public void SaveSpinTime()
    {
        DateTime now = TimeManager.Instance.dateTime;
        // The time is cut back to midnight of the current day, so the wheel becomes available
        // again at the next day boundary.
        DateTime resetTime = new DateTime(now.Year,now.Month,now.Day,0,0,0);
        PlayerPrefs.SetString("booster_wheel_spin_time", resetTime.Ticks.ToString());
    }

    public void TimePassOneSeconds()
    {
        if (IsValid())
        {
            int nextSpinTime = GetNextSpinTime();
            if (nextSpinTime>=0 && lastNextTime != nextSpinTime)
            {
                lastNextTime = nextSpinTime;
                if (actioStatusChanged != null)
                {
                    actioStatusChanged();
                }
            }
        }
    }

}
