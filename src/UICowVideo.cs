/*
 * Panel advertising a x4 revenue boost for 5 minutes. The watch button only plays the tap sound.
 * DoVideoDuble closes the panel and opens the success panel with matching text. Start and Update
 * are empty.
 */
using UnityEngine;
using UnityEngine.UI;

public class UICowVideo : UIPanelSingleton<UICowVideo>
{
	public Text textRevenue;

	public Text TextDuration;

	public void OnButtonWatchTaped()
	{
		AudioManager.Instance.PlayEffect("button_taped");
	}

	public override void OnEnter()
	{
		base.OnEnter();
		textRevenue.text = MultiLanguageSolitaire.GetLanguageStringById(346) + " x4";
		TextDuration.text = MultiLanguageSolitaire.GetLanguageStringById(347) + " 5m";
	}

	public void DoVideoDuble()
	{
		// The panel is closed before the success panel opens.
		OnCloseAnimationFinshied();
		UISuccessful.title = MultiLanguageSolitaire.GetLanguageStringById(316);
		UISuccessful.content = "x4 " + MultiLanguageSolitaire.GetLanguageStringById(307) + " 5m";
		BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UISuccessful);
	}

	private void Start()
	{
	}

	private void Update()
	{
	}
}
