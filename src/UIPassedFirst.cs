/*
 * PassedFirstEventHandler forwards its two event calls to a UILevelUP panel. UIPassedFirst plays a
 * sound on entry and runs the pop-up check after closing.
 */
using UnityEngine;
using UnityEngine.UI;

public class PassedFirstEventHandler : MonoBehaviour
{
    public UILevelUP panel;

    public void OnEventFinish()
    {
        panel.OnCloseAnimationFinshied();    
    }

    public void LevelChange()
    {
        panel.LevelChange();
    }
}

public class UIPassedFirst : UIBasePanel 
{
    public override void OnEnter()
    {
        base.OnEnter();

        AudioManager.Instance.PlayEffect("pass_first");
    }

    public override void OnCloseAnimationFinshied()
    {
        base.OnCloseAnimationFinshied();

        ViewFinishController.CheckPopUp();
    }
}
