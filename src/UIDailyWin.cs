using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sticker card: the first win of a day earns one sticker, and the sixth opens the rewards box.
/// </summary>
public class UIDailyWin : UIBasePanel
{
	/// <summary>
	/// Set by the opener to DailyWinModel.IsFirstWin(): a win today allows a claim.
	/// </summary>
	public static bool isGetDailyWin;

	public Image[] stickers;
	public Text textContent;
	public GameObject objButtonClaim;

	public override void OnEnter()
	{
		base.OnEnter();
		RefreshContent();
	}

	public override void RefreshContent()
	{
		DailyWinModel model = DailyWinModel.Instance;
		int count = model.GetFirsrtWinCount();
		for (int i = 0; i < stickers.Length; i++)
		{
			stickers[i].enabled = count > i;
		}
		textContent.text = MultiLanguageSolitaire.GetLanguageStringById(model.IsCollectSticker() ? 212 : 201);
		objButtonClaim.SetActive(isGetDailyWin && !model.IsCollectSticker());
	}

	public void OnButtonClaimTaped()
	{
		AudioManager.Instance.PlayEffect("button_taped");
		DailyWinModel model = DailyWinModel.Instance;
		// A full card stays shown until the next claim starts a new one.
		if (model.GetFirsrtWinCount() >= model.dailyWinMaxCount)
		{
			model.ChangeFirstWinCount(-model.GetFirsrtWinCount());
		}
		model.SetDailyWineTime(TimeManager.Instance.dateTime);
		// The day's win is used up; the next day needs a new win.
		model.SetFirstWin(false);
		if (model.ChangeFirstWinCount(1))
		{
			UIRewardsOpen.panelType = UIPanelType.UIDailyWin;
			UIManager.Instance.OpenPanel(UIPanelType.UIRewardsOpen);
		}
		RefreshContent();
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
