using System;
using UnityEngine;

/// <summary>
/// Farm boosters: owned counts per type and duration, and the end time of each running booster
/// (DateTime ticks on network time), all in PlayerPrefs. Running time of the same type adds up.
/// </summary>
public class BoosterDataManager
{
    static BoosterDataManager m_instance;

    public static BoosterDataManager Instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = new BoosterDataManager();
            }
            return m_instance;
        }
    }

    // Gem prices of the buy slots: 2x 1h, 2x 12h, 4x 7d, 10x 1h, 10x 12h, 50x 1h, one day of cash, six days of cash.
    public int[] boosterCosts = { 20, 120, 500, 60, 450, 200, 100, 500 };
    // 1 marks a best offer with a rotating light.
    public int[] boosterStatus = { 0, 0, 1, 0, 0, 0, 0, 1 };

    // Seconds per BOOSTER_TIME value; BOOSTER_TIME_NONE and unknown values give 0.
    static readonly int[] seconds = { 600, 3600, 43200, 604800 };

    public int GetBoosterCount(BOOSTER_TYPE type, BOOSTER_TIME time)
    {
        return PlayerPrefs.GetInt("booster_count_" + (int)type + "_" + (int)time, 0);
    }

    public void ChangeBooster(BOOSTER_TYPE type, int count, BOOSTER_TIME time)
    {
        PlayerPrefs.SetInt("booster_count_" + (int)type + "_" + (int)time, Mathf.Max(0, GetBoosterCount(type, time) + count));
    }

    public void AddBoosterTime(BOOSTER_TYPE type, BOOSTER_TIME time)
    {
        int t = (int)time;
        DateTime end = TimeManager.Instance.dateTime;
        if (GetBoosterLeftTime(type) > 0)
        {
            end = new DateTime(long.Parse(PlayerPrefs.GetString("booster_end_time_" + (int)type)));
        }
        end = end.AddSeconds(t >= 0 && t < seconds.Length ? seconds[t] : 0);
        PlayerPrefs.SetString("booster_end_time_" + (int)type, end.Ticks.ToString());
    }

    // Seconds left, 0 when not running or before the network time is known.
    public double GetBoosterLeftTime(BOOSTER_TYPE type)
    {
        long end = long.Parse(PlayerPrefs.GetString("booster_end_time_" + (int)type, "0"));
        if (end == 0 || !TimeManager.Instance.isNetworkTimeReady)
        {
            return 0;
        }
        return Math.Max(0, new DateTime(end).Subtract(TimeManager.Instance.dateTime).TotalSeconds);
    }
}
