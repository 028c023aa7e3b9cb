/*
 * Drives one booster button in one of two modes, chosen by isInGameUse: the level-select screen or
 * the in-game bar. RefreshContent reads BoosterModel and shows one of four states: locked,
 * unlimited timer running, owned count, or purchase price. OnButtonBoosterTyped uses, selects or
 * buys the booster through BoosterModel and DataManager, then calls RefreshContent again. OnEnable
 * subscribes to model events, and to undo availability for Undo; OnDisable removes the same
 * handlers. Outside the game, the button also polls RefreshContent every second so the timer text
 * keeps counting down.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 钻石购买的四种道具,在选关界面和游戏界面共用
/// </summary>
public class BoosterItemSolitaireMatch : MonoBehaviour
{
    public Material grayMaterial;

    public GameObject objUnlimited;//永久使用状态显示部分
    public GameObject haveBooster;//有开心果显示部分
    public GameObject noBoooster;//没开心果显示部分

    public Text textUnlimitedTime;//永久道具剩余时间
    public Text textHaveCount;//有开心果时的数量

    public GameObject objHaveCheck;//已被选择
    public Text textNoPrice;//没开心果时的价格
    public GameObject objNoCoins;//没开心果时的价格金币图片
    public GameObject objNoGems;//没开心果时的价格钻石图片

    public Button buttonBooster;//道具选择按钮

    public GameObject objUIMask;//选择提示时的遮罩

    public bool isInGameUse;//是否在游戏内使用

    public BoosterType type;

    public Image booterItemsImage;

    /// <summary>
    /// Checks run in a fixed order: unlock state, then unlimited time, then count, then price. Each
    /// branch sets the visibility of every panel it reaches, so no state from an earlier refresh is
    /// left showing.
    /// </summary>
    public void RefreshContent()
    {
        BoosterModel model = BoosterModel.Instance;

        // A locked booster gets a disabled, grey button and no panels. The early return leaves the
        // timer, count and price untouched.
        if (!model.IsUnLocked(type))
        {
            buttonBooster.interactable = false;
            GetComponent<Image>().material = grayMaterial;
            booterItemsImage.material = null;

            objUnlimited.SetActive(false);
            haveBooster.SetActive(false);
            noBoooster.SetActive(false);
            return;
        }

        else
        {
            buttonBooster.interactable = true;
            GetComponent<Image>().material = null;
            booterItemsImage.material = null;
        }

        int time = model.GetUnlimitedLeftTime(type);

        // While the unlimited timer runs, the button is disabled. A click would be ignored anyway,
        // because OnButtonBoosterTyped only acts when the time is zero or less.
        if (time > 0)
        {
            objUnlimited.SetActive(true);

            haveBooster.SetActive(false);
            noBoooster.SetActive(false);

            textUnlimitedTime.text = Utility.GetTimeSting(time);

            buttonBooster.interactable = false;

        }
        else
        {
            objUnlimited.SetActive(false);

            int count = model.GetCount(type);

            if (count > 0)
            {
                haveBooster.SetActive(true);
                noBoooster.SetActive(false);

                // For a count of 3, Undo shows "X3" and the other types show "3".
                if (type == BoosterType.Undo)
                {
                    textHaveCount.text = "X" + count;
                }
                else
                {
                    textHaveCount.text = "" + count;
                }


                if (model.IsChecked(type))
                {
                    // In the game, a checked booster moves this Canvas to the "Slot" sorting
                    // layer, and unchecking moves it back to "Default". Outside the game, the
                    // check mark shows the selection.
                    if (isInGameUse)
                    {
                        gameObject.GetComponent<Canvas>().sortingLayerName = "Slot";
                        objHaveCheck.SetActive(false);
                    }
                    else
                    {
                        objHaveCheck.SetActive(true);
                    }
                }
                else
                {
                    if (isInGameUse)
                    {
                        gameObject.GetComponent<Canvas>().sortingLayerName = "Default";
                        objHaveCheck.SetActive(false);
                    }
                    else
                    {
                        objHaveCheck.SetActive(false);
                    }
                }
            }
            else
            {
                haveBooster.SetActive(false);
                noBoooster.SetActive(true);

                textNoPrice.text = "" + model.GetPrice(type) + "";

                // A valuation type of 0 shows the coin icon; any other value shows the gem icon.
                if (model.GetValuationType(type) == 0)
                {
                    objNoGems.SetActive(false);
                    objNoCoins.SetActive(true);
                }
                else
                {
                    objNoGems.SetActive(true);
                    objNoCoins.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Runs the effect for Wild, Undo or Fireworks on SolitaireMatch and changes no counts; the
    /// callers adjust them. Wild and Fireworks also close the current panel.
    /// </summary>
    private void UseBooster()
    {
        BoosterModel model = BoosterModel.Instance;

        if (type == BoosterType.Wild)
        {
            SolitaireMatch.Instance.AddJokerToReserveCards(transform.localPosition);
            UIManager.Instance.ClosePanel();
        }

        if (type == BoosterType.Undo)
        {
            SolitaireMatch.Instance.Undo();
        }

        if (type == BoosterType.Fireworks)
        {
            // The coroutine is started on this component, so it runs only while this object stays
            // active.
            StartCoroutine(SolitaireMatch.Instance.UseFireworks(transform, BoosterFirework.Instance.fireworkPrefab, BoosterFirework.Instance.fireworkBombPrefab));
            UIManager.Instance.ClosePanel();
        }

    }

    public void OnButtonBoosterTyped()
    {
        // Undo is checked before anything else, so a click that cannot undo plays no sound and
        // spends nothing.
        if (type == BoosterType.Undo)
        {
            if (!SolitaireMatchUndo.CanUndoNow())
            {
                Debug.Log("######################can't undo "); return;
            }
        }
        BoosterModel model = BoosterModel.Instance;

        int time = model.GetUnlimitedLeftTime(type);
        //不是永久使用
        if (time <= 0)
        {
            AudioManager.Instance.PlayEffect("button_taped");

            int count = model.GetCount(type);
            
            //有占位
            if (count > 0)
            {
                //游戏中
                if (isInGameUse)
                {
                    // The booster is applied first, then one is taken from the count.
                    UseBooster();
                    model.ChangeCount(type, -1, true);
                }
                //非游戏中
                else
                {
                    // Outside the game, a click only toggles the selection and leaves the count
                    // unchanged.
                    if (model.IsChecked(type))
                    {
                        model.SetChecked(type, false);
                    }
                    else
                    {
                        model.SetChecked(type, true);
                    }
                }
            }
            //没占位，金钱买时的处理
            else
            {
                haveBooster.SetActive(false);
                noBoooster.SetActive(true);

                // ChangeCoinsCount is passed a negative price and returns whether the change
                // succeeded. On success, one booster is added and selected in both modes.
                if (model.GetValuationType(type) == 0)
                {
                    if (DataManager.Instance.ChangeCoinsCount(-model.GetPrice(type)))
                    {
                        model.ChangeCount(type, 1, false);
                        model.SetChecked(type, true);
                    }
                }
                else
                {
                    // When paid with gems in the game, the booster is used at once and the count
                    // stays the same. Outside the game, one is added and selected.
                    if (DataManager.Instance.ChangeGemsCount(-model.GetPrice(type)))
                    {
                        SystemPorting.SendStatisticsToAndroid("buy_booster_1" + type);
                        if (isInGameUse)
                        {
                            UseBooster();
                        }
                        else
                        {
                            model.ChangeCount(type, 1, false);
                            model.SetChecked(type, true);
                        }
                    }
                }
            }

            // Redraws after any count, selection or currency change from the branches above.
            RefreshContent();
        }
    }

    void OnEnable()
    {
        // Each time the in-game button is enabled, its selection is cleared and the mask is
        // hidden.
        if (isInGameUse)
        {
            BoosterModel.Instance.SetChecked(type, false);
            objUIMask.SetActive(false);
        }
        else
        {
            // The polling starts after one second and repeats every second. The method name string
            // must match the CancelInvoke call in OnDisable.
            InvokeRepeating("RefreshContent", 1.0f, 1);
        }
        RefreshContent();
        // Every handler added here is removed in OnDisable, so a disabled button receives no model
        // events.
        BoosterModel.Instance.OnChangeBoosterType += OnBoosterChanged;
        BoosterModel.Instance.actionAddCountOrTime += RefreshContent;
        if (type == BoosterType.Undo)
        {
            SolitaireMatchUndo.canUndoChanged += RefreshButtonEnable;
        }
    }
    /// <summary>
    /// Enables the button only while undo is possible. A later RefreshContent sets the button back
    /// to interactable.
    /// </summary>
    private void RefreshButtonEnable()
    {
        if (SolitaireMatchUndo.CanUndoNow())
        {
            buttonBooster.interactable = true;
        }
        else
        {
            buttonBooster.interactable = false;
        }
    }
    private void OnBoosterChanged()
    {
        BoosterModel model = BoosterModel.Instance;
        // The in-game mask follows the selection: shown when the booster is checked, hidden when
        // it is not.
        if (model.IsChecked(type))
        {
            if (isInGameUse)
            {
                objUIMask.SetActive(true);
            }
        }
        else
        {
            if (isInGameUse)
            {
                objUIMask.SetActive(false);
            }
        }
        RefreshContent();
    }
    void OnDisable()
    {
        CancelInvoke("RefreshContent");
        BoosterModel.Instance.OnChangeBoosterType -= OnBoosterChanged;
        BoosterModel.Instance.actionAddCountOrTime -= RefreshContent;
        if (type == BoosterType.Undo)
        {
            SolitaireMatchUndo.canUndoChanged -= RefreshButtonEnable;
        }
    }
}
