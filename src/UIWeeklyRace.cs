using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The weekly race after a win: the new levels passed this week. Its close runs the finish chain on.
/// </summary>
public class UIWeeklyRace : UIBasePanel
{
	public Text textLevels;

	public override void OnEnter()
	{
		base.OnEnter();
		textLevels.text = PlayerPrefs.GetInt("weekly_race_levels", 0).ToString();
	}

	public override void OnCloseAnimationFinshied()
	{
		base.OnCloseAnimationFinshied();
		if (shouldCheckPopUp)
		{
			ViewFinishController.CheckPopUp();
			shouldCheckPopUp = false;
		}
	}
}
