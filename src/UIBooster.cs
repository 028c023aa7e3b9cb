/*
 * Booster shop and inventory panel backed by BoosterDataManager. RefreshContent rebuilds the whole
 * view: prices, the free first 2x purchase, an inventory of eight booster types by seven durations
 * plus four cash items, cash values derived from IdleCash, and the list of active-booster items
 * kept in step with instantiated prefabs. Use buttons address the inventory as type times 7 plus
 * duration, or as 101 to 104 for cash items. Buy buttons map indices 0 to 7 to fixed products.
 * Every change ends with RefreshContent, and using a timed booster also raises
 * actionBoosterChanged, which OnDestroy clears.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UIBooster : UIBasePanel
{
	public Text[] textCost;

	public GameObject[] gameObjectsRotateLight;

	public GameObject gameObjectInventory;

	public GameObject[] inventoryBoosterItems;

	public Text[] textInventoryLeft;

	public GameObject[] inventoryCashItems;

	public Text[] textInventoryCashLeft;

	public Text[] textCashItemValues;

	public GameObject gameObjectNoActive;

	public Transform activeGridViewTransform;

	public Text totolTimes;

	public GameObject objectFingerBuy;

	public GameObject objectFingerUse;

	public GameObject obj2xForever;

	private BoosterDataManager dataManager;

	private List<ActiveBoosterItem> activeBoosters = new List<ActiveBoosterItem>();

	private BigNum oneDayCash;

	private BigNum sixDayCash;

	private BOOSTER_TYPE[] boosterTypes = new BOOSTER_TYPE[]
	{
		BOOSTER_TYPE.BOOSTER_2X,
		BOOSTER_TYPE.BOOSTER_4X,
		BOOSTER_TYPE.BOOSTER_5X,
		BOOSTER_TYPE.BOOSTER_10X,
		BOOSTER_TYPE.BOOSTER_20X,
		BOOSTER_TYPE.BOOSTER_50X,
		BOOSTER_TYPE.BOOSTER_100X,
		BOOSTER_TYPE.BOOSTER_500X
	};

	public static UnityAction actionBoosterChanged;

	public override void OnEnter()
	{
		base.OnEnter();
		dataManager = BoosterDataManager.Instance;
		// When the texts are not assigned, they are found under each inventory item by a fixed
		// child path, so every item needs that child.
		if (textInventoryLeft == null || textInventoryLeft.Length == 0)
		{
			textInventoryLeft = new Text[inventoryBoosterItems.Length];
			for (int i = 0; i < inventoryBoosterItems.Length; i++)
			{
				textInventoryLeft[i] = inventoryBoosterItems[i].transform.Find("Board/ButtonUse/Horizontal/Text").GetComponent<Text>();
			}
		}
		RefreshContent();
	}

	public void OnDestroy()
	{
		actionBoosterChanged = null;
	}

	public override void OnOpenAnimationFinshied()
	{
		base.OnOpenAnimationFinshied();
	}

	public override void RefreshContent()
	{
		totolTimes.text = "x" + WareHouseBoosters.totalTimes;
		// The fixed count of 8 requires textCost, boosterCosts, boosterStatus and
		// gameObjectsRotateLight to hold at least eight entries.
		for (int i = 0; i < 8; i++)
		{
			textCost[i].text = dataManager.boosterCosts[i] + string.Empty;
			if (dataManager.boosterStatus[i] == 1)
			{
				// A status of 1 starts an endless linear 3-second spin on that product's light.
				gameObjectsRotateLight[i].transform.DORotate(new Vector3(0f, 0f, -360f), 3f, RotateMode.FastBeyond360).SetEase(Ease.Linear).SetLoops(-1)
					.Play();
			}
		}
		// While buy_free_boost is 0, the first product shows a price of 0 and the buy hint finger.
		if (PlayerPrefs.GetInt("buy_free_boost", 0) == 0)
		{
			textCost[0].text = "0";
			objectFingerBuy.SetActive(value: true);
		}
		else
		{
			objectFingerBuy.SetActive(value: false);
		}
		if (PlayerPrefs.GetInt("use_free_boost", 0) == 0)
		{
			objectFingerUse.SetActive(value: true);
		}
		else
		{
			objectFingerUse.SetActive(value: false);
		}
		// This counts the visible inventory entries; when there are none, the whole inventory
		// block is hidden.
		int shownItemCount = 0;
		for (int j = 0; j < boosterTypes.Length; j++)
		{
			for (int k = 0; k < 7; k++)
			{
				int boosterCount = dataManager.GetBoosterCount(boosterTypes[j], (BOOSTER_TIME)k);
				if (boosterCount > 0)
				{
					shownItemCount++;
					// The flat slot is j * 7 + k; for example, the fourth type (j = 3) with
					// duration 2 uses slot 23.
					textInventoryLeft[j * 7 + k].text = boosterCount + " ";
					inventoryBoosterItems[j * 7 + k].SetActive(value: true);
				}
				else
				{
					inventoryBoosterItems[j * 7 + k].SetActive(value: false);
				}
			}
		}
		for (int l = 0; l < 4; l++)
		{
			// The four cash boosters are reached as offsets from BOOSTER_CASH1, so they must be
			// consecutive enum values.
			int boosterCount2 = dataManager.GetBoosterCount(BOOSTER_TYPE.BOOSTER_CASH1 + l, BOOSTER_TIME.BOOSTER_TIME_NONE);
			if (boosterCount2 > 0)
			{
				shownItemCount++;
				textInventoryCashLeft[l].text = boosterCount2 + " ";
				inventoryCashItems[l].SetActive(value: true);
			}
			else
			{
				inventoryCashItems[l].SetActive(value: false);
			}
		}
		if (shownItemCount == 0)
		{
			gameObjectInventory.SetActive(value: false);
		}
		else
		{
			gameObjectInventory.SetActive(value: true);
		}
		for (int m = 0; m < 2; m++)
		{
			// One day's cash is idleCash times 10 times 86400; an idleCash of 1 gives 864000, and
			// six days give 5184000.
			oneDayCash = IdleCash.idleCash * 10f * 3600f * 24f;
			sixDayCash = oneDayCash * 6f;
			textCashItemValues[m * 2].text = oneDayCash.GetString();
			textCashItemValues[m * 2 + 1].text = sixDayCash.GetString();
		}
		// Slot 4 holds one hour's worth (/24, 36000 in the example above) and slot 5 holds half an
		// hour's (/48, 18000); both match what use indices 104 and 103 grant.
		textCashItemValues[4].text = (oneDayCash / 24f).GetString();
		textCashItemValues[5].text = (oneDayCash / 48f).GetString();
		bool hasActiveBooster = false;
		for (int n = 0; n < boosterTypes.Length; n++)
		{
			// The loop counter itself is cast to BOOSTER_TYPE, so this pass covers the first eight
			// enum values.
			BOOSTER_TYPE type = (BOOSTER_TYPE)n;
			double boosterLeftTime = dataManager.GetBoosterLeftTime(type);
			int activeIndex = -1;
			for (int i = 0; i < activeBoosters.Count; i++)
			{
				if (activeBoosters[i].boosterType == type)
				{
					activeIndex = i;
					break;
				}
			}
			// An item is created when time is left and none is listed yet, and an expired one is
			// destroyed and dropped from the list, so each type has at most one item.
			if (boosterLeftTime > 0.0)
			{
				hasActiveBooster = true;
				if (activeIndex == -1)
				{
					AddActiveItemToGridLayout(type);
				}
			}
			else if (activeIndex != -1)
			{
				UnityEngine.Object.Destroy(activeBoosters[activeIndex].gameObject);
				activeBoosters.RemoveAt(activeIndex);
			}
		}
		if (hasActiveBooster)
		{
			gameObjectNoActive.SetActive(value: false);
			activeGridViewTransform.gameObject.SetActive(value: true);
			// The total-times label's grandparent is the row that is shown only while some booster
			// is active.
			totolTimes.transform.parent.parent.gameObject.SetActive(value: true);
		}
		else
		{
			gameObjectNoActive.SetActive(value: true);
			activeGridViewTransform.gameObject.SetActive(value: false);
			totolTimes.transform.parent.parent.gameObject.SetActive(value: false);
		}
		obj2xForever.SetActive(value: false);
	}

	public void OnButtonUseTaped(int index)
	{
		AudioManager.Instance.PlayEffect("button_taped");
		// Indices below 56 decode as type row index / 7 and duration index % 7; for example, 23
		// gives the BOOSTER_10X row with duration 2. Row 0 also marks the free-use hint as done.
		if (index < boosterTypes.Length * 7)
		{
			BOOSTER_TYPE type = BOOSTER_TYPE.BOOSTER_2X;
			BOOSTER_TIME boosterTime = (BOOSTER_TIME)(index % 7);
			switch (index / 7)
			{
			case 0:
				type = BOOSTER_TYPE.BOOSTER_2X;
				PlayerPrefs.SetInt("use_free_boost", 1);
				objectFingerUse.SetActive(value: false);
				MonoSingleton<ButtonFarmBooster>.Instance.RefreshContent();
				break;
			case 1:
				type = BOOSTER_TYPE.BOOSTER_4X;
				break;
			case 2:
				type = BOOSTER_TYPE.BOOSTER_5X;
				break;
			case 3:
				type = BOOSTER_TYPE.BOOSTER_10X;
				break;
			case 4:
				type = BOOSTER_TYPE.BOOSTER_20X;
				break;
			case 5:
				type = BOOSTER_TYPE.BOOSTER_50X;
				break;
			case 6:
				type = BOOSTER_TYPE.BOOSTER_100X;
				break;
			case 7:
				type = BOOSTER_TYPE.BOOSTER_500X;
				break;
			}
			// Booster time is added before the stored count of that booster is reduced by one.
			dataManager.AddBoosterTime(type, boosterTime);
			dataManager.ChangeBooster(type, -1, boosterTime);
			if (actionBoosterChanged != null)
			{
				actionBoosterChanged();
			}
			RefreshContent();
		}
		// The cash uses require oneDayCash to be non-null, and it is first set by RefreshContent.
		if (index == 101 && oneDayCash != null)
		{
			DataManager.Instance.ChangeCash(DataManager.Instance.GetCurrentCashType(), oneDayCash);
			dataManager.ChangeBooster(BOOSTER_TYPE.BOOSTER_CASH1, -1, BOOSTER_TIME.BOOSTER_TIME_NONE);
			RefreshContent();
		}
		if (index == 102 && sixDayCash != null)
		{
			DataManager.Instance.ChangeCash(DataManager.Instance.GetCurrentCashType(), sixDayCash);
			dataManager.ChangeBooster(BOOSTER_TYPE.BOOSTER_CASH2, -1, BOOSTER_TIME.BOOSTER_TIME_NONE);
			RefreshContent();
		}
		if (index == 103 && oneDayCash != null)
		{
			DataManager.Instance.ChangeCash(DataManager.Instance.GetCurrentCashType(), oneDayCash / 48f);
			dataManager.ChangeBooster(BOOSTER_TYPE.BOOSTER_CASH30M, -1, BOOSTER_TIME.BOOSTER_TIME_NONE);
			RefreshContent();
		}
		if (index == 104 && oneDayCash != null)
		{
			DataManager.Instance.ChangeCash(DataManager.Instance.GetCurrentCashType(), oneDayCash / 24f);
			dataManager.ChangeBooster(BOOSTER_TYPE.BOOSTER_CASH1H, -1, BOOSTER_TIME.BOOSTER_TIME_NONE);
			RefreshContent();
		}
	}

	public void OnButtonBoosterBuyTaped(int index)
	{
		AudioManager.Instance.PlayEffect("button_taped");
		int cost = dataManager.boosterCosts[index];
		// The first product costs nothing until buy_free_boost is set.
		if (index == 0 && PlayerPrefs.GetInt("buy_free_boost", 0) == 0)
		{
			cost = 0;
		}
		// Nothing is granted when the gem change fails.
		if (!DataManager.Instance.ChangeGemsCount(-cost))
		{
			return;
		}
		switch (index)
		{
		case 0:
			dataManager.ChangeBooster(BOOSTER_TYPE.BOOSTER_2X, 1, BOOSTER_TIME.BOOSTER_TIME_1H);
			// After the free purchase, the real price is shown again and the flag is set so the
			// offer is not repeated.
			if (cost == 0)
			{
				textCost[0].text = string.Empty + dataManager.boosterCosts[0];
				PlayerPrefs.SetInt("buy_free_boost", 1);
				objectFingerBuy.SetActive(value: false);
			}
			UISuccessful.title = MultiLanguageSolitaire.GetLanguageStringById(321);
			UISuccessful.content = "2x " + MultiLanguageSolitaire.GetLanguageStringById(322) + " 1h";
			UISuccessful.type = UISuccessfullType.Boost2x;
			break;
		case 1:
			dataManager.ChangeBooster(BOOSTER_TYPE.BOOSTER_2X, 1, BOOSTER_TIME.BOOSTER_TIME_12H);
			UISuccessful.title = MultiLanguageSolitaire.GetLanguageStringById(321);
			UISuccessful.content = "2x " + MultiLanguageSolitaire.GetLanguageStringById(322) + " 12h";
			UISuccessful.type = UISuccessfullType.Boost2x;
			break;
		case 2:
			dataManager.ChangeBooster(BOOSTER_TYPE.BOOSTER_4X, 1, BOOSTER_TIME.BOOSTER_TIME_7D);
			UISuccessful.title = MultiLanguageSolitaire.GetLanguageStringById(321);
			UISuccessful.content = "4x " + MultiLanguageSolitaire.GetLanguageStringById(322) + " 7d";
			UISuccessful.type = UISuccessfullType.Boost4x;
			break;
		case 3:
			dataManager.ChangeBooster(BOOSTER_TYPE.BOOSTER_10X, 1, BOOSTER_TIME.BOOSTER_TIME_1H);
			UISuccessful.title = MultiLanguageSolitaire.GetLanguageStringById(321);
			UISuccessful.content = "10x " + MultiLanguageSolitaire.GetLanguageStringById(322) + " 1h";
			UISuccessful.type = UISuccessfullType.Boost10x;
			break;
		case 4:
			dataManager.ChangeBooster(BOOSTER_TYPE.BOOSTER_10X, 1, BOOSTER_TIME.BOOSTER_TIME_12H);
			UISuccessful.title = MultiLanguageSolitaire.GetLanguageStringById(321);
			UISuccessful.content = "10x " + MultiLanguageSolitaire.GetLanguageStringById(322) + " 12h";
			UISuccessful.type = UISuccessfullType.Boost10x;
			break;
		case 5:
			dataManager.ChangeBooster(BOOSTER_TYPE.BOOSTER_50X, 1, BOOSTER_TIME.BOOSTER_TIME_1H);
			UISuccessful.title = MultiLanguageSolitaire.GetLanguageStringById(321);
			UISuccessful.content = "50x " + MultiLanguageSolitaire.GetLanguageStringById(322) + " 1h";
			UISuccessful.type = UISuccessfullType.Boost50x;
			break;
		case 6:
			dataManager.ChangeBooster(BOOSTER_TYPE.BOOSTER_CASH1, 1, BOOSTER_TIME.BOOSTER_TIME_NONE);
			UISuccessful.title = MultiLanguageSolitaire.GetLanguageStringById(321);
			UISuccessful.content = MultiLanguageSolitaire.GetLanguageStringById(323);
			UISuccessful.type = UISuccessfullType.Seeds;
			break;
		case 7:
			dataManager.ChangeBooster(BOOSTER_TYPE.BOOSTER_CASH2, 1, BOOSTER_TIME.BOOSTER_TIME_NONE);
			UISuccessful.title = MultiLanguageSolitaire.GetLanguageStringById(321);
			UISuccessful.content = MultiLanguageSolitaire.GetLanguageStringById(323);
			UISuccessful.type = UISuccessfullType.Seeds;
			break;
		}
		BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UISuccessful);
		RefreshContent();
	}

	private void AddActiveItemToGridLayout(BOOSTER_TYPE type)
	{
		// The prefab is loaded from Resources for each new item and parented with
		// worldPositionStays false, so the grid's layout places it.
		GameObject itemObject = UnityEngine.Object.Instantiate(Resources.Load("UIPanel/ActiveBoosterItem")) as GameObject;
		itemObject.transform.SetParent(activeGridViewTransform, worldPositionStays: false);
		itemObject.name = "ActiveBoosterItem";
		ActiveBoosterItem component = itemObject.GetComponent<ActiveBoosterItem>();
		component.SetType(type);
		activeBoosters.Add(component);
	}
}
