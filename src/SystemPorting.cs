/*
 * Static bridge that sends numeric commands and statistic strings to a Java class through Unity's
 * AndroidJavaClass. Level progress, purchases and ads are encoded as integers.
 * SendMesseageToAndroid calls saveParam, and SendStatisticsToAndroid calls sendStatistics with its
 * failures swallowed. In test mode, video and purchase requests call SystemNotify directly to
 * simulate the reply.
 */
using UnityEngine;
using System;

public class SystemPorting
{
    public const string package = "solitaire.idle.farm";
    public const int ANDROID_MSG_GOOD = 0;
    public const int ANDROID_MSG_SHARE = 1;
    public const int ANDROID_MSG_SHOW_AD = 3;
    public const int ANDROID_MSG_SHOW_RATE = 6;
    public const int ANDROID_MSG_SHOW_MORE = 7;
    public const int ANDROID_MSG_SHOW_DIALOG = 2;
    public const int ANDROID_MSG_SHOW_VIDEO_AD = 8;

    public const int ANDROID_MSG_SHOW_TAP_AD = 9;
    public const int ANDROID_MSG_SHOW_OFFERWALL = 10;
    public const int ANDROID_MSG_QUIT = 11;

    public const int ANDROID_MSG_SHOW_NATIVE_AD_MID = 20;
    public const int ANDROID_MSG_HIDE_NATIVE_AD_MID = 21;
    public const int ANDROID_MSG_SHOW_NATIVE_AD_LEFT = 22;
    public const int ANDROID_MSG_HIDE_NATIVE_AD_LEFT = 23;
    public const int ANDROID_MSG_GOTO_RATE = 30;
    public const int ANDROID_MSG_SHOW_NATIVE_AD_SMALL = 31;
    public const int ANDROID_MSG_HIDE_NATIVE_AD_SMALL = 32;

    public const int ANDROID_MSG_BUY_ITEM1 = 51;

    /// <summary>
    /// Counts OpenBigAd calls so that only every other call can show an ad.
    /// </summary>
    static int showBigCount = 0;
    public static Action onOpenMore = null;

    public static void OpenMoreGames()
    {
        SendMesseageToAndroid(ANDROID_MSG_SHOW_MORE);

        if(onOpenMore!=null)
        {
            onOpenMore();
        }
    }

    public static void OpenVideoAd(VideoResquet requestId)
    {
        // The request type must be stored before the video is shown, because the completion
        // callback dispatches on it.
        SystemNotify.videoBonusType = requestId;
        SendMesseageToAndroid(ANDROID_MSG_SHOW_VIDEO_AD);
        SendStatisticsToAndroid("video_" + requestId);
        if (GameManager.isTestMode)
        {
            UnityEngine.GameObject.Find("SystemNotify").GetComponent<SystemNotify>().NotifyVideoWatched(string.Empty);
        }
    }

    public static void EnterLevel(int stage)
    {
        try
        {
            // Level events are encoded by adding the stage to a base code: enter is 20000 + stage,
            // win is 30000 + stage and fail is 40000 + stage. Stage 12 sends 20012 on entry.
            // Failures in these three calls are swallowed.
            SendMesseageToAndroid(20000 + stage);
        }
        catch
        {
        }
    }
    public static void WinLevel(int stage)
    {
        try
        {
            SendMesseageToAndroid(30000 + stage);
        }
        catch
        {
        }
    }
    public static void FailedLevel(int stage)
    {
        try
        {
            SendMesseageToAndroid(40000 + stage);
        }
        catch
        {
        }
    }

    public static void Open5Star()
    {
        SendMesseageToAndroid(ANDROID_MSG_GOTO_RATE);
    }

    public static void BuyItem(InAppPurchaseItem item)
    {
        // Purchase codes are 50 plus the item's enum value. Test mode immediately delivers the
        // same value back as a completed purchase.
        SendMesseageToAndroid(50+(int)item);
        if (GameManager.isTestMode)
        {
            UnityEngine.GameObject.Find("SystemNotify").GetComponent<SystemNotify>().NotifyItemBought((int)item + string.Empty);
        }
    }

    public static void JackpotDrop(int index)
    {
        SendStatisticsToAndroid("jackpot_drop");
    }

    public static void PassTestLevel(int index,string isTest)
    {
        SendStatisticsToAndroid("p"+index+isTest);
    }

    public static void OpenBigAd() {
        showBigCount ++;
        // An ad is requested only after more than 10 levels are open, and only on odd-numbered
        // calls: the 1st, 3rd, 5th and so on.
        if (LevelDataManager.Instance.OpenLevelsCount > 10 && showBigCount % 2 == 1) {
            SendMesseageToAndroid(ANDROID_MSG_SHOW_AD);
        }
    }

    public static void SendMesseageToAndroid(int msg)
    {
        // Test mode drops only the show-ad command; all other codes are still sent.
        if (GameManager.isTestMode && msg == ANDROID_MSG_SHOW_AD) 
            return;

        AndroidJavaClass ajc = new AndroidJavaClass(package + ".Game");
        ajc.CallStatic("saveParam", msg);
    }

    public static void SendStatisticsToAndroid(string msg)
    {
        UnityEngine.Debug.Log(msg);
            try
        {
            AndroidJavaClass ajc = new AndroidJavaClass(package + ".Game");
            ajc.CallStatic("sendStatistics", msg);
        }
        catch
        {
        }
    }

    public static void SendProgress(int progress)
    {
        // A PlayerPrefs flag per progress number makes each milestone report at most once per
        // install.
        if(PlayerPrefs.GetInt("progress"+progress,0)==0)
        {
            PlayerPrefs.SetInt("progress" + progress, 1);
            SendStatisticsToAndroid("progress" + progress);
        }
    }
}
