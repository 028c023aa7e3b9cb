using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A reward shown by its child GameItems, with its count or, for timed unlimited use, its time.
/// </summary>
public class Rewards : MonoBehaviour
{
	public Text textCount;

	public void Init(int count, int unlimitedSeconds, GameItem item, bool flag)
	{
		GetComponentInChildren<GameItems>().SetItem(item);
		textCount.text = unlimitedSeconds > 0 ? Utility.GetOneTimeSting(unlimitedSeconds) : "x" + count;
	}
}
