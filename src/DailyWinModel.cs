/*
 * Keeps the daily first-win state: a fixed reward set built in the constructor, plus a first-win
 * flag, a win counter and a stored year and day-of-year, all kept in PlayerPrefs. Once network
 * time is available, at construction or on the TimeManager callback, SetDailyWinState applies day
 * and year rollover. IsDailyFirstWin compares today with the date that SetDailyWineTime stores,
 * and IsCollectSticker reports whether that date is today.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

public class DailyWinModel : BaseSingleton<DailyWinModel>
{
    internal RewardItems rewards;
    private DateTime lastTime;
    /// <summary>
    /// itemList, unlimitedSecondsList and itemCountList are read by the same index, so they must
    /// keep equal length and order; Turnover is given as 3600 unlimited seconds with a count of 0,
    /// the rest as one piece each.
    /// </summary>
    private GameItem[] itemList = {
        GameItem.Turnover,
        GameItem.Fireworks,
        GameItem.Add3Cards,
        GameItem.Wild
    };
    private int[] unlimitedSecondsList =
    {
        3600,
        0,
        0,
        0
    };

    private int[] itemCountList =
    {
        0,
        1,
        1,
        1
    };

    internal int dailyWinMaxCount = 6;

    public DailyWinModel()
    {
        rewards = new RewardItems();
        for (int i = 0; i < itemList.Length; i++)
        {
            rewards.AddItem(itemList[i], itemCountList[i], unlimitedSecondsList[i]);
        }
        // The date checks need network time, so without it the state update waits for the
        // TimeManager notification.
        if (TimeManager.Instance.isNetworkTimeReady)
        {
            SetDailyWinState();
        }
        else
        {
            TimeManager.Instance.notifyNetworkTimeGot += SetDailyWinState;
        }

    }

    public bool IsValid()
    {
        bool isValid = false;
        if (GameManager.isTestMode)
        {
            isValid = true;
        }
        //超过10关 并且已经获取到了网络时间
        else if (LevelDataManager.Instance.OpenLevelsCount > 10 &&
                 TimeManager.Instance.isNetworkTimeReady)
        {
            isValid = true;
        }
        return isValid;
    }

    # region 简单的编写XXX是否需要处理一次的逻辑

    //判定是否是 首次胜利
    //首次胜利代表已经看到了 tips 视为看到了领取贴纸
    //如果根据时间判定的话
    //每次只需判定 这一次世界标准时间是否到达第二天
    //会使得 你看到过了。但是下一天进来第2次进来的时候会再次看到 tips
    //而 自定义布尔类型是设为false 进入相关面板再次接受判断
    //1 设置为false 进入会激活接受判定
    //2 简化逻辑
    //3 不要上升到特例形式影响到通用形式
    //4 检测处理一次就可以的情况 参考本案例
    //5 确保已经获取到了时间
    private void SetDailyWinState()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so on first run the year never matches
        // and the counter is zeroed; a new day in the same year only clears the flag, and
        // SetFirstWin writes nothing unless IsValid holds.
        if (TimeManager.Instance.dateTime.Year != PlayerPrefs.GetInt("DailyWinTimeYear"))
        {
            ChangeFirstWinCount(-GetFirsrtWinCount());
            SetFirstWin(false);
        }
        else if (TimeManager.Instance.dateTime.DayOfYear != PlayerPrefs.GetInt("DailyWinTimeDayofYear"))
        {
            SetFirstWin(false);
        }
        lastTime = TimeManager.Instance.dateTime;
    }


    /// <summary>
    /// 一天前或者一天后 玩家第一次过关触发
    /// </summary>
    /// <returns></returns>
    public bool IsDailyFirstWin()
    {
        bool isValid = false;
        //满足条件
        if (IsValid() && IsFirstWin())
        {
            //最大计数 6次
            RefreshTime();
            // Only the stored date is compared and this method never writes it, so it keeps
            // returning true until SetDailyWineTime stores today; e.g. stored day 40, today 41 and
            // counter 7 returns true and zeroes the counter, as 7 exceeds 6.
            if (TimeManager.Instance.dateTime.Year != PlayerPrefs.GetInt("DailyWinTimeYear"))
            {
                ChangeFirstWinCount(-GetFirsrtWinCount());
                isValid = true;
            }
            else
            {
                if (TimeManager.Instance.dateTime.DayOfYear - PlayerPrefs.GetInt("DailyWinTimeDayofYear") != 0)
                {
                    isValid = true;
                    if (GetFirsrtWinCount() > dailyWinMaxCount)
                    {
                        ChangeFirstWinCount(-GetFirsrtWinCount());
                    }
                }
            }
        }
        return isValid;
    }

    internal void SetDailyWineTime(DateTime time)
    {
        PlayerPrefs.SetInt("DailyWinTimeYear", time.Year);
        PlayerPrefs.SetInt("DailyWinTimeDayofYear", time.DayOfYear);
    }

    internal bool IsCollectSticker()
    {
        bool isCollectSticker = TimeManager.Instance.dateTime.Year == PlayerPrefs.GetInt("DailyWinTimeYear") &&
                                TimeManager.Instance.dateTime.DayOfYear == PlayerPrefs.GetInt("DailyWinTimeDayofYear");
        return isCollectSticker;
    }

    # endregion


    /// <summary>
    /// 首次胜利 true为 每日首次胜利  false 非每日首次胜利
    /// </summary>
    /// <param name="isWin"></param>
    public void SetFirstWin(bool isWin)
    {
        if (IsValid())
        {
            PlayerPrefs.SetInt("DailydayFirstWin", isWin ? 1 : 0);
        }
    }

    //PlayerPrefs不能存储布尔类型 替代为0 1
    public bool IsFirstWin()
    {
        return PlayerPrefs.GetInt("DailydayFirstWin") == 1;
    }

    public bool ChangeFirstWinCount(int count)
    {
        // Adds a signed delta and clamps at zero, so passing minus the current count resets it;
        // e.g. 5 plus 1 stores 6 and returns true, while 2 minus 5 stores 0.
        count += GetFirsrtWinCount();
        PlayerPrefs.SetInt("DailyCount", count > 0 ? count : 0);          //确保计数不小于0
        return GetFirsrtWinCount() >= dailyWinMaxCount ? true : false;
    }

    public int GetFirsrtWinCount()
    {
        return PlayerPrefs.GetInt("DailyCount");
    }



    public void RefreshTime()
    {
        // Acts only in test mode: moving the stored day-of-year back by one lets IsDailyFirstWin
        // see a different day, on a new calendar day or three minutes after the last shift.
        if (GameManager.isTestMode)
        {
            if (lastTime.DayOfYear != TimeManager.Instance.dateTime.DayOfYear)
            {
                Debug.Log("RefreshDailyWinTime");
                lastTime = TimeManager.Instance.dateTime;
                //向前移动为了true
                //退一天的后果是判定条件为差异一天 是代表第一次领取贴纸
                PlayerPrefs.SetInt("DailyWinTimeDayofYear", PlayerPrefs.GetInt("DailyWinTimeDayofYear") - 1);

            }
            else
            {
                // Minutes since midnight; e.g. lastTime 10:58 gives 658 and now 11:01 gives 661, a
                // difference of 3, which triggers a shift.
                int timelast = lastTime.Hour * 60 + lastTime.Minute;
                int timenow = TimeManager.Instance.dateTime.Hour * 60 + TimeManager.Instance.dateTime.Minute;
                int timeNeed = timenow - timelast;
                //为了3分钟后能得到true差异
                if (timeNeed >= 3)
                {
                    Debug.Log("RefreshDailyWinTime");
                    lastTime = TimeManager.Instance.dateTime;
                    //同理退后一步得到接受结果
                    PlayerPrefs.SetInt("DailyWinTimeDayofYear", PlayerPrefs.GetInt("DailyWinTimeDayofYear") - 1);
                }
            }
        }

    }
}
