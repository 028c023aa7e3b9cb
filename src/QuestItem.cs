/*
 * Shows the current quest as a card: the reward icon and count, a localized goal line chosen by
 * quest type, and either a progress bar with a countdown or a time-up layout. It redraws once on
 * enable and then every second while enabled, reading the quest and its stored progress from
 * QuestModel each time. Claiming grants the reward by type, fills the static fields of
 * UISuccessful, opens that panel and then advances QuestModel.CurrentIndex; dismissing only
 * advances the index. After either, it redraws itself and the map icon so the next quest shows at
 * once.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuestItem : MonoBehaviour
{
    public GameItems gameItems;
    public Text textRewardCount;
    public Text TextGoal;
    public Text textProgress;
    public Image imageFill;

    public GameObject objLeftNormal;
    public GameObject objLeftClock;
    public GameObject objSlider;
    public GameObject objRightNormal;
    public GameObject objRightTimeUp;
    public GameObject objRightNormalTime;
    public GameObject objRightNormalComplete;


    public Text textLeftTime;
    public Button buttonDismiss;
    public Button buttonClaim;

    /// <summary>
    /// Set for the compact icon copy: the goal and progress texts and the right-hand panels are
    /// hidden, only the slider stays, and the root animator is on while a reward is ready.
    /// </summary>
    public bool isForIconDisplayUse;


    public void OnEnable()
    {
        RefreshContent();
        // Redraws every second, starting after one second, so the countdown ticks; the call goes
        // by method name, so renaming RefreshContent breaks it.
        InvokeRepeating("RefreshContent", 1, 1);
    }

    private void OnDisable()
    {
        // Stops the repeat while hidden, so re-enabling doesn't stack a second one.
        CancelInvoke("RefreshContent");
    }

    private void RefreshContent()
    {
        var quest = QuestModel.CurrentQuest;
        var progress = QuestModel.GetQuestProgress(quest.index);
        // startTime holds DateTime ticks, so this is whole seconds since the quest was first
        // loaded.
        var passTime = (int) (System.DateTime.Now - new System.DateTime(quest.startTime)).TotalSeconds;

        gameItems.SetItem(quest.rewardType);
        textRewardCount.text = "X" + quest.rewardCount;

        // The goal text is built from localized string ids around requireCount; a type with no
        // case leaves the previous text in place.
        switch (quest.type)
        {
            case QuestType.CollectCardJ:
                // Rank goals put a literal rank letter between two strings; for example,
                // requireCount 5 for CollectCardJ gives string 303 + " 5 J " + string 304, while
                // suit goals use a localized suit name instead.
                TextGoal.text = MultiLanguageSolitaire.GetLanguageStringById(303) + " " + quest.requireCount +
                                " J " + MultiLanguageSolitaire.GetLanguageStringById(304);
                break;
            case QuestType.CollectCardQ:
                TextGoal.text = MultiLanguageSolitaire.GetLanguageStringById(303) + " " + quest.requireCount +
                                " Q " + MultiLanguageSolitaire.GetLanguageStringById(304);
                break;
            case QuestType.CollectCardK:
                TextGoal.text = MultiLanguageSolitaire.GetLanguageStringById(303) + " " + quest.requireCount +
                                " K " + MultiLanguageSolitaire.GetLanguageStringById(304);
                break;
            case QuestType.CollectCardA:
                TextGoal.text = MultiLanguageSolitaire.GetLanguageStringById(303) + " " + quest.requireCount +
                                " A " + MultiLanguageSolitaire.GetLanguageStringById(304);
                break;
            case QuestType.CollectCardSpade:
                TextGoal.text = MultiLanguageSolitaire.GetLanguageStringById(303) + " " + quest.requireCount +
                                " " + MultiLanguageSolitaire.GetLanguageStringById(403) + " " +
                                MultiLanguageSolitaire.GetLanguageStringById(304);
                break;
            case QuestType.CollectCardHeart:
                TextGoal.text = MultiLanguageSolitaire.GetLanguageStringById(303) + " " + quest.requireCount +
                                " " + MultiLanguageSolitaire.GetLanguageStringById(404) + " " +
                                MultiLanguageSolitaire.GetLanguageStringById(304);
                break;
            case QuestType.CollectCardClub:
                TextGoal.text = MultiLanguageSolitaire.GetLanguageStringById(303) + " " + quest.requireCount +
                                " " + MultiLanguageSolitaire.GetLanguageStringById(405) + " " +
                                MultiLanguageSolitaire.GetLanguageStringById(304);
                break;
            case QuestType.CollectCardDiamond:
                TextGoal.text = MultiLanguageSolitaire.GetLanguageStringById(303) + " " + quest.requireCount +
                                " " + MultiLanguageSolitaire.GetLanguageStringById(406) + " " +
                                MultiLanguageSolitaire.GetLanguageStringById(304);
                break;
            case QuestType.PlayGames:
                TextGoal.text = MultiLanguageSolitaire.GetLanguageStringById(305) + " " + quest.requireCount +
                                " " + MultiLanguageSolitaire.GetLanguageStringById(306);
                break;
            case QuestType.WinGames:
                TextGoal.text = MultiLanguageSolitaire.GetLanguageStringById(400) + " " + quest.requireCount +
                                " " +
                                MultiLanguageSolitaire.GetLanguageStringById(306);
                break;
            case QuestType.EarnPoints:
                TextGoal.text = MultiLanguageSolitaire.GetLanguageStringById(401) + " " + quest.requireCount +
                                " " +
                                MultiLanguageSolitaire.GetLanguageStringById(402);
                break;
        }


        // The icon animator starts on and is switched off below only while time remains and the
        // quest is unfinished.
        if (isForIconDisplayUse)
        {
            gameObject.GetComponent<Animator>().enabled = true;
        }

        // quest.time is in minutes, so 30 gives 1800 seconds.
        if (passTime < quest.time * 60) //Time not up.
        {
            objLeftNormal.SetActive(true);
            objLeftClock.SetActive(false);
            objSlider.SetActive(true);
            objRightNormal.SetActive(true);
            objRightTimeUp.SetActive(false);
            if (progress >= quest.requireCount)
            {
                objRightNormalComplete.SetActive(true);
                objRightNormalTime.SetActive(false);
                imageFill.fillAmount = 1;
                // Progress beyond the target still reads as target/target, so 7 of 5 shows 5/5
                // with a full bar.
                textProgress.text = quest.requireCount + "/" + quest.requireCount;
                buttonClaim.interactable = true;
                buttonClaim.GetComponent<Animator>().enabled = true;
            }
            else
            {
                objRightNormalComplete.SetActive(false);
                objRightNormalTime.SetActive(true);
                // Multiplying by 1f forces float division: 2 of 5 gives 0.4, where integer
                // division would give 0.
                imageFill.fillAmount = 1f * progress / quest.requireCount;
                textProgress.text = progress + "/" + quest.requireCount;
                // Gives the remaining seconds, for example 1800 - 600 = 1200, formatted by
                // Utility.GetWatchString.
                textLeftTime.text = Utility.GetWatchString(quest.time * 60 - passTime);
                buttonClaim.interactable = false;
                buttonClaim.GetComponent<Animator>().enabled = false;
                if (isForIconDisplayUse)
                {
                    gameObject.GetComponent<Animator>().enabled = false;
                }
            }
        }
        else //Time up.
        {
            // When time is up, the card swaps to the clock on the left and the time-up panel on
            // the right, and the slider is hidden.
            objLeftNormal.SetActive(false);
            objLeftClock.SetActive(true);
            objSlider.SetActive(false);
            objRightNormal.SetActive(false);
            objRightTimeUp.SetActive(true);
        }

        // Applied last so icon mode overrides both branches, keeping the slider even after time is
        // up.
        if (isForIconDisplayUse)
        {
            objSlider.SetActive(true);
            objRightNormal.SetActive(false);
            objRightTimeUp.SetActive(false);
            textProgress.gameObject.SetActive(false);
            TextGoal.gameObject.SetActive(false);
        }
    }


    public void OnButtonClaimTaped()
    {
        AudioManager.Instance.PlayEffect("button_taped");

        // Each reward type sets the matching UISuccessful type and credits rewardCount to the
        // model that owns it; a type with no case grants nothing and keeps the previous panel
        // type.
        switch (QuestModel.CurrentQuest.rewardType)
        {
            case GameItem.Gems:
                UISuccessful.type = UISuccessfullType.Gems;
                DataManager.Instance.ChangeGemsCount(QuestModel.CurrentQuest.rewardCount);
                break;
            case GameItem.Coins:
                UISuccessful.type = UISuccessfullType.Coins;
                DataManager.Instance.ChangeCoinsCount(QuestModel.CurrentQuest.rewardCount);
                break;
            case GameItem.Lives:
                UISuccessful.type = UISuccessfullType.Lives;
                LivesModel.Instance.AddLives(QuestModel.CurrentQuest.rewardCount);
                break;
            case GameItem.Points:
                UISuccessful.type = UISuccessfullType.Points;
                DataManager.Instance.ChangePointsCount(QuestModel.CurrentQuest.rewardCount);
                break;
            case GameItem.Turnover:
                UISuccessful.type = UISuccessfullType.Turnover;
                BoosterModel.Instance.ChangeCount(BoosterType.Turnover, QuestModel.CurrentQuest.rewardCount, true);
                break;
            case GameItem.Add3Cards:
                UISuccessful.type = UISuccessfullType.Add3Cards;
                BoosterModel.Instance.ChangeCount(BoosterType.Add3Cards, QuestModel.CurrentQuest.rewardCount, true);
                break;
            case GameItem.AddJoker:
                UISuccessful.type = UISuccessfullType.AddJoker;
                BoosterModel.Instance.ChangeCount(BoosterType.AddJoker, QuestModel.CurrentQuest.rewardCount, true);
                break;
            case GameItem.Wild:
                UISuccessful.type = UISuccessfullType.Wild;
                BoosterModel.Instance.ChangeCount(BoosterType.Wild, QuestModel.CurrentQuest.rewardCount, true);
                break;
            case GameItem.Fireworks:
                UISuccessful.type = UISuccessfullType.Fireworks;
                BoosterModel.Instance.ChangeCount(BoosterType.Fireworks, QuestModel.CurrentQuest.rewardCount, true);
                break;
            case GameItem.Undo:
                UISuccessful.type = UISuccessfullType.Undo;
                BoosterModel.Instance.ChangeCount(BoosterType.Undo, QuestModel.CurrentQuest.rewardCount, true);
                break;
            case GameItem.Add5Cards:
                UISuccessful.type = UISuccessfullType.Add5Cards;
                BoosterModel.Instance.ChangeCount(BoosterType.Add5Cards, QuestModel.CurrentQuest.rewardCount, true);
                break;
        }

        UISuccessful.title = MultiLanguageSolitaire.GetLanguageStringById(253);
        // The reward name's string id is 407 plus the GameItem's integer value, so those strings
        // must follow the enum order.
        UISuccessful.content = QuestModel.CurrentQuest.rewardCount + " " + MultiLanguageSolitaire.GetLanguageStringById(407 + (int) QuestModel.CurrentQuest.rewardType);

        UIManager.Instance.OpenPanel(UIPanelType.UISuccessful);
        // Raising the index makes CurrentQuest load the next quest, whose start time is stamped on
        // that first load, so its timer begins now.
        QuestModel.CurrentIndex++;
        RefreshContent();
        ItemQuestMap.Instance.RefreshContent();
    }

    public void OnButtonDismissTaped()
    {
        AudioManager.Instance.PlayEffect("button_taped");
        // Skips the quest with no reward, advancing the index the same way a claim does.
        QuestModel.CurrentIndex++;
        RefreshContent();
        ItemQuestMap.Instance.RefreshContent();
    }
}
