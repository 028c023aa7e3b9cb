/*
 * Stores the upgrade step mode in PlayerPrefs under "farm_upgrade_steps". ChangeSteps moves to the
 * next mode, wraps back to Upgrade1 after UpgradeMax and then raises actionStepsChanged; setting
 * Steps directly raises no event.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class UpgradeTimesModel : BaseSingleton<UpgradeTimesModel>
{
    #region init
    #endregion 

    #region event
    public UnityAction actionStepsChanged;
    #endregion

    #region data
    private UpgradeSteps steps;

    #endregion
    #region I/O
    public UpgradeSteps Steps
    {
        get
        {
            steps = (UpgradeSteps)PlayerPrefs.GetInt("farm_upgrade_steps", 0);
            return steps;
        }
        set
        {
            steps = value;
            PlayerPrefs.SetInt("farm_upgrade_steps", (int)steps);
        }
    }
    #endregion

    #region logic


    public void ChangeSteps()
    {
        // The wrap compares underlying enum values, so stepping from UpgradeMax overshoots and
        // resets to Upgrade1.
        Steps = (UpgradeSteps)((int)Steps + 1);
        if (Steps > UpgradeSteps.UpgradeMax)
        {
            Steps = UpgradeSteps.Upgrade1;
        }
        if (actionStepsChanged != null)
        {
            actionStepsChanged();
        }
    }

    #endregion
}
