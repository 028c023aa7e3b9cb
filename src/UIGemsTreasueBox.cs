/*
 * Three-chest gem reward panel. OnEnter closes all chests and allows one opening. Tapping a closed
 * chest uses that allowance and plays the Spine "open" animation. A coroutine then shows and
 * credits 8–15 gems after timed delays and redraws. VideoFinished grants another opening, and
 * RefreshContent sets chest animations, buttons and which of Watch, Close or Next appear.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;

public class UIGemsTreasueBox : UIPanelSingleton<UIGemsTreasueBox>
{
    public GameObject objButtonWatch;
    public GameObject objButtonClose;
    public GameObject objButtonNext;
    public Transform transformGemsToAdd;
    public Text textGemsAddCount;
    public SkeletonAnimation[] saChests;
    public Button[] buttonsOpenChest;

    private bool couldOpen1Chest = false;
    /// <summary>
    /// One flag per chest; its length of 3 must match saChests and buttonsOpenChest, and it drives
    /// the opened count.
    /// </summary>
    private bool[] isChestOpened = new bool[3];

    public override void OnEnter()
    {
        base.OnEnter();

        for (int i=0; i<isChestOpened.Length; i++)
        {
            isChestOpened[i] = false;
        }
        // Allows exactly one chest to be opened until VideoFinished gives another.
        couldOpen1Chest = true;

        transformGemsToAdd.gameObject.SetActive(false);

        RefreshContent();
    }

    IEnumerator AddGemsCoroutine(int index)
    {
        yield return new WaitForSeconds(0.5f);

        // The integer Random.Range excludes its upper bound, so this gives 8 to 15.
        int addGemsCount = UnityEngine.Random.Range(8, 16);
        textGemsAddCount.text = "+" + addGemsCount;

        transformGemsToAdd.gameObject.SetActive(true);
        // The gem label is moved under the tapped chest so it appears at a fixed offset from that
        // chest.
        transformGemsToAdd.SetParent(saChests[index].transform);
        transformGemsToAdd.localPosition = new Vector3(-13, 39, 0);
        AudioManager.Instance.PlayEffect("chest_open_short");

        yield return new WaitForSeconds(1.3f);

        yield return new WaitForSeconds(1f);
        // Gems are credited 2.8 seconds after the tap (0.5 + 1.3 + 1).
        DataManager.Instance.ChangeGemsCount(addGemsCount);
        transformGemsToAdd.gameObject.SetActive(false);

        RefreshContent();
    }

    public void OnButtonChestOpenTaped(int index)
    {
        AudioManager.Instance.PlayEffect("button_taped");
        // Both flags are set before the coroutine starts, so rapid taps during the delay cannot
        // open a second chest.
        if (couldOpen1Chest && !isChestOpened[index])
        {
            couldOpen1Chest = false;
            isChestOpened[index] = true;
            saChests[index].AnimationState.SetAnimation(0, "open", false);

            StartCoroutine(AddGemsCoroutine(index));
        }
    }

    public void OnButtonOpenMoreTaped()
    {
        AudioManager.Instance.PlayEffect("button_taped");
        SystemPorting.OpenVideoAd(VideoResquet.more_gems_chest);
    }

    /// <summary>
    /// Gives one more opening and redraws so the closed chests become tappable.
    /// </summary>
    public void VideoFinished()
    {
        couldOpen1Chest = true;
        RefreshContent();
    }

    public override void RefreshContent()
    {
        base.RefreshContent();

        int openedCount = 0;
        for (int i=0; i<isChestOpened.Length; i++)
        {
            if (isChestOpened[i])
            {
                // Opened chests loop "standing" and closed ones loop "idle" on each redraw.
                saChests[i].AnimationState.SetAnimation(0, "standing", true);
                buttonsOpenChest[i].interactable = false;
                openedCount++;
            }
            else
            {
                saChests[i].AnimationState.SetAnimation(0, "idle", true);
                if (couldOpen1Chest)
                {
                    buttonsOpenChest[i].interactable = true;
                }
                else
                {
                    buttonsOpenChest[i].interactable = false;
                }
            }
        }

        // With no chest opened, all three buttons are hidden, so picking a chest is the only
        // action.
        if (openedCount == 0)
        {
            objButtonWatch.SetActive(false);
            objButtonClose.SetActive(false);
            objButtonNext.SetActive(false);
        }
        else if (openedCount < 3)
        {
            if (SystemNotify.isVideoReady)
            {
                // While an opening is still unused, no buttons show. After it is used with a video
                // ready, Watch and Close appear, as right after the first chest is credited.
                if (couldOpen1Chest)
                {
                    objButtonWatch.SetActive(false);
                    objButtonClose.SetActive(false);
                    objButtonNext.SetActive(false);
                }
                else
                {
                    objButtonWatch.SetActive(true);
                    objButtonClose.SetActive(true);
                    objButtonNext.SetActive(false);
                }
            }
            else
            {
                // Without a ready video, only Next is offered.
                objButtonWatch.SetActive(false);
                objButtonClose.SetActive(false);
                objButtonNext.SetActive(true);
            }
        }
        else if (openedCount == 3)
        {
            // With all three chests opened, only Close remains.
            objButtonWatch.SetActive(false);
            objButtonClose.SetActive(true);
            objButtonNext.SetActive(false);
        }
    }
}
