/*
 * Horizontal paged scroll view. After a drag or a button tap it snaps to the nearest active item,
 * and each frame it eases toward that target unless a drag is in progress. It saves the selected
 * index in PlayerPrefs under a key suffixed by lastIndexString and notifies listeners through
 * indexChangedAction. Page positions are recomputed from the active items at every drag end.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using DG.Tweening;
using System;


// 滑动视图，目前只支持横向滚动，不支持纵向滚动

public class ScrollPage : MonoBehaviour, IBeginDragHandler, IEndDragHandler
{
    public ScrollRect scrollRect;       // 滚动视图
    public int index;                   // 当前的索引值
    public GameObject[] objItems;    // 关卡节点的节点，每个节点放到本数组里面，这样我们就可知道我们总共有多少节点
    public GameObject[] objChestSkeletons;          // 宝箱开启时需要播放动画的节点
    /// <summary>
    /// Holds the normalized horizontal position of each page; these five defaults are used until
    /// CalcCountAndPage finds at least one active item.
    /// </summary>
    private float[] page = { 0, 0.25f, 0.5f, 0.75f, 1};               // 总共的页数，这个数组会随着实际的节点个数而发生变化
    private float targethorizontal;
    private bool isDrag = false;
    public float smooting = 4;
    public int count = 5;
    public Button buttonLeft;    // 左侧按钮
    public Button buttonRight;   // 右侧按钮

    public string lastIndexString = string.Empty;   // 记录上一次的索引值

    public UnityAction indexChangedAction;   // 当索引值发生变化时的事件


    public void OnScrollValueChange(Vector2 v)
    {
        // Whenever the view scrolls, shows the chest object at the same index as each active item.
        for (int i = 0; i < objItems.Length; i++)
        {
            if (objItems[i].activeSelf && objChestSkeletons.Length > 0)
            {
                objChestSkeletons[i].SetActive(true);
            }
        }
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        isDrag = true;
        for (int i = 0; i < objItems.Length; i++)
        {
            if (objItems[i].activeSelf && objChestSkeletons.Length > 0)
            {
                objChestSkeletons[i].SetActive(true);
            }
        }
    }

    // 计算节点个数，并且计算每个节点所占的百分比
    public void CalcCountAndPage()
    {
        count = 0;
        for (int i = 0; i < objItems.Length; i++)
        {
            if (objItems[i].activeSelf)
            {
                count++;
            }
        }

        if (count > 0)
        {
            page = new float[count];
            for (int i = 0; i < count; i++)
            {
                // Pages are spread evenly over 0 to 1: three active items give 0, 0.5 and 1, and a
                // single item sits at 0. With no active item, count becomes 0 but page keeps its
                // previous entries.
                page[i] = count > 1 ? (float)i / (count - 1) : 0f;
            }
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        isDrag = false;
        
        CalcCountAndPage();            // 拖动结束的时候动态的计算出节点个数和每个节点所占的百分比

        // Clamps before indexing page, because the number of active items may have dropped since
        // Index was set.
        if (count > 0 && Index > count - 1) // 有可能卡包数目发生了变化
        {
            Index = count - 1;
        }

        // 找出距离当前滑动视图位置最近的节点
        float posNow = scrollRect.horizontalNormalizedPosition;
        // The search starts from the current page, so a tie keeps the current index. For example,
        // with pages 0, 0.5 and 1 and a position of 0.8, index 2 is chosen.
        float distance = Mathf.Abs(page[Index] - posNow);
        for (int i = 0; i < page.Length; i++)
        {
            float v = Mathf.Abs(page[i] - posNow);
            if (v < distance)   // 比较每个节点距离滑动视图当前位置的距离
            {
                Index = i;
                distance = v;
            }
        }

        targethorizontal = page[Index];
        RefreshButtons();
    }

    public int Index 
    { 
        get { return this.index; }
        set 
        {
            // Every assignment, even one that keeps the same value, fires indexChangedAction and
            // writes PlayerPrefs.
            this.index = value;
            if (indexChangedAction != null)
            {
                indexChangedAction.Invoke();
            }
            PlayerPrefs.SetInt("last_index_" + lastIndexString, Index);
            Debug.Log("index = " + Index);
        }
    }

    void Start()
    {
        // Restores the saved index and clamps it to the page count before using it to index page;
        // Start jumps straight there instead of easing.
        Index = PlayerPrefs.GetInt("last_index_" + lastIndexString, 0);
        CalcCountAndPage();
        if (Index > page.Length - 1) // 有可能卡包数目发生了变化
        {
            Index = page.Length - 1;
        }
        targethorizontal = page[Index];
        scrollRect.horizontalNormalizedPosition = targethorizontal;
        RefreshButtons();
        Debug.Log("read index = " + Index);
    }

    public void RefreshButtons()
    {
        buttonLeft.interactable = true;
        buttonRight.interactable = true;
        if (Index == 0)
        {
            buttonLeft.interactable = false;
        }

        if (Index == count - 1)
        {
            buttonRight.interactable = false;
        }

        // Only a count of 1 hides both buttons; any other count, including 0, shows them.
        if (count == 1)
        {
            buttonLeft.gameObject.SetActive(false);
            buttonRight.gameObject.SetActive(false);
        }
        else
        {
            buttonLeft.gameObject.SetActive(true);
            buttonRight.gameObject.SetActive(true);
        }
    }

    public void RefreshContent()
    {
        OnEndDrag(null);
        RefreshButtons();
    }

  
    // 移动到某个节点上
    public void MoveToPage(int pageIndex)
    {
        Index = pageIndex;
        targethorizontal = page[Index];
        RefreshButtons();
    }

    // 点击视图左侧区域
    public void OnButtonLeftTaped()
    {
        AudioManager.Instance.PlayEffect("button_taped");
        // Snaps to the nearest page first, so a tap after a partial drag steps from where the view
        // actually is.
        OnEndDrag(null);
        if (Index > 0)
        {
            Index--;
            targethorizontal = page[Index];
            RefreshButtons();
        }
    }

    // 点击视图右侧区域
    public void OnButtonRightTaped()
    {
        AudioManager.Instance.PlayEffect("button_taped");
        OnEndDrag(null);
        RefreshButtons();
        // Stops at the last active page, using the count that the OnEndDrag call above just
        // recomputed.
        if (Index < count - 1)
        {
            Index++;
            targethorizontal = page[Index];
            RefreshButtons();
        }
    }

    // 不在拖动时，平滑地滚动到目标节点上
    void Update()
    {
        if (!isDrag)
        {
            // Each frame the lerp closes a deltaTime * smooting share of the gap; a value of 4 at
            // 60 fps moves about 6.7% of the way to the target.
            scrollRect.horizontalNormalizedPosition = Mathf.Lerp(scrollRect.horizontalNormalizedPosition, targethorizontal, Time.deltaTime * smooting);
        }
    }

}
