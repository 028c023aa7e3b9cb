/*
 * Drives one flower slot on a shelf. It loads a Spine skeleton prefab for the slot's item type,
 * then maps the shared ShelvesModel position, level and percent onto an animation, a progress
 * slider and a check button. ShelfController calls SetIndex and then CreatContent to build the
 * slot. RefreshContent runs from the shelf and from the model's expChangeAction. ChangeItemStatus
 * restarts animations only when the level or status differs from the previous call.
 * OnButtonDoneTaped levels the model up and starts a grow coroutine, which ends by invoking
 * ShelvesController.actionGrowFinish so every shelf refreshes.
 */
using DG.Tweening;
using Spine.Unity;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FlowerItem : MonoBehaviour
{
    public Slider slider;
    public GameObject objCheck, objNotReady;
    public Text textPer;
    public int shelfIndex;
    public int itemIndex;
    public Transform createPos;
    private SkeletonGraphic sgItem;
    private ShelfItemType itemType;
    private ShelvesModel shelvesModel;
    public GameObject objCardGuide;
    /// <summary>
    /// Hold the values last applied by ChangeItemStatus. CreatContent resets them to invalid and
    /// -1, so the first call after a rebuild always applies.
    /// </summary>
    private FlowerStatus lastStatus;
    private int lastLevel;
    /// <summary>
    /// Set once the card guide has been moved up to its grandparent, so later refreshes do not
    /// reparent it again.
    /// </summary>
    private bool cardGuideMoved;

    /// <summary>
    /// Three durations per item type, read at (int)itemType*3 plus 0 for "7_boring", 1 for
    /// "7_happy" and 2 for "7_standby". For example, type 2 reads entries 6, 7 and 8.
    /// </summary>
    private readonly float[] flowerAnimationTimes = new float[21] { 8.8f, 6.133f, 3.733f,
                                                           4.4f, 3.067f, 3.067f,
                                                           4.4f, 3.067f, 3.067f,
                                                           9.133f, 4.467f, 3.467f,
                                                           4.4f, 4.4f, 4.4f,
                                                           4.667f, 4.433f, 3.467f,
                                                           5.567f, 4.533f, 3.2f };
    /// <summary>
    /// Waits after a growth step. Entries 0 to 4 are read at the new level minus 1, and entry 5
    /// follows "7_happy" after the final "6_7" step.
    /// </summary>
    private readonly float[] flowerGrowTimes = new float[6] { 0.8f,  1.033f, 1.167f, 1.13f, 1.267f, 3.733f };
    /// <summary>
    /// True only when both this slot's shelf index and item index match the model's current
    /// position.
    /// </summary>
    public bool IsCurrentItem()
    {
        bool isCurItem = false;
        if (shelvesModel.curShelfIndex == shelfIndex && shelvesModel.shelfItemIndex == itemIndex)
        {
            isCurItem = true;
        }
        return isCurItem;
    }
    
    public void RefreshContent()
    {
        float per = shelvesModel.GetCurrentPer();
        if (shelvesModel.curShelfIndex == shelfIndex)
        {
            int currentLevel = shelvesModel.shelfItemLevel;
            // On the current shelf, earlier items show full bloom at level 6, the current item
            // shows the model's level, and later items show level 0. Shelves above the current one
            // get no status change here.
            if (itemIndex < shelvesModel.shelfItemIndex)
            {
                ChangeItemStatus(6, FlowerStatus.blossom);
            }
            else if (itemIndex == shelvesModel.shelfItemIndex)
            {
					ChangeItemStatus (currentLevel, FlowerStatus.receiveSeed);
            }
            else
            {
                ChangeItemStatus(0, FlowerStatus.receiveSeed);
            }
        }
        else if (shelvesModel.curShelfIndex > shelfIndex)
        {
            ChangeItemStatus(6, FlowerStatus.blossom);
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
        // The cast truncates, so a per of 0.987 displays "98%".
        textPer.text = (int)(per * 100) + "%";
        if (shelvesModel.curShelfIndex == shelfIndex && shelvesModel.shelfItemIndex == itemIndex)
        {
            // A full bar starts an endless yoyo pulse between scales 1.2 and 1.1 on the slider and
            // the check. The slider's Animator is disabled in this branch.
            if (per >= 1f)
            {
                objCheck.SetActive(true);
                textPer.gameObject.SetActive(false);
                slider.gameObject.GetComponent<Animator>().enabled = false;
                slider.transform.localScale = Vector3.one * 1.2f;
                slider.transform.localPosition = Vector3.zero;
                slider.transform.DOScale(Vector3.one * 1.1f, 0.3f).SetLoops(-1, LoopType.Yoyo);
                objCheck.transform.localScale = Vector3.one * 1.2f;
                objCheck.transform.DOScale(Vector3.one * 1.1f, 0.3f).SetLoops(-1, LoopType.Yoyo);
            }
            else
            {
                // Below a full bar, the pulse tweens are killed without completing and both scales
                // return to 0.9.
                objCheck.SetActive(false);
                textPer.gameObject.SetActive(true);
                slider.gameObject.GetComponent<Animator>().enabled = false;
                slider.transform.localScale = Vector3.one * 0.9f;
                slider.transform.SetParent(transform);
                slider.transform.DOKill(false);
                objCheck.transform.DOKill(false);
                objCheck.transform.localScale = Vector3.one * 0.9f;
            }
        }
        else
        {
            objCheck.SetActive(false);
        }
        // For model levels 0 to 3, the slider and check sit at y 60; from level 4 up they sit at y
        // -55. Their x and z are kept.
        if (shelvesModel.shelfItemLevel < 4)
        {
            float x = slider.transform.localPosition.x;
            float z = slider.transform.localPosition.z;
            slider.transform.localPosition = new Vector3(x, 60, z);
            objCheck.transform.localPosition = new Vector3(x, 60, z);
        }
        else
        {
            float x = slider.transform.localPosition.x;
            float z = slider.transform.localPosition.z;
            slider.transform.localPosition = new Vector3(x, -55, z);
            objCheck.transform.localPosition = new Vector3(x, -55, z);
        }
        // The card guide exists only on the first slot of the first shelf. It shows on a full bar
        // until the check has been tapped once, as recorded in the "flower_check_taped"
        // preference.
        if(objCardGuide!=null && shelfIndex==0 && itemIndex==0)
        {
            if(PlayerPrefs.GetInt("flower_check_taped",0)==0 && per >= 1f)
            {
                objCardGuide.SetActive(true);
                if (!cardGuideMoved)
                {
                    objCardGuide.transform.SetParent(objCardGuide.transform.parent.parent);
                    cardGuideMoved = true;
                }
            }
            else
            {
                objCardGuide.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Anchor for point effects: the RectTransform that parents the percentage text.
    /// </summary>
    public RectTransform GetPointsAddPos()
    {
        return (RectTransform)textPer.transform.parent;
    }

    /// <summary>
    /// Requires createPos to have a child, which is destroyed as the old skeleton. The model is
    /// fetched here as well as in Start because ShelfController can call this before Start has run.
    /// </summary>
    public void CreatContent()
    {
        Destroy(createPos.GetChild(0).gameObject);
        if(shelvesModel==null)
        {
            shelvesModel = BaseSingleton<ShelvesModel>.Instance;
        }
        itemType = shelvesModel.GetShelftItemType(shelfIndex, itemIndex);
        // The prefab is loaded by the enum name of the item type from Resources/Prefabs.
        GameObject go = Instantiate(Resources.Load("Prefabs/" + itemType.ToString())) as GameObject;
        go.transform.SetParent(createPos);
        go.transform.localScale = Vector3.one * 0.65f;
        go.transform.localPosition = Vector3.zero;
        sgItem = go.GetComponent<SkeletonGraphic>();
        lastStatus = FlowerStatus.invalid;
        lastLevel = -1;
    }

    public void SetIndex(int shelfIdx, int itemIdx)
    {
        shelfIndex = shelfIdx;
        itemIndex = itemIdx;
    }

    /// <summary>
    /// Loops for as long as the component lives. "7_standby" plays for 5 to 14 standby lengths (the
    /// integer Random.Range excludes 15). Then, with even odds, one "7_happy" or "7_boring" plays
    /// for its own duration.
    /// </summary>
    IEnumerator FlowerFullLevelCoroutine()
    {
        while(true)
        {
            int rand = Random.Range(5, 15);
            sgItem.AnimationState.SetAnimation(0, "7_standby", true);
            for(int i=0;i< rand;i++)
            {
                yield return new WaitForSeconds(flowerAnimationTimes[((int)itemType) * 3 + 2]);
            }
            if (Random.Range(0, 2) == 1)
            {
                sgItem.AnimationState.SetAnimation(0, "7_happy", false);
                yield return new WaitForSeconds(flowerAnimationTimes[((int)itemType) * 3+1]);
            }
            else
            {
                sgItem.AnimationState.SetAnimation(0, "7_boring", false);
                yield return new WaitForSeconds(flowerAnimationTimes[((int)itemType)*3]);
            }
        }
    }

    /// <summary>
    /// Level 0 lowers the skeleton by 27. receiveSeed loops the clip named one above the level, so
    /// level 2 plays "3_". Blossom and growing start coroutines instead.
    /// </summary>
    private void ChangeItemStatus(int level, FlowerStatus status)
    {
        if (lastStatus != status || level!=lastLevel)
        {
            lastStatus = status;
            lastLevel = level;
            if (level == 0)
            {
                sgItem.gameObject.transform.localPosition = new Vector3(0, -27, 0);
            }
            else
            {
                sgItem.gameObject.transform.localPosition = new Vector3(0, 0, 0);
            }
            if (status == FlowerStatus.receiveSeed)
            {
                sgItem.AnimationState.SetAnimation(0, (level+1) + "_", true);
            }
            else if (status == FlowerStatus.blossom)
            {
                StartCoroutine(FlowerFullLevelCoroutine());
            }
            else if (status == FlowerStatus.growing)
            {
                StartCoroutine(FlowerGrowCoroutine(level));
            }
        }
    }

    /// <summary>
    /// currentLevel is the level after LevelUp. For level 2, "2_3" plays, "3_" is queued to loop,
    /// and the wait is flowerGrowTimes[1] = 1.033s. Level 6 plays "6_7" for 1s, then "7_happy" for
    /// 3.733s.
    /// </summary>
    IEnumerator FlowerGrowCoroutine(int currentLevel)
    {
        slider.gameObject.SetActive(false);
        if (currentLevel < 6)
        {
            sgItem.AnimationState.SetAnimation(0, currentLevel + "_" + (currentLevel + 1), false);
            sgItem.AnimationState.AddAnimation(0, (currentLevel + 1) + "_", true, 0);
            yield return new WaitForSeconds(flowerGrowTimes[currentLevel - 1]);
        }
        else
        {
            sgItem.AnimationState.SetAnimation(0, "6_7", false);
            yield return new WaitForSeconds(1f);
            sgItem.AnimationState.SetAnimation(0, "7_happy", false);
            yield return new WaitForSeconds(flowerGrowTimes[5]);
        }
        // Lets ShelvesController refresh all shelves once the animation has run.
        if (ShelvesController.actionGrowFinish != null)
        {
            ShelvesController.actionGrowFinish();
        }
    }

    public void OnButtonDoneTaped()
    {
		AudioManager.Instance.PlayEffect("button_taped");
        objCheck.SetActive(false);
        if(objCardGuide!=null && objCardGuide.activeSelf)
        {
            objCardGuide.SetActive(false);
        }

        // Saved before leveling so the next refresh keeps the card guide hidden.
        PlayerPrefs.SetInt("flower_check_taped", 1);
        shelvesModel.LevelUp();
        int newLevel = shelvesModel.shelfItemLevel;
        // A level of 0 after LevelUp is treated as the last step: it is mapped to 6 so the "6_7"
        // sequence plays with the bigger sound.
        if(newLevel==0)
        {
            newLevel = 6;
            AudioManager.Instance.PlayEffect("flower_grow_big");
        }
        else
        {
            AudioManager.Instance.PlayEffect("flower_grow");
        }
        ChangeItemStatus(newLevel, FlowerStatus.growing);
    }

    void OnDestroy()
    {
        ShelvesModel shelvesModel = BaseSingleton<ShelvesModel>.Instance;
        // Removes the handler added in Start so the model no longer calls into a destroyed object.
        shelvesModel.expChangeAction -= RefreshContent;
    }

    // Use this for initialization
    void Start()
    {
        shelvesModel = BaseSingleton<ShelvesModel>.Instance;
        // Subscribes to the model's experience changes and wires the check button to
        // OnButtonDoneTaped.
        shelvesModel.expChangeAction += RefreshContent;
        Button btn = objCheck.GetComponent<Button>();
        btn.onClick.AddListener(OnButtonDoneTaped);
    }
}
