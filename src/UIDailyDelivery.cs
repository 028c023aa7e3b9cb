/// <summary>
/// Panel whose buy button only plays the tap sound.
/// </summary>
public class UIDailyDelivery : UIPanelSingleton<UIDailyDelivery>
{
	public void OnButtonBuyTaped()
	{
		AudioManager.Instance.PlayEffect("button_taped");
	}
}
