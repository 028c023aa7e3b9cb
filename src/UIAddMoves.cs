/*
 * Out-of-moves panel offering extra cards in three ways: paying gems at a rising price, watching a
 * video up to three times a day, or opening the win-moves wheel. OnEnter runs a 3-second fill
 * countdown while a sprite is swapped each second, and then reveals the end-game buttons. Ending
 * the game takes two taps, because the first tap only shows a confirmation. OnEnter subscribes
 * RefreshContent to the wheel's status event and OnExit removes it, so these calls must stay
 * paired.
 */
using DG.Tweening;
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UIAddMoves : UIPanelSingleton<UIAddMoves>
{
	public static DoubleCheckType doubleCheckType;

	public static int leftCards;

	public GameObject objEndGame;

	public GameObject objEndGameSmall;

	public GameObject objAddByVideo;

	public GameObject objCountDown;

	public Text textAddMovePrice;

	public Image imageCountDown;

	public Image imageFill;

	public Sprite[] spritesCountDown;

	private int index;

	private static int priceIndex;

	public static int addMovePrice = 90;

	public static int addMoveIncreasePrcie = 30;

	public GameObject objDoubleCheck;

	public Text textClose;

	public Text textClear;

	public Text textLoseALife;

	public Text textNextFreeSpin;

	public Button buttonWinMoves;

	/// <summary>
	/// The getter rereads PlayerPrefs on every access, so PriceIndex++ reads, adds one and writes
	/// the stored value back.
	/// </summary>
	public static int PriceIndex
	{
		get
		{
			priceIndex = PlayerPrefs.GetInt("add_moves_price_index", 0);
			return priceIndex;
		}
		set
		{
			priceIndex = value;
			PlayerPrefs.SetInt("add_moves_price_index", priceIndex);
		}
	}

	public override void OnEnter()
	{
		base.OnEnter();
		// The price is 90 plus 30 per earlier purchase; for example, an index of 2 gives 150.
		textAddMovePrice.text = string.Empty + (addMovePrice + addMoveIncreasePrcie * PriceIndex);
		objCountDown.SetActive(value: true);
		objEndGame.SetActive(value: false);
		objEndGameSmall.SetActive(value: false);
		imageFill.fillAmount = 1f;
		index = 0;
		imageCountDown.sprite = spritesCountDown[index];
		// When the fill finishes, the small end-game layout is used if a video add is still
		// allowed, and the full layout otherwise.
		imageFill.DOFillAmount(0f, 3f).OnComplete(delegate
		{
			if (GetTodayAddByVideoTimes() < 3 && SystemNotify.isVideoReady)
			{
				objEndGameSmall.SetActive(value: true);
			}
			else
			{
				objEndGame.SetActive(value: true);
			}
			objCountDown.SetActive(value: false);
		});
		// The first swap happens after 1 second; ChangeCountDownImage stops changing the sprite
		// once the index passes the array's end.
		InvokeRepeating("ChangeCountDownImage", 1f, 1f);
		if (GetTodayAddByVideoTimes() < 3 && SystemNotify.isVideoReady)
		{
			objAddByVideo.SetActive(value: true);
		}
		else
		{
			objAddByVideo.SetActive(value: false);
		}
		objDoubleCheck.SetActive(value: false);
		RefreshContent();
		// Delegate.Remove in OnExit matches a new UnityAction with the same target and method, so
		// it removes this subscription.
		WinMovesWheelModel.actioStatusChanged = (UnityAction)Delegate.Combine(WinMovesWheelModel.actioStatusChanged, new UnityAction(RefreshContent));
	}

	private void ChangeCountDownImage()
	{
		index++;
		if (index < spritesCountDown.Length)
		{
			imageCountDown.sprite = spritesCountDown[index];
			imageCountDown.SetNativeSize();
		}
	}

	public override void OnExit()
	{
		base.OnExit();
		CancelInvoke("ChangeCountDownImage");
		WinMovesWheelModel.actioStatusChanged = (UnityAction)Delegate.Remove(WinMovesWheelModel.actioStatusChanged, new UnityAction(RefreshContent));
	}

	public void DelayJump()
	{
		UIGameEnd.type = 2;
		BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UIGameEnd);
		SystemPorting.FailedLevel(BaseSingleton<LevelDataManager>.Instance.CurrentLevel);
	}

	/// <summary>
	/// The second tap, made while the confirmation is visible, costs a life, shows the break-heart
	/// panel and opens the game-end panel 1.9 seconds later.
	/// </summary>
	public void OnButtonEndGameTaped()
	{
		if (objDoubleCheck.activeSelf)
		{
			AudioManager.Instance.PlayEffect("button_taped");
			OnCloseAnimationFinshied();
			LivesModel.Instance.SubtracALife();
			Invoke("DelayJump", 1.9f);
			BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UIBreakHeart);
			objDoubleCheck.SetActive(value: false);
			return;
		}
		objDoubleCheck.SetActive(value: true);
		// The confirmation text depends on doubleCheckType; the left-cards message shows leftCards
		// in red between two localized strings.
		switch (doubleCheckType)
		{
		case DoubleCheckType.LoseALife:
			textLoseALife.gameObject.SetActive(value: true);
			textClose.gameObject.SetActive(value: false);
			textClear.gameObject.SetActive(value: false);
			break;
		case DoubleCheckType.LeftFewCards:
			textLoseALife.gameObject.SetActive(value: false);
			textClose.gameObject.SetActive(value: true);
			textClear.gameObject.SetActive(value: true);
			textClear.text = MultiLanguageSolitaire.GetLanguageStringById(376) + " <color=#FF0000>" + leftCards + "</color> " + MultiLanguageSolitaire.GetLanguageStringById(377);
			break;
		default:
			break;
		}
	}

	public override void RefreshContent()
	{
		base.RefreshContent();
		if (BaseSingleton<WinMovesWheelModel>.Instance.IsValid())
		{
			int nextSpinTime = BaseSingleton<WinMovesWheelModel>.Instance.GetNextSpinTime();
			Debug.Log(nextSpinTime);
			// The countdown text appears only while a wait is pending, and the wheel button stays
			// usable whenever the model reports valid.
			if (nextSpinTime > 0)
			{
				textNextFreeSpin.enabled = true;
				textNextFreeSpin.text = Utility.GetWatchString(nextSpinTime) + " " + MultiLanguageSolitaire.GetLanguageStringById(115);
			}
			else
			{
				textNextFreeSpin.enabled = false;
			}
			buttonWinMoves.interactable = true;
		}
		else
		{
			buttonWinMoves.interactable = false;
			textNextFreeSpin.enabled = false;
		}
	}

	public void OnButtonAddMovesTaped()
	{
		AudioManager.Instance.PlayEffect("button_taped");
		// The price is parsed back from the displayed text, and the cards are added and the price
		// raised only when the gem change returns true.
		if (DataManager.Instance.ChangeGemsCount(-int.Parse(textAddMovePrice.text)))
		{
			SystemPorting.SendStatisticsToAndroid("buy_booster_1Add5Cards");
			PriceIndex++;
			MonoSingleton<SolitaireMatch>.Instance.StartCoroutine(MonoSingleton<SolitaireMatch>.Instance.AddCardsToLeftCardsCoroutine(5));
			OnCloseAnimationFinshied();
		}
	}

	public void OnButtonWatchTaped()
	{
		AudioManager.Instance.PlayEffect("button_taped");
		SystemPorting.OpenVideoAd(VideoResquet.watch_add_3cards);
	}

	public void OnButtonWinCardsTaped()
	{
		AudioManager.Instance.PlayEffect("button_taped");
		BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UIWinMovesWheel);
	}

	public void Add3CardsAndClose()
	{
		MonoSingleton<SolitaireMatch>.Instance.StartCoroutine(MonoSingleton<SolitaireMatch>.Instance.AddCardsToLeftCardsCoroutine(3));
		// The video add counts toward the limit of three per day that OnEnter checks.
		AddTodayAddByVideoTimes();
		OnCloseAnimationFinshied();
	}

	/// <summary>
	/// The key joins the year and the day of the year, so the count starts again from 0 on each new
	/// local day.
	/// </summary>
	private int GetTodayAddByVideoTimes()
	{
		System.DateTime dateTime = System.DateTime.Now;
		return PlayerPrefs.GetInt("add_by_video" + dateTime.Year + dateTime.DayOfYear, 0);
	}

	private void AddTodayAddByVideoTimes()
	{
		System.DateTime dateTime = System.DateTime.Now;
		PlayerPrefs.SetInt("add_by_video" + dateTime.Year + dateTime.DayOfYear, GetTodayAddByVideoTimes() + 1);
	}
}
