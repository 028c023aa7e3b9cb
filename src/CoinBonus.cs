using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Streak of matches made without drawing from the pile: a match adds one, its undo takes one back
/// and a draw ends the streak.
/// </summary>
public class CoinBonus : MonoBehaviour
{
	public Text textCombo;

	int combo;

	public void AddCombo()
	{
		SetCombo(combo + 1);
	}

	public void SubtractCombo()
	{
		SetCombo(Mathf.Max(0, combo - 1));
	}

	public void ClearCombo()
	{
		SetCombo(0);
	}

	void SetCombo(int count)
	{
		combo = count;
		textCombo.text = "x" + combo;
		textCombo.gameObject.SetActive(combo > 1);
	}
}
