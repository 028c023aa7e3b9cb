/*
 * Lives shop panel. While enabled it refreshes every second to show either the unlimited-lives
 * countdown, a full-lives notice or the time to the next life. Purchases spend gems from the
 * prices table and apply only when DataManager.ChangeGemsCount reports success; each success opens
 * UISuccessful. If the panel was opened on the way into a level, closing it with lives available
 * opens the play panel for that level.
 */
using UnityEngine;
using UnityEngine.UI;

public class UILives : UIPanelSingleton<UILives> {

    /// <summary>
    /// A value of -1 or less means no level is waiting. When positive, it is used and reset to -1
    /// in OnCloseAnimationFinshied.
    /// </summary>
    public static int openPlayLevel = -1;
	/// <summary>
	/// Gem prices by index: 0 refill, 1 extra max life, 2 unlimited lives for 24 hours.
	/// </summary>
	public static int[] prices = new int[]{99,199,299};

	public Text textTimeLeft;
	public Text textRefillPrice;
	public Text textMaxAddPrice;
	public Text textUnlimitedPrice;

	public Button buttonWatch;
	public Button buttonRefill;
	public Button buttonMax;

	public Text textLeftBonusLives;
	public Button buttonUseBonus;

	LivesModel model;
	public override void OnEnter()
	{
		base.OnEnter();

		model = LivesModel.Instance;

		RefreshContent ();
	}
	
	public override void RefreshContent ()
	{
		base.RefreshContent ();
		textRefillPrice.text = "" + prices[0];
		textMaxAddPrice.text = "" + prices[1];
		textUnlimitedPrice.text = "" + prices [2];

		//全部可以点击;
		buttonWatch.interactable = true;
		buttonRefill.interactable = true;

		//无限生命值剩余时间;
		int leftTime = model.GetUnlimitedLeftTime ();

		// The max-lives button stays disabled once MaxLives has reached maxLivesLimited.
		if (model.MaxLives == model.maxLivesLimited) {
			buttonMax.interactable = false;
		} else {
			buttonMax.interactable = true;
		}

		// Unlimited time takes priority over full lives. Otherwise the countdown is 1800 −
		// passedSeconds, e.g. 300 seconds passed shows 1500 seconds left.
		if (leftTime > 0) {
            textTimeLeft.text = MultiLanguageSolitaire.GetLanguageStringById(50) + " " + Utility.GetFullTimeSting(leftTime);
			//这里有一个无限生命值剩余的时间的显示方式：
            buttonWatch.interactable = false;
            buttonRefill.interactable = false;
		} else if (model.MaxLives == model.CurrentLives) {
            textTimeLeft.text = MultiLanguageSolitaire.GetLanguageStringById(51);
            
            buttonWatch.interactable = false;
            buttonRefill.interactable = false;
		} else {
            textTimeLeft.text = MultiLanguageSolitaire.GetLanguageStringById(49) + " " + Utility.GetTimeShortSting(1800 - model.passedSeconds);
		}

		// Stored bonus lives can be used only when some remain and lives aren't already full.
		if (LivesModel.Instance.RewardLivesCount > 0 && model.CurrentLives < model.MaxLives) {
			buttonUseBonus.interactable=true;
		}
		else {
			buttonUseBonus.interactable=false;
		}

        textLeftBonusLives.text = LivesModel.Instance.RewardLivesCount + " " + MultiLanguageSolitaire.GetLanguageStringById(13);

	}

