/*
 * One-time reward panel. IsValid allows it once 33 levels are open, or in test mode, while the
 * "boooster_rate" pref is 0. OnEnter sets that pref to 1 and grants three AddJoker boosters, after
 * which IsValid returns false while the pref stays 1.
 */
using UnityEngine;

public class UIBoosterReceived : UIBasePanel {
	
	public static bool IsValid() {
		bool valid = false;
		if (LevelDataManager.Instance.OpenLevelsCount >= 33 && PlayerPrefs.GetInt ("boooster_rate", 0) == 0) {
			valid = true;
		}
		if (GameManager.isTestMode && PlayerPrefs.GetInt ("boooster_rate", 0) == 0) {
			valid = true;
		}
		return valid;
	}

	public override void OnEnter ()
	{
		base.OnEnter ();
		PlayerPrefs.SetInt ("boooster_rate", 1);
		BoosterModel.Instance.ChangeCount (BoosterType.AddJoker, 3, true);
	}

	public void OnButtonRateTaped() {
		OnCloseButtonTaped ();
		SystemPorting.SendMesseageToAndroid (30);
	}

	public override void OnCloseAnimationFinshied ()
	{
		base.OnCloseAnimationFinshied ();
		if (shouldCheckPopUp) {
			ViewMapController.CheckPopUp ();
			shouldCheckPopUp = false;
		}
	}
}
