using System;
using UnityEngine;

/// <summary>
/// Weekly race on network time: new levels passed since Monday are counted in
/// "weekly_race_levels"; a new week starts the count again.
/// </summary>
public class WeeklyRaceModel : BaseSingleton<WeeklyRaceModel>
{
    public static int openLevel = 20;

    public bool IsValid()
    {
        bool isValid = false;
        if (TimeManager.Instance.isNetworkTimeReady && BaseSingleton<LevelDataManager>.Instance.OpenLevelsCount >= openLevel)
        {
            isValid = true;
        }
        return isValid;
    }

    public void NotifyPassNewLevel()
    {
        if (IsValid())
        {
            DateTime today = TimeManager.Instance.dateTime.Date;
            string week = today.AddDays(-(((int)today.DayOfWeek + 6) % 7)).Ticks.ToString();
            int count = PlayerPrefs.GetString("weekly_race_week", "") == week ? PlayerPrefs.GetInt("weekly_race_levels", 0) : 0;
            PlayerPrefs.SetString("weekly_race_week", week);
            PlayerPrefs.SetInt("weekly_race_levels", count + 1);
        }
    }
}
