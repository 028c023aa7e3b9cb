/*
 * Opens a reward box and hands out its contents, acting only when the static panelType is
 * UIDailyWin; the UIDailyLogin branch does nothing. OnEnter copies the DailyWinModel rewards into
 * three parallel arrays and starts OpenBoxCoroutine. That coroutine plays the box animation,
 * creates one card per reward in rewardItems and then shows the claim button. ClosePanel destroys
 * those cards, grants each reward and closes the panel.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;

public class UIRewardsOpen : UIBasePanel
{
    /// <summary>
    /// Static, so it is shared by every instance and keeps its value between openings; it starts as
    /// the daily-win case.
    /// </summary>
    public static UIPanelType panelType= UIPanelType.UIDailyWin;
 
    private List<GameObject> rewardItems;
    private GameItem[] items;
    private int[] itemsCount;
    private int[] itemsUnlimitedSeconds;
    public SkeletonAnimation rewardsBox;
    public Button claimBtn;

    public override void OnEnter()
    {
        base.OnEnter();
        rewardsBox.gameObject.SetActive(false);
        if (panelType == UIPanelType.UIDailyWin)
        {
            items = new GameItem[DailyWinModel.Instance.rewards.GetItemsCount()];
            itemsCount = new int[DailyWinModel.Instance.rewards.GetItemsCount()];
            itemsUnlimitedSeconds = new int[DailyWinModel.Instance.rewards.GetItemsCount()];
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = DailyWinModel.Instance.rewards.GetItem(i);
                itemsCount[i] = DailyWinModel.Instance.rewards.GetItemCount(i);
                itemsUnlimitedSeconds[i] = DailyWinModel.Instance.rewards.GetUnlimitedTime(i);
                Debug.Log($"{items[i]}--{itemsCount[i]}--{itemsUnlimitedSeconds[i]}------UIRewardsOpen");
            }
            StartCoroutine(OpenBoxCoroutine());
        }
        else if (panelType == UIPanelType.UIDailyLogin)
        {
        }
    }
     
    /// <summary>
    /// 在关闭面板之前将奖品发给玩家
    /// </summary>
    public void ClosePanel()
    {
        // rewardItems is created in OpenBoxCoroutine after its 0.8 second wait, and the claim
        // button appears only after all cards are placed.
        if (rewardItems.Count > 0)
        {
            for (int i = 0; i < rewardItems.Count; i++)
            {
                Destroy(rewardItems[i]);
            }
        }
        for (int i = 0; i < items.Length; i++)
        {
            switch (items[i])
            {
                case GameItem.Points:
                    DataManager.Instance.ChangePointsCount(itemsCount[i]);
                    break;
                case GameItem.Coins:
                    DataManager.Instance.ChangeCoinsCount(itemsCount[i]);
                    break;
                case GameItem.Gems:
                    DataManager.Instance.ChangeGemsCount(itemsCount[i]);
                    break;
                case GameItem.Lives:
                    LivesModel.Instance.AddLives(itemsCount[i]);
                    break;
                default:
                    BoosterType item = (BoosterType)System.Enum.Parse(typeof(BoosterType), items[i].ToString());
					// A booster with a count above 0 is added as pieces; with 0, its unlimited
					// seconds are added instead, as for Turnover with 0 pieces and 3600 seconds.
					if(itemsCount[i] > 0)
					{
						BoosterModel.Instance.ChangeCount(item, itemsCount[i], true);
					}
					else
					{
						BoosterModel.Instance.AddUnlimitedTime(item, itemsUnlimitedSeconds[i]);
					}
                    break;
            }
        }
        rewardItems.Clear();
        OnCloseButtonTaped();
    }

    public IEnumerator OpenBoxCoroutine()
    {
        rewardsBox.gameObject.SetActive(true);
        claimBtn.gameObject.SetActive(false);
        rewardsBox.AnimationState.SetAnimation(0, "oppen2", false);
        yield return new WaitForSeconds(.8f);
        rewardItems = new List<GameObject>();
        for (int i = 0; i < items.Length; i++)
        {
            GameObject rewards=  Instantiate(Resources.Load<GameObject>("RewardItem"));
            rewards.transform.SetParent(transform);
            rewards.GetComponent<RectTransform>().localPosition = Vector3.zero;
            rewards.GetComponent<RectTransform>().localScale = Vector3.one * .1f;
            rewards.GetComponent<Rewards>().Init(itemsCount[i], itemsUnlimitedSeconds[i], items[i], false);
            GameItems item = rewards.GetComponentInChildren<GameItems>();
            rewardItems.Add(rewards);
            item.gameObject.SetActive(false);
            float flyTime = .1f;
            rewards.transform.DOScale(Vector3.one, flyTime).Play();
            // Cards sit 120 units apart from x = -170, with the first and last lower; for four
            // rewards x is -170, -50, 70, 190 and y is 200, 250, 250, 200.
            int vectorX = (120) * i - 170;
            int vectorY = i == 0 || i == items.Length - 1 ? 200 : 250;
            rewards.transform.DOLocalMove(new Vector3(vectorX, vectorY, 0), flyTime).Play();
            // Each card waits 0.2 seconds after its flight plus 0.1 for the flip, so cards appear
            // one after another.
            yield return new WaitForSeconds(flyTime + .1f);
            float rotateTime = .1f;
            // At 90 degrees on Y the card is edge-on; its item icon is switched on then and the
            // card turns back, so the icon appears mid-flip.
            rewards.transform.DOLocalRotate(new Vector3(0, 90, 15), rotateTime / 2).SetEase(Ease.Linear).Play();
            yield return new WaitForSeconds(rotateTime / 2);
            item.gameObject.SetActive(true);
            rewards.transform.DOLocalRotate(new Vector3(0, 0, 0), rotateTime / 2).SetEase(Ease.Linear).Play();
            yield return new WaitForSeconds(rotateTime / 2);
            float endTime = .05f;
            rewards.transform.DOScale(Vector3.one, endTime).Play().SetEase(Ease.InBack);
            rewards.transform.DOLocalMove(new Vector3(vectorX, vectorY, 0), endTime).Play().SetEase(Ease.InQuad);
        }
        claimBtn.gameObject.SetActive(true);
    }
}
