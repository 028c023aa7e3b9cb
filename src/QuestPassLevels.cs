/*
 * Shows one pass-levels chest: passLevels 3 selects the 3-level counter and any other value
 * selects the 10-level one. The view has a progress bar, a count, the time until the daily reset
 * and a collect button. It reads the counter from QuestPassLevelsModel on enable and every second
 * after. Collecting zeroes the matching counter, opens the reward panel and redraws this view and
 * the map icon.
 */
using DG.Tweening;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;

public class QuestPassLevels : MonoBehaviour
{
    public Text textProgrees;
    public Text textLeftTime;
    public Image imageFill;

    public GameObject objCollect;
    public GameObject objSlider;
    public Button buttonCollect;
    public GameObject objTextCollect;
    public GameObject objCheck;
    public float passLevels;

    public SkeletonGraphic chestSg;

    public bool isForIconDisplayUse;

    private void OnEnable()
    {
        RefreshContent();

        int passLevelsData = 0;
        if (passLevels == 3)
        {
            passLevelsData = QuestPassLevelsModel.Instance.PassLevels3;
        }
        else
        {
            passLevelsData = QuestPassLevelsModel.Instance.PassLevels10;
        }
        if (passLevelsData > 0)
        {
            // Animates the latest gain: with passLevels 10 and a counter of 4, the bar starts at
            // 0.3 and tweens to 0.4 in half a second; passLevels is a float, so the division is
            // not integer.
            imageFill.fillAmount = (passLevelsData - 1) / passLevels;
            imageFill.DOFillAmount((passLevelsData) / passLevels, 0.5f);
        }

        InvokeRepeating("RefreshContent", 1, 1);
    }

    private void OnDisable()
    {
        CancelInvoke("RefreshContent");
    }

    private void RefreshContent()
    {
        int passLevelsData = 0;
        if (passLevels == 3)
        {
            passLevelsData = QuestPassLevelsModel.Instance.PassLevels3;
        }
        else
        {
            passLevelsData = QuestPassLevelsModel.Instance.PassLevels10;
        }

        // The count is capped for display, so 12 of 10 reads 10/10.
        textProgrees.text = Mathf.Min(passLevels, passLevelsData) + "/" + (int) passLevels;
        imageFill.fillAmount = passLevelsData / passLevels;

        // Below the target the button stays disabled and the chest animates at half speed.
        if (passLevelsData < passLevels)
        {
            objCollect.SetActive(true);
            buttonCollect.interactable = false;
            buttonCollect.GetComponent<Animator>().enabled = false;
            if (isForIconDisplayUse)
            {
                gameObject.GetComponent<Animator>().enabled = false;
            }

            chestSg.timeScale = 0.5f;
        }
        else
        {
            objCollect.SetActive(true);
            buttonCollect.interactable = true;
            buttonCollect.interactable = true;
            buttonCollect.GetComponent<Animator>().enabled = true;
            objTextCollect.SetActive(true);
            objCheck.SetActive(false);

            chestSg.timeScale = 1f;
            if (isForIconDisplayUse)
            {
                gameObject.GetComponent<Animator>().enabled = true;
            }
        }

        if (isForIconDisplayUse)
        {
            buttonCollect.gameObject.SetActive(false);
        }


        textLeftTime.text = Utility.GetFullTimeSting(QuestPassLevelsModel.Instance.GetDailyLeftTime());
    }


    public void OnButtonCollectTaped()
    {
        // The model setter ignores this reset until more than 8 levels are open.
        QuestPassLevelsModel.Instance.PassLevels10 = 0;

        UIChestOpen.chestType = 0;
        UIManager.Instance.OpenPanel(UIPanelType.UIChestOpen);
        RefreshContent();
        ItemQuestMap.Instance.RefreshContent();
    }

    public void OnButtonCollect3LevelsTaped()
    {
        QuestPassLevelsModel.Instance.PassLevels3 = 0;

        UIManager.Instance.OpenPanel(UIPanelType.UIGemsTreasueBox);
        RefreshContent();
        ItemQuestMap.Instance.RefreshContent();
    }
}
