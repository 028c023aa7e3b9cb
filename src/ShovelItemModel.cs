/*
 * Holds the shovel's selected state in memory and its count in PlayerPrefs. Each set raises
 * actionCheckChanged or actionCountChanged so that views such as ShovelItem can refresh.
 */
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// 铲子数据模型
/// </summary>
public class ShovelItemModel : BaseSingleton<ShovelItemModel>
{
    public UnityAction actionCheckChanged;
    public UnityAction actionCountChanged;

    private bool isChecked;
    private int count;

    /// <summary>
    /// 是否选中
    /// </summary>
    public bool IsChecked
    {
        get
        {
            return isChecked;
        }
        set
        {
            isChecked = value;
            // The action fires on every set, even when the value is unchanged.
            if (actionCheckChanged != null)
            {
                actionCheckChanged();
            }
        }
    }

    /// <summary>
    /// 拥有数量
    /// </summary>
    public int Count
    {
        get
        {
            // PlayerPrefs is read on every access, so the field only caches the last value read or
            // written.
            count = PlayerPrefs.GetInt("shovel_count", 0);
            return count;
        }
        set
        {
            count = value;
            // The setter stores any value, including negatives, before notifying listeners.
            PlayerPrefs.SetInt("shovel_count", count);
            if (actionCountChanged != null)
            {
                actionCountChanged();
            }
        }
    }
}
