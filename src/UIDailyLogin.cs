/*
 * Shows the seven-day login calendar and plays the claim sequence for today's reward. Reward slots
 * run one for each of days 1 to 3, two for each of days 4 to 6 and three for day 7, indices 0 to
 * 11. OnEnter redraws the day cells and, if today is unclaimed, calls OpenRewards, whose tween
 * starts the RewardsAni coroutine. That coroutine fills gifts and only then turns the collect
 * button on; CollectBonus grants the items, removes the gifts and marks the day collected in
 * DailyLoginModel.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class UIDailyLogin : UIBasePanel
{
    //是否可以领取
    //控制两种箱子状态
    public Image[] dailyBorders;
    public Image[] dailyBgs;
    public Image[] rewardsVariety;
    public Image[] checks;
    public Transform[] transformGameItemsCreatePos;
    private GameItems[] gameItem;
    public Sprite[] giftBgs;
    //奖励面板
    public GameObject rewardsPanel;

    //今天的物品
    private GameItems[] gameItemsToday;
    //七天需要发的物品
    private RewardItems rewardItems;
    //今天是第几天
    private int dayIndex;

    public GameObject bttonClose;
    public Text timeText;
    public Text[] daysText;
    /// <summary>
    /// Reward types of today's slots, filled by OpenRewards and read by CollectBonus.
    /// </summary>
    private GameItem[] item;
    public Button collectBtn;
    //奖励开奖
    public Image rewardImg; 
    //宝箱开奖
    public Sprite[] rewardClose;
    public Sprite[] rewardOpen;
    //领取动画位置
    public GameObject giftsPos;
    public ParticleSystem particleOpenbox; 
    public void Awake()
    {
        rewardItems = DailyLoginModel.Instance.rewardItems;
        // Refreshes the countdown every second from the moment the panel wakes, apart from
        // OnEnter.
        InvokeRepeating("ShowTime", 0f, 1f);
        dayIndex = DailyLoginModel.Instance.GetDailyDay();
        RefreshGameItemsToday();
    }

    /// <summary>
    /// 启动加载资源
    /// </summary>
    private void CheckGameItems()
    {
        // Recreates the whole set on every call, one GameItems per creation position; it runs
        // via RefreshGameItemsToday, so each call adds another set of children
        // under the same positions.
        gameItem = new GameItems[transformGameItemsCreatePos.Length];
        for (int i = 0; i < gameItem.Length; i++)
        {
            GameObject itemsBoxs = Instantiate(Resources.Load("GameItems")) as GameObject;
            itemsBoxs.transform.SetParent(transformGameItemsCreatePos[i]);
            itemsBoxs.transform.SetSiblingIndex(0);
            itemsBoxs.transform.localPosition = new Vector3(0, 0, 0);
            itemsBoxs.transform.localScale = Vector3.one*1f;
            gameItem[i] = itemsBoxs.GetComponent<GameItems>();
            itemsBoxs.SetActive(false);
        }
    }

    /// <summary>
    /// 显示下一次时间
    /// </summary>
    private void ShowTime()
    {
        //显示还要过多久就可以领取了
        int seconds = DailyLoginModel.Instance.GetDailyRewardNextTime();
        // Splits the remaining seconds into parts; e.g. 3725 shows 1H 02M 05S, hours unpadded and
        // minutes and seconds padded to two digits.
        timeText.text =
            MultiLanguageSolitaire.GetLanguageStringById(208)
            + " " + ((seconds / 3600)).ToString("D1")
            + "H " + ((seconds % 3600) / 60).ToString("D2")
            + "M " + ((seconds % 3600) % 60).ToString("D2") + "S";
    }

    /// <summary>
    /// 刷新显示今天领取
    /// </summary>
    private void RefreshGameItemsToday()
    {
        // Each reward is bound to the slot of the same index, so there must be at least as many
        // creation positions as rewards; all slots start hidden and are then revealed by day.
        CheckGameItems();
        //卸载
        for (int i = 0; i < rewardItems.GetItemsCount(); i++)
        {
            gameItem[i].SetItem(rewardItems.GetItem(i));
            gameItem[i].gameObject.SetActive(false);
        }
        // Days 1 to 3 use slot dayIndex - 1; later days start at (dayIndex - 3) * 2 + 1, so day 4
        // gives slots 3 and 4, day 6 gives 7 and 8, and day 7 gives 9, 10 and 11.
        if(dayIndex < 4)
        {
            //说明今天领取之前一定领取奖池
            gameItemsToday = new GameItems[1];
            gameItemsToday[0] = gameItem[dayIndex - 1];
        }
        else if(dayIndex < 7)
        {
            //说明今天领取之前一定领取2次奖池
            gameItemsToday = new GameItems[2];
            int nowDayStartIndex = (dayIndex - 3) * 2 + 1;
            for (int i = 0; i < 2; i++)
            {
                gameItemsToday[i] = gameItem[nowDayStartIndex+i];
            }
        }
        else
        {
            //说明今天领取之前一定领取3次奖池
            gameItemsToday = new GameItems[3];
            int nowDayStartIndex = (dayIndex - 3) * 2 + 1;
            for (int i = 0; i < 3; i++)
            {
                gameItemsToday[i] = gameItem[nowDayStartIndex + i];
            }
        }

        // For days 1 to 3 the slots up to and including today's are shown; from day 4 only the
        // slots before today's start index.
        if(dayIndex < 4)
        {
            for (int i = 0; i <= dayIndex-1; i++)
            {
                gameItem[i].gameObject.SetActive(true);
            }
        }
        else
        {
            for (int i = 0; i < gameItem.Length; i++)
            {
                gameItem[i].gameObject.SetActive(i < (dayIndex-3) * 2 + 1);
            } 
        }
       
    }

    public override void OnEnter()
    {
        base.OnEnter();
        rewardsPanel.SetActive(false);
        dayIndex = DailyLoginModel.Instance.GetDailyDay();
        ShowGiftState();
        // The close button shows only once today's bonus is collected; otherwise CollectBonus
        // turns it on.
        bttonClose.SetActive(DailyLoginModel.Instance.GetBonusCollected(dayIndex));
        if (!DailyLoginModel.Instance.GetBonusCollected(dayIndex))
        {
            // Rebuilds today's slots for the fresh dayIndex before OpenRewards reads
            // gameItemsToday.
            RefreshGameItemsToday();
            OpenRewards();
        }
    }

    private void ShowGiftState()
    {
        // Reveals only the slots of days before today; today's items wait for the claim animation
        // or the collected state below.
        if (dayIndex < 4)
        {
            for (int i = 0; i < dayIndex-1; i++)
            {
                gameItem[i].gameObject.SetActive(true);
            }
        }
        else
        {
            int nowDayStartIndex = (dayIndex - 3) * 2 + 1;
            for (int i = 0; i < gameItem.Length; i++)
            {
                gameItem[i].gameObject.SetActive(i < nowDayStartIndex);
            }
        }
       
        //显示边框
        for (int i = 0; i < dailyBorders.Length; i++)
        {
            //显示领取时间
            int index = i + 1;
            Color textColor;
            ColorUtility.TryParseHtmlString("#A5701BFF", out textColor);
            // Every cell starts with the day label in brown and no check mark; today's cell is
            // overridden below.
            daysText[i].text = MultiLanguageSolitaire.GetLanguageStringById(206) + " " + index;
            daysText[i].color = textColor;
            //确定是否显示物品radio
            rewardsVariety[i].gameObject.SetActive(i >= dayIndex-1);
            //默认不显示radio
            checks[i].enabled = false;
            // Today's cell gets the other label, red text, the border and the highlighted
            // background; if already claimed, its items replace the box and the check mark is on.
            if (dayIndex - 1 == i)
            {
                //显示领取物品的背景
                daysText[i].text = MultiLanguageSolitaire.GetLanguageStringById(207);
                ColorUtility.TryParseHtmlString("#F33F34", out textColor);
                daysText[i].color = textColor;
                dailyBorders[i].enabled = true;
                dailyBgs[i].sprite = giftBgs[1];
                if (DailyLoginModel.Instance.GetBonusCollected(dayIndex))
                {
                    //在领取金币之间 显示今日的奖励
                    //固定显示
                    for (int j = 0; j < gameItemsToday.Length; j++)
                    {
                        gameItemsToday[j].gameObject.SetActive(true);
                    }
                    rewardsVariety[i].gameObject.SetActive(false);
                    checks[dayIndex - 1].enabled = true;
                }
            }
            else
            {
                dailyBorders[i].enabled = false;
                dailyBgs[i].sprite = giftBgs[0];      
            }
        }
    }

    /// <summary>
    /// 打开面板 spine点击事件领取
    /// </summary>
    public void OpenRewards()
    {
        // Item types come from today's slot objects, so gameItemsToday must already match the
        // current day.
        item = new GameItem[gameItemsToday.Length];
        for (int i = 0; i < item.Length; i++)
        {
           item[i] = gameItemsToday[i].gameItem;
        }
        Debug.Log(item.Length);
        checks[dayIndex - 1].enabled = true;
        gameItem[dayIndex - 1].gameObject.SetActive(false);
        // The check mark pops in from 10% scale over 0.8 seconds; only when that ends is the box
        // hidden and the reward animation started.
        checks[dayIndex - 1].gameObject.transform.localScale = Vector3.one * 0.1f;
        checks[dayIndex - 1].gameObject.transform.DOScale(Vector3.one, 0.8f).Play().SetEase(Ease.OutBounce).OnComplete(delegate () {
            rewardsVariety[dayIndex - 1].gameObject.SetActive(false);
            gameItem[dayIndex - 1].gameObject.SetActive(true);
            StartCoroutine(RewardsAni(rewardClose[dayIndex- 1], rewardOpen[dayIndex - 1], item));
        });
    }

    //领取事件--spine动画执行
    public void CollectBonus()
    {
        AudioManager.Instance.PlayEffect("button_taped");
        collectBtn.gameObject.SetActive(false);
        bttonClose.SetActive(true);
        // Same start index as RefreshGameItemsToday; e.g. day 5 gives 5, day 2 gives 1.
        int startIndex = dayIndex < 4 ? dayIndex - 1 : (dayIndex - 3) * 2 + 1;
        for (int i = 0; i < item.Length; i++)
        {
            switch (item[i])
            {
                case GameItem.Points:
                    // Amounts come from rewardItems by today's slot index, matching the slots
                    // gameItemsToday was taken from.
                    DataManager.Instance.ChangePointsCount(rewardItems.GetItemCount(startIndex + i));
                    break;
                case GameItem.Coins:
                    DataManager.Instance.ChangeCoinsCount(rewardItems.GetItemCount(startIndex + i));
                    break;
                case GameItem.Gems:
                    DataManager.Instance.ChangeGemsCount(rewardItems.GetItemCount(startIndex + i));
                    break;
                case GameItem.Lives:
                    LivesModel.Instance.AddLives(rewardItems.GetItemCount(startIndex + i));
                    break;
                default:
                    // Any other item is taken as the booster of the same name; Enum.Parse throws
                    // if BoosterType has no such name.
                    BoosterType boosterType = (BoosterType)System.Enum.Parse(typeof(BoosterType), item[i].ToString());
                    BoosterModel.Instance.ChangeCount(boosterType, rewardItems.GetItemCount(startIndex + i), true);
                    break;
            }
        }
        float time = .5f;
        rewardImg.gameObject.GetComponent<RectTransform>().DOMove(Vector3.down*10, time).Play().SetEase(Ease.InBack).OnComplete(delegate {
            rewardsPanel.SetActive(false);
        });
        // RewardsAni turns the collect button on only at its end, after gifts is filled.
        for (int i = 0; i < gifts.Length; i++)
        {
            gifts[i].transform.SetParent(giftsPos.transform.parent);
            // Copied to a local so each callback destroys its own object, since gifts is set to
            // null right after the loop.
            GameObject gift = gifts[i];
            gift.GetComponent<RectTransform>().DOMove(Vector3.left * 10, time).Play().SetEase(Ease.InBack).OnComplete(delegate {
                Destroy(gift);
            });
        }
        gifts = null;
        DailyLoginModel.Instance.SetBonusCollected(dayIndex, true);
    }
    GameObject[] gifts; 
    private IEnumerator RewardsAni(Sprite boxClose,Sprite boxOpen,GameItem [] items)
    {
        collectBtn.gameObject.SetActive(false);
        //显示关闭的箱子
        rewardImg.sprite = boxClose;
        rewardImg.SetNativeSize();
        // The closed box starts 1000 units above its parent's origin and drops to the world origin
        // with a bounce.
        rewardImg.gameObject.GetComponent<RectTransform>().localPosition = Vector3.up * 1000;
        rewardImg.transform.localScale = Vector3.one;
        rewardsPanel.SetActive(true);
        //动画过渡
        float moveTime = .32f;
        rewardImg.gameObject.GetComponent<RectTransform>().DOMove(Vector3.zero, moveTime).Play().SetEase(Ease.OutBounce);
        yield return new WaitForSeconds(moveTime);
        AudioManager.Instance.PlayEffect("daily_login_reward");
        //箱子打开
        float scaleTime = .3f;
        // A vertical stretch, then a squash, each played forward and back, fall inside the 0.3
        // second wait before the open sprite is set.
        rewardImg.gameObject.transform.DOScaleY(1.1f, scaleTime / 4).SetLoops(2, LoopType.Yoyo).Play().OnComplete(delegate () {
            rewardImg.gameObject.transform.DOScale(new Vector3(1.1f, .9f, 1), scaleTime / 3).SetLoops(2, LoopType.Yoyo).Play().SetEase(Ease.InOutBack);
        });
        yield return new WaitForSeconds(scaleTime);
        particleOpenbox.Stop(true);
        particleOpenbox.Play(true);
        rewardImg.sprite = boxOpen;
        rewardImg.SetNativeSize();
        rewardImg.gameObject.GetComponent<RectTransform>().localPosition = new Vector3(-41, 46, 0);
        rewardImg.transform.localScale = Vector3.one;
        gifts = new GameObject[items.Length];
        for (int i = 0; i < items.Length; i++)
        {
            // Gifts are set up with a count of 1 and 0 seconds whatever the reward; the granted
            // amounts are read from rewardItems in CollectBonus.
            GameObject gift = Instantiate( Resources.Load<GameObject>("DailyLogin/Gift"));
            gift.transform.SetParent(giftsPos.transform.parent); 
            gift.transform.localPosition = Vector3.zero;
            gift.transform.rotation = Quaternion.Euler(Vector3.one);
            gift.transform.localScale = Vector3.one;
            gift.GetComponent<Rewards>().Init(1, 0, items[i], false);
            gifts[i] = gift;
            gift.transform.DOScale(new Vector3(1.1f, .8f), scaleTime / 4).SetLoops(2, LoopType.Yoyo).Play().OnComplete(delegate () {
                gift.transform.DOScale(new Vector3(.8f, 1.1f), scaleTime / 4).SetLoops(2, LoopType.Yoyo);
            });
            gift.GetComponent<RectTransform>().DOMove(giftsPos.GetComponent<RectTransform>().position, .16f).SetEase(Ease.InOutBounce).OnComplete(delegate () {
                gift.transform.SetParent(giftsPos.transform);
                // Each landing reveals the slots of days 4 up to today together; with several
                // gifts it repeats the same SetActive calls.
                if (dayIndex >= 4)
                {
                    gameItem[3].gameObject.SetActive(true);
                    gameItem[4].gameObject.SetActive(true);
                }
                if (dayIndex >= 5)
                {
                    gameItem[5].gameObject.SetActive(true);
                    gameItem[6].gameObject.SetActive(true);
                }
                if (dayIndex >= 6)
                {
                    gameItem[7].gameObject.SetActive(true);
                    gameItem[8].gameObject.SetActive(true);
                }
                if (dayIndex >= 7)
                {
                    gameItem[9].gameObject.SetActive(true);
                    gameItem[10].gameObject.SetActive(true);
                    gameItem[11].gameObject.SetActive(true);
                }
            });
        }

        // The 0.2 second wait outlasts the 0.16 second gift flight.
        yield return new WaitForSeconds(.2f);
        collectBtn.gameObject.SetActive(true);
    }

    public override void OnCloseAnimationFinshied()
    {
        base.OnCloseAnimationFinshied();

        // Clearing the base panel's flag makes a later close skip the map pop-up check until the
        // flag is set again.
        if (shouldCheckPopUp)
        {
            ViewMapController.CheckPopUp();
            shouldCheckPopUp = false;
        }
    }
}
