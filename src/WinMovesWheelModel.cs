/*
 * Decides when the win-moves wheel offers a free spin, using TimeManager's network time
 * throughout. IsValid gates everything, needing that time to be ready and enough open levels.
 * SaveSpinTime records a spin, and GetNextSpinTime turns the record into a countdown in seconds, 0
 * meaning ready. TimePassOneSeconds, when called, compares that countdown with the last value it
 * saw and raises actioStatusChanged only when it differs.
 */
using UnityEngine;
using System;
using UnityEngine.Events;

/// <summary>
/// Free spin of the win-cards wheel: the day of the last spin is kept in PlayerPrefs as DateTime
/// ticks, and a free spin comes 24 hours after that stored midnight.
/// </summary>
public class WinMovesWheelModel : BaseSingleton<WinMovesWheelModel> {

    public static int openLevel = 15;
    public static UnityAction actioStatusChanged;

    int lastNextTime = -1;

    public bool IsValid()
    {
        bool isValid = false;

        if (TimeManager.Instance.isNetworkTimeReady && BaseSingleton<LevelDataManager>.Instance.OpenLevelsCount >= openLevel)
        {
            isValid = true;
        }

        return isValid;
    }

    /// <summary>
    /// Gives -1 when invalid or when now is not after the stored midnight. Example: stored midnight
    /// and now at 10:00 gives 36000 elapsed, so 86400 - 36000 = 50400 seconds left.
    /// </summary>
    public int GetNextSpinTime()//-1为不可用 单位秒
    {
        int time = -1;
        // The default "0" means no spin was ever saved, which counts as ready.
        long spinDayTicks = long.Parse(PlayerPrefs.GetString("win_moves_wheel_spin_time", "0"));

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
                if (now > dateTime)
                {
                    int elapsedSeconds = (int)(now.Subtract(dateTime).TotalSeconds);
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
        // Dropping the time of day starts the window at midnight, so a spin at 23:00 frees the
        // next one an hour later.
        DateTime resetTime = new DateTime(now.Year,now.Month,now.Day,0,0,0);
        PlayerPrefs.SetString("win_moves_wheel_spin_time", resetTime.Ticks.ToString());
    }

    public void TimePassOneSeconds()
    {
        if (IsValid())
        {
            int nextSpinTime = GetNextSpinTime();
            // lastNextTime starts at -1, so the first valid value fires; while counting down it
            // fires every new second, and at 0 it fires once and then stays quiet.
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
