/*
 * Spins the object endlessly about z, one full turn per oneCircleTime seconds, via DOTween.
 */
using UnityEngine;
using DG.Tweening;

public class Rotate : MonoBehaviour
{
    public float oneCircleTime;

    private void Start()
    {
        transform.DOLocalRotate(new Vector3(0, 0, -360), oneCircleTime, RotateMode.WorldAxisAdd).SetLoops(-1).SetEase(Ease.Linear);
    }

    private void Update()
    {

    }
}
