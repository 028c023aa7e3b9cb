/*
 * Stores the jackpot minigame's progress in PlayerPrefs: free drops, a lifetime drop count, the
 * last bonus, the good counter and its cooldown, a generated previous winner, and the start of a
 * two-day countdown. The JackpotType property invokes its Action callback on every assignment, and
 * the free-drop and winner setters invoke theirs, so open panels can refresh. IsValid gates the
 * feature on opened levels and gives a one-time grant of two free drops.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class JackpotModle : BaseSingleton<JackpotModle>
{

    /// <summary>
    /// Read by UIJackpot.EndJacpot once JackpotType becomes End to choose the reward.
    /// </summary>
    internal BonusType bonusType;
    private JackpotType jackpotType;
    /// <summary>
    /// Invoked on every JackpotType assignment, even when the value does not change.
    /// </summary>
    public Action OnChnageJackpotType;
    internal Action OnChangeFreeTimes;
    public Action OnChangeJackpotWinnerInformation;
    public Action OnPassOneSecond;
    internal int validLevelCount = 10;
    /// <summary>
    /// Gem cost of a drop when no free drops remain.
    /// </summary>
    internal int dropGold = 35;
    /// <summary>
    /// Bonus counts are read by fixed index in UIJackpot.UseBonus: 0 free drop, 1 sickle, 2 gems, 3
    /// booster, 4 wild, 5 jackpot gems, 6 pick; reordering breaks the rewards.
    /// </summary>
    internal string[] JackpotBonus = new string[] { "X1", "X1", "28", "X1", "X1", "Jackpot" };
    internal int[] bonusCount = new int[] { 1, 1, 28, 1, 1, 10000, 1 };
    public string[] winnerName = new string[] { "Jim", "Tam", "Isabella", "Lylmomo", "Nina", "Ayul", "Abigail", "Samantha", "Taylor", "Sophia", "Daine", "Lavelle", "Devine", "Shea", "Quinn", "Jamine", "Kendall", "Justice", "Ollie", "Shay", "Ivey", "Swan", "Greeley", "Pat", "Addington", "Mosley", "Jeana", "Rhonda", "Reeve", "Genaro" };
    public JackpotType JackpotType
    {
        set
        {
            jackpotType = value;
            if (OnChnageJackpotType != null)
            {
                OnChnageJackpotType();
            }
        }
        get
        {
            return jackpotType;
        }
    }

    /// <summary>
    /// Test mode skips both the level check and the grant. The first passing call adds two free
    /// drops and marks first play done; GetFirstPlay reads a missing key as first play.
    /// </summary>
    public bool IsValid()
    {
        if (GameManager.isTestMode)
        {
            return true;
        }
        if (LevelDataManager.Instance.OpenLevelsCount >= validLevelCount)
        {
            if (GetFirstPlay())
            {
                // Written directly, so OnChangeFreeTimes is not raised for this grant.
                PlayerPrefs.SetInt("JackpotFreeTimes", GetFreeCount() + 2);
                SetFirstPlay(false);
            }
            return true;
        }
        return false;
    }

    public BonusType GetJackpotBonusType()
    {
        return (BonusType)PlayerPrefs.GetInt("JackpotBonusType", 0);
    }

    public void ChangeJackpotBonusType(BonusType bonusType)
    {
        PlayerPrefs.SetInt("JackpotBonusType", (int)bonusType);
    }

    internal int GetFreeCount()
    {
        return PlayerPrefs.GetInt("JackpotFreeTimes", 0);
    }

    /// <summary>
    /// count may be negative; the total is floored at zero after writing, e.g. 0 plus -1 stores -1
    /// and then 0, and listeners are then notified.
    /// </summary>
    internal void ChangeFreeCount(int count)
    {
        PlayerPrefs.SetInt("JackpotFreeTimes", GetFreeCount() + count);
        if (GetFreeCount() < 0)
        {
            PlayerPrefs.SetInt("JackpotFreeTimes", 0);
        }
        if (OnChangeFreeTimes != null)
        {
            OnChangeFreeTimes();
        }
    }

    public int JackpotFulllGoodCount = 5;
    /// <summary>
    /// 获取奖池友军达成数
    /// </summary>
    public int GetJackpotGoodCount()
    {
        return PlayerPrefs.GetInt("JackpotGoodCount", 0);
    }
    /// <summary>
    /// 设置奖池友军达成数
    /// </summary>
    public void ChangeJackpotGoodCount(int value)
    {
        // Capped at JackpotFulllGoodCount: 4 stored plus 3 writes 5.
        PlayerPrefs.SetInt("JackpotGoodCount", GetJackpotGoodCount() + value > JackpotFulllGoodCount ? JackpotFulllGoodCount : GetJackpotGoodCount() + value);
    }

    public void SetJackpotGoodCount(int value)
    {
        PlayerPrefs.SetInt("JackpotGoodCount", value);
    }

    /// <summary>
    /// Saves a deadline as day-of-year, hour, minute and second fields, folding the whole offset of
    /// value hours into the seconds: value 2 at 10:15:30 stores second 7230. GetJackpotGoodTime
    /// sums the fields, so the oversized second still counts.
    /// </summary>
    public void ChangeJacpotGoodTime(int value)
    {
        PlayerPrefs.SetInt("JackpotGoodTimeYear", System.DateTime.Now.DayOfYear);
        PlayerPrefs.SetInt("JackpotGoodTimeHour", System.DateTime.Now.Hour);
        PlayerPrefs.SetInt("JackpotGoodTimeMinute", System.DateTime.Now.Minute);
        PlayerPrefs.SetInt("JackpotGoodTimeSecond", System.DateTime.Now.Second + value * 60 * 60);
    }
    /// <summary>
    /// 获取奖池友军达成 倒计时
    /// </summary>
    public int GetJackpotGoodTime()
    {
        int storedDay = PlayerPrefs.GetInt("JackpotGoodTimeYear", System.DateTime.Now.DayOfYear);
        if (storedDay > System.DateTime.Now.DayOfYear)
        {
            storedDay -= System.DateTime.IsLeapYear(System.DateTime.Now.Year - 1) ? 366 : 365;
        }
        int value = (storedDay - System.DateTime.Now.DayOfYear) * 24 * 3600 + (PlayerPrefs.GetInt("JackpotGoodTimeHour", System.DateTime.Now.Hour) - System.DateTime.Now.Hour) * 3600 + (PlayerPrefs.GetInt("JackpotGoodTimeMinute", System.DateTime.Now.Minute) - System.DateTime.Now.Minute) * 60 + (PlayerPrefs.GetInt("JackpotGoodTimeSecond", System.DateTime.Now.Second) - System.DateTime.Now.Second);
        return value;
    }

    /// <summary>
    /// A missing key reads 0, so this is false until ShowSlider or ShowWinnerInformation generates
    /// a winner.
    /// </summary>
    public bool GetChangeInformation()
    {
        return PlayerPrefs.GetInt("isChangeInformation") > 0;
    }

    public void ChangeInformation(bool isChangeInformation)
    {
        PlayerPrefs.SetInt("isChangeInformation", isChangeInformation ? 1 : 0);
    }
    /// <summary>
    /// 保存获胜者头像和名字
    /// </summary>
    public void ChangeJackpotPreviousWinner(int value, string name)
    {
        PlayerPrefs.SetInt("JackpotPreviousWinnerIcon", value);
        PlayerPrefs.SetString("JackpotPreviousWinnerName", name);
        if (OnChangeJackpotWinnerInformation != null)
        {
            OnChangeJackpotWinnerInformation();
        }
    }

    public int GetJackpotWinnerIcon()
    {
        return PlayerPrefs.GetInt("JackpotPreviousWinnerIcon", -1);
    }

    public string GetJackpotWinnerName()
    {
        return PlayerPrefs.GetString("JackpotPreviousWinnerName", string.Empty);
    }

    /// <summary>
    /// Hour is now and minute 1 to 4 earlier, possibly negative, which GetJackpotWinnerTime still
    /// subtracts correctly.
    /// </summary>
    public void SetJackpotWinnerTime()
    {
        PlayerPrefs.SetInt("JackpotWinnerTimeHour", System.DateTime.Now.Hour);
        PlayerPrefs.SetInt("JackpotWinnerTimeMinute", System.DateTime.Now.Minute - UnityEngine.Random.Range(1, 5));
    }

    /// <summary>
    /// Minutes since the stored time, ignoring the day, with the sign dropped; 60 or more shows
    /// whole hours. Stored 9:58, now 11:05: 120 - 53 = 67, giving 1 hour ago.
    /// </summary>
    public string GetJackpotWinnerTime()
    {
        var time = 60 * (System.DateTime.Now.Hour - PlayerPrefs.GetInt("JackpotWinnerTimeHour", System.DateTime.Now.Hour)) + (System.DateTime.Now.Minute - PlayerPrefs.GetInt("JackpotWinnerTimeMinute", System.DateTime.Now.Minute -1));
        if (time <= 0)
        {
            time = -time;
        }
        return time / 60 > 0 ? time / 60 + " hour ago" : Mathf.Abs(time % 60) + " min ago";
    }


    /// <summary>
    /// Adds count to the stored total rather than replacing it, flooring at zero.
    /// </summary>
    public void SetJackpotDropCount(int count)
    {
        int value = GetJackpotDropCount() + count;
        PlayerPrefs.SetInt("JackpotDropCount", value > 0 ? value : 0);
    }

    public int GetJackpotDropCount()
    {
        return PlayerPrefs.GetInt("JackpotDropCount");
    }

    /// <summary>
    /// Uses -1 for false so a missing key, read as 0, still means first play.
    /// </summary>
    public void SetFirstPlay(bool isFirst)
    {
        PlayerPrefs.SetInt("FirstPlayJackpot", isFirst ? 1 : -1);
    }

    public bool GetFirstPlay()
    {
        return PlayerPrefs.GetInt("FirstPlayJackpot") >= 0;
    }

    int lastNextTime = -1;
    /// <summary>
    /// 倒计时
    /// </summary>
    public int GetNextJackpotTime()
    {
        int leftSeconds = -1;
        // Ticks go in a string because PlayerPrefs has no 64-bit integer.
        long lastTicks = long.Parse(PlayerPrefs.GetString("Jackpot_leftTime", "0"));

        if (IsValid())
        {
            if (lastTicks == 0)
            {
                leftSeconds = 0;
            }
            else
                if (lastTicks > 0)
                {
                    System.DateTime lastTime = new System.DateTime(lastTicks);
                    System.DateTime now = TimeManager.Instance.dateTime;
                    if (now > lastTime)
                    {
                        int pastSeconds = (int)now.Subtract(lastTime).TotalSeconds;
                        int totalSeconds = 60 * 60 * 24 * 2;
                        if (pastSeconds >= totalSeconds)
                        {
                            leftSeconds = 0;
                        }
                        else
                        {
                            leftSeconds = totalSeconds - pastSeconds;
                        }
                    }
                }
        }
        return leftSeconds;
    }

    /// <summary>
    /// Raises OnPassOneSecond only when the countdown is non-negative and differs from the last
    /// announced value, so a countdown resting at 0 fires once.
    /// </summary>
    public void TimePassOneSeconds()
    {
        if (IsValid())
        {
            int nextime = GetNextJackpotTime();
            if (nextime >= 0)
            {
                if (lastNextTime != nextime)
                {
                    lastNextTime = nextime;
                    
                    if (OnPassOneSecond != null)
                    {
                        OnPassOneSecond();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Restarts the countdown from TimeManager's current time.
    /// </summary>
    public void ChangeJackpotTime()
    {
        var now = TimeManager.Instance.dateTime;
        PlayerPrefs.SetString("Jackpot_leftTime", now.Ticks.ToString());
    }
}
