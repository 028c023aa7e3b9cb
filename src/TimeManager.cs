/*
 * Persistent singleton game clock. dateTime is loaded from a server response, then advanced every
 * frame by Time.deltaTime and by long resume gaps reported through SystemNotify. The same response
 * also sets lives prices, popup levels and piggy-bank settings. startTime drives once-per-second
 * ticks to several timer models. Saved tick values in PlayerPrefs turn the clock into offline
 * building time and a 24-hour daily countdown.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityEngine.Events;

public class TimeManager : MonoBehaviour
{
    public DateTime dateTime;

    public bool isNetworkTimeReady;

    public float startTime;

    public UnityAction notifyNetworkTimeGot;

    /// <summary>
    /// Static, so the initial time fetch starts only once per run even if Awake runs again.
    /// </summary>
    private static bool hasStart = false;
    private bool bPause = false;
    private static TimeManager _instance = null;

    public static TimeManager Instance
    {
        get { return _instance; }

    }

    public static void CreatTimeManager()
    {
        if (_instance == null)
        {
            GameObject obj = new GameObject("TimeManager");
            DontDestroyOnLoad(obj);
            _instance = obj.AddComponent<TimeManager>();
        }
    }

    void Awake()
    {
        if(!hasStart)
        {
            StartCoroutine(GetNetworkTimeCoroutine());
            hasStart = true;
        }
    }

    public void RenewNetworkTime()
    {
        StartCoroutine(GetNetworkTimeCoroutine());
    }

    void OnApplicationPause(bool pause)
    {
        // Records whether the app is paused; SetLeftBuidingDeltaTime skips saving while this is
        // true.
        bPause = pause;
    }

    int lastSeconds = 0;
    void Update()
    {
        dateTime = dateTime.AddSeconds(Time.deltaTime);
        startTime += Time.deltaTime;

        // Ticks models when the whole-second part of startTime changes. That gives at most one
        // tick per frame, even if a single frame crosses more than one second.
        if(lastSeconds!=((int)startTime))
        {
            lastSeconds = (int)startTime;
            LivesModel.Instance.TimePassOneSeconds();
            DailyBoosterWheelModel.Instance.TimePassOneSeconds();
            WinMovesWheelModel.Instance.TimePassOneSeconds();
            JackpotModle.Instance.TimePassOneSeconds();
            DailyLoginFarmModel.Instance.TimePassOneSeconds();
        }

        // F10 moves the game clock forward one day.
        if (Input.GetKeyDown(KeyCode.F10))
        {
            dateTime = dateTime.AddDays(1);
        }
    }

    public IEnumerator GetNetworkTimeCoroutine()
    {
        bool haveGotTime = false;
        // Retries every 60 seconds until a request succeeds, and parses only the successful
        // response.
        do
        {
            string url = "http://config.example/game_config/get_config.php?package=163";
            WWW www = new WWW(url);
            yield return www;
            if (www.error == null)
            {
                ParseTime(www.text);
                haveGotTime = true;
            }
            else
            {
                yield return new WaitForSeconds(60f);
            }
        } while (!haveGotTime);
    }

    public void CleanUp()
    {

    }

    public void ParseTime(string data)
    {
        // Expects four '*'-separated sections. Section 0 is "y-m-d h:mi:s". Sections 1 to 3 are
        // '#'-separated lists whose first field is skipped. A missing section or non-numeric field
        // throws.
        string[] dataArray = data.Split('*');
        string timeData = dataArray[0];


        string y = timeData.Split(' ')[0].Split('-')[0];
        string m = timeData.Split(' ')[0].Split('-')[1];
        string d = timeData.Split(' ')[0].Split('-')[2];


        string h = timeData.Split(' ')[1].Split(':')[0];
        string mi = timeData.Split(' ')[1].Split(':')[1];
        string s = timeData.Split(' ')[1].Split(':')[2];

        dateTime = new DateTime(int.Parse(y), int.Parse(m), int.Parse(d), int.Parse(h), int.Parse(mi), int.Parse(s));

        // The time is applied and notifyNetworkTimeGot is raised before the remaining sections are
        // parsed.
        isNetworkTimeReady = true;

        if (notifyNetworkTimeGot != null)
        {
            notifyNetworkTimeGot();
        }

        string livesPayData = dataArray[1];

        string[] livesPayDataArray = livesPayData.Split('#');
        // Three lives prices are read from fields 1 to 3 of section 1.
        UILives.prices[0] = int.Parse(livesPayDataArray[1]);
        UILives.prices[1] = int.Parse(livesPayDataArray[2]);
        UILives.prices[2] = int.Parse(livesPayDataArray[3]);

        string popupsData = dataArray[2];
        string[] popupsDataArray = popupsData.Split('#');
        int popupCount = popupsDataArray.Length - 1;
        // If no popup levels follow the skipped first field, the previous popUplevels array is
        // kept.
        if (popupCount > 0)
        {
            ItemRateModel.popUplevels = new int[popupCount];
            for (int i = 0; i < popupCount; i++)
            {
                ItemRateModel.popUplevels[i] = int.Parse(popupsDataArray[i + 1]);
            }
        }

        string piggyData = dataArray[3];
        string[] piggyDataArray = piggyData.Split('#');
        // Fields 1 and 2 of section 3 are maximum gems and minimum buy gems; every field from 3
        // onward is an opening level.
        int piggyLevelCount = piggyDataArray.Length - 3;
        PiggyBankModel.maxGems = int.Parse(piggyDataArray[1]);
        PiggyBankModel.minBuyGems = int.Parse(piggyDataArray[2]);

        if (piggyLevelCount > 0)
        {
            PiggyBankModel.openLevels = new int[piggyLevelCount];
            for (int i = 0; i < piggyLevelCount; i++)
            {
                PiggyBankModel.openLevels[i] = int.Parse(piggyDataArray[i + 3]);
            }
        }
    }

    public void AddVideoBoosterTime(int cash, int buiding)
    {

    }

    public void SetLeftBuidingDeltaTime(int cash, int buiding)
    {
        if(!bPause)
        {
            long ticks = dateTime.Ticks;
            // The clock is stored as ticks under a key built from the cash and building numbers,
            // and a tick count of zero is not saved.
            if (ticks > 0)
            {
                PlayerPrefs.SetString("left_buiding_time_" + cash + "_" + buiding, ticks + "");
            }
        }
    }

    /// <summary>
    /// Returns the seconds since the saved ticks, capped at seven days, which is 604800. It returns
    /// 0 when nothing is saved or the clock is behind the saved time; a save made 10 days ago
    /// returns 604800.
    /// </summary>
    public float GetLeftBuidingDeltaTime(int cash, int buiding)
    {
        float deltaTime = 0;
        long ticks = long.Parse(PlayerPrefs.GetString("left_buiding_time_" + cash + "_" + buiding, "0"));

        if (ticks > 0)
        {
            DateTime savedTime = new DateTime(ticks);

            TimeSpan start = new TimeSpan(savedTime.Ticks);
            TimeSpan end = new TimeSpan(dateTime.Ticks);
            if (end > start)
            {
                deltaTime = (float)end.Subtract(start).TotalSeconds;
            }
        }
        var maxDeltaSeconds = 24 * 60 * 60 * 7;
        if (deltaTime > maxDeltaSeconds)
        {
            deltaTime = maxDeltaSeconds;
        }
        return deltaTime;
    }

    /// <summary>
    /// Returns the seconds left in the 24-hour window since "dailyStartTime". It returns -1 when
    /// nothing is saved or the saved time is ahead of the clock, and 0 once the window has passed;
    /// 20 hours elapsed gives 14400.
    /// </summary>
    public float GetDailyTime()
    {
        float result = -1;
        long ticks = long.Parse(PlayerPrefs.GetString("dailyStartTime", "0"));

        if (ticks > 0)
        {
            DateTime savedTime = new DateTime(ticks);

            TimeSpan start = new TimeSpan(savedTime.Ticks);
            TimeSpan end = new TimeSpan(dateTime.Ticks);
            if (end >= start)
            {
                float delta = (float)end.Subtract(start).TotalSeconds;
                float dayThr = 24 * 60 * 60;
                if (dayThr >= delta)
                {
                    result = dayThr - delta;
                }
                else
                {
                    result = 0;
                }

            }
        }

        return result;
        
    }
}
