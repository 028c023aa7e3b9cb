using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Seeds the farm made while the player was away; collect them, or double them with a video.
/// </summary>
public class UIIdleSeeds : UIPanelSingleton<UIIdleSeeds>
{
	public static BigNum idleSeeds = 0;
	public static int totolSeconds;

	public Text textSeeds;
	public Text textTime;

	public override void OnEnter()
	{
		base.OnEnter();
		textSeeds.text = idleSeeds.GetStringForShow();
		textTime.text = Utility.GetFullTimeSting(totolSeconds);
	}

	public void OnButtonCollectTaped()
	{
		AudioManager.Instance.PlayEffect("button_taped");
		Collect(1);
	}

	public void OnButtonWatchTaped()
	{
		AudioManager.Instance.PlayEffect("button_taped");
		SystemPorting.OpenVideoAd(VideoResquet.double_idle_cash);
	}

	public void VideoFinished()
	{
		Collect(2);
	}

	// The amount is cleared once paid, so a second tap while closing adds nothing.
	void Collect(float times)
	{
		DataManager.Instance.ChangeCash(DataManager.Instance.GetCurrentCashType(), idleSeeds * times);
		idleSeeds = 0;
		Close();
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
