/*
 * Jackpot pinball: physics stays off until PinballState(true) releases it, and PinballState(false)
 * parks it back at the start. Collisions light pegs, trigger bonus slots only while Playing, and a
 * hit inside a small zone near the bottom centre calls bonusJackpot.ChangeSpeed once per drop.
 * times counts playing seconds and is reset on release and at that call.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class UIPinball : MonoBehaviour
{
    public ParticleSystem playGameEffect;
    public ParticleSystem collisionEffect;
    private Rigidbody2D _rigidbody;
    private RectTransform rectTransform;
    public Bonus bonusJackpot;
    private bool isChangeSpeed;
    private float times;

    internal void Init()
    {
        rectTransform = GetComponent<RectTransform>();
        _rigidbody = GetComponent<Rigidbody2D>();
        PinballState(false);
        isChangeSpeed = false;
    }

    public void Update()
    {
        if (BaseSingleton<JackpotModle>.Instance.JackpotType == JackpotType.Playing)
        {
            times += Time.deltaTime;
        }
    }

    public void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.GetComponent<UIIconball>() != null)
        {
            collision.gameObject.GetComponent<UIIconball>().OnClick(true);
        }
        else if (collision.gameObject.GetComponent<Bonus>() != null)
        {
            if (BaseSingleton<JackpotModle>.Instance.JackpotType == JackpotType.Playing)
            {
                AudioManager.Instance.PlayEffect("JackpotBottom");
                collision.gameObject.GetComponent<Bonus>().OnClick(true);
                // Legendary slots skip the shared collision particle.
                if (collision.gameObject.GetComponent<Bonus>().bonusType != BonusType.Legendary)
                {
                    collisionEffect.Play();
                }
            }
        }
        else
        {
            // The zone is |x| < 25 and y between -484 and -460 in anchored units; isChangeSpeed
            // limits it to one call until PinballState(false) clears it.
            if (rectTransform.anchoredPosition.x > -25 && rectTransform.anchoredPosition.x < 25
                && rectTransform.anchoredPosition.y > -484 && rectTransform.anchoredPosition.y < -460)
            {
                if (!isChangeSpeed)
                {
                    times = 0;
                    bonusJackpot.ChangeSpeed();
                    isChangeSpeed = true;
                }
            }
        }
    }

    internal void PinballState(bool isTrigger)
    {
        if (isTrigger)
        {
            times = 0;
            _rigidbody.simulated = true;
        }
        else
        {
            isChangeSpeed = false;
            _rigidbody.simulated = false;
            // Rest position is 20 units below the anchor, with rotation cleared.
            rectTransform.anchoredPosition = Vector3.down * 20;
            rectTransform.localRotation = Quaternion.Euler(Vector3.zero);
        }
    }
}
