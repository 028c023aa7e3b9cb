using System;
using UnityEngine;

/// <summary>
/// Seven-day login calendar on network time. Collecting on consecutive days moves day 1 to 7 on;
/// a missed day or a finished week starts again at day 1. The last collected day and its midnight
/// (ticks) are kept in PlayerPrefs.
/// </summary>
public class DailyLoginModel : BaseSingleton<DailyLoginModel>
{
    public static int openLevel = 5;

    public bool isShowDailyLogin = true;

    // One slot each for days 1-3, two for days 4-6 and three for day 7. UIDailyLogin pays each
    // of today's slots its own count, and the gifts show 1, so every count is 1.
    public RewardItems rewardItems;

    public DailyLoginModel()
    {
        rewardItems = new RewardItems();
        GameItem[] items = { GameItem.Turnover, GameItem.Add3Cards, GameItem.Wild, GameItem.Fireworks, GameItem.Undo, GameItem.AddJoker,
            GameItem.Add5Cards, GameItem.Lives, GameItem.Turnover, GameItem.Wild, GameItem.Fireworks, GameItem.Add5Cards };
        for (int i = 0; i < items.Length; i++)
        {
            rewardItems.AddItem(items[i], 1, 0);
        }
    }

    public bool IsValid()
    {
        bool isValid = false;
        if (TimeManager.Instance.isNetworkTimeReady && BaseSingleton<LevelDataManager>.Instance.OpenLevelsCount >= openLevel)
        {
            isValid = true;
        }
        return isValid;
    }

    DateTime Today()
    {
        return TimeManager.Instance.dateTime.Date;
    }

    public int GetDailyDay()
    {
        int lastDay = PlayerPrefs.GetInt("daily_login_day", 0);
        DateTime lastDate = new DateTime(long.Parse(PlayerPrefs.GetString("daily_login_time", "0")));
        if (lastDay > 0 && lastDate == Today())
        {
            return lastDay;
        }
        if (lastDay > 0 && lastDate.AddDays(1) == Today())
        {
            return lastDay % 7 + 1;
        }
        return 1;
    }

    public bool GetBonusCollected(int day)
    {
        return PlayerPrefs.GetInt("daily_login_day", 0) == day && PlayerPrefs.GetString("daily_login_time", "0") == Today().Ticks.ToString();
    }

    public void SetBonusCollected(int day, bool collected)
    {
        PlayerPrefs.SetInt("daily_login_day", day);
        PlayerPrefs.SetString("daily_login_time", collected ? Today().Ticks.ToString() : "0");
    }

    // Seconds to the next midnight, when the next day's reward opens.
    public int GetDailyRewardNextTime()
    {
        return (int)Today().AddDays(1).Subtract(TimeManager.Instance.dateTime).TotalSeconds;
    }
}
