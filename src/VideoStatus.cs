/*
 * Checks SystemNotify.isVideoReady once a second and shows a ready, loading or not-ready state;
 * the button is enabled only when ready.
 */
using UnityEngine;
using UnityEngine.UI;

public class VideoStatus : MonoBehaviour 
{
	// Use this for initialization
    public GameObject objNotReady;
    public GameObject objReady;
    public GameObject objLoading;
    float loadingTime;
    Button button;

	void Start () 
    {
        loadingTime = 10;
        button = gameObject.GetComponent<Button>();
        RefreshContent();
        InvokeRepeating("RefreshContent", 1, 1);
	}

    void OnDestroy()
    {
        CancelInvoke("RefreshContent");
    }

    void RefreshContent()
    {
        if (SystemNotify.isVideoReady)
        {
            objReady.SetActive(true);
            objNotReady.SetActive(false);
            objLoading.SetActive(false);
            button.interactable = true;
        } else
        {
            button.interactable = false;
            // loadingTime starts at 10 and drops by one on every refresh, even while ready. A
            // video that is not ready shows loading for the first ten checks, about ten seconds,
            // and not-ready after that.
            if (loadingTime > 0)
            {
                objReady.SetActive(false);
                objNotReady.SetActive(false);
                objLoading.SetActive(true);
            } else
            {
                objReady.SetActive(false);
                objNotReady.SetActive(true);
                objLoading.SetActive(false);
            }
        }

        loadingTime--;
    }
	
	// Update is called once per frame
	void Update () 
    {
	    
	}
}
