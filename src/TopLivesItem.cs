/*
 * Displays the lives state in a top bar, refreshing once a second from the shared LivesModel.
 * While unlimited time remains, it shows that countdown. Otherwise it shows the life count, with
 * either a localized string when lives are full or the time left until the next life.
 */
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;

public class TopLivesItem : MonoBehaviour
{
    public Text textLivesCount;
    public Text textUnlimited;
    public Text textCountDown;

    LivesModel model;
    // Use this for initialization
    void Start()
    {
        model = LivesModel.Instance;
        RefreshContent();
        // The repeating call starts after 1 s, because Start has already refreshed once.
        InvokeRepeating("RefreshContent", 1, 1);
    }

    void OnDestroy()
    {
        CancelInvoke("RefreshContent");
    }

    void RefreshContent()
    {
        int lefttime = model.GetUnlimitedLeftTime();
        if (lefttime > 0)
        {
            textCountDown.text = Utility.GetWatchString(lefttime);
            textUnlimited.gameObject.SetActive(true);
            textLivesCount.gameObject.SetActive(false);
        }
        else
        {
            if (model.MaxLives == model.CurrentLives)
            {
                textLivesCount.text = "" + model.CurrentLives;
                textCountDown.text = MultiLanguageSolitaire.GetLanguageStringById(52);
                textUnlimited.gameObject.SetActive(false);
                textLivesCount.gameObject.SetActive(true);
            }
            else
            {
                textLivesCount.text = "" + model.CurrentLives;
                // 1800 is one regeneration period; for example, passedSeconds of 400 shows 1400
                // seconds left.
                textCountDown.text = Utility.GetTimeShortSting(1800 - model.passedSeconds);
                textUnlimited.gameObject.SetActive(false);
                textLivesCount.gameObject.SetActive(true);
            }
        }
    }

    public void OnButtonLivesTaped()
    {
        AudioManager.Instance.PlayEffect("button_taped");
        UIManager.Instance.OpenPanel(UIPanelType.UILives);
    }

	// Update is called once per frame
	void Update () {
	}
}
