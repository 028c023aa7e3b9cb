/*
 * Shows one booster's icon, its multiplier label and its remaining time, and redraws them once on
 * Start and then every second through InvokeRepeating; SetType switches the booster and redraws at
 * once.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class ActiveBoosterItem : MonoBehaviour
{
    public Sprite[] spritesBoosters;
    public Text textContent;
    public Text textTime;
    public Image imageIcon;
    public BOOSTER_TYPE boosterType;
    private readonly string[] stringX = { "2x", "4x", "5x", "10x", "20x", "50x", "100x", "500x" };
    void Start()
    {
        RefreshContent();
        InvokeRepeating("RefreshContent", 1f, 1f);
    }
    private void RefreshContent()
    {
        // The sprite array holds two sprites per booster type and this takes the even one, so it
        // needs at least 2*type+1 entries.
        imageIcon.sprite = spritesBoosters[2 * (int)boosterType];
        textContent.text = stringX[(int)boosterType];
        double leftTime = BoosterDataManager.Instance.GetBoosterLeftTime(boosterType);
        // When no time is left, the time text keeps whatever it last showed.
        if (leftTime > 0)
        {
            string str = string.Empty;
            var num= 0;
            // Counting from tick zero puts the date on day 1, so whole days are Day-1; num caps
            // the text at two units, e.g. 90061 seconds gives Day 2, 1h 1m 1s and shows "1d 1h ".
            DateTime timeObj = new DateTime(0L).AddSeconds((float)leftTime);
            if (timeObj.Day > 1)
            {
                str = str + (timeObj.Day - 1) + "d ";
                num +=1;
            }
            if (timeObj.Hour > 0&&num<23)
            {
                str = str + timeObj.Hour + "h ";
                num += 1;
            }
            if (timeObj.Minute > 0&&num<2)
            {
                str = str + timeObj.Minute + "m ";
                num += 1;
            }
            if (timeObj.Second > 0&&num<2)
            {
                str = str + timeObj.Second + "s ";
                num+=1;
            }
            textTime.text = str;
        }
        else
        {

        }
    }
    public void SetType(BOOSTER_TYPE type)
    {
        boosterType = type;
        RefreshContent();
    }
    // Update is called once per frame
    void Update()
    {

    }
}
