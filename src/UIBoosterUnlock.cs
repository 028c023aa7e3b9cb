/*
 * Announces a newly unlocked booster, chosen by the static boosterType, which must be set before
 * the panel opens. OnEnter shows the booster's name and icon and marks it as shown in
 * BoosterModel. Collect grants the model's free count and closes the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIBoosterUnlock : UIBasePanel {
	public static BoosterType boosterType;
	public Text textName;
	public Transform transformGameItemsParent;
	GameItems gameItems;

	public override void OnEnter ()
	{
		base.OnEnter ();

		// Name string ids run consecutively from 343, one per booster type in enum order; the icon
		// at 211 uses the same offset from Booster4.
		textName.text = MultiLanguageSolitaire.GetLanguageStringById (343 + (int)boosterType);

		// The GameItems prefab is instantiated on the first opening only and then reused.
		if (gameItems == null) {
			GameObject goGameItems = Instantiate (Resources.Load ("GameItems")) as GameObject;
			goGameItems.transform.SetParent (transformGameItemsParent);
			goGameItems.transform.localPosition = Vector3.zero;
			goGameItems.transform.localScale = Vector3.one;
			gameItems = goGameItems.GetComponent<GameItems> ();
		}
		gameItems.SetItem ((GameItem)((int)GameItem.Booster4 + (int)boosterType));
		BoosterModel.Instance.SetNewShowed (boosterType);
	}

	public void OnButtonCollectTaped() {
		AudioManager.Instance.PlayEffect ("button_taped");
		int count = BoosterModel.Instance.GetFreeCount (boosterType);
		BoosterModel.Instance.ChangeCount (boosterType, count, true);
		Close ();
	}

	public override void OnCloseAnimationFinshied ()
	{
		base.OnCloseAnimationFinshied ();
		if (shouldCheckPopUp) {
			ViewFinishController.CheckPopUp ();
			shouldCheckPopUp = false;
		}
	}
}
