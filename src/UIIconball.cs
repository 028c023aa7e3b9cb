/*
 * Peg image that shows ballStates[0] when hit and [1] when reset, playing a sound only when that
 * state actually changes.
 */
using UnityEngine;
using UnityEngine.UI;
public class UIIconball : MonoBehaviour
{
    public Sprite[] ballStates;
    private bool isTrigger = false;
    public void OnClick(bool isTrigger)
    {
        if (this.isTrigger == isTrigger)
        {
            return;
        }
        this.isTrigger = isTrigger;
        GetComponent<Image>().sprite = ballStates[isTrigger ? 0 : 1];
        AudioManager.Instance.PlayEffect("JackpotCollision");
    }
}
