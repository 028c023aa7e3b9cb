/*
 * Lays out a scrolling level map from three background pages of PageItemHeight and a fixed set of
 * LevelButtonItem objects that are renumbered as the view moves. OnEnable sizes the content from
 * levelIndexMax, places the moving part and the avatar from LevelDataManager, scrolls to the
 * current level, and plays the star animation for the newest opened level if its stars are not yet
 * marked collected. GetLevelButtonPosInScrollRect turns a level index into a content position, and
 * OnScrollValueChanged rotates the backgrounds and button numbers around the current page.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class ScrollLevelMap : MonoBehaviour
{
    public RectTransform[] transformBackgrounds;        //背景Sprite数组
    public LevelButtonItem[] levelButtonItems;          //滚动UI关卡数组
    public ScrollRect scrollRect;                       //滚动UI
    public RectTransform transformMoveLevels;           //移动部分
    public RectTransform transformAvatar;               //安迪
    public ViewMapController viewMapController;         //地图界面
    private readonly int PageItemHeight = 2048;         //滚动UI切片高度
    private int pageCurrentIndex;                       //当前滚动位置
    public RectTransform transformStarEndPos;           //右上角星星位置
    public RectTransform[] transformstarStayPos;        //星星动画停顿位置数组

    private int[] itemCounts = { 18, 36, 52 };          //地图切片一个关卡个数

    void OnEnable()
    {
        LevelDataManager dataManager = BaseSingleton<LevelDataManager>.Instance;

        RectTransform scrollTransform = (RectTransform)scrollRect.transform;
        // Content height is the last level button's Y plus a 399 margin.
        float contentHeight = GetLevelButtonPosInScrollRect(dataManager.levelIndexMax).y + 399;
        scrollTransform.sizeDelta = new Vector2(scrollTransform.sizeDelta.x, contentHeight);

        for (int i = 0; i < transformBackgrounds.Length; i++)
        {
            transformBackgrounds[i].localPosition = new Vector3(0, PageItemHeight * i);
        }
        for (int i = 0; i < levelButtonItems.Length; i++)
        {
            levelButtonItems[i].LevelNumber = i + 1;
        }

        //移动的位置为下移来显示下一个
        float posY = GetLevelButtonPosInScrollRect(dataManager.levelIndexMax - 1).y;
        transformMoveLevels.localPosition = new Vector3(transformMoveLevels.localPosition.x, posY, transformMoveLevels.localPosition.z);

        Vector2 avatarPos = GetLevelButtonPosInScrollRect(dataManager.OpenLevelsCount - 1);
        // The avatar goes on the highest opened level's button, nudged 5 left and 10 up.
        transformAvatar.localPosition = new Vector3(avatarPos.x - 5, avatarPos.y + 10, 0);
        ScrollToCurrentLevel();

        // The count is read before SetStarCollected marks the level, and the mark is set as soon
        // as the coroutine starts, so enabling the map again does not replay it.
        if (dataManager.OpenLevelsCount >= 2)
        {
            int levelIndex = dataManager.OpenLevelsCount - 1;
            if (!dataManager.IsStarCollected(levelIndex))
            {
                int starCount = dataManager.GetLevelStarCount(levelIndex);
                StartCoroutine(AddStarCoroutine(starCount));
                dataManager.SetStarCollected(levelIndex);
            }
        }
    }

    /// <summary>
    /// 收集星星动画，当有新的关卡达到通过条件时开启
    /// </summary>
    IEnumerator AddStarCoroutine(int count)
    {
        // Map taps stay blocked for the whole animation and are restored at the end, just before
        // CheckPopUp.
        viewMapController.SetTapable(false);
        yield return new WaitForSeconds(0.1f);
        // Star i rises from the previous level's button to its own X, height, scale and tilt from
        // these arrays; the middle star stops at X 0.
        float[] showUpX = { transformstarStayPos[0].localPosition.x, 0, transformstarStayPos[2].localPosition.x };
        float[] showUpY = { 0.078125f * Screen.height, 0.0703125f * Screen.height, 0.1015625f * Screen.height, };
        float[] showUpScale = { 0.8f, 1f, 0.8f };
        float[] showUpRotate = { 0, 15, 30 };
        GameObject[] objStars = new GameObject[3];
        for (int i = 0; i < count; i++)
        {
            Vector2 startPos = GetLevelButtonPosInScrollRect(BaseSingleton<LevelDataManager>.Instance.OpenLevelsCount - 2);
            objStars[i] = Instantiate(Resources.Load<GameObject>("StarToChest"));
            objStars[i].transform.parent = scrollRect.transform;
            objStars[i].transform.localScale = Vector3.zero;
            objStars[i].transform.localPosition = new Vector3(startPos.x, startPos.y);
            objStars[i].transform.DOLocalMove(new Vector3(showUpX[i], startPos.y + showUpY[i]), 0.5f);
            objStars[i].transform.DOScale(new Vector3(showUpScale[i], showUpScale[i]), 0.5f);
            objStars[i].transform.DOLocalRotate(new Vector3(0, 0, showUpRotate[i]), 0.5f).SetEase(Ease.InOutBack).OnComplete(() =>
            {
            });
            AudioManager.Instance.PlayEffect("level_star_show");
            yield return new WaitForSeconds(0.333333f);
        }

        // Second phase: each star gets a trail, dips 20 units, then shrinks to 0.3 while flying to
        // transformStarEndPos over 0.8 s; it is destroyed 0.83 s after that flight starts, 0.03 s
        // after arriving.
        yield return new WaitForSeconds(0.5f);
        int soundIdx = 1;
        for (int i = 0; i < count; i++)
        {
            GameObject starTrial = Instantiate(Resources.Load<GameObject>("MapEffect/StarTrial"));
            starTrial.transform.SetParent(objStars[i].transform);
            starTrial.transform.localPosition = Vector3.zero;
            starTrial.gameObject.SetActive(true);
            Destroy(starTrial, 1.0f);

            objStars[i].transform.SetParent(transformStarEndPos.parent);
            // After SetParent the star keeps its world spot, so this local position is already in
            // the end position's parent space.
            objStars[i].transform.DOLocalMove(new Vector3(objStars[i].transform.localPosition.x, objStars[i].transform.localPosition.y - 20), 0.2f);
            objStars[i].transform.DOLocalRotate(new Vector3(0, 0, showUpRotate[i] / 2), 0.2f).SetEase(Ease.InOutBack);

            yield return new WaitForSeconds(0.2f);
            objStars[i].transform.DOScale(new Vector3(0.3f, 0.3f, 0.3f), 0.8f);
            objStars[i].transform.DOLocalMove(transformStarEndPos.localPosition, 0.8f).OnComplete(() =>
            {
                BaseSingleton<StarChestModel>.Instance.AddOneStar();
                AudioManager.Instance.PlayEffect("star_chest_collect_" + soundIdx);
                // soundIdx is shared by every completion callback, so arrivals play
                // star_chest_collect_1, _2 and so on in order.
                soundIdx++;
            });
            Destroy(objStars[i], 0.83f);

            yield return new WaitForSeconds(0.333333f);
        }
        yield return new WaitForSeconds(1);
        viewMapController.SetTapable(true);
        ViewMapController.CheckPopUp();
    }

    Vector2 GetLevelButtonPosInScrollRect(int levelIndex)
    {
        // Button Ys are raised by their page: items before itemCounts[0] stay on page 0, those
        // before itemCounts[1] add one PageItemHeight, and the rest add two, so one set of
        // positions covers three pages.
        float[] localYs = new float[levelButtonItems.Length];
        for (int i = 0; i < levelButtonItems.Length; i++)
        {
            if (i < itemCounts[0])
            {
                localYs[i] = levelButtonItems[i].transform.localPosition.y;
            }
            else if (i < itemCounts[1])
            {
                localYs[i] = levelButtonItems[i].transform.localPosition.y + PageItemHeight;
            }
            else
            {
                localYs[i] = levelButtonItems[i].transform.localPosition.y + PageItemHeight * 2;
            }
        }

        //第几组
        int groupIndex = levelIndex / levelButtonItems.Length;
        //组内下标
        int index = levelIndex % levelButtonItems.Length;
        float y = groupIndex * (PageItemHeight * 3) + localYs[index];

        return new Vector2(levelButtonItems[index].transform.localPosition.x, y);
    }

    public void ScrollToCurrentLevel()
    {
        int levelCount = BaseSingleton<LevelDataManager>.Instance.OpenLevelsCount;
        float posY = GetLevelButtonPosInScrollRect(levelCount - 1).y;
        // Only scrolls when more than six levels are open; the content is placed 100 below the
        // button's Y, and OnScrollValueChanged is called directly so backgrounds and numbers match
        // at once.
        if (levelCount > 6)
        {
            Transform tran = scrollRect.transform;
            tran.localPosition = new Vector3(0, -posY - 100);
            tran.DOLocalMove(new Vector3(0, -posY - 100), 0.1f);
            this.OnScrollValueChanged(Vector2.zero);
        }
    }

    // ScrollRect.onValueChanged加载 pageCurrentIndex = localPosition.y / PageItemHeight，地图切片索引
    public void OnScrollValueChanged(Vector2 vec2)
    {
        Transform t = scrollRect.transform;
        // Page index from how far the content has moved up, e.g. local Y -5000 gives 5000 / 2048 =
        // 2.
        pageCurrentIndex = (int)(-t.localPosition.y) / PageItemHeight;

        int backPosY = pageCurrentIndex * PageItemHeight;
        // The background at page % 3 sits on the current page and the other two one page below and
        // above; e.g. page 4 puts background 0 at 6144, background 1 at 8192 and background 2 at
        // 10240.
        transformBackgrounds[(pageCurrentIndex + 2) % 3].localPosition = new Vector3(0, backPosY - PageItemHeight);
        transformBackgrounds[pageCurrentIndex % 3].localPosition = new Vector3(0, backPosY);
        transformBackgrounds[(pageCurrentIndex + 1) % 3].localPosition = new Vector3(0, backPosY + PageItemHeight);

        // Each group of buttons adds 52 per full three-page cycle behind it, offset by its own
        // page: at page 2 the first group gets (2 + 1) / 3 = 1, so button 0 shows 53, while the
        // other two groups keep their first-cycle numbers.
        for (int i = 0; i < itemCounts[0]; i++)
        {
            levelButtonItems[i].LevelNumber = i + 1 + (pageCurrentIndex + 1) / 3 * itemCounts[2];
        }
        for (int i = itemCounts[0]; i < itemCounts[1]; i++)
        {
            levelButtonItems[i].LevelNumber = i + 1 + (pageCurrentIndex + 0) / 3 * itemCounts[2];
        }
        for (int i = itemCounts[1]; i < itemCounts[2]; i++)
        {
            levelButtonItems[i].LevelNumber = i + 1 + (pageCurrentIndex - 1) / 3 * itemCounts[2];
        }
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.S))
        {
            StartCoroutine(AddStarCoroutine(3));
        }
    }
}
