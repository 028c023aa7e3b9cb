/*
 * Settings panel that redraws sound and music state, language flag, user name, promo ad and
 * new-avatar tip. It subscribes RefreshContent to language changes, so a change in UILanguage
 * redraws it. Exit behaviour depends on the static currentType. Name input is cut to 18
 * characters.
 */
using UnityEngine;
using UnityEngine.UI;

public class UISetting : UIBasePanel
{
	/// <summary>
	/// Set to the view the panel was opened from; OnButtonExitTadped branches on it.
	/// </summary>
	public static BottomViewType currentType;

	public Sprite[] languageSprites;

	public Image languageImage;
	
	public GameObject soundOn;
	public GameObject soundOff;
	
	public GameObject musicOn;
	public GameObject musicOff;


	public GameObject leftAd;
	public Image leftAdImage;

	public Text textTips;

    public GameObject[] backButtons;

	public Text textUserName;

    public InputField inputField;
	public GameObject objNameInput;

	public GameObject objNewAvatarTip;

	int adIndex = 0;

	public override void OnEnter ()
	{
		base.OnEnter ();
		
		RefreshContent ();

		objNameInput.SetActive (false);
		
		Language.languageChangeAction += RefreshContent;
	}

	public override void RefreshContent ()
	{
		textTips.text = "" + AdManager.moreGameCount;

		leftAd.SetActive (AdManager.Instance.isLeftLoaded);
		if (AdManager.Instance.isLeftLoaded) {
			// The modulo keeps adIndex inside the sprite list.
			leftAdImage.sprite = AdManager.Instance.leftAdSprite [adIndex % AdManager.Instance.leftAdSprite.Count];
		}

		// Uses the same id-minus-one mapping as the UILanguage toggles.
		languageImage.sprite = languageSprites [Language.currentLanguage - 1];

		if (AudioManager.Instance.IsSoundOn()) {
			soundOn.SetActive(true);
			soundOff.SetActive(false);
			
		}
		else {
			soundOn.SetActive(false);
			soundOff.SetActive(true);
		}
		
		
		if (AudioManager.Instance.IsMusicOn()) {
			musicOn.SetActive(true);
			musicOff.SetActive(false);
			
		}
		else {
			musicOn.SetActive(false);
			musicOff.SetActive(true);
		}

		// An empty name shows the localized default string instead.
		if(UserLevelModel.Instance.Name.Length>0)
		{
			textUserName.text=UserLevelModel.Instance.Name;
		}
		else
		{
			textUserName.text = MultiLanguageSolitaire.GetLanguageStringById(88);
		}

		// The tip shows while the stored level is below the current user level.
		// OnButtonEditAvatarTaped stores the current level, which hides it.
		if (PlayerPrefs.GetInt ("avatar_level_tips", 0) < UserLevelModel.Instance.level) {
			objNewAvatarTip.SetActive(true);
		}
		else
		{
			objNewAvatarTip.SetActive(false);
		}
	}

	public void OnButtonSoundTadped()
	{
		// The setting is flipped before the tap sound plays, and the icons are then set from the
		// new state.
		AudioManager.Instance.SetSound (!AudioManager.Instance.IsSoundOn ());
		AudioManager.Instance.PlayEffect ("button_taped");
		if (AudioManager.Instance.IsSoundOn ()) {
			soundOn.SetActive(true);
			soundOff.SetActive(false);
			
		}
		else {
			soundOn.SetActive(false);
			soundOff.SetActive(true);
		}
	}
	
	public void OnButtonMusicTadped()
	{
		AudioManager.Instance.SetMusic (!AudioManager.Instance.IsMusicOn ());
		AudioManager.Instance.PlayEffect ("button_taped");
		if (AudioManager.Instance.IsMusicOn ()) {
			musicOn.SetActive(true);
			musicOff.SetActive(false);
		}
		else {
			musicOn.SetActive(false);
			musicOff.SetActive(true);
		}
	}

    public void OnButtonLanguageTadped()
    {
        AudioManager.Instance.PlayEffect("button_taped");
        BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UILanguage);
    }

	public void OnButtonRemoveAdsTadped()
	{
		AudioManager.Instance.PlayEffect ("button_taped");
	}
	
	public void OnButtonRateUsTadped()
	{
		AudioManager.Instance.PlayEffect ("button_taped");
		
		BaseSingleton<UIManager>.Instance.OpenPanel (UIPanelType.UIRateUs);
	}
	
	public void OnButtonMoreGamesTadped()
	{
		AudioManager.Instance.PlayEffect ("button_taped");
		// With no counted games, the panel is skipped and a message is sent to Android instead.
		if (AdManager.moreGameCount > 0) {
			BaseSingleton<UIManager>.Instance.OpenPanel (UIPanelType.UIMoreGames);
		} else {
			
			SystemPorting.SendMesseageToAndroid(7);
		}
	}
	
	public void OnButtonPlayGameTadped()
	{
		AudioManager.Instance.PlayEffect ("button_taped");
        
        int count= AdManager.Instance.leftAdSprite.Count;
		// The left ad shows only once loaded, so the count is above 0; each sprite has its URL.
		Application.OpenURL (AdManager.Instance.leftAdUrl[adIndex % count]);
		
	}
	
	public void OnButtonHelpTadped()
	{
		AudioManager.Instance.PlayEffect ("button_taped");

		BaseSingleton<UIManager>.Instance.OpenPanel (UIPanelType.UIHelp);
	}
	
	public void OnButtonShareTadped()
	{
		AudioManager.Instance.PlayEffect ("button_taped");
		SystemPorting.SendMesseageToAndroid (1);
	}
	
	public void OnButtonExitTadped()
	{
		AudioManager.Instance.PlayEffect ("button_taped");

		// Menu shows a big ad or quits the app. Map views show a big ad or send message 2. The
		// match view asks for quit confirmation. Other views do nothing.
		switch (currentType) {
		case BottomViewType . ViewMenu:
			OnCloseAnimationFinshied();
			// False means no ad was shown, so the app quits directly.
			if(UIBigAd.TryToShow(true)==false)
			{
				Application.Quit();
			}
			break;
		case BottomViewType . ViewMap:
		case BottomViewType . ViewMapFarm:
			OnCloseAnimationFinshied();

			if(UIBigAd.TryToShow(true)==false)
			{
				SystemPorting.SendMesseageToAndroid(2);
			}
			break;
		case BottomViewType . ViewSolitaireMatch:
			//根据是否通关来选择返回内容；
			OnCloseAnimationFinshied();

			BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UIQuitLevel);
			break;
		default:
			break;
		}
	}

	//打开昵称输入窗口;
	public void OnButtonEditName()
	{
		AudioManager.Instance.PlayEffect ("button_taped");

		objNameInput.SetActive (true);

	}


    public void OnButtonEditAvatarTaped()
    {
        AudioManager.Instance.PlayEffect("button_taped");

        BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UIAvatar);

        PlayerPrefs.SetInt("avatar_level_tips", UserLevelModel.Instance.level);

    }
	//监听玩家输入的名称;
	public void OnInputEnd()
	{
		// Names over 18 characters keep their first 18, e.g. 25 characters become 18. Empty input
		// leaves the stored name unchanged.
		inputField.contentType = InputField.ContentType.Standard;
		//限制最大字符个数;
		if (inputField.text.Length > 18) {
			inputField.text = inputField.text.Substring(0,18);
		}



		if(inputField.text.Length>0)
		{
			UserLevelModel.Instance.Name=inputField.text;
		}
		
		objNameInput.SetActive(false);

		RefreshContent ();
	}
}
