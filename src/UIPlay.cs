/*
 * Pre-level panel that titles the level number and refreshes each booster item. It shows the retry
 * button instead of play only when isRetry was set, a video is ready and more than retryLavel (12)
 * levels are open. isRetry is cleared at the end of OnEnter, so it affects only the next opening.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIPlay : UIBasePanel {

	public Text textTitle;
	public BoosterItem[] boosterItems;

    public static bool isRetry = false;

    public const int retryLavel = 12;
    public GameObject bottonPlay;
    public GameObject bottonRetry;
	public override void OnEnter ()
	{
		base.OnEnter ();

        if (isRetry==true && SystemNotify.isVideoReady == true && LevelDataManager.Instance.OpenLevelsCount>retryLavel)
        {
            bottonPlay.SetActive(false);
            bottonRetry.SetActive(true);
        }
        else
        {
            bottonPlay.SetActive(true);
            bottonRetry.SetActive(false);
        }

		textTitle.text = MultiLanguageSolitaire.GetLanguageStringById (59) + " " +LevelDataManager.Instance.CurrentLevel;
		for (int i = 0; i < boosterItems.Length; i++) {
			boosterItems[i].RefreshContent();
			
		}

		isRetry = false;
	}

	public void OnButtonPlayTaped()
	{
		OnCloseAnimationFinshied ();

		SystemPorting.SendProgress (4);

		// A nonzero GameManager.openLevel overrides CurrentLevel before the match view opens.
		if(GameManager.openLevel!=0)
		{
			LevelDataManager.Instance.CurrentLevel=GameManager.openLevel;
		}

		QuestModel.Instance.NotifyQuestNewProgress (QuestType.PlayGames,1);

		MonoSingleton<BottomViewsManager>.Instance.ChangeView (BottomViewType.ViewSolitaireMatch);
	}

	public void OnButtonRetryTaped()
	{
        OnCloseAnimationFinshied();

		// The retry path only requests a video; the booster reward is handled by the video
		// request.
		SystemPorting.OpenVideoAd (VideoResquet.retry_add_booster);

	}
}
