/*
 * Runs an endless show-and-hide loop for a Spine bee: it waits a random 1–3 s, plays a one-shot
 * animation, stays visible at scale 100 for 4.6 s, then hides for 1 s.
 */
using UnityEngine;
using System.Collections;
using Spine.Unity;

public class BeeController : MonoBehaviour
{
    public SkeletonAnimation skeletonAnimation;

    void OnEnable()
    {
        skeletonAnimation.transform.localScale = Vector3.zero;
        StartCoroutine(BeeCoroutine());
    }

    IEnumerator BeeCoroutine()
    {
        yield return new WaitForSeconds(UnityEngine.Random.Range(1f, 3f));

        skeletonAnimation.AnimationState.SetAnimation(0, "animation", false);
        yield return new WaitForSeconds(0.1f);
        // The scale is raised 0.1 s after the animation starts, so the bee appears with the
        // animation already playing.
        skeletonAnimation.transform.localScale = Vector3.one * 100f;

        yield return new WaitForSeconds(4.6f);
        skeletonAnimation.transform.localScale = Vector3.zero;

        yield return new WaitForSeconds(1f);
        // Each pass starts a new coroutine, so the cycle repeats until the object is disabled.
        StartCoroutine(BeeCoroutine());
    }

    void Update()
    {
    }
}
