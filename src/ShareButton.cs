/*
 * Share button that also offers a one-time gem reward on certain levels. The reward shows when the
 * current level is in showLevels and that level's PlayerPrefs flag is still unset. Tapping sends
 * the share request; if the reward was showing, it also credits GemsCount gems, sets the flag and
 * refreshes so the reward hides.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShareButton : MonoBehaviour
{
    public Text textCount;
    public Image imageType;

    public static int GemsCount = 10;
    public static int[] showLevels = new int[] { 1, 10, 21, 35, 47, 62, 88, 105 };

    private bool shouldShowGems = false;

    void OnEnable()
    {
        // Visibility is worked out only here and again after a claim.
        RefreshContent();
    }

    void RefreshContent()
    {
        shouldShowGems = false;
        for (int i = 0; i < showLevels.Length; i++)
        {
            // The flag key is per level, for example share_reward_21, and a missing key reads as
            // 0, meaning not yet claimed.
            if(BaseSingleton<LevelDataManager>.Instance.CurrentLevel == showLevels[i] &&  PlayerPrefs.GetInt("share_reward_" + BaseSingleton<LevelDataManager>.Instance.CurrentLevel, 0) == 0)
            {
                shouldShowGems = true;
            }
        }

        if(shouldShowGems)
        {
            textCount.gameObject.SetActive(true);
            imageType.gameObject.SetActive(true);
            textCount.text = GemsCount.ToString();
        }
        else
        {
            textCount.gameObject.SetActive(false);
            imageType.gameObject.SetActive(false);
        }
    }

    public void OnButtonShareTaped()
    {
        AudioManager.Instance.PlayEffect("button_taped");
        SystemPorting.SendMesseageToAndroid(SystemPorting.ANDROID_MSG_SHARE);

        if(shouldShowGems)
        {
            // Gems are credited on the tap, whether or not the share succeeds.
            DataManager.Instance.ChangeGemsCount(GemsCount);
            PlayerPrefs.SetInt("share_reward_" + BaseSingleton<LevelDataManager>.Instance.CurrentLevel, 1);
            RefreshContent();
        }
    }

    private void Start()
    {

    }

    private void Update()
    {

    }
}
