/*
 * Shows or hides the farm entry icon and its seeds when the count of open levels reaches
 * openLevel, or when the saved "version" is below 3. A finger hint stays visible until the icon
 * has been tapped once, and that state is kept in PlayerPrefs. A tips badge shows while the shovel
 * count is above zero. While the component is enabled, it redraws whenever LevelDataManager raises
 * actionOpenLevelChanged.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class IdleFarmItem : MonoBehaviour
{
    public GameObject objTips;
    public GameObject objFinger;
    public GameObject objSeeds;
    public static int openLevel = 1;
    private static bool hasShowTips;

    /// <summary>
    /// The getter rereads PlayerPrefs every time; the setter stores 1 for true and 0 for false.
    /// </summary>
    public static bool HasShowTips
    {
        get
        {
            hasShowTips = PlayerPrefs.GetInt("idle_farm_icon_tips", 0) == 1;
            return hasShowTips;
        }
        set
        {
            hasShowTips = value;
            if (hasShowTips)
            {
                PlayerPrefs.SetInt("idle_farm_icon_tips", 1);
            }
            else
            {
                PlayerPrefs.SetInt("idle_farm_icon_tips", 0);
            }
        }
    }

    void OnEnable()
    {
        //防止handler会多次添加的 错误
        RefreshContent();
        LevelDataManager.actionOpenLevelChanged += RefreshContent;
    }
    void OnDisable()
    {
        LevelDataManager.actionOpenLevelChanged -= RefreshContent;
    }
    private void RefreshContent()
    {
        // A missing "version" key reads as 0, which is below 3, so the icon shows.
        int version = PlayerPrefs.GetInt("version");
        if (BaseSingleton<LevelDataManager>.Instance.OpenLevelsCount >= openLevel|| version < 3)
        {
            gameObject.SetActive(true);
            objSeeds.SetActive(true);
        }
        else
        {
            gameObject.SetActive(false);
            objSeeds.SetActive(false);
        }
        if (HasShowTips)
        {
            objFinger.SetActive(false);
        }
        else
        {
            objFinger.SetActive(true);
        }
        if (BaseSingleton<ShovelItemModel>.Instance.Count > 0)
        {
            objTips.SetActive(true);
        }
        else
        {
            objTips.SetActive(false);
        }
    }
    /// <summary>
    /// The finger is not hidden here; HasShowTips turns it off on the next RefreshContent.
    /// </summary>
    public void OnButtonOpenFarmTaped()
    {
        AudioManager.Instance.PlayEffect("button_taped");
        MonoSingleton<BottomViewsManager>.Instance.ChangeView(BottomViewType.ViewMapFarm);
        objTips.SetActive(false);
        HasShowTips = true;
    }
}
