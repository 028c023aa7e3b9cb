/*
 * Drives the level map screen. On Start it records where the scroll content and each map slice
 * begin, then finds the button for openedMaxLevel by lowering the content one totalHieght at a
 * time until a slice renumbers a button to that level. It then either puts the avatar straight on
 * that button or, when isUnlockLevel is set, plays the walk from the previous level's button.
 * SetMapSlicePos is the shared step that clamps the scroll position and moves and renumbers the
 * slices, and OnMove reruns it on scrolling. The static flags are read and cleared here, and
 * eventSystem is switched off while this runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class LevelMap : MonoSingleton<LevelMap>
{
    public static bool isNext;                      //解锁关卡完毕后是否进行下一关
    public static bool isRate;                      //是否有五星评分框
    public static bool isUnlockLevel;               //是否需要解锁关卡
    public static bool isRetry;                     //是否是重玩这一关
    public RectTransform avatar;                    //男孩
    public RectTransform scrollRect;                //滚动UI
    public GameObject eventSystem;                  //屏蔽点击用
    private float scrollOriginalPosY;               //滚动UI初始位置
    private float totalHieght = 6149f;              //滚动UI的高度
    public MapSlice[] mapSlice;                     //地图切片对象数组
    public RectTransform[] mapSliceRect;            //地图切片UI数组
    public Transform starTargetPos;                 //右上角星星的位置
    private float[] mapSliceHeight;                 //当前切片高度
    private float[] mapSliceOriginalPosY;           //地图切片UI初始位置
    public static int openedMaxLevel;               //玩家当前关卡
    internal IMapUIInterface mapUIInterface;        //地图UI接口

    void Start()
    {
        // Read once here; MoveMapToLevel, CollectStarAni and MoveNext all use it, and
        // openedMaxLevel - 1 is taken as the previous level's button index.
        openedMaxLevel = BaseSingleton<LevelDataManager>.Instance.OpenLevelsCount;
        // Captured before SetMapSlicePos runs, because every later scroll distance is measured
        // from this starting Y.
        scrollOriginalPosY = scrollRect.anchoredPosition.y;
        mapSliceHeight = new float[mapSliceRect.Length];
        mapSliceOriginalPosY = new float[mapSliceRect.Length];
        // Heights and starting Ys are stored by slice index, so mapSliceRect, mapSliceHeight and
        // mapSliceOriginalPosY must line up, and SetMapSlicePos reads them, so this loop has to
        // run before it.
        for (int i = 0; i < mapSliceRect.Length; i++)
        {
            mapSliceHeight[i] = mapSliceRect[i].sizeDelta.y;
            mapSliceOriginalPosY[i] = mapSliceRect[i].anchoredPosition.y;
        }
        SetMapSlicePos();
        MoveMapToLevel ();
    }

    /// <summary>
    /// 移动到当前应该处在的关卡位置
    /// </summary>
    void MoveMapToLevel()
    {
        int i = -1;
        bool isArrive = false;
        GameObject targetLevelButton = null;
        GameObject beforeLevelButton = null;
        // Each pass lowers the content by one more totalHieght (i = 0, 1, 2 ...), lets
        // SetMapSlicePos renumber the buttons, then scans every button; it ends once a button
        // carries openedMaxLevel, and beforeLevelButton keeps the last button seen with
        // openedMaxLevel - 1.
        do
        {
            i++;
            scrollRect.anchoredPosition = new Vector3(0, scrollOriginalPosY - i * totalHieght, 0);
            SetMapSlicePos();
            for (int j = 0; j < mapSlice.Length; j++)
            {
                for (int k = 0; k < mapSlice[j].levelButton.Length; k++)
                {
                    if (mapSlice[j].levelButton[k].levelIndex == openedMaxLevel - 1)
                        beforeLevelButton = mapSlice[j].levelButton[k].gameObject;
                    if (mapSlice[j].levelButton[k].levelIndex == openedMaxLevel)
                    {
                        isArrive = true;
                        targetLevelButton = mapSlice[j].levelButton[k].gameObject;
                        break;
                    }
                }
            }
        } while (!isArrive);
        // Set by the screen that unlocked a level, so that load alone plays the unlock walk, from
        // the previous level's button to the current one.
        if (isUnlockLevel)
        {
            isUnlockLevel = false;
            StartCoroutine(UnlockLevelAni(targetLevelButton, beforeLevelButton));
        }
        else
        {
            // Without the unlock walk the avatar sits directly on the current button, and the glow
            // is made its child so it moves with it.
            avatar.transform.position = targetLevelButton.transform.position;
            GameObject effect = Instantiate(Resources.Load<GameObject>("MapEffect/MapButtonLight1"));
            effect.transform.SetParent(avatar.transform);
            effect.transform.localScale = Vector3.one;
            effect.transform.localPosition = Vector3.zero;
            effect.SetActive(true);
        }
        // In the unlock case the coroutine has already run up to its first wait, so the avatar is
        // on the previous button at this point; the content is scrolled to the avatar's Y and the
        // slices relaid for that offset.
        scrollRect.anchoredPosition = new Vector3(0, -avatar.anchoredPosition.y, 0);
        SetMapSlicePos();
        // Input stays blocked until either the else branch below or the end of CollectStarAni
        // turns eventSystem back on.
        eventSystem.SetActive(false);
        if (CollectStar())
        {
            StartCoroutine(CollectStarAni(targetLevelButton.transform.position));
        }
        else
        {
            eventSystem.SetActive(true);
        }
    }

    /// <summary>
    /// 解锁新关动画
    /// </summary>
    private IEnumerator UnlockLevelAni(GameObject targetLevelButton, GameObject beforeLevelButton)
    {
        // Timeline: glow on the previous button for 2 s, avatar snapped there and the target shown
        // locked; after 0.5 s the avatar tweens to the target over 1 s; after another 1 s the
        // unlock effect plays and the button pulses; 0.15 s later it shows unlocked; 0.15 s later
        // the avatar gets a lasting glow.
        GameObject effect1 = Instantiate(Resources.Load<GameObject>("MapEffect/MapButtonLight1"));
        effect1.transform.SetParent(beforeLevelButton.transform);
        effect1.transform.localScale = Vector3.one;
        effect1.transform.localPosition = Vector3.zero;
        effect1.SetActive(true);
        Destroy(effect1, 2);

        avatar.transform.position = beforeLevelButton.transform.position;
        targetLevelButton.GetComponent<LevelButton>().ShowButtonState(false);
        yield return new WaitForSeconds(0.5f);
        AudioManager.Instance.PlayEffect("MoveAvatar");
        avatar.transform.DOMove(targetLevelButton.transform.position, 1.0f).Play();

        GameObject effect2 = Instantiate(Resources.Load<GameObject>("MapEffect/MapButtonLight2"));
        effect2.transform.SetParent(targetLevelButton.transform);
        effect2.transform.localScale = Vector3.one;
        effect2.transform.localPosition = Vector3.zero;
        // Parented first so a zero local position lands on the button, then moved to the button's
        // parent, which keeps the spot but leaves the effect out of the button's scale pulse.
        effect2.transform.SetParent(targetLevelButton.transform.parent);
        effect2.SetActive(true);
        Destroy(effect2, 2);

        yield return new WaitForSeconds(1f);
        AudioManager.Instance.PlayEffect("UnlockLevel");
        GameObject effect3 = Instantiate(Resources.Load<GameObject>("MapEffect/MapButtonLight3"));
        effect3.transform.SetParent(targetLevelButton.transform);
        effect3.transform.localScale = Vector3.one;
        effect3.transform.localPosition = Vector3.zero;
        effect3.transform.SetParent(targetLevelButton.transform.parent);
        effect3.SetActive(true);
        Destroy(effect3, 1);

        // Grows to 1.2 over 0.15 s and shrinks back over another 0.15 s (two yoyo loops), so the
        // state swap after the next wait lands at the peak.
        targetLevelButton.transform.DOScale(Vector3.one * 1.2f, 0.15f).Play().SetLoops(2, LoopType.Yoyo);

        yield return new WaitForSeconds(0.15f);
        targetLevelButton.GetComponent<LevelButton>().ShowButtonState(true);

        yield return new WaitForSeconds(0.15f);
        GameObject effect4 = Instantiate(Resources.Load<GameObject>("MapEffect/MapButtonLight1"));
        effect4.transform.SetParent(avatar.transform);
        effect4.transform.localScale = Vector3.one;
        effect4.transform.localPosition = Vector3.zero;
        effect4.SetActive(true);
    }

    /// <summary>
    /// 判断当前是否需要领取星星动画
    /// </summary>
    bool CollectStar()
    {
        BaseSingleton<LevelDataManager>.Instance.GetLevelStarCount(openedMaxLevel - 1);
        return false;         
    }

    /// <summary>
    /// 收集星星动画
    /// </summary>
    IEnumerator CollectStarAni(Vector3 targetPos)
    {
        // Picks the button whose levelIndex is openedMaxLevel - 1; if several slices hold one, the
        // last found wins.
        LevelButton tragetButton = null;
        for (int i = 0; i < mapSlice.Length; i++)
        {
            for (int j = 0; j < mapSlice[i].levelButton.Length; j++)
            {
                if (mapSlice[i].levelButton[j].levelIndex == openedMaxLevel - 1)
                {
                    tragetButton = mapSlice[i].levelButton[j];
                }
            }
        }
        // Waits for that button's own star collection toward starTargetPos to finish before
        // deciding what follows.
        yield return StartCoroutine(tragetButton.CollectStar(starTargetPos.position));
        // A pending rating prompt takes precedence: its flag is cleared and no move to the next
        // level starts; otherwise isNext starts MoveNext with no delay, and isNext is cleared
        // either way.
        if(isRate)
        {
            isRate = false;
        }
        else if(isNext) 
        {
            StartCoroutine(MoveNext(0f));
        }
        isNext = false;
        eventSystem.SetActive(true);
    }

    /// <summary>
    /// 进入下一关
    /// </summary>
    IEnumerator MoveNext(float time)
    {
        yield return new WaitForSeconds(time);
        // CurrentLevel is set before the play UI opens, so the UI receives the same level that was
        // just stored.
        BaseSingleton<LevelDataManager>.Instance.CurrentLevel = openedMaxLevel;
        mapUIInterface.ShowUIPlay(openedMaxLevel);
        eventSystem.SetActive(true);
    }

	/// <summary>
	/// Scroll-change entry point, so slices are relaid and renumbered after every movement.
	/// </summary>
	public void OnMove()
	{
		SetMapSlicePos ();
	}

	void SetMapSlicePos()
	{
		// The content's Y is first clamped into 14000..49360, so every offset below comes from a
		// bounded position.
		if(scrollRect.anchoredPosition.y > 49360f)
		{
            scrollRect.anchoredPosition = new Vector2(0, 49360f);
		}
		else if(scrollRect.anchoredPosition.y < 14000f)
		{
            scrollRect.anchoredPosition = new Vector2(0, 14000f);
		}
		// Grows as the anchored Y falls below scrollOriginalPosY.
		float scrolledDistance = (scrollOriginalPosY - scrollRect.anchoredPosition.y);
		// One copy index per slice, three in all, later used for both position and numbering.
		int[] currentIndex = new int[3]{0, 0, 0};
        for (int i = 0; i < currentIndex.Length; i++)
        {
            // Which copy of the map the view is in. For example, scrolledDistance = 13000 gives
            // 13000 / 6149 = 2.
            currentIndex[i] = (int)(scrolledDistance / totalHieght);
        }
		// Near a copy boundary the end slices move to the neighbouring copy: slice 0 goes one copy
		// further once the remainder is within half the last slice's height of 6149, and the last
		// slice goes one copy back while the remainder is under half the first slice's height;
		// e.g. a last slice 2000 high bumps slice 0 once the remainder passes 5149.
		currentIndex [0] += scrolledDistance % totalHieght > totalHieght - mapSliceHeight [mapSliceRect.Length - 1] / 2 ? 1 : 0;
		currentIndex [mapSliceRect.Length - 1] += scrolledDistance % totalHieght < mapSliceHeight [0] / 2 ? -1 : 0;
		for (int i = 0; i < mapSliceRect.Length; i++)
		{
			// Each slice shifts by whole copies from its starting Y, e.g. copy index 2 adds 12298.
			mapSliceRect[i].anchoredPosition = new Vector2(0, mapSliceOriginalPosY[i] + currentIndex[i] * totalHieght);
		}
		for (int i = 0; i < mapSlice.Length; i++)
		{
			// The same copy index renumbers the slice's buttons, so their levels follow the copy
			// the slice now sits in.
			mapSlice[i].SetMapSlice (currentIndex[i]);
		}
	}
}
