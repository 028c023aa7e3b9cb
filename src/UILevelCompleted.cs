/*
 * Level-complete panel; after its close animation finishes, ViewFinishController checks for
 * further popups.
 */
using UnityEngine;
using UnityEngine.UI;

public class UILevelCompleted : UIBasePanel
{
    public override void OnCloseAnimationFinshied()
    {
        base.OnCloseAnimationFinshied();
        ViewFinishController.CheckPopUp();
    }
}
