/*
 * Plays the daily-win end sound on entry and, after the close animation, runs the finish view's
 * pop-up check once when flagged.
 */
using UnityEngine;

public class UIDailyWinEnd : UIBasePanel
{
    public override void OnEnter()
    {
        base.OnEnter();

        AudioManager.Instance.PlayEffect("daily_win_end");
    }

    public override void OnCloseAnimationFinshied()
    {
        base.OnCloseAnimationFinshied();

        if (shouldCheckPopUp)
        {
            ViewFinishController.CheckPopUp();
            shouldCheckPopUp = false;
        }
    }
}
