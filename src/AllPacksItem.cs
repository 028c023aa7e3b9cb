/*
 * Shows a countdown for whichever pack ends soonest. Every second it asks AllPacksModel for the
 * time left on each of the three pack types and keeps the smallest positive value. It hides itself
 * when no pack is running, and a tap opens the all-packs panel.
 */
using UnityEngine;
using UnityEngine.UI;


public class AllPacksItem : MonoBehaviour {

    public Text textLeftTime;

    void Start()
    {
        RefreshContent();
        // The first refresh runs at once, so the label is correct before the one-second repeat
        // begins. OnDestroy cancels the repeat.
        InvokeRepeating("RefreshContent", 1, 1);
    }

    void OnDestroy()
    {
        CancelInvoke("RefreshContent");
    }

    void RefreshContent()
    {
        // -1 means no running pack has been found yet. Packs reporting 0 (never started) or -1
        // (network time not ready) are skipped. For example, times 0, 900 and 120 give 120.
        int time = -1;
        for (int i = 0; i < 3; i++)
        {
            int t = BaseSingleton<AllPacksModel>.Instance.GetPackLeftTime((AllPackType)i);
            if (t > 0)
            {
                if (time == -1)
                {
                    time = t;
                }else if (t<time)
                {
                    time = t;
                }
            }

        }
        if (time>=0)
        {
            gameObject.SetActive(true);
            textLeftTime.text = Utility.GetWatchString(time);
            // Under five minutes (300 seconds) the countdown turns red.
            if (time< 300)
            {
                textLeftTime.color = Color.red;
            }else
            {
                textLeftTime.color = Color.white;
            }
        }else
        {
            gameObject.SetActive(false);
        }
    }

    public void OnButtonTaped()
    {
        AudioManager.Instance.PlayEffect("button_taped");
        BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UIAllPacks);
    }
}
