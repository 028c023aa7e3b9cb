/*
 * Per-land state (opened flag, level, saved cash, unlock count) lives in PlayerPrefs, each key
 * carrying DataManager.GetPrefsAddString(). Level figures come from the DataUtil tables, scaled by
 * the static prestigeTime that Init sets and by research percentages. GetMaxSpendCash walks those
 * tables to see how many levels a budget can buy. The bonusLevels milestones drive the coin
 * rewards and the next and current bonus thresholds.
 */
using System;

using UnityEngine;
using UnityEngine.Events;


public class FarmLandModel : BaseSingleton<FarmLandModel>
{
    /// <summary>
    /// Multiplies working speed and clerk capacity in GetLevelData, and stays 1 until Init runs.
    /// </summary>
    static int prestigeTime = 1;
    static public int MAX_LEVEL = 800;

    int unlockCount;
    public UnityAction unlockChangeAction;

    readonly string[] openCash = new string[] { "10", "500", "10K", "600K", "20M", "2.4B", "48B", "960B", "19.2T",
        "383T", "768aa", "30.7ab", "1.53ac", "30.7ac", "614.ac", "12.2ae", "245ae", "4.91af", "98.3af", "1.96ag",
        "19.6ah", "19.6ai", "19.6aj", "19.6ak", "19.6al", "196am", "196an", "294ao", "589ap", "1.47ar"
    };

    readonly int[] openPickCount = new int[] {
        1, 2, 3, 5, 9, 12,15, 15, 15, 15, 16, 16, 16, 16, 16, 
        17, 17, 17, 17, 17, 17, 17, 18, 18, 18, 20, 20, 20, 20, 20
    };

    int[] bonusLevels = new int[] { 0, 10, 25, 50, 100, 200, 300, 400, 500, 600, 700, 800 };

    #region data api

    public string GetOpenCashString(int index)
    {
        return openCash[index];
    }

    public int GetOpenPick(int index)
    {
        return openPickCount[index];
    }

    public bool IsOpened(int index)
    {
        // A land counts as opened only when its stored value is exactly 1, and it defaults to
        // closed.
        return PlayerPrefs.GetInt("farm_land_opened_" + index + DataManager.Instance.GetPrefsAddString(), 0) == 1;
    }

    public void SetOpened(int index)
    {
        PlayerPrefs.SetInt("farm_land_opened_" + index + DataManager.Instance.GetPrefsAddString(), 1);
        // The increment reads the stored count through the getter, writes it back and fires
        // unlockChangeAction.
        ++UnlockCount;
    }

    public int GetLevel(int index)
    {
        return PlayerPrefs.GetInt("store_level_" + DataManager.Instance.GetPrefsAddString() + "_" + index, 0);
    }

    public void SetLevel(int index, int level)
    {
        PlayerPrefs.SetInt("store_level_" + DataManager.Instance.GetPrefsAddString() + "_" + index, level);
    }

    public BigNum GetCashSaved(int index)
    {
        return new BigNum(PlayerPrefs.GetString("store_cash_saved" + DataManager.Instance.GetPrefsAddString() + "_" + index, "0"));
    }

    public bool ChangeCashSaved(int index, BigNum count)
    {
        bool isSucceed = false;
        BigNum origin = GetCashSaved(index);
        // A negative count spends; if the stored total would fall below zero, nothing is written
        // and false is returned.
        if (origin + count >= 0)
        {
            PlayerPrefs.SetString("store_cash_saved" + DataManager.Instance.GetPrefsAddString() + "_" + index, (origin + count).GetRealString());
            isSucceed = true;
        }
        return isSucceed;
    }

