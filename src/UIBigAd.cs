/*
 * Full-screen ad panel. TryToShow decides whether to open it through UIManager and stores in a
 * static flag whether OnEnter should show the exit and cancel buttons. OnEnter reads that flag and
 * takes the ad image from BigAd. The download button opens the store through BigAd, and the exit
 * button quits the application.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIBigAd : UIBasePanel {
	public static bool isShowExitButton = false;
	public Button buttonExit;
	public Button buttonCancel;
	public Image imageAd;

	public static bool TryToShow(bool isShowExit) {
		bool shown = false;
		isShowExitButton = isShowExit;
		if (BigAd.Instance.hasBigAdLoaded) {
			if (isShowExit) {
				if (LevelDataManager.Instance.OpenLevelsCount > 5) {
					UIManager.Instance.OpenPanel (UIPanelType.UIBigAd);
					shown = true;
				}
			} else if (LevelDataManager.Instance.OpenLevelsCount > 7 && ViewMapController.EnterMapTimes % 3 == 2) {
				UIManager.Instance.OpenPanel (UIPanelType.UIBigAd);
				shown = true;
			}
		}
		return shown;
	}

	public override void OnEnter ()
	{
		base.OnEnter ();
		if (isShowExitButton) {
			buttonExit.gameObject.SetActive (true);
			buttonCancel.gameObject.SetActive (true);
		} else {
			buttonExit.gameObject.SetActive (false);
			buttonCancel.gameObject.SetActive (false);
		}
		imageAd.sprite = BigAd.Instance.GetAdSprite ();
	}

	public void OnButtonDownloadTaped() {
		AudioManager.Instance.PlayEffect ("button_taped");
		BigAd.Instance.OpenMarket ();
	}

	public void OnButtonExitTaped() {
		AudioManager.Instance.PlayEffect ("button_taped");
		Application.Quit ();
	}

	public override void OnCloseAnimationFinshied ()
	{
		base.OnCloseAnimationFinshied ();
		// The flag is cleared after one check, so a later close does not rerun CheckPopUp unless a
		// caller sets the flag again.
		if (shouldCheckPopUp) {
			ViewMapController.CheckPopUp ();
			shouldCheckPopUp = false;
		}
	}
}
