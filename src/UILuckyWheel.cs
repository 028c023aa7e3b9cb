/*
 * Runs a paid lucky wheel: a spin costs 35 gems and picks a reward slot, and Update turns the
 * wheel toward a target angle, easing out. When it arrives, the matching reward is granted,
 * UISuccessful is filled and opened, and the spin time is saved with DailyBoosterWheelModel. The
 * spin button comes back after two seconds. endAngle doubles as the spinning flag: it is above 0
 * while turning and 0 when idle.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class UILuckyWheel : UIBasePanel
{
    public RectTransform rectTransformWheel;

    public Button buttonSpin;
    public Button buttonClose;

    private float endAngle;
    private float startAngle;

    private int rewardId;

    /// <summary>
    /// Panel type for each slot, indexed by rewardId; Update grants the matching reward.
    /// </summary>
    public readonly UISuccessfullType[] rewardItems = new[]
    {
        UISuccessfullType.Wild, UISuccessfullType.Gems, UISuccessfullType.Lives, UISuccessfullType.JackpotFreeCount,
        UISuccessfullType.Gems, UISuccessfullType.Undo, UISuccessfullType.Lives
    };

    public override void OnEnter()
    {
        base.OnEnter();
        endAngle = 0;
        rectTransformWheel.localEulerAngles = new Vector3(0, 0, 0);
        RefreshContent();
    }

    public override void RefreshContent()
    {
        buttonSpin.interactable = true;
        buttonSpin.gameObject.SetActive(true);
        buttonSpin.GetComponent<Animator>().enabled = true;
    }

    private void Update()
    {
        if (endAngle > 0)
        {
            // Eases each frame by 2.7% of the remaining gap, scaled by deltaTime to match 60 fps,
            // and stops once within one degree of the target.
            startAngle = Mathf.Lerp(startAngle, endAngle, 0.027f * Time.deltaTime * 60);
            if (startAngle + 1 >= endAngle)
            {
                endAngle = 0;
                buttonSpin.interactable = true;
                UISuccessful.title = MultiLanguageSolitaire.GetLanguageStringById(224);
                UISuccessful.type = rewardItems[rewardId];
                var count = 1;
                // Gem slots 1 and 4 give 28; every other slot grants 1.
                if (rewardId == 1 || rewardId == 4) count = 28;
                switch (rewardId)
                {
                    case 0:
                        BoosterModel.Instance.ChangeCount(BoosterType.Wild, 1, true);
                        UISuccessful.content = MultiLanguageSolitaire.GetLanguageStringById(253) + " " + count + " " +
                                               MultiLanguageSolitaire.GetLanguageStringById(346);
                        break;
                    case 1:
                    case 4:
                        DataManager.Instance.ChangeGemsCount(count);
                        UISuccessful.content = MultiLanguageSolitaire.GetLanguageStringById(253) + " " + count + " " +
                                               MultiLanguageSolitaire.GetLanguageStringById(86);
                        break;
                    case 3:
                        JackpotModle.Instance.ChangeFreeCount(1);
                        UISuccessful.content = MultiLanguageSolitaire.GetLanguageStringById(253) + " " + count + " " +
                                               MultiLanguageSolitaire.GetLanguageStringById(225);
                        break;
                    case 5:
                        BoosterModel.Instance.ChangeCount(BoosterType.Undo, 1, true);
                        UISuccessful.content = MultiLanguageSolitaire.GetLanguageStringById(253) + " " + count + " " +
                                               MultiLanguageSolitaire.GetLanguageStringById(348);
                        break;
                    case 2:
                    case 6:
                        LivesModel.Instance.RewardLivesCount++;
                        UISuccessful.content = MultiLanguageSolitaire.GetLanguageStringById(253) + " " + count + " " +
                                               MultiLanguageSolitaire.GetLanguageStringById(26);
                        break;
                }

                UIManager.Instance.OpenPanel(UIPanelType.UISuccessful);
                DailyBoosterWheelModel.Instance.SaveSpinTime();
                buttonClose.interactable = true;
                Invoke("RefreshContent", 2);
                buttonSpin.GetComponent<Animator>().SetTrigger("normal");
            }


            rectTransformWheel.localEulerAngles = new Vector3(0, 0, startAngle);
        }
    }

    public void OnButtonSpinTaped()
    {
        AudioManager.Instance.PlayEffect("button_taped");
        // The spin starts only when the gem charge succeeds.
        if (DataManager.Instance.ChangeGemsCount(-35))
        {
            SystemPorting.SendStatisticsToAndroid("lucky_wheel_spin");
            AudioManager.Instance.PlayEffect("spin");

            rewardId = Random.Range(0, 7);
            // Slot 0 is rerolled into 0 to 2, so Wild comes up with chance 1/21, slots 1 and 2
            // with 4/21 each, and slots 3 to 6 with 3/21 each.
            if (rewardId == 0) rewardId = Random.Range(0, 3);
            // Adds fifteen full turns (5400 degrees), 45 degrees per slot and a jitter of -20 to
            // 19, so slot 3 lands near 5535; the target is always above 0, so Update starts
            // turning.
            endAngle = rewardId * 45 + Random.Range(-20, 20) + 5400;
            startAngle = 0;
            buttonSpin.interactable = false;
            buttonSpin.GetComponent<Animator>().enabled = true;
            buttonSpin.GetComponent<Animator>().SetTrigger("pressed");

            // Closing is blocked until the wheel stops.
            buttonClose.interactable = false;
        }
    }
}
