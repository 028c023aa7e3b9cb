/*
 * Keeps the player's life count and regeneration timer in PlayerPrefs behind a lazily created
 * singleton. One life comes back every 1800 seconds. The constructor credits lives earned while
 * the game was closed, and TimePassOneSeconds credits them while it runs. Both move the stored
 * last-used time forward by whole periods, so leftover seconds carry over. passedSeconds counts
 * seconds into the current period and is -1 while the timer is stopped, as it is whenever lives
 * reach the cap. A separate stored end time tracks unlimited-lives mode.
 */
using UnityEngine;
using System;

public class LivesModel
{
    static LivesModel m_instance;

    public int passedSeconds = 0;
    /// <summary>
    /// Ceiling for MaxLives, enforced by AddMaxLives.
    /// </summary>
    public readonly int maxLivesLimited = 8;

    int currentLives = 0;
    int maxLives = 5;

    public LivesModel()
    {
        MaxLives = PlayerPrefs.GetInt("max_lives", 5);
        long lastUsedTime = GetLivesLastUsedTime();
        // A stored 0 means no life has been spent since lives were last full.
        if (lastUsedTime == 0)
        {
            CurrentLives = MaxLives;
            passedSeconds = -1;
        }
        else
        {
            DateTime now = DateTime.Now;
            DateTime lastTime = new DateTime(lastUsedTime);
            CurrentLives = PlayerPrefs.GetInt("current_lives");
            // A clock earlier than the stored time stops the timer instead of producing a negative
            // count.
            if (now.Ticks > lastUsedTime)
            {
                passedSeconds = (int)now.Subtract(lastTime).TotalSeconds;

                // Example: 4000 s passed gives add = 2, the stored time moves forward 3600 s, and
                // passedSeconds becomes 400.
                int add = passedSeconds / (30 * 60);
                if (add > 0)
                {
                    PlayerPrefs.SetString("lives_last_used_time",
                                          lastTime.AddSeconds(add * 30 * 60).Ticks.ToString());

                    AddLives(add);
                    passedSeconds = passedSeconds % (30 * 60);
                }
            }
            else
            {
                passedSeconds = -1;
            }
        }
    }

    public static LivesModel Instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = new LivesModel();
            }
            return m_instance;
        }
    }

    public int CurrentLives
    {
        get
        {
            return currentLives;
        }
        set
        {
            currentLives = value;
            PlayerPrefs.SetInt("current_lives", CurrentLives);
        }
    }

    public int MaxLives
    {
        get
        {
            return maxLives;
        }
        set
        {
            maxLives = value;
            PlayerPrefs.SetInt("max_lives", MaxLives);
        }
    }

    // 过了1s， 次方法被调用
    public void TimePassOneSeconds()
    {
        // Expected once per second; it counts only while lives are below the cap and the timer is
        // running.
        if (CurrentLives < MaxLives && passedSeconds >= 0)
        {
            passedSeconds++;

            int add = passedSeconds / (30 * 60);
            if (add > 0)
            {
                // 处理时间记录
                long lastUsedTime = GetLivesLastUsedTime();
                DateTime lastTime = new DateTime(lastUsedTime);
                PlayerPrefs.SetString("lives_last_used_time", lastTime.AddSeconds(add * 30 * 60).Ticks.ToString());
                AddLives(add);

                passedSeconds = passedSeconds % (30 * 60);
            }
        }
    }

    public bool SubtracALife()
    {
        bool result = false;
        if (CurrentLives >= 1)
        {
            CurrentLives--;

            // Spending the first life from the stopped state starts the timer from now.
            if (passedSeconds == -1)
            {
                passedSeconds = 0;
                PlayerPrefs.SetString("lives_last_used_time", System.DateTime.Now.Ticks.ToString());
            }

            result = true;
        }
        return result;
    }

    public void AddLives(int lives)
    {
        CurrentLives += lives;
        // Reaching the cap clears the stored time and stops the timer, so nothing regenerates
        // while lives are full.
        if (CurrentLives >= MaxLives)
        {
            CurrentLives = MaxLives;
            //処理時間記録
            PlayerPrefs.SetString("lives_last_used_time", "0");
            passedSeconds = -1;
        }
    }

    public void AddMaxLives()
    {
        if(MaxLives<maxLivesLimited)
        {
            MaxLives++;
            CurrentLives=MaxLives;
        }
    }

    public long GetLivesLastUsedTime()
    {
        // The value is a DateTime tick count stored as a string; a missing key reads as 0.
        return long.Parse(PlayerPrefs.GetString("lives_last_used_time", "0"));
    }

    public long GetUnlimitedEndTime()
    {
        return long.Parse(PlayerPrefs.GetString("lives_unlimited_end_time", "0"));
    }

    public int GetUnlimitedLeftTime()
    {
        int result = 0;
        if (GetUnlimitedEndTime() != 0)
        {
            DateTime now = System.DateTime.Now;
            DateTime endTime = new DateTime(GetUnlimitedEndTime());
            TimeSpan timeSpan = endTime.Subtract(now);
            // Returns 0 when no end time is stored or the end time has already passed.
            if (timeSpan.Ticks > 0)
            {
                result = (int)timeSpan.TotalSeconds;
            }
        }
        return result;
    }

    public void AddUnlimitedLivesTime(int seconds)
    {
        DateTime now = System.DateTime.Now;
       
        if (GetUnlimitedEndTime() == 0)
        {
            now = System.DateTime.Now;
        }
        else
        {
            DateTime endTime = new DateTime(GetUnlimitedEndTime());
            TimeSpan timeSpan = endTime.Subtract(now);

            // If unlimited time is still running, the new seconds extend its end; otherwise they
            // count from now.
            if (timeSpan.Ticks > 0)
            {
                now = endTime;
            }
        }

        now=now.AddSeconds(seconds);
        PlayerPrefs.SetString("lives_unlimited_end_time", now.Ticks.ToString());
    }

    public int RewardLivesCount
    {
        get 
        {
            return PlayerPrefs.GetInt("reward_lives_coount", 0);
        }
        set 
        {
            PlayerPrefs.SetInt("reward_lives_coount", value);
        }
    }
}
