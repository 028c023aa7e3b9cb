/*
 * Formats a count of seconds as display text by adding it to DateTime's minimum value and reading
 * the day, hour, minute and second parts. Day starts at 1, so Day - 1 is the number of whole days.
 * Day is the day of the month, so the results hold for spans under 31 days. Negative input makes
 * AddSeconds throw.
 */
using UnityEngine;


public class Utility
{
    /// <summary>
    /// Every nonzero unit appears, and seconds always appear, each followed by a space: 3725 gives
    /// "1h 2m 5s ".
    /// </summary>
    public static string GetFullTimeSting(float seconds)
    {
        string stringTime = string.Empty;

        int countAdded = 0;

        System.DateTime date = new System.DateTime().AddSeconds(seconds);

        if (date.Day > 1)
        {
            stringTime = stringTime + (date.Day - 1) + "d ";
            countAdded++;
        }
        if (date.Hour > 0)
        {
            stringTime = stringTime + date.Hour + "h ";

            countAdded++;
        }
        if (date.Minute > 0)
        {
            stringTime = stringTime + date.Minute + "m ";
            countAdded++;
        }
       
            if (date.Second >= 0)
            {
                stringTime = stringTime + date.Second + "s ";
                countAdded++;
            }

        return stringTime;
    }

    /// <summary>
    /// Hours come from the raw seconds rather than the date, so they go past 24: 90061 gives
    /// 25:01:01.
    /// </summary>
    public static string GetWatchString(float seconds)
    {
        System.DateTime date = new System.DateTime().AddSeconds(seconds);

        return ((int)seconds / 3600).ToString("D2") + ":" + date.Minute.ToString("D2") + ":" + date.Second.ToString("D2"); 
    }


    /// <summary>
    /// Shows minutes and seconds only, two digits each, and drops hours and days: 3725 gives 02:05
    /// and 45 gives 00:45.
    /// </summary>
    public static string GetTimeShortSting(float seconds)
    {
        string stringTime = string.Empty;

        int countAdded = 0;

        System.DateTime date = new System.DateTime().AddSeconds(seconds);

        if (date.Minute > 0 && countAdded < 2)
        {
            if (date.Minute >= 10)
            {
                stringTime = stringTime + date.Minute + ":";
            }
            else
            {
                stringTime = stringTime + "0" + date.Minute + ":";
            }
            countAdded++;
        }

        if (date.Second >= 0 && countAdded < 2)
        {
            if (countAdded == 0)
            {
                stringTime += "00:";
            }
            stringTime += date.Second.ToString("D2");
            countAdded++;
        }

        return stringTime;
    }

    /// <summary>
    /// Shows at most two units, starting from the largest nonzero one, with minutes and seconds
    /// padded to two digits: 3725 gives "1h 02m " and 0 gives "00s".
    /// </summary>
    public static string GetTimeSting(float seconds)
    {
        string stringTime = string.Empty;

        int countAdded = 0;

        System.DateTime date = new System.DateTime().AddSeconds(seconds);

        if (date.Day > 1)
        {
            stringTime = stringTime + (date.Day - 1) + "d ";
            countAdded++;        
        }
        if (date.Hour > 0 && countAdded < 23)
        {
            stringTime = stringTime + date.Hour + "h ";
            countAdded++;
        }
        if (date.Minute > 0 && countAdded < 2)
        {
            if (date.Minute >= 10)
            {
                stringTime = stringTime + date.Minute + "m ";
            }
            else
            {
                stringTime = stringTime + "0" + date.Minute + "m ";
            }
            countAdded++;
        }

        // Seconds are added even when zero if fewer than two units came before, so 60 gives "01m
        // 00s".
        if (date.Second >= 0 && countAdded < 2)
        {
            if (date.Second >= 10)
            {
                stringTime = stringTime + date.Second + "s";
            }
            else
            {
                stringTime = stringTime + "0" + date.Second + "s";
            }
            countAdded++; 
        }

        return stringTime;
    }

    /// <summary>
    /// Shows only the largest nonzero unit: 3725 gives "1h", 125 gives "02m" and 5 gives "05s".
    /// </summary>
    public static string GetOneTimeSting(float seconds)
    {
        string stringTime = string.Empty;

        System.DateTime date = new System.DateTime().AddSeconds(seconds);

        if (date.Day > 1)
        {
            stringTime = stringTime + (date.Day - 1) + "d ";
            return stringTime;
        }
        if (date.Hour > 0)
        {
            stringTime = stringTime + date.Hour + "h";
            return stringTime;
        }
        if (date.Minute > 0)
        {
            if (date.Minute >= 10)
            {
                stringTime = stringTime + date.Minute + "m";
            }
            else
            {
                stringTime = stringTime + "0" + date.Minute + "m";
            }
            return stringTime;
        }

        if (date.Second >= 0)
        {
            if (date.Second >= 10)
            {
                stringTime = stringTime + date.Second + "s";
            }
            else
            {
                stringTime = stringTime + "0" + date.Second + "s";
            }
            return stringTime;
        }

        return stringTime;
    }
}