    public int UnlockCount
    {
        get
        {
            // Re-read from PlayerPrefs on every get, defaulting to 1, so the cached field is never
            // the source of truth.
            unlockCount = PlayerPrefs.GetInt("farm_land_unlock_count" + DataManager.Instance.GetPrefsAddString(), 1);
            return unlockCount;
        }

        set
        {
            unlockCount = value;
            PlayerPrefs.SetInt("farm_land_unlock_count" + DataManager.Instance.GetPrefsAddString(), unlockCount);

            if (unlockChangeAction != null)
                unlockChangeAction();
        }
    }

    #endregion

    #region config api

    /// <summary>
    /// Must run before GetLevelData whenever the current building or cash type changes, or the old
    /// prestige multiplier keeps applying.
    /// </summary>
    static public void Init()
    {
        int index = DataManager.Instance.GetCurrentBuilding();
        int type = DataManager.Instance.GetCurrentCashType();
        prestigeTime = DataManager.Instance.GetBuidingPrestigeTimes(type, index);
    }

    //one item the whole progress: get minus and plus
    public BigNum GetUpgradeCash(int layer, int level)
    {
        // Levels past the table are clamped to the last row, MAX_LEVEL - 1 = 799.
        if (level > MAX_LEVEL - 1)
            level = MAX_LEVEL - 1;

        return new BigNum(DataUtil.levelData[layer, level, 0]);
    }
        
    public float GetTotalTime(int index)
    {
        int level = GetLevel(index);
        StoreLevelData data = GetLevelData(index, level);
        float totalTime = data.GetTotalTime(index).bigNumValue;
        return totalTime;
    }

    public BigNum GetTotalOutput(int index)
    {
        int level = GetLevel(index);
        StoreLevelData data = GetLevelData(index, level);
        return data.GetTotal(index);
    }

    public StoreLevelData GetLevelData(int layer, int level)
    {
        if (level > MAX_LEVEL - 1)
            level = MAX_LEVEL - 1;

        int index = DataManager.Instance.GetCurrentBuilding();
        int type = DataManager.Instance.GetCurrentCashType();

        float multi = 1;

        // Only cash type 0 gets research boosts. multi is 1 plus the building's investment
        // percentage plus the research item 5 percentage; for example, 20% and 10% give 1.3.
        if (type == 0)
        {
            int levelFreezeCost = ResearchModel.Instance.GetUpgradeItemLevel(0, 5);
            float bonus = ResearchModel.Instance.GetUpgradePercentage(0, 5, levelFreezeCost) / 100f;

            int levelGoldInvestment = ResearchModel.Instance.GetUpgradeItemLevel(0, index);
            multi = ResearchModel.Instance.GetUpgradePercentage(0, index, levelGoldInvestment) / 100f + 1 + bonus;
        }

        StoreLevelData data = new StoreLevelData();
        data.openCash = new BigNum(DataUtil.levelData[layer, level, 0]);
        data.clerkCount = new BigNum(DataUtil.levelData[layer, level, 4]);
        data.walkingSpeed = new BigNum(DataUtil.levelData[layer, level, 3]) * multi;

        // Prestige scales working speed and capacity but not walking speed.
        data.workingSpeed = new BigNum(DataUtil.levelData[layer, level, 2]) * (prestigeTime * multi);
        data.clerkCapacity = new BigNum(DataUtil.levelData[layer, level, 1]) * (prestigeTime * multi);

        // A trip is capacity / workingSpeed to work plus 4 / walkingSpeed to walk, and extraction
        // is capacity per trip times clerks. For example, capacity 10, working speed 5 and walking
        // speed 2 give 2 + 2 = 4 per trip, so 2.5 per clerk, and 7.5 for three clerks.
        BigNum workTime = data.clerkCapacity / data.workingSpeed;
        BigNum walkTime = new BigNum("4") / data.walkingSpeed;
        BigNum roundTime = workTime + walkTime;
        data.totalExtraction = (data.clerkCapacity / roundTime * data.clerkCount);

        return data;
    }

