using UnityEngine;

/// <summary>
/// Wheel of the out-of-cards panel: the free spin of the day wins 1 to 5 cards for the pile, then
/// both panels close.
/// </summary>
public class UIWinMovesWheel : UIBasePanel
{
	public void OnButtonSpinTaped()
	{
		if (WinMovesWheelModel.Instance.GetNextSpinTime() != 0)
		{
			return;
		}
		AudioManager.Instance.PlayEffect("spin");
		WinMovesWheelModel.Instance.SaveSpinTime();
		SolitaireMatch.Instance.StartCoroutine(SolitaireMatch.Instance.AddCardsToLeftCardsCoroutine(Random.Range(1, 6)));
		OnCloseAnimationFinshied();
		UIAddMoves.Instance.OnCloseAnimationFinshied();
	}
}
