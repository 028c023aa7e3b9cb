/*
 * Plays the star reward for the latest finished map level. OnEnable decides through
 * shouldShowStars whether the reward is due, ShowStars marks it collected and starts
 * AddStarCoroutine, and the coroutine keeps map taps blocked until the last star lands. Each star
 * arrival adds one star to StarChestModel.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class MapFarm : MonoSingleton<MapFarm>
{
    LevelDataManager levelManagar;
    public ViewMapController viewMapController;

    public bool shouldShowStars;

    public RectTransform transformStarStartPos;
    public RectTransform transformStarEndPos;
    public RectTransform[] transformstarStayPos;


    void OnEnable()
    {
        levelManagar = LevelDataManager.Instance;
        shouldShowStars = false;

        // Needs at least two open levels, so that OpenLevelsCount - 1 names a level already
        // finished; its stars must also be uncollected.
        if (levelManagar.OpenLevelsCount >= 2)
        {
            int currLevel = levelManagar.OpenLevelsCount - 1;
            if (!levelManagar.IsStarCollected(currLevel))
                shouldShowStars = true;
        }
    }

    public void ShowStars()
    {
        int starCount = levelManagar.GetLevelStarCount(levelManagar.OpenLevelsCount - 1);
        StartCoroutine(AddStarCoroutine(starCount));

        // Marked collected at once, before the animation ends, so re-enabling the map cannot award
        // the same level twice.
        levelManagar.SetStarCollected(levelManagar.OpenLevelsCount - 1);
        shouldShowStars = false;
    }

    IEnumerator AddStarCoroutine(int count)
    {
        viewMapController.SetTapable(false);
        yield return new WaitForSeconds(0.1f);
        float[] showUpX = new float[] {
            transformstarStayPos[0].localPosition.x, transformstarStayPos[1].localPosition.x,
            transformstarStayPos[2].localPosition.x
        };

        float[] showUpY = new float[] {
            0, 0, 0
        };

        float[] showUpScale = new float[] { 0.8f, 1, 0.8f };
        float[] showUpRotate = new float[] { 0, 15, 30};
        // Positions, scales and angles are read per star from three-entry arrays.
        GameObject[] objStars = new GameObject[3];

        for (int i = 0; i < count; i++)
        {
            Vector2 startPos = transformStarStartPos.localPosition;
            objStars[i] = Instantiate(Resources.Load<GameObject>("StarToChest"));
            objStars[i].transform.SetParent(transformStarStartPos.parent);
            objStars[i].transform.localScale = Vector3.zero;
            objStars[i].transform.localPosition = new Vector3(startPos.x, startPos.y, 0);
            // SetParent keeps the world position, so the star stays at the start point while
            // moving under this transform.
            objStars[i].transform.SetParent(transform);

            objStars[i].transform.DOLocalMove(new Vector3(showUpX[i], startPos.y + showUpY[i], 0), 0.3f);
            objStars[i].transform.DOScale(new Vector3(showUpScale[i], showUpScale[i], 0), 0.3f);
            objStars[i].transform.DOLocalRotate(new Vector3(0, 0, showUpRotate[i]), 0.3f).SetEase(Ease.OutBack).
                OnComplete(delegate
                {

                });
            AudioManager.Instance.PlayEffect("level_star_show");

            yield return new WaitForSeconds(0.25f);
        }

        yield return new WaitForSeconds(0.3f);

        // Shared by every arrival callback, so the collect sounds play as 1, 2, 3 in the order the
        // stars land.
        int soundIdx = 1;
        for (int i = 0; i < count; i++)
        {
            GameObject starTrial = Instantiate(Resources.Load<GameObject>("MapEffect/StarTrial"));
            starTrial.transform.SetParent(objStars[i].transform);
            starTrial.transform.localPosition = Vector3.zero;
            starTrial.gameObject.SetActive(true);
            Destroy(starTrial, 1f);

            objStars[i].transform.parent = transformStarEndPos.parent;

            // Each star dips 20 units and untwists halfway before flying to the end point.
            objStars[i].transform.DOLocalMove(new Vector3(objStars[i].transform.localPosition.x, objStars[i].transform.localPosition.y - 20, 0), 0.2f);
            objStars[i].transform.DOLocalRotate(new Vector3(0, 0, showUpRotate[i] / 2f), 0.2f).SetEase(Ease.OutBack);
            yield return new WaitForSeconds(0.1f);
            objStars[i].transform.DOScale(new Vector3(0.3f, 0.3f, 0.3f), 0.5f);
            objStars[i].transform.DOLocalMove(transformStarEndPos.localPosition, 0.5f).
                OnComplete(delegate
                {
                    BaseSingleton<StarChestModel>.Instance.AddOneStar();
                    AudioManager.Instance.PlayEffect("star_chest_collect_" + soundIdx);
                    ++soundIdx;
                });


            // The object is destroyed 0.53 seconds after the 0.5-second flight starts, so the
            // OnComplete that adds the star fires before it disappears.
            Destroy(objStars[i], 0.53f);
            yield return new WaitForSeconds(0.25f);
        }

        yield return new WaitForSeconds(1f);

        // Taps come back and the pending pop-ups are checked only after a one-second pause past
        // the last launch.
        viewMapController.SetTapable(true);
        ViewMapController.shouldShowPlay = true;
        ViewMapController.CheckPopUp();
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.S))
        {
            StartCoroutine(AddStarCoroutine(3));
        }
    }
}
