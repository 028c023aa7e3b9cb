/*
 * Panel for the seven-day login reward. OnEnter draws it and then refreshes it once a second until
 * OnExit cancels that. RefreshContent uses the model's countdown, next index and last collected
 * index to set the collect button and each day tile. Collecting grants boosters for the current
 * BonusIndex, fills UISuccessful's static fields and opens that panel. Then SaveBonusTime advances
 * the cycle and the panel redraws.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIDailyLoginFarm : UIBasePanel
{
    /// <summary>
    /// These are parallel per-day arrays; the loop runs to itemBottoms.Length, so the others must
    /// be at least that long.
    /// </summary>
    public Image[] itemBottoms;
    public Image[] itemFrames;
    public Image[] itemChecks;
    public Text[] textDays;
    public Text textNextRewardTime;
    public Button buttonCollect;
    public Sprite spritesBottomNormal;
    public Sprite spritesBottomCurrent;
    public Material materialGrowLight;

    public override void OnEnter()
    {
        base.OnEnter();
        RefreshContent();
        // Repeats the first time after one second and then every second; the string must match the
        // method name.
        InvokeRepeating("RefreshContent", 1f, 1f);
    }

    public override void OnExit()
    {
        base.OnExit();
        // Stops the per-second refresh started in OnEnter.
        CancelInvoke("RefreshContent");
    }

    public override void RefreshContent()
    {
        base.RefreshContent();

        int second = BaseSingleton<DailyLoginFarmModel>.Instance.GetNextBonusTime();
        int bonusIndex = BaseSingleton<DailyLoginFarmModel>.Instance.BonusIndex;
        int currentBonusIndex = BaseSingleton<DailyLoginFarmModel>.Instance.CurrentBonusInex;

        textNextRewardTime.text = MultiLanguageSolitaire.GetLanguageStringById(208) + " " + Utility.GetFullTimeSting(second);

        // Only exactly zero enables collecting, along with its animator and glow material; a
        // positive value or -1 disables it.
        if (second == 0)
        {
            buttonCollect.interactable = true;
            buttonCollect.GetComponent<Animator>().enabled = true;
            buttonCollect.GetComponent<Image>().material = materialGrowLight;
        }
        else
        {
            buttonCollect.interactable = false;
            buttonCollect.GetComponent<Animator>().enabled = false;
            buttonCollect.GetComponent<Image>().material = null;
        }

        for (int i=0; i<itemBottoms.Length; i++)
        {
            textDays[i].text = MultiLanguageSolitaire.GetLanguageStringById(206) + " " + (i+1);
            // This is the default label and color; the current day's tile overrides both below.
            textDays[i].color = new Color32(165, 112, 27, 255);

            // Days before the last collected one count as done and get the current-style bottom,
            // no frame and a check.
            if (i < currentBonusIndex)
            {
                itemBottoms[i].sprite = spritesBottomCurrent;
                itemFrames[i].gameObject.SetActive(false);
                itemChecks[i].gameObject.SetActive(true);
            }
            else if (i == currentBonusIndex)
            {
                itemBottoms[i].sprite = spritesBottomCurrent;
                // Equal indexes mean nothing has been collected at this position yet, as in the
                // first state with both at 0, so the frame shows without a check. After a collect,
                // current stays and next moves on, so both show. For example, current 6 and next 0
                // give days 1–6 checked and day 7 framed and checked.
                if (bonusIndex == currentBonusIndex)
                {
                    itemFrames[i].gameObject.SetActive(true);
                    itemChecks[i].gameObject.SetActive(false);
                }
                else
                {
                    itemFrames[i].gameObject.SetActive(true);
                    itemChecks[i].gameObject.SetActive(true);
                }

                textDays[i].color = new Color32(243, 63, 52, 255);
                // The current tile's day label is replaced by text 207 in red.
                textDays[i].text = MultiLanguageSolitaire.GetLanguageStringById(207);
            }
            else
            {
                itemBottoms[i].sprite = spritesBottomNormal;
                itemFrames[i].gameObject.SetActive(false);
                itemChecks[i].gameObject.SetActive(false);
            }
        }
    }

    public void OnButtonCollectTaped()
    {
        AudioManager.Instance.PlayEffect("button_taped");

        // The reward is chosen by BonusIndex before SaveBonusTime advances it, so it matches the
        // tile about to be checked. Cases 0–6 cover the whole range BonusIndex wraps through.
        switch (BaseSingleton<DailyLoginFarmModel>.Instance.BonusIndex)
        {
            case 0:
                BoosterDataManager.Instance.ChangeBooster(BOOSTER_TYPE.BOOSTER_2X, 1, BOOSTER_TIME.BOOSTER_TIME_10M);
                UISuccessful.title = MultiLanguageSolitaire.GetLanguageStringById(224);
                UISuccessful.content = "2x " + MultiLanguageSolitaire.GetLanguageStringById(322) + " 10M";
                UISuccessful.type = UISuccessfullType.Boost2x;
                break;
            case 1:
                BoosterDataManager.Instance.ChangeBooster(BOOSTER_TYPE.BOOSTER_4X, 1, BOOSTER_TIME.BOOSTER_TIME_10M);
                UISuccessful.title = MultiLanguageSolitaire.GetLanguageStringById(224);
                UISuccessful.content = "4x " + MultiLanguageSolitaire.GetLanguageStringById(322) + " 10M";
                UISuccessful.type = UISuccessfullType.Boost2x;
                break;
            case 2:
                BoosterDataManager.Instance.ChangeBooster(BOOSTER_TYPE.BOOSTER_10X, 1, BOOSTER_TIME.BOOSTER_TIME_10M);
                UISuccessful.title = MultiLanguageSolitaire.GetLanguageStringById(224);
                UISuccessful.content = "10x " + MultiLanguageSolitaire.GetLanguageStringById(322) + " 10M";
                UISuccessful.type = UISuccessfullType.Boost10x;
                break;
            case 3:
                BoosterDataManager.Instance.ChangeBooster(BOOSTER_TYPE.BOOSTER_20X, 1, BOOSTER_TIME.BOOSTER_TIME_10M);
                UISuccessful.title = MultiLanguageSolitaire.GetLanguageStringById(224);
                UISuccessful.content = "20x " + MultiLanguageSolitaire.GetLanguageStringById(322) + " 10M";
                UISuccessful.type = UISuccessfullType.Boost20x;
                break;
            case 4:
                BoosterDataManager.Instance.ChangeBooster(BOOSTER_TYPE.BOOSTER_50X, 1, BOOSTER_TIME.BOOSTER_TIME_10M);
                UISuccessful.title = MultiLanguageSolitaire.GetLanguageStringById(224);
                UISuccessful.content = "50x " + MultiLanguageSolitaire.GetLanguageStringById(322) + " 10M";
                UISuccessful.type = UISuccessfullType.Boost50x;
                break;
            case 5:
                BoosterDataManager.Instance.ChangeBooster(BOOSTER_TYPE.BOOSTER_100X, 1, BOOSTER_TIME.BOOSTER_TIME_10M);
                UISuccessful.title = MultiLanguageSolitaire.GetLanguageStringById(224);
                UISuccessful.content = "100x " + MultiLanguageSolitaire.GetLanguageStringById(322) + " 10M";
                UISuccessful.type = UISuccessfullType.Boost100x;
                break;
            case 6:
                // The seventh day grants three boosters, and the content joins their names with ",
                // ".
                BoosterDataManager.Instance.ChangeBooster(BOOSTER_TYPE.BOOSTER_5X, 1, BOOSTER_TIME.BOOSTER_TIME_10M);
                BoosterDataManager.Instance.ChangeBooster(BOOSTER_TYPE.BOOSTER_10X, 1, BOOSTER_TIME.BOOSTER_TIME_10M);
                BoosterDataManager.Instance.ChangeBooster(BOOSTER_TYPE.BOOSTER_100X, 1, BOOSTER_TIME.BOOSTER_TIME_10M);
                UISuccessful.title = MultiLanguageSolitaire.GetLanguageStringById(224);
                UISuccessful.content = "5x " + MultiLanguageSolitaire.GetLanguageStringById(322) + " 10M, ";
                UISuccessful.content += "10x " + MultiLanguageSolitaire.GetLanguageStringById(322) + " 10M, ";
                UISuccessful.content += "100x " + MultiLanguageSolitaire.GetLanguageStringById(322) + " 10M";
                UISuccessful.type = UISuccessfullType.Boost5x10x100x;
                break;
        }
        // UISuccessful's static title, content and type are all set before the panel is opened.
        BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UISuccessful);

        // Saving makes GetNextBonusTime non-zero, so the redraw disables the button and stops a
        // second collect.
        BaseSingleton<DailyLoginFarmModel>.Instance.SaveBonusTime();
        RefreshContent();
    }
}