    //calculate how fast the extraction speed can upgrade, and tell how much money left
    public void GetMaxSpendCash(int layer, int start, BigNum cashLeft, out int maxStep, out BigNum maxSpendCash)
    {
        // Levels can rise to 799. Starting at 799 leaves zero levels, so the method returns at
        // once with no steps and no spend.
        int levelLeft = MAX_LEVEL - 1 - start;
        maxStep = 0;
        maxSpendCash = 0;
        if (levelLeft == 0)
            return;

        //////////////////////////////////   use min to speed up   //////////////////////////////////

        float boostMulti = StoreManagerModel.Instance.GetCostBoostEffect(layer);

        // The table entry in column 1 at the current level is used as the price of the next 100
        // levels. Buying in whole chunks while more than 100 levels remain saves summing each
        // level; from level 0 it allows at most 7 chunks, leaving 99 levels.
        if (levelLeft > 100)
        {
            do
            {
                BigNum open = new BigNum(DataUtil.levelOpenData[layer, start + maxStep, 1]);
                if (boostMulti != 1) open *= boostMulti;
                // A purchase needs the running spend to stay strictly below cashLeft; an exact
                // match is refused.
                if (open + maxSpendCash < cashLeft)
                {
                    maxSpendCash += open;
                    maxStep += 100;
                    levelLeft -= 100;
                }
                else
                    break;
            } while (levelLeft > 100);
        }

        // Column 0 prices 10 levels at once, under the same strict budget rule. For example, 99
        // levels left allow up to 9 chunks, leaving 9.
        if (levelLeft > 10)
        {
            do
            {
                BigNum open = new BigNum(DataUtil.levelOpenData[layer, start + maxStep, 0]);
                if (boostMulti != 1) open *= boostMulti;
                if (open + maxSpendCash < cashLeft)
                {
                    maxSpendCash += open;
                    maxStep += 10;
                    levelLeft -= 10;
                }
                else
                    break;
            } while (levelLeft > 10);
        }

        //////////////////////////////////   use min to speed up end   //////////////////////////////////

        int realStepParGroup = 0;
        // The remaining up to ten levels are priced one by one with GetUpgradeCash, and the first
        // one that cannot be afforded stops the count.
        for (int i = 0; i < Math.Min(levelLeft, 10); ++i)
        {
            BigNum open = GetUpgradeCash(layer, start + maxStep + i);
            if (boostMulti != 1) open *= boostMulti;
            if (open + maxSpendCash < cashLeft)
            {
                maxSpendCash += open;
                realStepParGroup = i +1;
            }
            else
                break;
        }

        maxStep += realStepParGroup;
    }

    public int GetBonusCoinsCount(int startLevel, int endlevel)
    {
        int coins = 0;

        int index = DataManager.Instance.GetCurrentPrestige();

        for (int i = 0; i < bonusLevels.Length; ++i)
        {
            // Counts milestones in the range (startLevel, endlevel], each worth 5 coins on either
            // branch. For example, going from 5 to 30 passes 10 and 25, giving 10 coins.
            if (bonusLevels[i] > startLevel && bonusLevels[i] <= endlevel)
            {
                if (index == 0)
                    coins += 5;
                else
                    coins += 5;
            }
        }

        return coins;
    }

    public int GetNextBonusLevel(int level)
    {
        int result = -1;

        for (int i = 0; i < bonusLevels.Length; ++i)
        {
            // Returns the first milestone above level, so 25 gives 50, and any level of 800 or
            // more gives -1.
            if (level < bonusLevels[i])
            {
                result = bonusLevels[i];
                break;
            }
        }

        return result;
    }

    public int GetThisBonusStartLevel(int level)
    {
        int result = -1;

        for (int i = 0; i < bonusLevels.Length; ++i)
        {
            if (level < bonusLevels[i])
            {
                // Returns the milestone just before the next one, so 25 gives 25, 30 gives 25 and
                // 0 gives 0.
                result = bonusLevels[i - 1];
                break;
            }
        }

        return result;
    }

    #endregion

}
