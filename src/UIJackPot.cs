/*
 * Runs the jackpot panel: a drop spends a free drop or gems, greys the controls and releases the
 * pinball, and when JackpotModle's JackpotType turns End the landed bonus is paid and shown in
 * UISuccessful. JackpotModle holds the state; this panel sets JackpotType to Loading on entry,
 * Playing on a drop and Loading after the reward, and its buttons act only in the states they
 * check. A separate good button fills a progress bar toward a free drop behind a cooldown and
 * shows a generated previous winner.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class UIJackpot : UIBasePanel
{

    internal static JackpotType jackpotType;

    public UIPinball uIPinball;
    public Bonus[] Bonuses;
    public Image dropButton;
	public Text dropCount;
    public Text freeCount;
	public Text jackpotCount;
    public Image cropBtn;
    public GameObject crop;
    public GameObject free;
    public UIIconball[] uIIconballs;
    public Text goldCount;
    public Image goldButtonImg;
	public Image exitButtonImg;
    public RectTransform box;
    public RectTransform triangle;
    public Button goodBtn;
    public Text JackpotGold;
    public Image slider;
    public Text time;
    /// <summary>
    /// The stored winner icon is an index into this array.
    /// </summary>
    public UnityEngine.Sprite[] userIcons;
    public Image winnerIcon;
    public Text winnerName;
    public ParticleSystem collisionEffect;
    public ParticleSystem collisionEffect1;
    /// <summary>
    /// Runs once per component, whereas OnEnter runs on every opening. The two Yoyo tweens loop
    /// forever, swinging the decorations back and forth.
    /// </summary>
    void Start()
    {
        DataManager.Instance.actionGemsChange += ShowGemsText;
        BaseSingleton<JackpotModle>.Instance.OnChangeFreeTimes += BtnCropState;
        box.DOBlendableLocalRotateBy(new Vector3(0, 0, -1080), 5, RotateMode.Fast).SetLoops(-1, LoopType.Yoyo).SetEase(Ease.InOutFlash).Play();
        triangle.DOBlendableLocalRotateBy(new Vector3(0, 0, 180), 3, RotateMode.Fast).SetLoops(-1, LoopType.Yoyo).SetEase(Ease.InOutFlash).Play();
    }

    public override void OnEnter()
    {
        base.OnEnter();
        // Slots 0-5 get BonusType values 1-6; later slots use 5 - i % 5, so i = 6 gives 4, i = 9
        // gives 1 and i = 10 gives 5.
        for (int i = 0; i < Bonuses.Length; i++)
        {
            Bonuses[i].Init(i < 6 ? (BonusType)(i + 1) : (BonusType)(5 - i % 5));
        }
        BtnCropState();
        // If a handler remains from a previous opening, this fires it before it is replaced below;
        // EndJacpot ignores every state but End.
        BaseSingleton<JackpotModle>.Instance.JackpotType = JackpotType.Loading;
        goldCount.text = DataManager.Instance.GetGemsCount().ToString();
        uIPinball.Init();
        ShowSlider();
        // Clearing first keeps exactly one EndJacpot subscription however often the panel opens,
        // but it drops any other subscriber too.
        BaseSingleton<JackpotModle>.Instance.OnChnageJackpotType = null;
        BaseSingleton<JackpotModle>.Instance.OnChnageJackpotType += EndJacpot;
    }

    /// <summary>
    /// Playing is set before the coroutine so the drop, shop and exit buttons, which all require
    /// Loading, stop responding at once.
    /// </summary>
    public void PlayJackpot()
    {
        BaseSingleton<JackpotModle>.Instance.JackpotType = JackpotType.Playing;
        StartCoroutine(PlayGame());
    }

    /// <summary>
    /// Greys the buttons and resets every peg so its next hit plays again, then turns on the ball's
    /// physics one second later.
    /// </summary>
    IEnumerator PlayGame()
    {
        AudioManager.Instance.PlayEffect("JackpotDrop");
        goldButtonImg.color = new Color(0.7f, 0.7f, 0.7f, 1);
		exitButtonImg.color = new Color(0.7f, 0.7f, 0.7f, 1);
		dropButton.color = new Color(0.7f, 0.7f, 0.7f, 1);
        ballInit();
        uIPinball.playGameEffect.Play();
        yield return new WaitForSeconds(1);
        uIPinball.PinballState(true);
    }

    /// <summary>
    /// Acts only on End, a state this panel never sets itself, restoring the buttons and paying the
    /// bonus stored in JackpotModle.bonusType.
    /// </summary>
    public void EndJacpot()
    {
        if (BaseSingleton<JackpotModle>.Instance.JackpotType == JackpotType.End)
        {
            goldButtonImg.color = Color.white;
			exitButtonImg.color = Color.white;
			dropButton.color = Color.white;
            StartCoroutine(UseBonus(BaseSingleton<JackpotModle>.Instance.bonusType));
        }
    }

    /// <summary>
    /// Plays effects, waits two seconds, parks the ball, stores the bonus type, then grants the
    /// reward and fills UISuccessful's title, type and content before opening it.
    /// </summary>
    IEnumerator UseBonus(BonusType bonusType)
    {
        collisionEffect.Play();
        collisionEffect1.Play();
        Bonuses[5].ResetSpeed();
        yield return new WaitForSeconds(2);
        AudioManager.Instance.PlayEffect("JackpotReward");
        cropBtn.color = Color.white;
         
        uIPinball.PinballState(false);
        BaseSingleton<JackpotModle>.Instance.ChangeJackpotBonusType(bonusType);
        UISuccessful.title = MultiLanguageSolitaire.GetLanguageStringById(224);
        // Each case reads a fixed bonusCount index that is not the BonusType value: Uncommon uses
        // index 6, Unusual index 2.
        switch (bonusType)
        {
            case BonusType.Common:
                BaseSingleton<JackpotModle>.Instance.ChangeFreeCount(1);
                UISuccessful.type = UISuccessfullType.JackpotFreeCount;
                UISuccessful.content = MultiLanguageSolitaire.GetLanguageStringById(253) + " " + BaseSingleton<JackpotModle>.Instance.bonusCount[0] + " " + MultiLanguageSolitaire.GetLanguageStringById(225);
                break;
            case BonusType.Uncommon2:
                UISuccessful.type = UISuccessfullType.Sickle;
                BaseSingleton<SickleItemModel>.Instance.Count += BaseSingleton<JackpotModle>.Instance.bonusCount[1];
                UISuccessful.content = MultiLanguageSolitaire.GetLanguageStringById(253) + " " + BaseSingleton<JackpotModle>.Instance.bonusCount[1] + " " + MultiLanguageSolitaire.GetLanguageStringById(295);
                break;
            case BonusType.Uncommon:
                UISuccessful.type = UISuccessfullType.Pick;
                BaseSingleton<PickItemModel>.Instance.Count += BaseSingleton<JackpotModle>.Instance.bonusCount[6];
                UISuccessful.content = MultiLanguageSolitaire.GetLanguageStringById(253) + " " + BaseSingleton<JackpotModle>.Instance.bonusCount[6] + " " + MultiLanguageSolitaire.GetLanguageStringById(294);
                break;
            case BonusType.Unusual:
                UISuccessful.type = UISuccessfullType.Gems;
                DataManager.Instance.ChangeGemsCount(BaseSingleton<JackpotModle>.Instance.bonusCount[2]);
                UISuccessful.content = MultiLanguageSolitaire.GetLanguageStringById(253) + " " + BaseSingleton<JackpotModle>.Instance.bonusCount[2] + " " + MultiLanguageSolitaire.GetLanguageStringById(86);
                break;
            case BonusType.Rare:
                // Random.Range with ints excludes 3, so this picks one of three consecutive
                // UISuccessfullType values starting at Turnover, mapped below to the matching
                // booster.
                UISuccessful.type = (UISuccessfullType)(Random.Range(0, 3) + (int)UISuccessfullType.Turnover);
                BoosterType boosterType = BoosterType.Turnover;
                switch (UISuccessful.type)
                {
                    case UISuccessfullType.Turnover:
                        boosterType = BoosterType.Turnover;
                        break;
                    case UISuccessfullType.Add3Cards:
                        boosterType = BoosterType.Add3Cards;
                        break;
                    case UISuccessfullType.AddJoker:
                        boosterType = BoosterType.AddJoker;
                        break;
                    default:
                        break;
                }
                BaseSingleton<BoosterModel>.Instance.ChangeCount(boosterType, BaseSingleton<JackpotModle>.Instance.bonusCount[3], true);
                UISuccessful.content = MultiLanguageSolitaire.GetLanguageStringById(253) + " " + BaseSingleton<JackpotModle>.Instance.bonusCount[3] + " " + MultiLanguageSolitaire.GetLanguageStringById(227);
                break;
            case BonusType.Legendary:
                UISuccessful.type = UISuccessfullType.Wild;
                BaseSingleton<BoosterModel>.Instance.ChangeCount(BoosterType.Wild, BaseSingleton<JackpotModle>.Instance.bonusCount[4], true);
                UISuccessful.content = MultiLanguageSolitaire.GetLanguageStringById(253) + " " + BaseSingleton<JackpotModle>.Instance.bonusCount[4] + " " + MultiLanguageSolitaire.GetLanguageStringById(227);
                break;
            case BonusType.Jackpot:
                UISuccessful.type = UISuccessfullType.Gems;
                DataManager.Instance.ChangeGemsCount(BaseSingleton<JackpotModle>.Instance.bonusCount[5]);
                UISuccessful.content = MultiLanguageSolitaire.GetLanguageStringById(253) + " " + BaseSingleton<JackpotModle>.Instance.bonusCount[5] + " " + MultiLanguageSolitaire.GetLanguageStringById(86);
                break;
            default:
                break;
        }
        BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UISuccessful);
        // Back to Loading re-enables the state-checked buttons; EndJacpot fires again and ignores
        // it.
        BaseSingleton<JackpotModle>.Instance.JackpotType = JackpotType.Loading;
    }

    /// <summary>
    /// Works only in Loading. A free drop is spent before gems; without one a drop costs dropGold
    /// gems, e.g. 40 gems become 5, and with fewer than dropGold the store opens instead.
    /// </summary>
    public void ButtonDrop()
    {
        if (BaseSingleton<JackpotModle>.Instance.JackpotType == JackpotType.Loading)
        {
            AudioManager.Instance.PlayEffect("button_taped");
            if (BaseSingleton<JackpotModle>.Instance.GetFreeCount() > 0)
            {
                // The lifetime drop total is raised first and then reported with its new value.
                BaseSingleton<JackpotModle>.Instance.SetJackpotDropCount(1);
                SystemPorting.JackpotDrop(BaseSingleton<JackpotModle>.Instance.GetJackpotDropCount());
                // ChangeFreeCount raises OnChangeFreeTimes, which Start wired to BtnCropState,
                // refreshing the button.
                BaseSingleton<JackpotModle>.Instance.ChangeFreeCount(-1);
                cropBtn.color = new Color(0.7f, 0.7f, 0.7f, 1);
                PlayJackpot();
                SystemPorting.SendStatisticsToAndroid("jackpot_drop");
            }
            else if (DataManager.Instance.GetGemsCount() >= BaseSingleton<JackpotModle>.Instance.dropGold)
            {
                BaseSingleton<JackpotModle>.Instance.SetJackpotDropCount(1);
                SystemPorting.JackpotDrop(BaseSingleton<JackpotModle>.Instance.GetJackpotDropCount());
                DataManager.Instance.ChangeGemsCount(-BaseSingleton<JackpotModle>.Instance.dropGold);
                cropBtn.color = new Color(0.7f, 0.7f, 0.7f, 1);
                PlayJackpot();
                SystemPorting.SendStatisticsToAndroid("jackpot_drop");
            }
            else
            {
                BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UIStore);
            }
        }
    }

    public void OnExitButton()
    {
        if (BaseSingleton<JackpotModle>.Instance.JackpotType == JackpotType.Loading)
        {
            OnCloseButtonTaped();
        }
    }

    /// <summary>
    /// Shows the free face with the remaining count when any free drop is left, otherwise the
    /// gem-price face.
    /// </summary>
    public void BtnCropState()
    {
        crop.SetActive(BaseSingleton<JackpotModle>.Instance.GetFreeCount() <= 0);
        free.SetActive(BaseSingleton<JackpotModle>.Instance.GetFreeCount() > 0);
        freeCount.text = BaseSingleton<JackpotModle>.Instance.GetFreeCount().ToString();
        dropCount.text = BaseSingleton<JackpotModle>.Instance.dropGold.ToString();
    }

    public void ballInit()
    {
        for (int i = 0; i < uIIconballs.Length; i++)
        {
            uIIconballs[i].OnClick(false);
        }
    }

    /// <summary>
    /// Tweens the label over one second from total plus dropGold down to the total, e.g. 65 to 30
    /// after paying 35.
    /// </summary>
    public void ShowGemsText()
    {
        float count = DataManager.Instance.GetGemsCount() + BaseSingleton<JackpotModle>.Instance.dropGold;
        DOTween.To(() => { return count; }, x => { count = x; }, DataManager.Instance.GetGemsCount(), 1).Play().OnUpdate(() =>
        {
            // Integer division truncates the tweened value to a whole number: 47.63 becomes 4763 /
            // 100 = 47.
            goldCount.text = ((int)(count * 100) / 100).ToString();
        });
    }

    public void ButtonEnterGemsShop()
    {
        if (BaseSingleton<JackpotModle>.Instance.JackpotType == JackpotType.Loading)
        {
            AudioManager.Instance.PlayEffect("button_taped");
            BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UIStore);
        }
    }

    /// <summary>
    /// Works in any state but End. Each press adds one to the counter, starts a 2-5 hour cooldown
    /// (int Random.Range excludes 6) and clears the winner flag; reaching JackpotFulllGoodCount
    /// resets the counter and grants one free drop.
    /// </summary>
    public void ButtonGood()
    {
        if (BaseSingleton<JackpotModle>.Instance.JackpotType != JackpotType.End)
        {
            AudioManager.Instance.PlayEffect("button_taped");
            BaseSingleton<JackpotModle>.Instance.ChangeJackpotGoodCount(1);
            BaseSingleton<JackpotModle>.Instance.ChangeJacpotGoodTime(Random.Range(2, 6));
            BaseSingleton<JackpotModle>.Instance.ChangeInformation(false);
            if (BaseSingleton<JackpotModle>.Instance.GetJackpotGoodCount() >= BaseSingleton<JackpotModle>.Instance.JackpotFulllGoodCount)
            {
                BaseSingleton<JackpotModle>.Instance.SetJackpotGoodCount(0);
                UISuccessful.type = UISuccessfullType.JackpotFreeCount;
                BaseSingleton<JackpotModle>.Instance.ChangeFreeCount(1);
                UISuccessful.content = MultiLanguageSolitaire.GetLanguageStringById(253) + " " + 1 + " " + MultiLanguageSolitaire.GetLanguageStringById(225);
                BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UISuccessful);
            }
            // ShowSlider then finds the new cooldown and disables the button.
            ShowSlider();
        }
    }

    /// <summary>
    /// While the cooldown runs the button is greyed and disabled. After it ends, a new previous
    /// winner and time are generated once, guarded by the information flag, and the button is
    /// enabled.
    /// </summary>
    public void ShowSlider()
    {
        if (BaseSingleton<JackpotModle>.Instance.GetJackpotGoodTime() > 0)
        {
            goodBtn.gameObject.GetComponent<Image>().color = new Color(0.7f, 0.7f, 0.7f, 1);
            goodBtn.enabled = false;
        }
        else
        {
            if (!BaseSingleton<JackpotModle>.Instance.GetChangeInformation())
            {
                BaseSingleton<JackpotModle>.Instance.SetJackpotWinnerTime();
                BaseSingleton<JackpotModle>.Instance.ChangeInformation(true);
                BaseSingleton<JackpotModle>.Instance.ChangeJackpotPreviousWinner(Random.Range(0, userIcons.Length), BaseSingleton<JackpotModle>.Instance.winnerName[Random.Range(0, BaseSingleton<JackpotModle>.Instance.winnerName.Length)]);
            }
            goodBtn.gameObject.GetComponent<Image>().color = Color.white;
            goodBtn.enabled = true;
        }
        // Fill target is progress less a small offset: 3 of 5 gives 0.6 - 0.015 = 0.585, tweened
        // from the current fill over one second.
        float goodCount = (float)BaseSingleton<JackpotModle>.Instance.GetJackpotGoodCount() / BaseSingleton<JackpotModle>.Instance.JackpotFulllGoodCount - 0.015f;
        float slidercount = slider.fillAmount;
        DOTween.To(() => { return slidercount; }, x => { slidercount = x; }, goodCount, 1).Play().OnUpdate(() =>
        {
            slider.fillAmount = slidercount;
        });
        ShowWinnerInformation();
    }

    /// <summary>
    /// Generates a winner only when none was ever stored and the flag is clear, then shows the
    /// stored icon, name and time-ago text.
    /// </summary>
    public void ShowWinnerInformation()
    {
        if (BaseSingleton<JackpotModle>.Instance.GetJackpotWinnerIcon() == -1 && BaseSingleton<JackpotModle>.Instance.GetChangeInformation() == false)
        {
            BaseSingleton<JackpotModle>.Instance.ChangeJackpotPreviousWinner(Random.Range(0, userIcons.Length), BaseSingleton<JackpotModle>.Instance.winnerName[Random.Range(0, BaseSingleton<JackpotModle>.Instance.winnerName.Length)]);
            BaseSingleton<JackpotModle>.Instance.ChangeInformation(true);
        }
        // The icon index was drawn with Random.Range over userIcons.Length.
        winnerIcon.sprite = userIcons[BaseSingleton<JackpotModle>.Instance.GetJackpotWinnerIcon()];
        winnerName.text = BaseSingleton<JackpotModle>.Instance.GetJackpotWinnerName();
        time.text = BaseSingleton<JackpotModle>.Instance.GetJackpotWinnerTime();
    }
}
