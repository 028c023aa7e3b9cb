/*
 * When the object is enabled, sets up the video button according to whether a video is ready. If
 * one is, the button becomes interactable, takes materialFlowLight if assigned and runs its
 * Animator if present. Otherwise it is made non-interactable, its Image material is cleared and
 * the Animator is stopped. Readiness is checked only on enable.
 */
using UnityEngine;

public class VideoButton : MonoBehaviour
{
    public Material materialFlowLight;
    
    void OnEnable()
    {
        if (SystemNotify.isVideoReady)
        {
            gameObject.GetComponent<UnityEngine.UI.Button>().interactable = true;

            if (materialFlowLight != null)
            {
                gameObject.GetComponent<UnityEngine.UI.Image>().material = materialFlowLight;
            }

            if (gameObject.GetComponent<Animator>() != null)
            {
                gameObject.GetComponent<Animator>().enabled = true;
            }
        }
        else
        {
            gameObject.GetComponent<UnityEngine.UI.Button>().interactable = false;
            gameObject.GetComponent<UnityEngine.UI.Image>().material = null;

            if (gameObject.GetComponent<Animator>() != null)
            {
                gameObject.GetComponent<Animator>().enabled = false;
            }
        }
    }
}
