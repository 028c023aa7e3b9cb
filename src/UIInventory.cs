/*
 * Inventory panel. On entering it plays the "new_item" sound if any of booster types 0–6 is
 * flagged new. After the close animation it clears those flags, so that sound and the slots'
 * new-item particles no longer play for the same boosters.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIInventory : UIBasePanel
{
    public UIInventory() { }
    public override void OnEnter()
    {
        base.OnEnter();

        bool isNew = false;
        for (int i = 0; i < 7; i++)
        {
            if (BaseSingleton<BoosterModel>.Instance.IsBoosterNewAdded((BoosterType)i))
            {
                isNew = true;
            }
        }
        if (isNew)
        {
            AudioManager.Instance.PlayEffect("new_item");
        }
    }

    public override void OnCloseAnimationFinshied()
    {
        // Clearing waits until the close animation ends, so the flags stay set while the panel is
        // visible.
        base.OnCloseAnimationFinshied();

        for (int i = 0; i < 7; i++)
        {
            if (BaseSingleton<BoosterModel>.Instance.IsBoosterNewAdded((BoosterType)i))
            {
                BaseSingleton<BoosterModel>.Instance.SetBoosterNewAddedRead((BoosterType)i);
            }
        }
    }
}
