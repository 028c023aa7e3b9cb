/*
 * Tracks a one-time coin subscription in PlayerPrefs keys that share dataPrefix, and switches the
 * panel between a not-bought view and a bought view. The bought view shows the coins still to come
 * and a 24-hour collect countdown. NotifyUserBought sets the bought flag, stamps the collect time
 * and grants firstCoins. Each collect stamps the time again, adds one to the collect count and
 * grants dailyCoins. After the thirtieth collect, both the flag and the count are reset. Update
 * refreshes every frame while the object is active, so the countdown text keeps ticking.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class PremiumDelibery : MonoSingleton<PremiumDelibery>
{
	public GameObject objNotBuy;

	public GameObject objHaveBuy;

	public Text textLeftCoins;

	public Text textLeftTime;

	public Button buttonCollect;

	public Text textCollect;

	public static UIPanelType uiPanel;

	public static int firstCoins = 1000;

	public static int dailyCoins = 300;

	public static string dataPrefix = "p_delibery_";

	private void Start()
	{
		RefreshContent();
	}

	private void Update()
	{
		if (base.gameObject.activeSelf)
		{
			RefreshContent();
		}
	}

	public void RefreshContent()
	{
		if (HasBought())
		{
			objNotBuy.SetActive(value: false);
			objHaveBuy.SetActive(value: true);
			// Remaining coins are dailyCoins times the collects still left out of 30, followed by
			// a localized suffix; for example, after 4 collects this gives 9000 - 1200 = 7800.
			textLeftCoins.text = dailyCoins * 30 - GetCollectTimes() * dailyCoins + MultiLanguageSolitaire.GetLanguageStringById(13);
			// 86400 seconds is 24 hours since the last stamped collect, which is also the purchase
			// time for the first collect.
			if (GetCollectPassedTime() >= 86400f)
			{
				textCollect.gameObject.SetActive(value: true);
				textLeftTime.gameObject.SetActive(value: false);
				buttonCollect.interactable = true;
			}
			else
			{
				textCollect.gameObject.SetActive(value: false);
				textLeftTime.gameObject.SetActive(value: true);
				buttonCollect.interactable = false;
				textLeftTime.text = Utility.GetFullTimeSting(86400f - GetCollectPassedTime());
			}
		}
		else
		{
			objNotBuy.SetActive(value: true);
			objHaveBuy.SetActive(value: false);
		}
	}

	public bool HasBought()
	{
		return PlayerPrefs.GetInt(dataPrefix + "collect_bought", 0) == 1;
	}

	public static void SetBought()
	{
		PlayerPrefs.SetInt(dataPrefix + "collect_bought", 1);
	}

	public void OnButtonCollectTaped()
	{
		// The count is read before it is incremented, so a value of 29 here means this tap is the
		// thirtieth collect.
		int collectTimes = GetCollectTimes();
		AudioManager.Instance.PlayEffect("button_taped");
		SetCollectTime();
		PlayerPrefs.SetInt(dataPrefix + "collect_times", GetCollectTimes() + 1);
		UISuccessful.title = MultiLanguageSolitaire.GetLanguageStringById(316);
		UISuccessful.content = dailyCoins + " " + MultiLanguageSolitaire.GetLanguageStringById(19);
		BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UISuccessful);
		DataManager.Instance.ChangeCoinsCount(dailyCoins);
		// Clearing the flag and the count sends the panel back to the not-bought view on the next
		// refresh.
		if (collectTimes >= 29)
		{
			PlayerPrefs.SetInt(dataPrefix + "collect_bought", 0);
			PlayerPrefs.SetInt(dataPrefix + "collect_times", 0);
		}
	}

	public void OnButtonDetailTaped()
	{
		if (!HasBought())
		{
			AudioManager.Instance.PlayEffect("button_taped");
			BaseSingleton<UIManager>.Instance.OpenPanel(uiPanel);
		}
	}

	public int GetCollectTimes()
	{
		return PlayerPrefs.GetInt(dataPrefix + "collect_times", 0);
	}

	public static void SetCollectTime()
	{
		// Ticks are stored as a string because a long does not fit PlayerPrefs' int storage.
		PlayerPrefs.SetString(dataPrefix + "collect_time", TimeManager.Instance.dateTime.Ticks.ToString());
	}

	public float GetCollectPassedTime()
	{
		float passedSeconds = 0f;
		// A missing key parses as 0 and yields 0 seconds passed, and so does a stored time that is
		// not earlier than the current time.
		long savedTicks = long.Parse(PlayerPrefs.GetString(dataPrefix + "collect_time", "0"));
		if (savedTicks > 0)
		{
			System.DateTime dateTime = new System.DateTime(savedTicks);
			System.TimeSpan collectSpan = new System.TimeSpan(dateTime.Ticks);
			System.TimeSpan nowSpan = new System.TimeSpan(TimeManager.Instance.dateTime.Ticks);
			if (nowSpan > collectSpan)
			{
				passedSeconds = (float)nowSpan.Subtract(collectSpan).TotalSeconds;
			}
		}
		return passedSeconds;
	}

	public static void NotifyUserBought()
	{
		SetBought();
		// Stamping at purchase means the first daily collect opens 24 hours later.
		SetCollectTime();
		UISuccessful.title = MultiLanguageSolitaire.GetLanguageStringById(316);
		UISuccessful.content = firstCoins + " " + MultiLanguageSolitaire.GetLanguageStringById(19);
		BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UISuccessful);
		DataManager.Instance.ChangeCoinsCount(firstCoins);
	}
}
