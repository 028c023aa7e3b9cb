/*
 * Counts the reward videos watched today and shows that count on a slider as progress toward five.
 * It grants coins for each video. The count and the day it belongs to live in PlayerPrefs. The
 * fifth video of a day first shows a booster panel, waits, then grants the usual coins.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class WatchAd : MonoSingleton<WatchAd>
{
    public Slider slider;
    public void OnButtonWatchTaped()
    {
        AudioManager.Instance.PlayEffect("button_taped");
    }
    int GetLastWatchDay() { return PlayerPrefs.GetInt("last_watch_day", 0); }
    void SetLastWatchDay(int day) { PlayerPrefs.SetInt("last_watch_day", day); }
    int GettWatchTimes() { return PlayerPrefs.GetInt("video_watch_times_coin", 0); }
    void SetWatchTimes(int times) { PlayerPrefs.SetInt("video_watch_times_coin", times); }
    public void RefreshContent()
    {
        DateTime today = TimeManager.Instance.dateTime;
        // Only the day of year is compared, so the same day number in another year keeps the old
        // count. Three views set the slider to 3 / 5 = 0.6.
        if (GetLastWatchDay() == today.DayOfYear)
        {
            int times = GettWatchTimes();
            if (times < 5)
            {
                slider.value = times / 5f;
            }
            else
            {
                slider.value = 1.0f;
            }
        }
        else
        {
            //回重置
            SetWatchTimes(0);
            SetLastWatchDay(today.DayOfYear);
            slider.value = 0;
        }
    }
    
    public void VideoWatched()
    {
        int times = GettWatchTimes();
        times++;
        SetWatchTimes(times);

        // Only the exact fifth view triggers the booster; later views fall through to plain coins.
        // The refresh that follows resets the count just stored if the day has changed.
        if (times == 5)
        {
            StartCoroutine(Show10xBooster());
        }
        else
        {
            AddCoinsAndShow();
        }
        
        RefreshContent();
    }
    void AddCoinsAndShow()
    {
        // Scaled bounds after truncation: small 2, medium 6, large 10, extraLarge 20, mediumSmall
        // 5.
        float rate = 2.0f / 3.0f;
        int coins;
        int small = (int)(3 * rate);
        int medium = (int)(10 * rate);
        int large = (int)(15 * rate);
        int extraLarge = (int)(30 * rate);
        int mediumSmall = (int)(8 * rate);
        int roll = UnityEngine.Random.Range(0, 100);
        if (roll < 60)
        {
            // Integer Random.Range excludes its upper bound, so this branch gives 2–5 coins, the
            // next 6–9 and the last 5–19. The roll splits 60, 25 and 15 out of 100.
            coins = UnityEngine.Random.Range(small, medium);
        }
        else if (roll < 85)
        {
            coins = UnityEngine.Random.Range(medium, large);
        }
        else
        {
            coins = UnityEngine.Random.Range(mediumSmall, extraLarge);
        }
        UISuccessful.title = MultiLanguageSolitaire.GetLanguageStringById(316);
        UISuccessful.content = coins+" "+MultiLanguageSolitaire.GetLanguageStringById(19);
        BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UISuccessful);

        DataManager.Instance.ChangeCoinsCount(coins);
        
    }
    System.Collections.IEnumerator Show10xBooster()
    {
        
        UISuccessful.title = MultiLanguageSolitaire.GetLanguageStringById(316);
        UISuccessful.content = "10x "+MultiLanguageSolitaire.GetLanguageStringById(258)+" "+ "5m";
        BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UISuccessful);
        // Keeps the booster panel on screen before the coin reward opens its own panel. The
        // coroutine needs this object active to resume.
        yield return new WaitForSeconds(2.5f);
        AddCoinsAndShow();
    }
    void Start()
    {
        RefreshContent();
    }
    void Update()
    {

    }
}
