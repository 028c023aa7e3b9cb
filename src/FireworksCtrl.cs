/*
 * Hides the fireworks object at start; ShowFireworks shows it, plays a timed series of launch and
 * explosion sounds, and then hides it again.
 */
using UnityEngine;
using System.Collections;

public class FireworksCtrl : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        gameObject.SetActive(false);
    }

    public void ShowFireworks()
    {
        gameObject.SetActive(true);
        StartCoroutine(PlayFireworksCoroutine());
    }

    /// <summary>
    /// The waits add up to 2.95 seconds. The object must stay active the whole time, because
    /// deactivating a GameObject stops its coroutines.
    /// </summary>
    IEnumerator PlayFireworksCoroutine()
    {
        gameObject.SetActive(true);
        AudioManager.Instance.PlayEffect("firework_up");
        yield return new WaitForSeconds(0.1f);
        AudioManager.Instance.PlayEffect("firework_up");
        yield return new WaitForSeconds(0.5f);
        AudioManager.Instance.PlayEffect("firework_explode2");
        yield return new WaitForSeconds(1f);
        AudioManager.Instance.PlayEffect("firework_explode2");
        yield return new WaitForSeconds(0.5f);
        AudioManager.Instance.PlayEffect("firework_explode1");
        yield return new WaitForSeconds(0.55f);
        yield return new WaitForSeconds(0.3f);
        gameObject.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
