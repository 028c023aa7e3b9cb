/*
 * Animal counterpart of FlowerItem. It loads a Spine skeleton for the slot's animal type and maps
 * the shared ShelvesModel position and percent onto one status (receiveSeed, canGrow, growing or
 * finished), plus the slider and check button. Animals have no levels: a full bar on the current
 * slot shows a ready animation. OnButtonDoneTaped levels the model up, plays a short growing clip,
 * and then invokes ShelvesController.actionGrowFinish. The model is read through BaseSingleton on
 * each call, and RefreshContent stays subscribed to expChangeAction from Start until OnDestroy.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;
using DG.Tweening;

public class ShelfItem : MonoBehaviour
{
    public Slider slider;
    public GameObject objCheck,objNotReady;
    public Text textPer;
    public int shelfIndex;
    public int itemIndex;
    private ShelfItemType itemType;
    public Transform createPos;
    private SkeletonGraphic sgItem;
    /// <summary>
    /// Last status applied by ChangeItemStatus; CreatContent resets it to invalid so the next
    /// status always applies.
    /// </summary>
    private AnimalStatus lastStatus;

    public bool IsCurrentItem()
    {
        bool isCurItem = false;
        if(BaseSingleton<ShelvesModel>.Instance.curShelfIndex == shelfIndex && BaseSingleton<ShelvesModel>.Instance.shelfItemIndex == itemIndex)
        {
            isCurItem = true;
        }
        return isCurItem;
    }

    public void RefreshContent()
    {
        ShelvesModel shelvesModel = BaseSingleton<ShelvesModel>.Instance;
        float per = BaseSingleton<ShelvesModel>.Instance.GetCurrentPer();
        if (BaseSingleton<ShelvesModel>.Instance.curShelfIndex==shelfIndex)
        {
            // Earlier items on the current shelf are finished. The current item is canGrow once
            // per reaches 1, otherwise receiveSeed. Later items wait as receiveSeed.
            if (itemIndex < BaseSingleton<ShelvesModel>.Instance.shelfItemIndex)
            {
                ChangeItemStatus(AnimalStatus.finished);
            }
            else if (itemIndex == BaseSingleton<ShelvesModel>.Instance.shelfItemIndex)
            {
                if (per < 1f)
                {
                    ChangeItemStatus(AnimalStatus.receiveSeed);
                }
                else
                {
                    ChangeItemStatus(AnimalStatus.canGrow);
                }
            }
            else
            {
                ChangeItemStatus(AnimalStatus.receiveSeed);
            }
        }
        else if (BaseSingleton<ShelvesModel>.Instance.curShelfIndex > shelfIndex)
        {
            ChangeItemStatus(AnimalStatus.finished);
        }
        if (IsCurrentItem())
        {
            slider.gameObject.SetActive(true);
        }
        else
        {
            slider.gameObject.SetActive(false);
        }
        slider.DOValue(per, 0.1f);
        textPer.text = (int)(per * 100) + "%";
        if (shelvesModel.curShelfIndex==shelfIndex && shelvesModel.shelfItemIndex == itemIndex)
        {
            // The pulse and check start only when per equals exactly 1.
            if (per == 1)
            {
                objCheck.SetActive(true);
                textPer.gameObject.SetActive(false);
                slider.gameObject.GetComponent<Animator>().enabled = false;
                slider.transform.localScale = Vector3.one * 1.2f;
                slider.transform.DOScale(Vector3.one * 1.1f, 0.3f).SetLoops(-1, LoopType.Yoyo);
                objCheck.transform.localScale = Vector3.one * 1.2f;
                objCheck.transform.DOScale(Vector3.one * 1.1f, 0.3f).SetLoops(-1, LoopType.Yoyo);
            }
            else
            {
                objCheck.SetActive(false);
                textPer.gameObject.SetActive(true);
                slider.gameObject.GetComponent<Animator>().enabled = false;
                slider.transform.localScale = Vector3.one * 0.9f;
                // Assigning parent directly keeps the slider's world position while moving it
                // under this item.
                slider.transform.parent = transform;
                slider.transform.DOKill(false);
                objCheck.transform.DOKill(false);
                objCheck.transform.localScale = Vector3.one * 0.9f;
            }
        }
        else
        {
            objCheck.SetActive(false);
        }
    }

    public RectTransform GetPointsAddPos()
    {
        return (RectTransform)textPer.transform.parent;
    }

    /// <summary>
    /// Requires a child under createPos to destroy. New skeletons are scaled to 0.9. Types in the
    /// enum range Animal16 to Animal20 are shifted down by 91.5.
    /// </summary>
    public void CreatContent()
    {
        Destroy(createPos.GetChild(0).gameObject);
        itemType = BaseSingleton<ShelvesModel>.Instance.GetShelftItemType(shelfIndex, itemIndex);
        GameObject go=Instantiate(Resources.Load("Prefabs/" + itemType.ToString())) as GameObject;
        go.transform.SetParent(createPos);
        go.transform.localScale = Vector3.one*0.9f;
        if(itemType >= ShelfItemType.Animal16 && itemType <= ShelfItemType.Animal20)
        {
            go.transform.localPosition = new Vector3(0, -91.5f, 0);
        }
        else
        {
            go.transform.localPosition = Vector3.zero;
        }
        sgItem = go.GetComponent<SkeletonGraphic>();
        lastStatus = AnimalStatus.invalid;
    }
    void OnDestroy()
    {
        ShelvesModel shelvesModel = BaseSingleton<ShelvesModel>.Instance;
        shelvesModel.expChangeAction -= RefreshContent;
    }
    
    void Start()
    {
        ShelvesModel shelvesModel = BaseSingleton<ShelvesModel>.Instance;
        shelvesModel.expChangeAction += RefreshContent;
    }

	public void SetIndex(int shelfIdx, int itemIdx)
    {
        shelfIndex = shelfIdx;
        itemIndex = itemIdx;
    }

    /// <summary>
    /// Each status change first resets the slot: the not-ready object is hidden, the skeleton is
    /// shown and its time scale is set to 1. receiveSeed then swaps these back so only the
    /// not-ready object shows.
    /// </summary>
    private void ChangeItemStatus(AnimalStatus status)
    {
        if(lastStatus!=status)
        {
            lastStatus = status;
            objNotReady.SetActive(false);
            sgItem.gameObject.SetActive(true);
            sgItem.AnimationState.TimeScale = 1;
            if (status==AnimalStatus.canGrow)
            {
                sgItem.AnimationState.SetAnimation(0, "1_ready", true);
            }
            else if (status == AnimalStatus.growing)
            {
                StartCoroutine(AnimalGrowCoroutine());
            }
            else if (status == AnimalStatus.receiveSeed)
            {
                objNotReady.SetActive(true);
                sgItem.gameObject.SetActive(false);
            }
            else if (status == AnimalStatus.finished)
            {
                sgItem.AnimationState.SetAnimation(0, "3_idle", true);
            }
        }
    }

    /// <summary>
    /// "2_growing" plays once with "3_idle" queued to loop after it. The board is notified after a
    /// fixed 0.9s.
    /// </summary>
    IEnumerator AnimalGrowCoroutine()
    {
        slider.gameObject.SetActive(false);
        sgItem.AnimationState.SetAnimation(0, "2_growing", false);
        sgItem.AnimationState.AddAnimation(0, "3_idle", true, 0);
        yield return new WaitForSeconds(0.9f);
        if (ShelvesController.actionGrowFinish != null)
        {
            ShelvesController.actionGrowFinish();
        }
    }

    public void OnButtonDoneTaped()
    {
        // The model is leveled first, so the refresh triggered when growing finishes reads the new
        // position.
        BaseSingleton<ShelvesModel>.Instance.LevelUp();
        ChangeItemStatus(AnimalStatus.growing);
        AudioManager.Instance.PlayEffect("flower_grow_big");
        objCheck.SetActive(false);
    }
	// Update is called once per frame
	void Update ()
    {
		
	}
}
