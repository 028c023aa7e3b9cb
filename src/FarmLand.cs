/*
 * Drives one farm plot in the UI. It shows the plot as locked, buyable, growing or upgradable,
 * grows stored seeds on a timer, and handles opening, upgrading, sickle harvests and offline
 * earnings. Setting Index is the entry point: it builds the plot's visuals, calls RefreshContent
 * to choose the active panel, and calls ChangeAddInvoke to start the repeating AddSeed timer that
 * feeds FarmLandModel's saved seeds. Handlers subscribed in OnEnable and Start re-run
 * RefreshContent when cash, tools, unlocks or the upgrade step mode change. The upgrade button
 * reads back the labels RefreshContent wrote, so those texts also hold the pending cost.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.UI;

public class FarmLand : MonoBehaviour {
    public GameObject objLocked;
    public GameObject objUnLocked;
    public GameObject objContent;
    public GameObject objUpgrade;
    public OnlyOneGuide objFinger;

    /// <summary>
    /// Backing field for SaItem; it stays null until SaItem is first read.
    /// </summary>
    Spine.Unity.SkeletonGraphic saItem;
    public Spine.Unity.SkeletonGraphic SaItem
    {
        get
        {
            // Loads the prefab numbered by index+1 (index 0 loads FarmSkeletonGraphic1), so index
            // must be stored before the first read; the Index setter stores it before touching
            // SaItem.
            if(saItem==null)
            {
                GameObject goSkeleton = Instantiate(Resources.Load("FarmSkeletonGraphic"+(index+1))) as GameObject;
                goSkeleton.transform.SetParent(objContent.transform);
                goSkeleton.transform.localScale = Vector3.one * 1f;
                goSkeleton.transform.localPosition = Vector3.zero;
                goSkeleton.name = "FarmSkeletonGraphic";
                // Making it the first child draws the skeleton behind the other children of
                // objContent.
                goSkeleton.transform.SetAsFirstSibling();
                saItem= goSkeleton.GetComponent<Spine.Unity.SkeletonGraphic>();
            }
            return saItem;
        }

        set
        {
            saItem = value;
        }    
    }
    
    public UnityEngine.UI.Text textSpeed;
    public UnityEngine.UI.Text textTotalSeed;
    public Image imageFill;
    
    /// <summary>
    /// Shown only while the plot is opened and growing; its Animator receives the jump trigger
    /// shortly before each seed tick.
    /// </summary>
    public GameObject animationSeed;
    /// <summary>
    /// Upgrade hint arrow whose animation tier follows how many levels the player can pay for; see
    /// RefreshUpgradeArrow.
    /// </summary>
    public Spine.Unity.SkeletonGraphic sgArrow;
    public Text textSpeedAdd;

    public Text textSeedNeeded;
    public Text textPickNeeded;

    public Text textLevel;
    public Text textUpgradeSeedNeeded;
    public Text textUpgradeShovelNeeded;

    /// <summary>
    /// Icon inside the upgrade panel, created once by the Index setter and reused afterwards.
    /// </summary>
    Image imageContent;

    public Image ImageLevelFill;
    public GameObject objAddCoins;



    int index;
    public int Index
    {
        get { return index; }
        // Relies on model, which OnEnable assigns, so the plot must have been enabled before Index
        // is set.
        set
        {
            index = value;
            if (model.IsOpened(Index))
            {
                SaItem.AnimationState.SetAnimation(0, "standby", true);

            }

            // The icon is created only on the first assignment; later assignments just refresh.
            if(imageContent == null )
            {
                GameObject goContent = Instantiate(Resources.Load("FarmItemIcon" + (index + 1))) as GameObject;
                goContent.transform.localPosition = new Vector3(0, 0, 0);
                // The localPosition that counts is the one set after SetParent, relative to the
                // Panel child of objUpgrade; sibling index 2 fixes its draw order among that
                // panel's children.
                goContent.transform.SetParent(objUpgrade.transform.Find("Panel"));
                goContent.transform.localScale = Vector3.one * 1f;
                goContent.transform.localPosition = new Vector3(-72, 118, 0);
                goContent.name = "FarmItemIcon";
                goContent.transform.SetSiblingIndex(2);
                imageContent = goContent.GetComponent<Image>();
            }
            // Both calls read index, so they must come after it is stored.
            RefreshContent();
            ChangeAddInvoke();

        }
    }

    FarmLandModel model;

    /// <summary>
    /// Raised by OnButtonCollectTaped when the displayed seed total is above zero; it is static, so
    /// one listener hears taps from every plot.
    /// </summary>
    public static UnityEngine.Events.UnityAction actionCollectTaped;

    /// <summary>
    /// Subscriptions added here are removed in OnDisable, while those added in Start stay until
    /// OnDestroy.
    /// </summary>
    void OnEnable()
    {
        model = BaseSingleton<FarmLandModel>.Instance;
        BaseSingleton<ShovelItemModel>.Instance.actionCheckChanged += ShovelCheckChanged;

        BaseSingleton<FarmLandModel>.Instance.unlockChangeAction += UnlockChanged;

        BaseSingleton<UpgradeTimesModel>.Instance.actionStepsChanged += RefreshContent;

        // Reset on each enable; only CheckIdleCash fills it.
        idleSeeds = new BigNum(0);
        // A missing key yields 0, which CheckIdleCash treats as no earlier save. The key does not
        // include the plot index, so all plots read and write one shared value.
        lastTicks = long.Parse(PlayerPrefs.GetString("farmland_last_save_time" + DataManager.Instance.GetPrefsAddString(), "0"));
        if(TimeManager.Instance != null && TimeManager.Instance.isNetworkTimeReady)
        {
            // Next frame: a new plot has its Index by then, and every plot has read the time away.
            Invoke("CheckIdleCash", 0);
        }

    }

    /// <summary>
    /// Offline earnings from CheckIdleCash; left at zero when no time was saved or too little time
    /// has passed.
    /// </summary>
    public BigNum idleSeeds;
    /// <summary>
    /// Ticks of the last saved time, read once per enable.
    /// </summary>
    public long lastTicks;
    /// <summary>
    /// Pays for whole growth cycles missed while away. With 600 s elapsed, a total time of 30 s and
    /// output 100, times is 20, cash is 2000 and idleSeeds is 200, then doubled if the booster
    /// total is 2. The int cast drops any partial cycle.
    /// </summary>
    public void CheckIdleCash()
    {
        System.DateTime time = TimeManager.Instance.dateTime;
        if(lastTicks > 0)
        {
            System.DateTime lastTime = new System.DateTime(lastTicks);
            double pastSeconds = time.Subtract(lastTime).TotalSeconds;
            // Absences of 120 s or less earn nothing and leave the saved time unchanged; test mode
            // lowers the limit to 1 s.
            int checkSeconds = 120;
            if (GameManager.isTestMode)
                checkSeconds = 1;

            if (pastSeconds > checkSeconds)
            {
                int times = (int)(pastSeconds / model.GetTotalTime(index));
                BigNum cash = model.GetTotalOutput(index) * (float)times;
                idleSeeds = cash /10f;
                UIIdleSeeds.totolSeconds = (int)pastSeconds;
                if (WareHouseBoosters.totalTimes > 0)
                {
                    idleSeeds *= WareHouseBoosters.totalTimes;
                }
                // This write happens only when earnings were counted, so the next absence is
                // measured from now.
                PlayerPrefs.SetString("farmland_last_save_time" + DataManager.Instance.GetPrefsAddString(), time.Ticks.ToString());

            }
          
        }

    }

    /// <summary>
    /// Network time can arrive after OnEnable has skipped the check; this event then runs
    /// CheckIdleCash.
    /// </summary>
    void Start()
    {
        TimeManager.Instance.notifyNetworkTimeGot += CheckIdleCash;

        DataManager.Instance.cashChangeAction += RefreshContent;
        BaseSingleton<PickItemModel>.Instance.actionChanged += ShovelCheckChanged;
    }

    void OnDestroy()
    {
        TimeManager.Instance.notifyNetworkTimeGot -= CheckIdleCash;

        DataManager.Instance.cashChangeAction -= RefreshContent;
        BaseSingleton<PickItemModel>.Instance.actionChanged -= ShovelCheckChanged;
    }

    void OnDisable()
    {
        BaseSingleton<ShovelItemModel>.Instance.actionCheckChanged -= ShovelCheckChanged;

        BaseSingleton<FarmLandModel>.Instance.unlockChangeAction -= UnlockChanged;

        BaseSingleton<UpgradeTimesModel>.Instance.actionStepsChanged -= RefreshContent;
    }

    /// <summary>
    /// Also subscribed to pick count changes in Start, so it runs when picks change as well as when
    /// shovel mode toggles.
    /// </summary>
    void ShovelCheckChanged()
    {
        RefreshContent();
        if (BaseSingleton<ShovelItemModel>.Instance.IsChecked)
        {
            // Plays the upgrade panel's show trigger after RefreshContent has chosen which panel
            // is active.
            objUpgrade.GetComponent<Animator>().SetTrigger("show");
        }
        else
        {
            // Leaving shovel mode replays the create clip once and then loops standby; reading
            // SaItem here creates the skeleton if this plot has none yet.
            SaItem.AnimationState.ClearTrack(0);
            SaItem.AnimationState.SetAnimation(0, "create", false);
            SaItem.AnimationState.AddAnimation(0, "standby", true, 0);
        }
    }

    /// <summary>
    /// Only the plot that has just become reachable refreshes: when UnlockCount becomes 3, the plot
    /// with index 2 does.
    /// </summary>
    void UnlockChanged()
    {
        if(BaseSingleton<FarmLandModel>.Instance.UnlockCount == index + 1 )
        {
            RefreshContent();
        }
    }

    /// <summary>
    /// Starts the growth cycle for an opened plot and leaves unopened plots untouched. A tick lasts
    /// half the level's total time: 10 s gives an AddSeed every 5 s and a seed jump at 4.5 s.
    /// </summary>
    void ChangeAddInvoke()
    {
        if (model.IsOpened(Index))
        {
            animationSeed.SetActive(true);
            textTotalSeed.gameObject.SetActive(true);
            imageFill.transform.parent.gameObject.SetActive(true);
          
            textTotalSeed.text = model.GetCashSaved(Index).GetStringForShow();
            int level = model.GetLevel(Index);
            StoreLevelData levelData = model.GetLevelData(Index, level);
            float shortTime = levelData.GetTotalTime(Index).bigNumValue / 2f; //调速
            // Cancelling first keeps repeated calls, from Index, LevelUp and the delayed call
            // after opening, from stacking several AddSeed timers.
            CancelInvoke("AddSeed");
            InvokeRepeating("AddSeed", shortTime,shortTime);

            Invoke("ShowSeedAnimation", shortTime - 0.5f);

            // The fill bar restarts at zero and reaches full as the first tick fires.
            imageFill.fillAmount = 0;
            imageFill.DOFillAmount(1, shortTime).SetEase(Ease.Linear);
        }
    }
     
    /// <summary>
    /// Runs half a second before each tick. The jump trigger is skipped when the plot is inactive
    /// or its Animator has no controller.
    /// </summary>
    void ShowSeedAnimation()
    {
        if (gameObject.activeSelf)
        {
            if (animationSeed.GetComponent<Animator>().runtimeAnimatorController != null)
            {
                animationSeed.GetComponent<Animator>().SetTrigger("jump");
            }
        }
        // The label shows half the base output with the booster total as a suffix: output 100 and
        // booster 3 give +50 x3, colored because the booster exceeds 1.
        if (WareHouseBoosters.totalTimes > 1)
        {
            textSpeedAdd.text = "+" + (model.GetTotalOutput(Index) / 2f).GetStringForShow() + "<color=#FFF600FF> x" + WareHouseBoosters.totalTimes + "</color> ";
        }
        else
        {
            textSpeedAdd.text = "+" + (model.GetTotalOutput(Index) / 2f).GetStringForShow() + " x" + WareHouseBoosters.totalTimes;
        }
    }



    /// <summary>
    /// One growth tick. Output 100 with a booster total of 3 becomes 300 and is halved to 150 seeds
    /// added to the plot's store; without a positive booster the output is only halved.
    /// </summary>
    void AddSeed()
    { 
        BigNum output = model.GetTotalOutput(Index);
      
        if(WareHouseBoosters.totalTimes > 0)
        {
            output *= WareHouseBoosters.totalTimes;
        }
        output /= 2f; //调速
        model.ChangeCashSaved(Index,output );
        textTotalSeed.text = model.GetCashSaved(Index).GetStringForShow();

        float time = model.GetTotalTime(Index)/2f; //调速
        // Schedules the next seed jump. DOKill below stops the previous fill tween so two tweens
        // do not both drive fillAmount.
        Invoke("ShowSeedAnimation", time - 0.5f);

        imageFill.fillAmount = 0;
        imageFill.DOKill(false);
        // Finishing 0.1 s early lets the bar show full before the next tick resets it.
        imageFill.DOFillAmount(1, time - 0.1f).SetEase(Ease.Linear).OnComplete(()=> { });

        // The timestamp is saved on every tick while network time is known; CheckIdleCash measures
        // the next absence from this value.
        if(TimeManager.Instance.isNetworkTimeReady)
        {
            PlayerPrefs.SetString("farmland_last_save_time"+DataManager.Instance.GetPrefsAddString(), TimeManager.Instance.dateTime.Ticks.ToString());
        }
    }



    /// <summary>
    /// Chooses the arrow from the levels that both cash and shovels cover: 60 affordable levels
    /// with 12 shovels gives 12, which plays up_arrow_2. The arrow is hidden below one level or at
    /// level MAX_LEVEL-1, the top.
    /// </summary>
    public void RefreshUpgradeArrow()
    {
        BigNum currentCash = DataManager.Instance.GetCurrentCash();
        int currentShovel = BaseSingleton<ShovelItemModel>.Instance.Count;
        BigNum maxCash;
        int level = model.GetLevel(Index);
        // GetMaxSpendCash writes the shared upgradeLevels field, so this call replaces any value
        // RefreshContent set there.
        model.GetMaxSpendCash(index, level, currentCash, out upgradeLevels, out maxCash);
        int finalUpgradeLevels = Mathf.Min(currentShovel, upgradeLevels);

        if (finalUpgradeLevels >= 1)
        {
            if (level < FarmLandModel.MAX_LEVEL - 1)
            {
                sgArrow.gameObject.SetActive(true);
                if (finalUpgradeLevels >= 50)
                {
                    sgArrow.AnimationState.SetAnimation(0, "up_arrow_3", true);
                }
                else if (finalUpgradeLevels >= 10)
                {
                    sgArrow.AnimationState.SetAnimation(0, "up_arrow_2", true);
                }
                else if (finalUpgradeLevels >= 1)
                {
                    sgArrow.AnimationState.SetAnimation(0, "up_arrow_1", true);
                }
                else
                {

                    sgArrow.gameObject.SetActive(false);
                }
            }
            else
            {
                sgArrow.gameObject.SetActive(false);
            }
        }
        else
        {
            sgArrow.gameObject.SetActive(false);
        }

    }
    /// <summary>
    /// Hides every panel and the finger, then shows exactly one panel. It shows locked when Index
    /// is not below UnlockCount, the buy panel when the plot is reachable but not opened, the
    /// upgrade panel when it is opened and in shovel mode, and the growing content otherwise.
    /// </summary>
    void RefreshContent()
    {
        objLocked.SetActive(false);
        objUnLocked.SetActive(false);

        objContent.SetActive(false);
        objUpgrade.SetActive(false);
        objFinger.Hide();

        int level = model.GetLevel(Index);
        if (Index < model.UnlockCount)
        {
            if (model.IsOpened(Index))
            {
                if (BaseSingleton<ShovelItemModel>.Instance.IsChecked)
                {
                    objUpgrade.SetActive(true);

                    // The tutorial finger points at the first plot's upgrade only while that plot
                    // is still at level 0.
                    if (Index == 0 && level == 0)
                        objFinger.Show();

                    // Levels are stored from 0 but shown from 1.
                    textLevel.text = (model.GetLevel(Index) + 1).ToString();

                    UpgradeSteps steps = BaseSingleton<UpgradeTimesModel>.Instance.Steps;
                    // Counts the levels left before the top; the shovel label equals the number of
                    // levels offered.
                    int maxNeedShovel = FarmLandModel.MAX_LEVEL- 1 - level;
                    BigNum cash = DataManager.Instance.GetCurrentCash();
                    int shovelCount = BaseSingleton<ShovelItemModel>.Instance.Count;
                    switch (steps)
                    {
                        case UpgradeSteps.Upgrade1:
                            upgradeLevels = Mathf.Min(maxNeedShovel, 1);
                            textUpgradeShovelNeeded.text = upgradeLevels.ToString();
                            textUpgradeSeedNeeded.text = GetStepsCash(upgradeLevels).GetStringForShow();
                            break;
                        case UpgradeSteps.Upgrade10:

                            // The step is clamped near the top: with 2 levels left, Upgrade10
                            // offers 2.
                            upgradeLevels = Mathf.Min(maxNeedShovel, 10); 
                            textUpgradeShovelNeeded.text = upgradeLevels.ToString();
                            textUpgradeSeedNeeded.text = GetStepsCash(upgradeLevels).GetStringForShow();
                            break;
                        case UpgradeSteps.UpgradeMax:
                            BigNum cost;
                            // Asks the model how many levels the cash covers and what they cost.
                            // If none are affordable below the top level, it still offers one
                            // level at its full cost, so the label turns red.
                            model.GetMaxSpendCash(index, level, cash, out upgradeLevels, out cost);
                            if (level < FarmLandModel.MAX_LEVEL - 1)
                            {
                                if (upgradeLevels == 0)
                                {
                                    upgradeLevels = 1;
                                    cost = GetStepsCash(1);
                                }
                            }
                            textUpgradeShovelNeeded.text = upgradeLevels.ToString();
                            textUpgradeSeedNeeded.text = cost.GetStringForShow();
       
                            break;
                        default:
                            break;
                    }



                    // Parses the displayed string back into a BigNum, so the color reflects
                    // exactly the cost the button will later read.
                    if (cash >= new BigNum(textUpgradeSeedNeeded.text))
                    {
                        textUpgradeSeedNeeded.color = new Color(1, 1, 1);
                    }
                    else
                    {
                        textUpgradeSeedNeeded.color = new Color(1, 0, 0);
                    }

                    if (shovelCount >= upgradeLevels)
                    {
                        textUpgradeShovelNeeded.color = new Color(1, 1, 1);
                    }
                    else
                    {

                        textUpgradeShovelNeeded.color = new Color(1, 0, 0);
                    }
                    // The level bar shows progress between bonus levels: shown level 15 with bonus
                    // levels 10 and 20 fills to 0.5.
                    float startLevel = BaseSingleton<FarmLandModel>.Instance.GetThisBonusStartLevel(level+1);
                    float endLevel = BaseSingleton<FarmLandModel>.Instance.GetNextBonusLevel(level+1);
                    ImageLevelFill.fillAmount = (level+1 - startLevel) / (endLevel - startLevel);
                    if (maxNeedShovel == 0)
                    {
                        objAddCoins.SetActive(false);
                    }
                    else
                    {
                        objAddCoins.SetActive(true);
                    }
                }
                else
                {
                    // Growing view: loops standby, shows per-cycle output and stored seeds, and
                    // updates the upgrade arrow.
                    objContent.SetActive(true);

                    SaItem.AnimationState.SetAnimation(0, "standby", true);

                    StoreLevelData levelData = model.GetLevelData(Index, level);
                    textSpeed.text = levelData.GetTotal(Index).GetStringForShow();
                    textTotalSeed.text = model.GetCashSaved(Index).GetStringForShow();
                    RefreshUpgradeArrow();
                }
            }
            else
            {
                // Buy panel. Each cost turns red when unaffordable, and the finger appears only
                // for plots after the first when both cash and picks suffice.
                objUnLocked.SetActive(true);
                bool showFinger = false;
                if(Index>0)
                {
                    showFinger = true;
                }
                BigNum cash = DataManager.Instance.GetCurrentCash();
                textSeedNeeded.text = model.GetOpenCashString(Index);
                // The open cost comes from the model as a string and is parsed to compare with the
                // player's cash.
                if (cash >= new BigNum(model.GetOpenCashString(Index)))
                {
                    textSeedNeeded.color = new Color(1, 1, 1);
                }
                else
                {
                    textSeedNeeded.color = new Color(1, 0, 0);
                    showFinger = false;
                }
                textPickNeeded.text = model.GetOpenPick(Index).ToString();
                if (BaseSingleton<PickItemModel>.Instance.Count >= model.GetOpenPick(Index))
                {
                    textPickNeeded.color = new Color(1, 1, 1);
                }
                else
                {
                    textPickNeeded.color = new Color(1, 0, 0);
                    showFinger = false;
                }
                if (showFinger)
                {
                    objFinger.Show();
                }
                else
                {
                    objFinger.Hide();
                }
            }
        }
        else
        {
            objLocked.SetActive(true);
        }
    }

    /// <summary>
    /// Sums the costs of the next steps levels starting at the current one: at level 4 with steps 3
    /// it adds the costs for levels 4, 5 and 6. Zero steps give zero.
    /// </summary>
    BigNum GetStepsCash(int steps)
    {
        BigNum upgradeCash = new BigNum(0);
        for (int i=0;i< steps; i++)
        {
            upgradeCash += GetNextStepUpgradeCash(i);
        }



        return upgradeCash;
    }
    /// <summary>
    /// steps is an offset from the current level, not a count.
    /// </summary>
    public BigNum GetNextStepUpgradeCash(int steps)
    {
        int level = model.GetLevel(Index);
        return model.GetUpgradeCash(index,level+ steps);       
    }

    /// <summary>
    /// Levels offered by the upgrade panel, written by RefreshContent and by RefreshUpgradeArrow.
    /// </summary>
    int upgradeLevels;
    /// <summary>
    /// Checks against the labels RefreshContent last wrote instead of recomputing them, so those
    /// texts must be current. Low cash opens tip 186, enough cash with too few shovels opens the
    /// out-of-tools panel, and at the top level nothing happens.
    /// </summary>
    public void OnButtonUpgradeTaped()
    {

        int oriLevel = model.GetLevel(Index);
        int level = oriLevel;

        UpgradeSteps steps = BaseSingleton<UpgradeTimesModel>.Instance.Steps;
        int maxNeedShovel = FarmLandModel.MAX_LEVEL - 1 - level;
        // int.Parse needs a plain integer here, which each RefreshContent case writes from
        // upgradeLevels.
        int needShovelCount = int.Parse(textUpgradeShovelNeeded.text);
        BigNum cash = DataManager.Instance.GetCurrentCash();
        int shovelCount = BaseSingleton<ShovelItemModel>.Instance.Count;
        bool bUpgrade = false;
        if (cash >= new BigNum(textUpgradeSeedNeeded.text))
        {
            if (shovelCount >= needShovelCount)
            {
                if (maxNeedShovel > 0)
                    bUpgrade = true;
            }
            else
            {
                UIOutOfTools.farmTools = FarmTools.Shovel;

                 BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UIOutOfTools);
            }

           
        }
        else
        {
            UITips.contentString = MultiLanguageSolitaire.GetLanguageStringById(186);
            BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UITips);
        }
        if (bUpgrade)
        {
            SystemPorting.SendProgress(9);
            switch (steps)
            {
                case UpgradeSteps.Upgrade1:
                case UpgradeSteps.Upgrade10:
                    // Single and ten-level steps recompute the cost from the level table, while
                    // UpgradeMax spends exactly the displayed cost.
                    DataManager.Instance.SpendCurrentCash(GetStepsCash(needShovelCount));
                    BaseSingleton<ShovelItemModel>.Instance.Count -= needShovelCount;
                    LevelUp(needShovelCount);
                    break;
                case UpgradeSteps.UpgradeMax:
                    BigNum costCash = new BigNum(textUpgradeSeedNeeded.text);
                    DataManager.Instance.SpendCurrentCash(costCash);
                    BaseSingleton<ShovelItemModel>.Instance.Count -= needShovelCount;
                    LevelUp(needShovelCount);
                    break;

                default:
                    break;


            }
         
            int newLevel = model.GetLevel(Index);
            // Bonus gems are counted across the 1-based levels crossed, from shown level
            // oriLevel+1 to newLevel+1.
            int addCoins = model.GetBonusCoinsCount(oriLevel + 1, newLevel + 1);
            if(addCoins>0)
            {
                AudioManager.Instance.PlayEffect("level_up_huge");
                GameObject goCoinEffect= Instantiate<GameObject>(Resources.Load<GameObject>("MapEffect/CoinEffect"));
                // The effect is placed at objAddCoins and then moved three ancestors up; SetParent
                // keeps its world position, so it stays in place but leaves the upgrade panel's
                // hierarchy.
                goCoinEffect.transform.SetParent(objAddCoins.transform);
                goCoinEffect.transform.localPosition = Vector3.zero;
                goCoinEffect.transform.localScale = Vector3.one * 1;
                goCoinEffect.transform.SetParent(objAddCoins.transform.parent.parent.parent);
                Destroy(goCoinEffect,1f);
                DataManager.Instance.ChangeGemsCount(addCoins);
            }

            objUpgrade.GetComponent<Animator>().SetTrigger("taped");
            // A copy of the plot icon pops out at a random offset. It grows in one sixth of a
            // second, spins and jumps for four sixths, and is destroyed when those tweens end.
            GameObject goContent = Instantiate(Resources.Load("FarmItemIcon" + (index + 1))) as GameObject;
            goContent.transform.SetParent(transform);
            goContent.transform.localScale = new Vector3(0,0,0);
            goContent.transform.localPosition =new Vector3(Random.Range(-50,50), Random.Range(50,150),0);
            goContent.name = "FarmItemIcon";
            RectTransform rectTransform = (RectTransform)goContent.transform;

            rectTransform.anchorMax = new Vector2(0.7f, 0.3f);
                rectTransform.anchorMin = new Vector2(0.7f, 0.3f);
            goContent.transform.DOScale(1f, 0.1666666f).SetEase(Ease.Linear);
            goContent.transform.DOScale(0f, 0.5f).SetEase(Ease.Linear).SetDelay(6f/18f);
            goContent.transform.DOLocalRotate(new Vector3(0,0, Random.Range(-90,90)), 0.1666666f*4).SetEase(Ease.Linear);
            goContent.transform.DOLocalJump(new Vector3(Random.Range(-50, 50), -20, 0), 150, 1, 0.1666666f * 4).SetEase(Ease.Linear);
            Destroy(goContent,0.1666666f*4);

            if(objFinger.gameObject.activeSelf)
            {
                objFinger.Hide();
            }
        }
    }

   /// <summary>
   /// Adds steps to the stored level and refreshes the panel, then restarts the growth timer so
   /// ticks use the new level's time. The pending seed jump and fill tween are cancelled first, and
   /// ChangeAddInvoke cancels AddSeed itself.
   /// </summary>
   public void LevelUp(int steps)
    {
        int level = model.GetLevel(Index);
        level+= steps;
        model.SetLevel(index,level );
        model.GetLevelData(Index, level);
        AudioManager.Instance.PlayEffect("level_up_framland");
        RefreshContent();
        CancelInvoke("ShowSeedAnimation");
        imageFill.DOKill(false);
        ChangeAddInvoke();

    }

    /// <summary>
    /// Picks are checked before cash, so a player short of both sees the out-of-tools panel. On
    /// success both are spent and the plot is marked opened.
    /// </summary>
    public void OnButtonOpenTaped()
    {
        AudioManager.Instance.PlayEffect("button_taped");
        if (BaseSingleton<PickItemModel>.Instance.Count >= model.GetOpenPick(Index))
        {
            BigNum cash = new BigNum(model.GetOpenCashString(Index ));
            if (cash <= DataManager.Instance.GetCurrentCash())
            {
        
                BaseSingleton<PickItemModel>.Instance.Count -= model.GetOpenPick(Index);
                DataManager.Instance.SpendCurrentCash(cash);
                model.SetOpened(Index );
                // All panels are hidden and only the content is shown, so the create clip plays
                // without the counters, arrow or fill bar.
                objLocked.SetActive(false);
                objUnLocked.SetActive(false);
                objContent.SetActive(false);
                objUpgrade.SetActive(false);

                objContent.SetActive(true);

              
               

                SaItem.AnimationState.SetAnimation(0, "create", false);
                SaItem.AnimationState.AddAnimation(0, "standby", true,0);

                animationSeed.SetActive(false);
                sgArrow.gameObject.SetActive(false);
         

           
              
 
            

                textTotalSeed.gameObject.SetActive(false);
          
                imageFill.fillAmount = 0;
                imageFill.transform.parent.gameObject.SetActive(false);
                // After 0.633 s, ChangeAddInvoke turns the counters and fill bar back on and
                // starts the timer, and RefreshContent rebuilds the panel.
                Invoke("ChangeAddInvoke", 0.633f);
                Invoke("RefreshContent", 0.633f);
                objFinger.Hide();
                // Opening the first plot completes that tutorial step.
                if(index == 0)
                {
                    MonoSingleton<FarmGuide>.Instance.FinishFirstOpen = true;
                    SystemPorting.SendProgress(2);
                }


                StartCoroutine(FireworksCoroutine());

            }
            else
            {
                UITips.contentString = MultiLanguageSolitaire.GetLanguageStringById(186);
                BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UITips);
            }
        }
        else
        {
            UIOutOfTools.farmTools = FarmTools.Pick;
           
            BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UIOutOfTools);
        }



        
       
    }

    /// <summary>
    /// Keeps the effect alive for 2 s and plays sounds at about 0, 0.1, 0.6, 1.6 and 2.1 s.
    /// </summary>
    public IEnumerator FireworksCoroutine()
    {
        GameObject goFireworks = Instantiate(Resources.Load("PassFireworks/PassFireworks")) as GameObject;
        // Passing false keeps the prefab's local values under the plot's RectTransform.
        goFireworks.transform.SetParent(GetComponent<RectTransform>(), false);
        goFireworks.name = "PassFireworks";
        goFireworks.transform.localPosition = new Vector3(0, 0, 0);
        Destroy(goFireworks, 2f);
        AudioManager.Instance.PlayEffect("firework_up");
        yield return new WaitForSeconds(0.1f);
        AudioManager.Instance.PlayEffect("firework_up");
        yield return new WaitForSeconds(0.5f);
        AudioManager.Instance.PlayEffect("firework_explode2");
        yield return new WaitForSeconds(1f);
        AudioManager.Instance.PlayEffect("firework_explode2");
        yield return new WaitForSeconds(0.5f);
        AudioManager.Instance.PlayEffect("firework_explode1");
    }

    /// <summary>
    /// A sickle passing over a plot with stored seeds harvests it for one sickle. Empty plots ignore the sickle.
    /// </summary>
    void OnTriggerEnter2D(Collider2D collision)
    {

        if (collision.name == "Sickle" && model.GetCashSaved(Index) > new BigNum(0))
        {
            // Without sickles the harvest is refused and the out-of-tools panel opens; no sickle
            // is spent.
            if (SickleItemModel.Instance.Count <= 0)
            {
                UIOutOfTools.farmTools = FarmTools.Sickle;
                BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UIOutOfTools);
                return;
            }
            SickleItemModel.Instance.Count--;
            MonoSingleton<FarmGuide>.Instance.FinishUseSickle = true;
            GameObject goSeed = Instantiate(Resources.Load("Seed")) as GameObject;
            goSeed.transform.SetParent(this.transform);
            goSeed.transform.localScale = Vector3.one * 1f;
            goSeed.transform.localPosition = Vector3.zero;
            goSeed.name = "AddSeed";
            goSeed.transform.SetParent(ItemSeed.Instance.transform);
            AudioManager.Instance.PlayEffect("harvest");

            // The stored amount is read when the flying seed lands one second later, so seeds
            // added by AddSeed during the flight are harvested too.
            goSeed.transform.DOLocalMove(ItemSeed.Instance.GetSeedIconPos().localPosition, 1f).SetEase(Ease.InOutQuint).OnComplete(() =>
            {
                int currentCashType = DataManager.Instance.GetCurrentCashType();
                BigNum currentCash = model.GetCashSaved(Index);
                DataManager.Instance.ChangeCash(currentCashType, currentCash);
       
                // Subtracting the amount just paid out sets the plot's store to zero.
                model.ChangeCashSaved(Index, new BigNum(0) -  currentCash);
                textTotalSeed.text = model.GetCashSaved(Index).GetStringForShow();
                AudioManager.Instance.PlayEffect("gold_coin_collect");
                MonoSingleton<FarmGuide>.Instance.IsReadyUseShovel = true;
                MonoSingleton<FarmGuide>.Instance.CheckGuide();
    
                GameObject goParticle = Instantiate(Resources.Load("particle_add_gold")) as GameObject;
                goParticle.transform.SetParent(ItemSeed.Instance.GetSeedIconPos());
                goParticle.transform.localPosition = Vector3.zero;
                Destroy(goParticle, 0.5f);
            });

            Destroy(goSeed, 1f);

            SaItem.AnimationState.SetAnimation(0, "touch", false);
            SaItem.AnimationState.AddAnimation(0, "standby", true, 0);


            // Random.Range with ints excludes 100, so 20 of 100 values give a 20% chance of a rank
            // fragment.
            if (Random.Range(0, 100) < 20 )
            {
                GameObject rankFragment = Instantiate<GameObject>(Resources.Load<GameObject>("RankFragment"));
                rankFragment.transform.SetParent(this.transform);
                rankFragment.transform.localPosition = Vector3.zero+ new Vector3(Random.Range(-10.6f,10.2f), Random.Range(-10, 10), 0f);
                rankFragment.transform.localScale = Vector3.one* Random.Range(0.6f, 1f);
                rankFragment.gameObject.SetActive(true);
                // The fragment scatters for 0.3 s, then moves under the rank transform and travels
                // to it for 0.8 s before granting one experience point.
                rankFragment.transform.DOLocalMove(new Vector3 (Random.Range(-50, 50), Random.Range(-50, 50), 0), 0.3f).OnComplete(()=>
                {
                    rankFragment.transform.SetParent(MonoSingleton<UserLevel>.Instance.transformRank);
                    rankFragment.transform.DOLocalMove(Vector3.zero, 800f / 1000f).OnComplete(() =>
                    {
                        Destroy(rankFragment);
                        UserLevelModel.Instance.AddExp(1);
                    });
                });
            }
        }
    }


    /// <summary>
    /// Parses the displayed total instead of asking the model; a zero total shows tip 315 instead.
    /// </summary>
    public void OnButtonCollectTaped()
    {
        if (new BigNum(textTotalSeed.text) > new BigNum(0))
        {
            if (actionCollectTaped != null)
                actionCollectTaped();
        }
        else
        {
            UITips.contentString = MultiLanguageSolitaire.GetLanguageStringById(315);
            BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UITips);
        }
           
    }
}
