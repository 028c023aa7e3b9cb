/*
 * Booster panel that redraws every second and whenever UIBooster.actionBoosterChanged fires. It
 * adds up the multipliers of the eight booster types that have time left and scales the sum when
 * double time is active. It publishes the result in the static totalTimes, which IdleCash uses for
 * display. GetIdleCashByTime works out offline income from the base idle cash that DataManager
 * saved.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class WareHouseBoosters : MonoBehaviour {
    public static float totalTimes = 1f;
    public RectTransform rectTransform;
    public GameObject[]boosterItems;
    public Text textTotalTimes;
    /// <summary>
    /// Indexed by BOOSTER_TYPE value, so the loops below need all eight entries, and boosterItems
    /// needs eight as well.
    /// </summary>
    private static readonly int[] boosterTimes = { 2, 4, 5, 10, 20, 50, 100, 500 };

    public Material flowLight;
	// Use this for initialization
	void Start () {
        RefreshContent();
        InvokeRepeating("RefreshContent", 1f, 1f);
        UIBooster.actionBoosterChanged += RefreshContent;
	}

    void OnDestroy()
    {
        UIBooster.actionBoosterChanged -= RefreshContent;
    }
    public static BigNum GetIdleCashByTime( float timePassed, int cashType, int building )
    {
        BigNum idleCash = new BigNum(0f);
        BigNum baseCash = DataManager.Instance.GetIdleCash( cashType, building );
        for (int i = 0; i < 8; i++)
        {
            BOOSTER_TYPE boosterType = (BOOSTER_TYPE)i;
            float boostedTime = 0f;
            float boosterLeftTime = (float)BoosterDataManager.Instance.GetBoosterLeftTime(boosterType);
            // A booster counts only for the part of the elapsed time it was running.
            float activeTime = Mathf.Min(boosterLeftTime, timePassed);
            float doubleLeftTime = BaseSingleton<VideoDoubleModelFarm>.Instance.GetDoubleLeftTime();
            if (activeTime > 0)
            {
                // Double time adds up to the same span again: with 100s of booster time, 300s
                // elapsed and 50s of double time, this gives 150s at that booster's multiplier.
                boostedTime = activeTime + Mathf.Min(activeTime, doubleLeftTime);
            }
            if (boostedTime > 0)
            {
                idleCash = idleCash + baseCash * (float)boosterTimes[i] * boostedTime;
            }
        }
        // When no booster contributed (sum below 1), plain income is base cash times the elapsed
        // time.
        if (idleCash < new BigNum(1f))
        {
            idleCash = baseCash * timePassed;
        }
        return idleCash;
    }
    private void RefreshContent()
    {
        var nums = 0;
        float totalMultiplier = 0;
        // This is reset on every refresh, so expired boosters drop out of the total.
        totalTimes = 1f;
        for (int i = 0; i < 8; i++)
        {
            var boosterType = (BOOSTER_TYPE)i;
            var leftTime = BoosterDataManager.Instance.GetBoosterLeftTime(boosterType);
            if (leftTime > 0)
            {
                boosterItems[i].SetActive(true);
                // Multipliers add: with 2x and 5x running, the sum is 7.
                totalMultiplier += boosterTimes[i];
                nums++;
            }
            else
            {
                boosterItems[i].SetActive(false);
            }
        }

        var doubleLeftTime = BaseSingleton<VideoDoubleModelFarm>.Instance.GetDoubleLeftTime();
        if (doubleLeftTime > 0)
        {
            var level = BaseSingleton<ResearchModel>.Instance.GetUpgradeItemLevel(1, 5);
            var researchBonus = BaseSingleton<ResearchModel>.Instance.GetUpgradePercentage(1, 5, level) / 100f;
            if (totalMultiplier > 0)
            {
                // Example: a sum of 7 with a 20% research bonus gives 7*2*1.2=16.8; with no
                // boosters it gives 2*1.2=2.4.
                totalMultiplier = totalMultiplier * 2 * (1 + researchBonus);
            }
            else
            {
                totalMultiplier = 1 * 2 * (1 + researchBonus);
            }
        }
        // At 1 or below, totalTimes stays at 1 and the label is hidden.
        if (totalMultiplier > 1)
        {
            textTotalTimes.gameObject.SetActive(true);
            totalTimes = totalMultiplier;
            textTotalTimes.text = "x" + totalTimes;
        }
        else
        {
            textTotalTimes.gameObject.SetActive(false);
        }
        // The width grows by 12.45 per active booster, so 3 boosters give 72+37.35=109.35.
        rectTransform.sizeDelta = new Vector2(72 + nums * 12.45f, 72);
        // With openLevel at 1, the button becomes usable and gets the flow-light material from 7
        // open levels.
        if (BaseSingleton<LevelDataManager>.Instance.OpenLevelsCount >= IdleFarmItem.openLevel + 6)
        {
            gameObject.GetComponent<Button>().interactable = true;
            gameObject.GetComponent<Image>().material = flowLight;
        }
        else
        {
            gameObject.GetComponent<Button>().interactable = false;
            gameObject.GetComponent<Image>().material =null;
        }
    }
	// Update is called once per frame
	void Update () {
	
	}
    public void OnButtonBoosterTaped()
    {
        AudioManager.Instance.PlayEffect("button_taped");
        BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UIBooster);
    }
}
