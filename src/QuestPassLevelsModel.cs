/*
 * Keeps the pass-levels counters and day-based checks in PlayerPrefs, using the time from
 * TimeManager. Days are stored as midnight ticks and compared by their difference in seconds, so a
 * gap of 86400 or more means a new day. IndexLevels resets itself to 0 on its first read in a new
 * day. PassLevels3 and PassLevels10 have no reset here and are zeroed by the collect buttons.
 */
using UnityEngine;

public class QuestPassLevelsModel : BaseSingleton<QuestPassLevelsModel>
{
    int indexLevels = 0;
    public int IndexLevels
    {
        get
        {
            indexLevels = PlayerPrefs.GetInt("QuestPassLevels", 0);
            // A missing saved day also counts as a new day, so the first read stores today's
            // midnight and zeroes the counter.
            if (IsSameDay() == false)
            {
                //saveTime
                System.DateTime dateTime = TimeManager.Instance.dateTime;
                var dateTimeNow = new System.DateTime(dateTime.Year, dateTime.Month, dateTime.Day, 0, 0, 0);
                PlayerPrefs.SetString("QuestPassLevelsTime", dateTimeNow.Ticks.ToString());

                IndexLevels = 0;
            }
            return indexLevels;
        }
        set
        {
            indexLevels = value;
            PlayerPrefs.SetInt("QuestPassLevels", indexLevels);
        }
    }

    public int PassLevels3
    {
        get
        {
            return PlayerPrefs.GetInt("PassLevels3", 0);
        }
        set
        {
            // Writes are dropped without notice until more than 8 levels are open, so early levels
            // don't advance this counter.
            if (LevelDataManager.Instance.OpenLevelsCount > 8)
            {
                PlayerPrefs.SetInt("PassLevels3", value);
            }
        }
    }

    public int PassLevels10
    {
        get
        {
            return PlayerPrefs.GetInt("PassLevels10", 0);
        }
        set
        {
            if (LevelDataManager.Instance.OpenLevelsCount > 8)
            {
                PlayerPrefs.SetInt("PassLevels10", value);
            }
        }
    }

    public int GetDailyLeftTime()
    {
        System.DateTime dateTime = TimeManager.Instance.dateTime;
        System.DateTime dateTimeNextDay = new System.DateTime(dateTime.Year, dateTime.Month, dateTime.Day, 0, 0, 0);
        dateTimeNextDay = dateTimeNextDay.AddDays(1);
        // Seconds until the next midnight; for example, 18:30:00 gives 19800.
        return (int)(dateTimeNextDay.Subtract(dateTime)).TotalSeconds;
    }

    public void SetCollected()
    {
        System.DateTime dateTime = TimeManager.Instance.dateTime;
        var dateTimeNow = new System.DateTime(dateTime.Year, dateTime.Month, dateTime.Day, 0, 0, 0);
        PlayerPrefs.SetString("QuestPassLevelsCollectTime", dateTimeNow.Ticks.ToString());
    }

    public bool IsCollected()
    {

        bool result = false;
        string savedDay = PlayerPrefs.GetString("QuestPassLevelsCollectTime", string.Empty);
        System.DateTime dateTime = TimeManager.Instance.dateTime;
        var dateTimeNow = new System.DateTime(dateTime.Year, dateTime.Month, dateTime.Day, 0, 0, 0);

        if (savedDay.Length > 0)
        {
            long savedDayTicks = long.Parse(savedDay);
            // True when the saved collect day is less than a day before today's midnight, which
            // means the same day.
            if ((dateTimeNow.Subtract(new System.DateTime(savedDayTicks))).TotalSeconds < 86400)
            {
                result = true;
            }
        }

        return result;
    }

    bool IsSameDay()
    {
        bool result = true;
        System.DateTime dateTime = TimeManager.Instance.dateTime;
        var dateTimeNow = new System.DateTime(dateTime.Year, dateTime.Month, dateTime.Day, 0, 0, 0);

        string savedDay = PlayerPrefs.GetString("QuestPassLevelsTime", string.Empty);
        if (savedDay.Length > 0)
        {
            long savedDayTicks = long.Parse(savedDay);
            if ((dateTimeNow.Subtract(new System.DateTime(savedDayTicks))).TotalSeconds >= 86400)
            {
                result = false;
            }
        }
        else
        {
            result = false;
        }
        return result;
    }
}
