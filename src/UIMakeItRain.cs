using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Rain doubles the farm's output; each video adds 4 hours of it, up to 32 hours.
/// </summary>
public class UIMakeItRain : UIPanelSingleton<UIMakeItRain>
{
	public Text textTitle;
	public Text textLeftTime;

	public void OnButtonWatchTaped()
	{
		AudioManager.Instance.PlayEffect("button_taped");
		SystemPorting.OpenVideoAd(VideoResquet.double_output_by_rain);
	}

	public void VideoFinished()
	{
		VideoDoubleModelFarm.Instance.AddDoubleTime();
	}

	void Update()
	{
		int leftTime = VideoDoubleModelFarm.Instance.GetDoubleLeftTime();
		textTitle.text = MultiLanguageSolitaire.GetLanguageStringById(leftTime > 0 ? 309 : 308);
		textLeftTime.text = leftTime > 0 ? Utility.GetFullTimeSting(leftTime) : MultiLanguageSolitaire.GetLanguageStringById(310);
	}
}
