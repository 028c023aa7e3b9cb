/*
 * Plays the heart-breaking skeleton animation once and the bust sound at 1.39 s. At 1.6 s it fires
 * the panel animator's close trigger and hides the skeleton.
 */
using Spine.Unity;
using UnityEngine;

public class UIBreakHeart : UIBasePanel
{
    public SkeletonGraphic sg;

    public override void OnEnter()
    {
        base.OnEnter();
        sg.AnimationState.SetAnimation(0, "animation", false);
        sg.gameObject.SetActive(true);
        Invoke("PlayeBreakSound", 1.39f);
        Invoke("Finish", 1.6f);
    }

    private void PlayeBreakSound()
    {
        AudioManager.Instance.PlayEffect("balloon_bust");
    }

    private void Finish()
    {
        gameObject.GetComponent<Animator>().SetTrigger("close");
        sg.gameObject.SetActive(false);
    }
}
