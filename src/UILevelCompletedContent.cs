/*
 * Runs the content animator at normal speed when enabled and six times faster after the finish
 * tap; other handlers notify the panel or play fireworks audio.
 */
using UnityEngine;

public class UILevelCompletedContent : MonoBehaviour {

    public UILevelCompleted uILevelCompleted;
    public Animator animator;
    void OnEnable()
    {
        animator.speed = 1;
    }
    public void OnAinimaitonFinish()
    {
        uILevelCompleted.OnCloseAnimationFinshied();
    }
    public void OnButtonFinishTaped()
    {
        animator.speed = 6;
    }

    public void OnShowFireworks()
    {
        AudioManager.Instance.PlayEffect("wonderful_firework");
    }
}
