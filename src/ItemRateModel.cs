/*
 * Keeps PlayerPrefs counters for good and bad ratings and a per-level flag for rating prompts
 * already shown, decides which levels should show a prompt, and notifies listeners through
 * actionChange.
 */
using UnityEngine.Events;
using UnityEngine;

public class ItemRateModel : BaseSingleton<ItemRateModel> 
{
    /// <summary>
    /// Lists the levels where a rating prompt may appear; RateItem treats the first entry as the
    /// level from which its button shows.
    /// </summary>
    public static int[] popUplevels = new int[] { 5, 9, 15, 22, 32, 43, 57, 69, 80, 102};
    public static UnityAction actionChange;

    /// <summary>
    /// 玩家点了好评的次数
    /// </summary>
    public int GetUserGoodTimes()
    {
        return PlayerPrefs.GetInt("rate_good", 0);
    }

    /// <summary>
    /// 玩家点了差评的次数
    /// </summary>
    public int GetUserBadTimes()
    {
        return PlayerPrefs.GetInt("rate_bad", 0);
    }

    /// <summary>
    /// 当用户给出好评时
    /// </summary>
    public void GoodTaped()
    {
        PlayerPrefs.SetInt("rate_good", GetUserGoodTimes() + 1);

        if (actionChange != null)
        {
            actionChange.Invoke();
        }
    }

    /// <summary>
    /// 当用户给出差评时
    /// </summary>
    public void BadTaped()
    {
        PlayerPrefs.SetInt("rate_bad", GetUserBadTimes() + 1);

        if (actionChange != null)
        {
            actionChange.Invoke();
        }
    }

    /// <summary>
    /// 记录该关卡已经弹出过评价窗口
    /// </summary>
    public void SetRateUIHasPopUp(int level)
    {
        PlayerPrefs.SetInt("rate_has_popup" + level, 1);
    }

    public bool ShouldRateUIPopUp(int level)
    {
        bool should = false;
        // 如果当前关卡在弹出列表中，并且当前关卡还没有弹出过评价菜单.就弹出提示
        for (int i = 0; i < popUplevels.Length; i++)
        {
            // True only for a listed level whose flag is still 0. The flag is set only by
            // SetRateUIHasPopUp, so this keeps returning true until that call; each true match
            // also fires actionChange.
            if (level == popUplevels[i] && PlayerPrefs.GetInt("rate_has_popup" + level, 0) == 0)
            {
                should = true;
                if (actionChange != null)
                {
                    actionChange.Invoke();
                }
            }
        }

        return should;
    }
}