	public void OnButtonUseBonusTaped()
	{
		// The count is checked and decremented before the life is added, so a tap with no bonus
		// left does nothing.
		if (model.RewardLivesCount > 0) {
			model.RewardLivesCount--;
			AudioManager.Instance.PlayEffect ("button_taped");
			model.AddLives (1);

			//显示获得一个免费选项,后面弹窗;
            UISuccessful.title = MultiLanguageSolitaire.GetLanguageStringById(82);
			UISuccessful.type = UISuccessfullType.Lives;
            UISuccessful.content = MultiLanguageSolitaire.GetLanguageStringById(253) +" "+ MultiLanguageSolitaire.GetLanguageStringById(25);
			BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UISuccessful);

			RefreshContent();
		}
	}
	
	public void OnButtonWatchTaped()
	{
		AudioManager.Instance.PlayEffect ("button_taped");
		SystemPorting.OpenVideoAd(VideoResquet.get_one_life);
	}

	/// <summary>
	/// Video callback that adds one life and shows the success popup; it doesn't refresh the panel
	/// itself, but the one-second timer does.
	/// </summary>
	public void VideoFinishedGetOneLife()
	{
		model.AddLives (1);

		//显示获得一个免费选项,后面弹窗;
        UISuccessful.title = MultiLanguageSolitaire.GetLanguageStringById(82);
		UISuccessful.type = UISuccessfullType.Lives;
        UISuccessful.content = MultiLanguageSolitaire.GetLanguageStringById(253) + " " + MultiLanguageSolitaire.GetLanguageStringById(25);
		BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UISuccessful);
	}
	
	public void OnButtonBuyRefillTaped()
	{
		AudioManager.Instance.PlayEffect ("button_taped");
		
		// A true result means the 99 gems were deducted. Adding MaxLives lives then refills the
		// bar from any level.
		if (DataManager.Instance.ChangeGemsCount (-prices [0]) == true) {
			
			model.AddLives (model.MaxLives);
			RefreshContent();
			
			//显示获得一个免费选项,后面弹窗;
            UISuccessful.title = MultiLanguageSolitaire.GetLanguageStringById(82);
            UISuccessful.type = UISuccessfullType.Lives;
            UISuccessful.content = MultiLanguageSolitaire.GetLanguageStringById(254);
			BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UISuccessful);
		}
		
	}
	
	public void OnButtonBuyMaxAddTaped()
	{
		AudioManager.Instance.PlayEffect ("button_taped");
		
		if (DataManager.Instance.ChangeGemsCount (-prices [1]) == true) {
			model.AddMaxLives ();
			RefreshContent();
			
			//显示获得一个免费选项,后面弹窗;
            UISuccessful.title = MultiLanguageSolitaire.GetLanguageStringById(82);
            UISuccessful.type = UISuccessfullType.Lives;
            UISuccessful.content = MultiLanguageSolitaire.GetLanguageStringById(28);
			BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UISuccessful);
		}
		
	}
	
	public void OnButtonBuyUnlimitedTaped()
	{
		AudioManager.Instance.PlayEffect ("button_taped");
		
		if (DataManager.Instance.ChangeGemsCount (-prices [2]) == true) {
			// 24 × 3600 = 86400 seconds of unlimited lives.
			model.AddUnlimitedLivesTime (24*3600);
			RefreshContent();
			
			//显示获得一个免费选项,后面弹窗;
            UISuccessful.title = MultiLanguageSolitaire.GetLanguageStringById(82);
            UISuccessful.type = UISuccessfullType.Lives;
            UISuccessful.content = MultiLanguageSolitaire.GetLanguageStringById(30);
			BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UISuccessful);
		}
	}
	
	void TimeOneSecondPassed()
	{
		RefreshContent ();
	}
	
	void OnEnable()
	{
		// The first refresh comes 1 s after enabling. It is paired with CancelInvoke in OnDisable,
		// so a hidden panel stops refreshing.
		InvokeRepeating ("TimeOneSecondPassed", 1f, 1f);
	}
	void OnDisable()
	{
		CancelInvoke ("TimeOneSecondPassed");
	}


    public override void OnCloseAnimationFinshied()
    {
        base.OnCloseAnimationFinshied();

        // The pending level opens only if a life is available; otherwise openPlayLevel stays set.
        if (openPlayLevel > 0 && model.CurrentLives>0)
        {
            LevelDataManager.Instance.CurrentLevel = openPlayLevel;

            BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UIPlay);

            openPlayLevel = -1;
        }
    }
}
