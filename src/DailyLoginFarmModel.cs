/*
 * Singleton that keeps the seven-step daily login reward cycle in PlayerPrefs. It stores the next
 * reward index (0–6), the last collected index and the ticks of the day of the last collect.
 * GetNextBonusTime turns these into seconds to wait, with 0 meaning ready and -1 meaning
 * unavailable. TimePassOneSeconds fires actioStatusChanged whenever that value changes.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

public class DailyLoginFarmModel : BaseSingleton<DailyLoginFarmModel>
{
    public static UnityAction actioStatusChanged;

    private static readonly int openLevel = 10;

    private int bonusIndex;
    private int currentBonusInex;
    /// <summary>
    /// Starts at -1, so the first non-negative result always raises the event.
    /// </summary>
    private int lastNextTime = -1;

    public int BonusIndex
    {
        get
        {
            // The getter re-reads PlayerPrefs on every access, so the field only caches the last
            // value read or written.
            bonusIndex = PlayerPrefs.GetInt("daily_login_bonus_index", 0);
            return bonusIndex;
        }
        set
        {
            bonusIndex = value;
            PlayerPrefs.SetInt("daily_login_bonus_index", bonusIndex);
        }
    }

    public int CurrentBonusInex
    {
        get
        {
            currentBonusInex = PlayerPrefs.GetInt("daily_login_current_bonus_index", 0);
            return currentBonusInex;
        }
        set
        {
            currentBonusInex = value;
            PlayerPrefs.SetInt("daily_login_current_bonus_index", currentBonusInex);
        }
    }

    public bool IsValid()
    {
        bool isValid = false;
        // Needs at least 10 open levels and network time ready; test mode turns it on regardless.
        if (BaseSingleton<LevelDataManager>.Instance.OpenLevelsCount >= openLevel && TimeManager.Instance.isNetworkTimeReady)
        {
            isValid = true;
        }
        if (GameManager.isTestMode)
        {
            isValid = true;
        }
        return isValid;
    }

    public int GetNextBonusTime()
    {
        int second = -1;
        // Stored as a tick string; the default "0" means nothing was collected yet, so the reward
        // is ready at once.
        long savedTicks = long.Parse(PlayerPrefs.GetString("daily_farm_bonus_time", "0"));
        if (IsValid())
        {
            if (savedTicks == 0)
            {
                second = 0;
            }
            else if (savedTicks > 0)
            {
                DateTime lastTime = new DateTime(savedTicks);
                DateTime now = TimeManager.Instance.dateTime;
                // If now is not after the saved time, the result stays -1.
                if (now > lastTime)
                {
                    int passed = (int)now.Subtract(lastTime).TotalSeconds;
                    // One day in seconds (10 in test mode). Example: saved at midnight and now
                    // 06:00 gives passed=21600, so 64800 is returned.
                    int interval = 86400;
                    if (GameManager.isTestMode)
                    {
                        interval = 10;
                    }
                    if (passed >= interval)
                    {
                        second = 0;
                    }
                    else
                    {
                        second = interval - passed;
                    }
                }
            }
        }
        return second;
    }

    public void SaveBonusTime()
    {
        DateTime now = TimeManager.Instance.dateTime;
        // Midnight of the collect day is saved, not the tap time. A collect at 15:00 therefore
        // makes the next reward ready at the following midnight.
        DateTime today = new DateTime(now.Year, now.Month, now.Day, 0, 0, 0);
        PlayerPrefs.SetString("daily_farm_bonus_time", today.Ticks.ToString());
        // Marks the index just collected, then advances the next one and wraps it. After the
        // seventh reward (index 6), current is 6 and next is 0.
        CurrentBonusInex = BonusIndex;
        BonusIndex++;
        if (BonusIndex == 7)
        {
            BonusIndex = 0;
        }
    }

    public void TimePassOneSeconds()
    {
        if (IsValid())
        {
            int second = GetNextBonusTime();
            // The event fires only when the countdown changes, once per distinct value.
            if (second >= 0 && lastNextTime != second)
            {
                lastNextTime = second;
                if (actioStatusChanged != null)
                {
                    actioStatusChanged.Invoke();
                }
            }
        }
    }
}
