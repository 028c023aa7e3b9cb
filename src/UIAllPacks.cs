/*
 * AllPacksModel decides when each of three timed packs is offered and how long it lasts.
 * UIAllPacks shows the packs whose timer is running. Once network time is ready, CheckAllPack
 * walks the pack types in order. It opens the first one whose level window matches and whose
 * launch, failure or store-visit counter hits its trigger. A PlayerPrefs flag keyed by the counter
 * value stops the same trigger from firing twice. A trigger extends that pack's end time, stored
 * as ticks per type, and GetPackLeftTime reads it back as seconds.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.Events;

public class AllPacksModel : BaseSingleton<AllPacksModel> {

    public static UnityAction actionChange;

    /// <summary>
    /// Pack i may trigger only while openLevels[i] &lt;= open level count &lt; endLevels[i].
    /// </summary>
    public static int[] openLevels = new int[]
    {
        10,
        20,
        30,
    };
    public static int[] endLevels = new int[]
 {
        50,
        60,
        70,
 };

    /// <summary>
    /// Launch trigger: StartTimes mod 20 equals this value. For example, pack 0 fires on the 2nd,
    /// 22nd and 42nd launch.
    /// </summary>
    public static int[] enterTimes = new int[]
    {
        2,
        5,
        8
    };
    /// <summary>
    /// Failure trigger: failures mod everyFailedTimes[i] equals startFailedTimes[i]. For example,
    /// pack 1 fires at 10, 25 and 40 failures.
    /// </summary>
    public static int[] startFailedTimes = new int[]
    {
        3,
        10,
        15
    };
    public static int[] everyFailedTimes = new int[]
    {
        10,
        15,
        25
    };
    /// <summary>
    /// Store trigger: EnterStoreTimes mod 20 equals this value.
    /// </summary>
    public static int[] enterStoreTimes = new int[]
    {
        3,
        6,
        9
    };


    /// <summary>
    /// The pack type most recently opened by CheckAllPack.
    /// </summary>
    public static AllPackType openPack;

    public int GetPackLeftTime(AllPackType type)//单位秒
    {
        // Returns -1 when network time is not ready or the pack has expired, and 0 when it was
        // never started. Otherwise it returns whole seconds left. The key uses the enum name, so
        // renaming an AllPackType member loses its saved time.
        int time = -1;

        if (TimeManager.Instance.isNetworkTimeReady)
        {
            long end = long.Parse(PlayerPrefs.GetString("pack_end_time" + type, "0"));
            if (end == 0)
            {
                time = 0;
            }
            else if (end > 0)
            {
                DateTime dateTime = new DateTime(end);
                DateTime now = TimeManager.Instance.dateTime;
                if (dateTime > now)
                {
                    time = (int)(dateTime.Subtract(now).TotalSeconds);
                }
            }
        }
        return time;

    }


    public int CheckAllPack()//检测是否可以打开并返回打开类型
    {
        int open = -1;

        if (TimeManager.Instance.isNetworkTimeReady)
        {
            for (int i = 0; i < 3; i++)
            {
                int startCount = DataManager.Instance.StartTimes;
                int failedTimes = DataManager.Instance.FaildTimes;
                int storeEnterCount = DataManager.Instance.EnterStoreTimes;
                if (BaseSingleton<LevelDataManager>.Instance.OpenLevelsCount>=openLevels[i]&& BaseSingleton<LevelDataManager>.Instance.OpenLevelsCount < endLevels[i])
                {
                    // The flag key includes the counter value, so launch 2 fires once. The next
                    // cycle's value of 22 can fire again.
                    if (startCount % 20 == AllPacksModel.enterTimes[i]&&PlayerPrefs.GetInt("pack_enter_"+i+"_"+startCount,0)==0)
                    {
                        PlayerPrefs.SetInt("pack_enter_" + i + "_" + startCount, 1);
                        Debug.Log("##########enter ");

                        AdPackTime((AllPackType)i);
                        open = i;
                                // Only one pack opens per check, with the lower index checked
                                // first.
                                break;
                    }
                    else if (failedTimes % AllPacksModel.everyFailedTimes[i] == AllPacksModel.startFailedTimes[i] && PlayerPrefs.GetInt("pack_failed_" + i + "_" + failedTimes, 0) == 0)
                    {
                        PlayerPrefs.SetInt("pack_failed_" + i + "_" + failedTimes, 1);
                        Debug.Log("##########failed ");

                        AdPackTime((AllPackType)i);
                        open = i;
                        break;
                    }
                    else if (storeEnterCount % 20 == AllPacksModel.enterStoreTimes[i] && PlayerPrefs.GetInt("pack_store_" + i + "_" + storeEnterCount, 0) == 0)
                    {
                        PlayerPrefs.SetInt("pack_store_" + i + "_" + storeEnterCount, 1);
                        Debug.Log("##########store ");

                        AdPackTime((AllPackType)i);
                        open = i;
                        break;
                    }
                }
            }
        }

        if (open != -1)
        {
            openPack = (AllPackType)open;
            BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UIAllPacks);
        }
        return open;
    }

    public void AdPackTime(AllPackType type)//增加时间
    {
        long end = long.Parse(PlayerPrefs.GetString("pack_end_time" + type, "0"));
        DateTime now = TimeManager.Instance.dateTime;

        if (end > 0)
        {
            DateTime dateTime = new DateTime(end);
            // A pack that is still active gains 20 more minutes on top of its end time. An expired
            // or unset pack runs until 20 minutes from now.
            if (dateTime > now)//未过期就顺延20分钟
            {
                dateTime = dateTime.AddMinutes(20);
                PlayerPrefs.SetString("pack_end_time" + type, dateTime.Ticks.ToString());
            }
            else
            {
                PlayerPrefs.SetString("pack_end_time" + type, now.AddMinutes(20).Ticks.ToString());
            }
        }
        else
        {
            PlayerPrefs.SetString("pack_end_time" + type, now.AddMinutes(20).Ticks.ToString());
        }
    }

}

public class UIAllPacks : UIBasePanel {

    public GameObject[] objPacks;

    public override void OnEnter()
    {
        base.OnEnter();

        for (int i = 0; i < objPacks.Length; i++)
        {
            // Only packs with time left are shown. objPacks must follow AllPackType order.
            if (BaseSingleton<AllPacksModel>.Instance.GetPackLeftTime((AllPackType)i) > 0)
            {
                objPacks[i].SetActive(true);
            }
            else
            {
                objPacks[i].SetActive(false);
            }
        }
    }

    public override void OnCloseAnimationFinshied()
    {
        base.OnCloseAnimationFinshied();
        if (shouldCheckPopUp)
        {
            // After a close that asked for it, control passes back to the map's pop-up checks.
            ViewMapController.CheckPopUp();
            shouldCheckPopUp = false;
        }
    }
}
