/*
 * Pops an object in. It starts at zero scale, waits delayTime, then tweens to full scale over
 * animationTime with an OutBack ease. An optional Animator is paused for the pop and re-enabled
 * only after the tween time.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections;

public class DelayShow : MonoBehaviour
{
    public float delayTime=0;
    public float animationTime=0;
    public Animator animator;
    void OnEnable()
    {
        transform.localScale = Vector3.zero;
        StartCoroutine(Coroutine());

        if (animator != null)
            animator.enabled = false;
    }

    IEnumerator Coroutine()
    {
        yield return new WaitForSeconds(delayTime);

        transform.DOScale(Vector3.one, animationTime).SetEase(Ease.OutBack);
        yield return new WaitForSeconds(animationTime);

        if (animator != null)
            animator.enabled = true;
    }

    void Update () {

    }
}
