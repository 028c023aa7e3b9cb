using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The bee's event: pass levels without losing a life for boosters. Pops up once a run while it lasts.
/// </summary>
public class UIUpToTheSky : UIBasePanel
{
	static bool hasShown;

	public Text textLeftTime;

	public static bool TryToShow()
	{
		if (hasShown || UpToTheSkyModel.Instance.GetLeftTime() <= 0)
		{
			return false;
		}
		hasShown = true;
		UIManager.Instance.OpenPanel(UIPanelType.UIUpToTheSky);
		return true;
	}

	void Update()
	{
		textLeftTime.text = Utility.GetWatchString(Mathf.Max(0, UpToTheSkyModel.Instance.GetLeftTime()));
	}

	public override void OnCloseAnimationFinshied()
	{
		base.OnCloseAnimationFinshied();
		if (shouldCheckPopUp)
		{
			ViewMapController.CheckPopUp();
			shouldCheckPopUp = false;
		}
	}
}
