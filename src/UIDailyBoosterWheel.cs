/*
 * Daily booster wheel. Spin picks a reward index and a target angle, and Update eases the wheel
 * toward that angle every frame. On arrival it grants one booster, opens the success panel and
 * saves the spin time to the model. It refreshes two seconds later. RefreshContent shows the spin
 * button only when the model reports no time left to wait.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 抽奖
/// </summary>
public class UIDailyBoosterWheel : UIBasePanel {

    public RectTransform rectTransformWheel;
    public Button buttonSpin;
    public Button buttonClose;

    public GameObject objComeBackLater;

    /// <summary>
    /// 0 means idle, and any positive value means a spin is animating.
    /// </summary>
    private float endAngle;
    private float currentAngle;

    private int rewardId;

    /// <summary>
    /// Wheel slot order: reward id k lands near k * 45 degrees. Each booster's enum value also
    /// offsets UISuccessfullType and the name id 343.
    /// </summary>
    public readonly BoosterType[] rewardItems = new BoosterType[]{
        BoosterType.Turnover,
        BoosterType.Add3Cards,
        BoosterType.AddJoker,
        BoosterType.Wild,
        BoosterType.Fireworks,
        BoosterType.Undo,
        BoosterType.Add5Cards,
    };
    // Use this for initialization
public override void OnEnter()
    {
        base.OnEnter();
        endAngle = 0;
        rectTransformWheel.localEulerAngles = new Vector3(0, 0, 0);
        RefreshContent();
    }

    public override void RefreshContent()
    {
        int time = BaseSingleton<DailyBoosterWheelModel>.Instance.GetNextSpinTime();
        if (time == 0)
        {
            buttonSpin.interactable = true;
            buttonSpin.gameObject.SetActive(true);
            buttonSpin.GetComponent<Animator>().enabled = true;

            objComeBackLater.SetActive(false);
        }
        else
        {
            buttonSpin.interactable = false;
            buttonSpin.gameObject.SetActive(false);
            buttonSpin.GetComponent<Animator>().enabled = false;

            buttonClose.interactable = true;

            objComeBackLater.SetActive(true);
        }
    }

	// Update is called once per frame
	void Update () {
	
        if (endAngle>0)
        {
            // Covers 2.7 percent of the remaining distance per frame at 60 fps. Scaling by
            // deltaTime keeps the pace similar at other frame rates.
            currentAngle = Mathf.Lerp(currentAngle, endAngle, 0.027f * Time.deltaTime * 60);
            // Lerp only approaches the target, so the spin counts as finished within one degree of
            // it.
            if (currentAngle + 1 >= endAngle)
            {
                endAngle = 0;
                buttonSpin.interactable = true;

                Debug.Log(rewardItems[rewardId]);
                UISuccessful.title = MultiLanguageSolitaire.GetLanguageStringById(224);
                UISuccessful.type = (UISuccessfullType)((int)UISuccessfullType.Turnover + (int)rewardItems[rewardId]);
                UISuccessful.content = MultiLanguageSolitaire.GetLanguageStringById(253) + " 1 " + MultiLanguageSolitaire.GetLanguageStringById(343 + (int)rewardItems[rewardId]);
                BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UISuccessful);
                BaseSingleton<BoosterModel>.Instance.ChangeCount(rewardItems[rewardId],1,true);

                BaseSingleton<DailyBoosterWheelModel>.Instance.SaveSpinTime();

                buttonClose.interactable = true;

                // Switches to the come-back-later state after a two-second delay.
                Invoke("RefreshContent", 2);

                buttonSpin.GetComponent<Animator>().SetTrigger("normal");

            }
            rectTransformWheel.localEulerAngles = new Vector3(0, 0, currentAngle);

        }
	}

    public void OnButtonSpinTaped()
    {
        AudioManager.Instance.PlayEffect("button_taped");
        AudioManager.Instance.PlayEffect("spin");
        // The integer overload excludes the upper bound, so rewardId is between 0 and 5.
        rewardId = Random.Range(0, 6);
        // Fifteen full turns, plus the slot angle, plus jitter from -20 to 19. For example,
        // rewardId 2 with jitter 5 gives 90 + 5 + 5400 = 5495.
        endAngle = rewardId * 45 + Random.Range(-20, 20) + 360 * 15;
        currentAngle = 0;
        buttonSpin.interactable = false;

        buttonSpin.GetComponent<Animator>().enabled = true;
        buttonSpin.GetComponent<Animator>().SetTrigger("pressed");

        // Closing stays blocked until Update finishes the spin.
        buttonClose.interactable = false;

    }
}
