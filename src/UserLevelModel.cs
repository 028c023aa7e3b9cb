/*
 * Holds the player's level, the experience earned within that level and the profile choices, all
 * saved in PlayerPrefs. AddExp turns gained experience into level-ups using a per-level threshold
 * table and raises events that views listen to. A single instance, created on first access, loads
 * the saved state in its constructor.
 */
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// 与用户等级相关的数据
/// </summary>
public class UserLevelModel 
{
    public int level;           // 等级
    /// <summary>
    /// Experience needed to finish each zero-based level; the last index is the highest level that
    /// can be reached.
    /// </summary>
    private int[] levelExp = { 56, 100, 150, 230, 284, 292, 408, 556, 739, 963, 1234, 1555, 1935, 2377, 2889, 3478, 4149, 4912, 5771, 6736, 7813, 9011, 10338, 11802, 13413, 15178, 17108, 19210, 21495, 23974, 26654, 29633, 32663, 36013, 39606, 43455, 47571, 51963, 56645, 61628, 66924, 72545, 78503, 84811, 91481, 98526, 105961, 113797, 122047, 130727, 139848, 149427, 159476, 170009, 181228, 192590, 204667, 217286, 230467, 244220, 258565, 273515, 300000, 312000, 325000, 337000, 349000, 361000, 373000, 384000, 396000, 408000, 419000, 431000, 442000, 453000, 465000, 476000, 487000, 498000, 509000, 520000, 531000, 541000, 552000, 563000, 573000, 584000, 594000, 605000, 615000, 625000, 636000, 646000, 656000, 666000, 676000, 686000, 969000, 706000};
    /// <summary>
    /// Progress through the current level as a fraction; AddExp keeps it below 1.
    /// </summary>
    public float per;           // 当前的等级完成的百分比
    private int currentExp;      // 当前完成的多少
    public UnityAction acionExpChanged;     // 当经验发生变化时
    public UnityAction acionLevelChanged;   // 当等级发生变化时
    public UnityAction actionAvatarFrameChanged;   // 头像和边框发生变化时

    // 玩家的名字等
    private string name;
    private int avatarIndex;
	private int frameIndex;

    public string Name 
    {
        get 
        {
            // The getter rereads PlayerPrefs on every access, so the field only caches the value;
            // an empty stored name falls back to a localized default string.
            name = PlayerPrefs.GetString("user_name", string.Empty);
            if (name.Length == 0)
            {
                name = MultiLanguageSolitaire.GetLanguageStringById(88);
            }
            return this.name; 
        }
        set
        {
            this.name = value;
            PlayerPrefs.SetString("user_name", name);
        }
    }

    // 头像和边框
    public int AvatarIndex
    {
        get 
        {
            avatarIndex = PlayerPrefs.GetInt("avatar_index", 0);
            return avatarIndex; 
        }
        set 
        { 
            this.avatarIndex = value;
            PlayerPrefs.SetInt("avatar_index", avatarIndex);

            if (actionAvatarFrameChanged != null)
            {
                actionAvatarFrameChanged.Invoke();
            }

        }
    }

    public int FrameIndex
    {
        get 
        {
            frameIndex = PlayerPrefs.GetInt("frame_index", 0);
            return frameIndex; 
        }
        set 
        { 
            this.frameIndex = value;
            PlayerPrefs.SetInt("frame_index", frameIndex);

            if (actionAvatarFrameChanged != null)
            {
                actionAvatarFrameChanged.Invoke();
            }

        }
    }

    /// <summary>
    /// 只有关卡完成的时候调用
    /// </summary>
    /// <param name="exp"></param>
    public void AddExp(int exp)
    {
        // 经验需要突破不止一个等级的时候
        do
        {
        // 只用需要的经验还大于当前的总经验时
            int needExp = levelExp[level] - currentExp;
            // Levels up only when the gain covers what remains and this is not the top level.
            // Example: at level 0 with 50 of 56 and a gain of 110, 6 finishes level 0, then 100 of
            // the remaining 104 finishes level 1, leaving 4 at level 2.
            if (exp >= needExp && level < levelExp.Length - 1)
            {
                exp = exp - needExp;
                // 把当前的经验设置为0
                currentExp = 0;
                // 当升级的时候存储一下数据
                PlayerPrefs.SetInt("user_level_exp", currentExp);
                // 等级加1
                level++;
                PlayerPrefs.SetInt("user_level", level);
                // 通知事件
                if (acionLevelChanged != null)
                {
                    // Fires once for each level gained, so one large gain can raise several
                    // level-up notifications.
                    acionLevelChanged.Invoke();
                }
            } else
            {
                // At the top level the total is capped one below the threshold, so the final level
                // is never completed; setting exp to 0 ends the loop.
                currentExp = Mathf.Min(currentExp + exp, levelExp[level] - 1);
                exp = 0;

                PlayerPrefs.SetInt("user_level_exp", currentExp);
            }
        } while (exp > 0);

        // A gain of 0 still runs the loop once and saves the unchanged experience before per is
        // recomputed.
        per = (float)currentExp / levelExp[level];
        
        if (acionExpChanged != null)
        {
            acionExpChanged.Invoke();
        }
    }

    #region Singleton
    private static UserLevelModel m_instance;
    public static UserLevelModel Instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = new UserLevelModel();
            }
            return m_instance;
        }
    }

    #endregion

    public UserLevelModel()
    {
        // The stored level is clamped to the table's last index, so levelExp[level] stays in
        // range.
        level = Mathf.Min(PlayerPrefs.GetInt("user_level", 0), levelExp.Length - 1);
        currentExp = PlayerPrefs.GetInt("user_level_exp", 0);

        per = (float)currentExp / levelExp[level];
    }
}
