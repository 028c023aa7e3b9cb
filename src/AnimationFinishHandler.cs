/*
 * Passes an animation event on to the panel's close-finished handler. A tap plays the animation
 * six times faster until the object is enabled again.
 */
using UnityEngine;

public class AnimationFinishHandler : MonoBehaviour {

    public UIBasePanel panel;
    public Animator animator;

    public void OnEventFinish()
    {
        panel.OnCloseAnimationFinshied();
    }

    void OnEnable()
    {
        animator.speed = 1;
    }

    public void OnButtonFinishTaped()
    {
        animator.speed = 6;
    }


}
