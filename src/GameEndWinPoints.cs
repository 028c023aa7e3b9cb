/*
 * Runs the level-win results screen. InitContent hides the stars, piggy bank, point rows and OK
 * button. Show then reveals one star every 0.7 seconds, and each star grants items, cash,
 * experience fragments and piggy-bank gems. After the stars, it counts up the point rows, adding
 * each increment to the stored points count. Tapping OK drains those stored points onto the
 * shelves in animated chunks, pausing at each shelf upgrade until ShelvesController reports the
 * grow finished. When the points run out it raises actionFinishAddPoints.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using Spine.Unity;
using DG.Tweening;
using UnityEngine.Events;
using System.Collections.Generic;

public class GameEndWinPoints : MonoBehaviour 
{
    /// <summary>
    /// Point rows in order: 0 is the level's points, 1 is time points and 2 is win points, filled
    /// by ShowCoroutine.
    /// </summary>
    public Text[] textItemPoints;
    public Text textPiggyBank;
    public GameObject objPiggyBank;


    /// <summary>
    /// Star slots; only the first GetLevelStarCount entries are shown, and each shown star's tween
    /// callback grants that star's rewards.
    /// </summary>
    public RectTransform[] transformStars;
    public RectTransform[] transformsPointItems;
    public SkeletonGraphic sgPiggy;

    public Button buttonOK;

    public ShelvesController shelvesController;

    public Animator animatorAvatar;
    /// <summary>
    /// Destination parent for the experience fragments; each fragment is reparented here so a local
    /// move to zero flies it onto this target.
    /// </summary>
    public Transform transformRankFragmentEnd;

    public GameObject objStarParticle;
    /// <summary>
    /// Index into PiggyBankModel.starGems for the next gem that lands. It is reset at the start of
    /// each Show and advanced only when a gem is actually added.
    /// </summary>
    int starIndex=0;

    /// <summary>
    /// Start anchor for the point icons flown to the shelves in AddPointsToShelevsCoroutine.
    /// </summary>
    public RectTransform pointAnimationStarPos;

    /// <summary>
    /// Raised once, 0.9 seconds after every stored point has been moved to the shelves.
    /// </summary>
    public UnityAction actionFinishAddPoints;

    //adding 动画需要同步
    bool shouldWait = false;

    /// <summary>
    /// Shows the gem total, or localized string 52 when the bank is full, and hides the bank only
    /// in the NotReady state.
    /// </summary>
    void RefreshPiggyContent()
    {
        PiggyStatus status = PiggyBankModel.Instance.GetStatus();
        objPiggyBank.SetActive(true);

        textPiggyBank.text = PiggyBankModel.Instance.CurrentGems + "";
        sgPiggy.AnimationState.SetAnimation(0, "animation1", false);

        switch (status)
        {
            case PiggyStatus.NotReady:
                objPiggyBank.SetActive(false);
                break;
            case PiggyStatus.NewPiggy:
                break;
            case PiggyStatus.CanNotBuy:
                break;
            case PiggyStatus.ReadyToBuy:
                break;
            case PiggyStatus.Full:
                textPiggyBank.text = MultiLanguageSolitaire.GetLanguageStringById(52);
                break;
        }
    }

    /// <summary>
    /// Resets the screen to its hidden state before Show; the OK button is made interactable again
    /// because tapping it disables it.
    /// </summary>
    public void InitContent()
    {
        for(int i=0;i<transformStars.Length;i++)
        {
            transformStars[i].gameObject.SetActive(false);
        }

        objPiggyBank.SetActive(false);

        for(int i=0;i<transformStars.Length;i++)
        {
            transformsPointItems[i].gameObject.SetActive(false);
        }
        buttonOK.gameObject.SetActive(false);
        buttonOK.interactable = true;
    }

    public void Show()
    {
        StartCoroutine(ShowCoroutine());
    }

    /// <summary>
    /// Runs the whole reveal: piggy bank, a 0.8 second pause, then the stars one by one, then the
    /// point counters and the OK button.
    /// </summary>
    IEnumerator ShowCoroutine()
    {
        LevelDataManager levelData = LevelDataManager.Instance;

        int starCount = levelData.GetLevelStarCount(levelData.CurrentLevel);

        RefreshPiggyContent();
        if (PiggyBankModel.Instance.GetStatus() != PiggyStatus.NotReady)
        {
            objPiggyBank.SetActive(true);
            sgPiggy.AnimationState.SetAnimation(0,"animation1",false);
        }

        yield return new WaitForSeconds(0.8f);

        starIndex = 0;
        

        // Counts completed star tweens, so it is 1 for the first star, 2 for the second and so on,
        // and chooses both the reward and the sound name.
        int starSoundIdx = 1;
        for (int i = 0; i < transformStars.Length; i++)
        {
            if (i >= starCount)
            {
                transformStars[i].gameObject.SetActive(false);
            }
            else
            {
                transformStars[i].gameObject.SetActive(true);
                transformStars[i].localScale = Vector3.one * 3.9f;
                // The lambda captures the loop variable i. The 0.7 second wait after this tween
                // outlasts its 0.5 second duration, so i still names this star when the callback
                // runs.
                transformStars[i].DOScale(Vector3.one, 0.5f).SetEase(Ease.Linear).OnComplete(() =>
                {
                    switch (starSoundIdx)
                    {
                        // First star: one sickle when DataManager.version is 5 or more, otherwise
                        // two. Second star: five shovels. Third star: one pick.
                        case 1:
                            if (DataManager.Instance.version >= 5)
                            {
                                SickleItemModel.Instance.Count++;
                            }
                            else 
                            {
                                //adding a amount of sickles give to player
                                SickleItemModel.Instance.Count += 2;
                            }
                            break;
                        case 2:
                            ShovelItemModel.Instance.Count += 5;
                            break;
                        case 3:
                            PickItemModel.Instance.Count += 1;
                            break;
                    }
                    AudioManager.Instance.PlayEffect("pass_star" + starSoundIdx);
                    starSoundIdx++;
                    GameObject objParticle = GameObject.Instantiate(objStarParticle);
                    objParticle.transform.SetParent(transformStars[i]);
                    objParticle.transform.localPosition = Vector3.zero;
                    objParticle.transform.localScale = Vector3.one;
                    GameObject.DestroyObject(objParticle, 1f);

                    // Eight fragments per star, staggered 0.05 seconds apart. Each scatters up to
                    // 50 units, then flies to transformRankFragmentEnd and grants 1 experience on
                    // arrival, or 10 in fast level-up test mode.
                    for (int j = 0; j < 8; j++)
                    {
                        GameObject rankFragment = GameObject.Instantiate(Resources.Load<GameObject>("RankFragment"));
                        rankFragment.transform.SetParent(transformStars[i].transform);
                        rankFragment.transform.localPosition = Vector3.zero+new Vector3(UnityEngine.Random.Range(-10.6f,10.2f),UnityEngine.Random.Range(-10,10),0);
                        rankFragment.transform.localScale = Vector3.one * UnityEngine.Random.Range(0.6f,1.2f);
                        rankFragment.gameObject.SetActive(true);

                        rankFragment.transform.DOLocalMove(new Vector3(UnityEngine.Random.Range(-50,50), UnityEngine.Random.Range(-50, 50), 0),0.3f).SetDelay(j * 0.05f).OnComplete(() =>
                        {
                            rankFragment.transform.SetParent(transformRankFragmentEnd);
                            rankFragment.transform.DOLocalMove(Vector3.zero, 0.8f).OnComplete(() =>
                            {
                                GameObject.Destroy(rankFragment);
                                if(GameManager.isFastLevelUpTest)
                                    UserLevelModel.Instance.AddExp(10);
                                else
                                    UserLevelModel.Instance.AddExp(1);
                            });
                        });
                    }

                    int cashType = DataManager.Instance.GetCurrentCashType();

                    // Cash reward per star is thirty times the farm's total output, paid in the
                    // current cash type.
                    BigNum cash = MonoSingleton<FarmLandItems>.Instance.GetTotalOutPut() *30f;
                    DataManager.Instance.ChangeCash(cashType, cash);

                    if(PiggyBankModel.Instance.GetStatus() != PiggyStatus.NotReady)
                    {
                        //add drop gems
                        GameObject gem = GameObject.Instantiate(Resources.Load<GameObject>("Gem"));
                        gem.transform.SetParent(transformStars[i].transform);
                        gem.transform.localPosition = Vector3.zero ;
                        gem.transform.localScale = Vector3.one *0.6f;
                        gem.gameObject.SetActive(true);

                        // The gem is placed at the star first and then reparented to the piggy's
                        // parent, so it jumps from the star's position into the bank.
                        gem.transform.SetParent(sgPiggy.transform.parent);
                        gem.transform.DOLocalJump(new Vector3(-50,50,0),200,1,0.6f).OnComplete(()=>{
                            //get gems
                            AudioManager.Instance.PlayEffect("piggy_add_gems");

                            // A full bank takes no gems. The gem instead bounces away and is
                            // destroyed after its 0.8 second jump, and starIndex stays unchanged.
                            if (PiggyBankModel.Instance.GetStatus() != PiggyStatus.Full)
                            {
                                PiggyBankModel.Instance.AddGems(PiggyBankModel.starGems[starIndex]);
                                textPiggyBank.text = PiggyBankModel.Instance.CurrentGems + "";
                                sgPiggy.AnimationState.SetAnimation(0,"animation2",false);
                                GameObject.Destroy(gem, 0f);
                                starIndex++;
                            }
                            else
                            {
                                gem.transform.DOLocalJump(new Vector3(UnityEngine.Random.Range(-150f, 150f), -200, 0), 150f, 1, 0.8f);
                                gem.transform.SetParent(sgPiggy.transform.parent.parent.parent);
                                sgPiggy.AnimationState.SetAnimation(0,"animation2",false);
                                GameObject.Destroy(gem, 0.8f);
                            }
                        });

                    }
                });
            }

            yield return new WaitForSeconds(0.7f);
        }

        // itemPoints has one entry per text row, and indexes 0 to 2 are written below.
        int[] itemPoints = new int[textItemPoints.Length];

        itemPoints[0] = levelData.CurrentPoints;

        int winTimes = levelData.GetLevelWinTimes(levelData.CurrentLevel);

        Debug.Log(levelData.CurrentLevel);

        Debug.Log(winTimes);
        // Time and win bonuses count only on the first win of a level; on replays those rows count
        // up to 0.
        if (winTimes == 1)
        {
            itemPoints[1] = PointsModel.GetTimePoints(levelData.CurrentLevel);
            itemPoints[2] = PointsModel.GetWinPoints(levelData.CurrentLevel);
        }
        else
        {
            itemPoints[1] = 0;
            itemPoints[2] = 0;
        }

        for (int i = 0; i < textItemPoints.Length; i++)
        {
            transformsPointItems[i].gameObject.SetActive(true);
            textItemPoints[i].text = "0";
            // All rows count up in parallel, each adding its increments to DataManager's points
            // count.
            StartCoroutine(AddPointsCoroutine(textItemPoints[i], itemPoints[i], i));
        }

        
        animatorAvatar.SetTrigger("hide");
        buttonOK.transform.localScale = Vector3.zero;
        buttonOK.transform.DOScale(Vector3.one, 0.3f).SetEase(Ease.OutBack);
        // StartCoroutine runs each counter up to its first yield, so their first increments are
        // already stored when this check runs. The OK button therefore appears whenever any row
        // has points.
        if (DataManager.Instance.GetPointsCount() > 0)
        {
            buttonOK.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Counts a row from 0 to pointsLeft in steps of max(1, total / 19), one step every 0.05
    /// seconds. With a total of 100 the step is 5, which takes 20 steps. With a total of 0 one step
    /// of 0 runs and the loop ends.
    /// </summary>
    IEnumerator AddPointsCoroutine(Text text, int pointsLeft, int index)
    {
        int shownPoints = 0;
        int total = pointsLeft;
        do
        {
            int addPoints = Mathf.Max(1, total / 19);

            // The last step is clipped to what remains, so the stored points grow by exactly the
            // row total.
            if (pointsLeft > addPoints)
            {
                pointsLeft -= addPoints;
            }
            else
            {
                addPoints = pointsLeft;
                pointsLeft -= addPoints;
            }

            shownPoints += addPoints;

            DataManager.Instance.ChangePointsCount(addPoints);
            text.text = shownPoints + string.Empty;
            // Only the first row plays the counting sound, so parallel rows do not stack the
            // effect.
            if (index == 0)
            {
                AudioManager.Instance.PlayEffect("pass_add_points");
            }
            yield return new WaitForSeconds(0.05f);
        } while (pointsLeft > 0);

        text.text = total + string.Empty;
    }
    
    public void OnButtonOKTaped()
    {
        AudioManager.Instance.PlayEffect("button_taped");
        // Disabled so a second tap cannot start another transfer while one is running. The
        // progress statistic 5 is reported only once per install.
        buttonOK.interactable = false;
        SystemPorting.SendProgress(5);
        StartCoroutine(AddPointsToShelevsCoroutine());
    }

    /// <summary>
    /// Handler for ShelvesController.actionGrowFinish; it releases the wait after a shelf upgrade.
    /// </summary>
    void FinishGrow()
    {
        shouldWait = false;
    }

    void AddExpToShelf(int exp)
    {
        ShelvesModel.Instance.AddExp(exp);
    }

    /// <summary>
    /// aniamtion adding point to shelf
    /// </summary>
    /// <returns></returns>
    public IEnumerator AddPointsToShelevsCoroutine()
    {
        // Subscribed only for this transfer and removed before actionFinishAddPoints is raised.
        ShelvesController.actionGrowFinish += FinishGrow;

        do
        {
            // Each pass moves at most the experience the shelf needs for its next upgrade. If the
            // stored points reach that amount, the pass waits for the grow animation before
            // continuing.
            int totalPoints = DataManager.Instance.GetPointsCount();
            int leftExp = ShelvesModel.Instance.GetUpgradeLeftExp();
            if (leftExp != 0)
            {
                int pointsToAdd = 0;
                shouldWait = false;
                if (totalPoints < leftExp)
                {
                    pointsToAdd = totalPoints;
                }
                else
                {
                    pointsToAdd = leftExp;
                    shouldWait = true;
                }

                // The transfer is split into 1 to 15 chunks of about 100 points each. For example,
                // 950 points gives 9 chunks of 105 plus a last chunk of 5, ten flights in all.
                int addTimes = pointsToAdd / 100;
                addTimes = Mathf.Min(15, addTimes);
                addTimes = Mathf.Max(1, addTimes);

                int pointsOneTime = pointsToAdd / addTimes;

                pointsOneTime = Mathf.Max(1, pointsOneTime);

                Queue<int> queueAdd = new Queue<int>();

                do
                {
                    // The final chunk is clipped to the remainder, so exactly pointsToAdd leaves
                    // the stored count.
                    if (pointsToAdd <= pointsOneTime)
                    {
                        pointsOneTime = pointsToAdd;
                    }

                    // The queue pairs each flight with its amount. Every flight lasts 0.8 seconds
                    // and they start in order, so they arrive in enqueue order and each Dequeue
                    // gets the matching chunk.
                    queueAdd.Enqueue(pointsOneTime);

                    pointsToAdd -= pointsOneTime;

                    // Points leave storage when the icon launches, but shelf experience is only
                    // added when it lands.
                    DataManager.Instance.ChangePointsCount(-pointsOneTime);

                    GameObject objPoints = Instantiate(Resources.Load("PointPrefab")) as GameObject;
                    objPoints.transform.localPosition = Vector3.zero;
                    // Parenting with worldPositionStays false puts the icon at the start anchor.
                    // Reparenting below with true keeps that world position, so moving to local
                    // zero flies it to the shelf target.
                    objPoints.transform.SetParent(pointAnimationStarPos, false);

                    objPoints.name = "PointPrefab";

                    RectTransform endTransform = shelvesController.GetPointsAddPos();

                    objPoints.transform.SetParent(endTransform, true);
                    objPoints.transform.localScale = Vector3.one * 0.8f;


                    objPoints.transform.DOScale(Vector3.one * 0.5f, 0.8f);
                    objPoints.transform.DOLocalMove(Vector3.zero, 0.8f).OnComplete(() =>
                    {
                        objPoints.SetActive(false);
                        GameObject.Destroy(objPoints);
                        AddExpToShelf(queueAdd.Dequeue());
                        AudioManager.Instance.PlayEffect("poins_to_item");
                    });


                    yield return new WaitForSeconds(0.08f);

                } while (pointsToAdd > 0);

                // FinishGrow clears shouldWait only after the upgrade triggered by the last landed
                // chunk has finished growing.
                if (shouldWait)
                {
                    do
                    {
                        yield return new WaitForSeconds(0.1f);
                    } while (shouldWait);
                }
            }

            // When the shelf needs no experience, the pass adds nothing and just waits 0.1 seconds
            // before checking again.
            yield return new WaitForSeconds(0.1f);
        } while (DataManager.Instance.GetPointsCount() > 0);


        ShelvesController.actionGrowFinish -= FinishGrow;

        yield return new WaitForSeconds(0.9f);

        if (actionFinishAddPoints != null)
            actionFinishAddPoints();
    }
}
