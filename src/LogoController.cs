/*
 * Each time the logo is enabled, it waits 0.1 s, plays the Spine "into" animation once, then
 * queues "standby" to loop right after it.
 */
using UnityEngine;
using System.Collections;
using Spine.Unity;

public class LogoController : MonoBehaviour
{
    public SkeletonAnimation skeletonAnimation;

    void OnEnable()
    {
        StartCoroutine(PlayIntroCoroutine());
    }

    IEnumerator PlayIntroCoroutine()
    {
        yield return new WaitForSeconds(0.1f);

        skeletonAnimation.AnimationState.SetAnimation(0, "into", false);
        skeletonAnimation.AnimationState.AddAnimation(0, "standby", true,0f);

        yield return new WaitForSeconds(0.667f);

    }
	void Update () {

    }
}
