/*
 * Inventory button with a new-item tip. In Start the tip shows if any of booster types 0–6 is
 * flagged new. It is shown again whenever the booster model reports an addition and is hidden when
 * the inventory is opened.
 */
using UnityEngine;

public class InventoryItem : MonoBehaviour
{
    public GameObject objTips;
    void Start()
    {
        objTips.SetActive(false);
        for (int i = 0; i < 7; i++)
        {
            if (BaseSingleton<BoosterModel>.Instance.IsBoosterNewAdded((BoosterType)i))
            {
                objTips.SetActive(true);
            }
        }
        // The subscription is on the singleton, so OnDestroy must remove it.
        BaseSingleton<BoosterModel>.Instance.actionAddCountOrTime += BoosterAdded;
    }

    private void OnDestroy()
    {
        BaseSingleton<BoosterModel>.Instance.actionAddCountOrTime -= BoosterAdded;
    }

    public void BoosterAdded()
    {
        objTips.SetActive(true);
    }

    public void OnButtonInventoryTaped()
    {
        AudioManager.Instance.PlayEffect("button_taped");
        BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UIInventory);
        objTips.SetActive(false);
    }

    void Update()
    {

    }
}
