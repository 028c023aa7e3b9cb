/*
 * Drives the quest button on the map, where a tip marker and its animator turn on whenever a
 * reward can be collected. The marker is ready when either pass-levels counter has reached its
 * target (3 or 10), or when the current quest is finished in time, or when its time is up.
 * QuestItem and QuestPassLevels call RefreshContent after a claim so the marker updates at once.
 */
using UnityEngine;

public class ItemQuestMap : MonoSingleton<ItemQuestMap>
{
    public GameObject objTips;
    public Animator animator;

    private void OnEnable()
    {
        RefreshContent();
    }

    public void RefreshContent()
    {
        // Starts hidden; each check below can only switch it on.
        objTips.SetActive(false);

        if (QuestPassLevelsModel.Instance.PassLevels3 >= 3)
        {
            objTips.SetActive(true);
        }

        if (QuestPassLevelsModel.Instance.PassLevels10 >= 10)
        {
            objTips.SetActive(true);
        }

        var quest = QuestModel.CurrentQuest;
        var progress = QuestModel.GetQuestProgress(quest.index);
        var passTime = (int) (System.DateTime.Now - new System.DateTime(quest.startTime)).TotalSeconds;
        if (passTime < quest.time * 60) //Time not up.
        {
            if (progress >= quest.requireCount)
            {
                objTips.SetActive(true);
            }
        }
        else
        {
            objTips.SetActive(true);
        }

        //Show effect icon.
        if (objTips.activeSelf)
        {
            animator.enabled = true;
        }
        else
        {
            animator.enabled = false;
        }
    }


    public void OnButtonTaped()
    {
        AudioManager.Instance.PlayEffect("button_tapped");
        //Show quest.
        UIManager.Instance.OpenPanel(UIPanelType.UIQuest);
    }
}
