/*
 * Offers one random booster: Random.Range(9, 12) yields 9, 10 or 11. OK grants one of it and
 * starts the match.
 */
using UnityEngine;

public class UIRetryBooster : UIBasePanel
{
	public GameItems items;
	int gameItemValue;
	public override void OnEnter ()
	{
		base.OnEnter ();
		gameItemValue = Random.Range (9, 12);
		items.SetItem ((GameItem)gameItemValue);
	}


	public void OnButtonOkTaped()
	{
		OnCloseAnimationFinshied ();
		// The booster type is the item's offset from GameItem.Booster4.
		BoosterModel.Instance.ChangeCount ((BoosterType)(gameItemValue - (int)GameItem.Booster4), 1);

		if (GameManager.openLevel != 0) {
			LevelDataManager.Instance.CurrentLevel=GameManager.openLevel;
		}
		MonoSingleton<BottomViewsManager> . Instance.ChangeView(BottomViewType.ViewSolitaireMatch);
	}
}
