/*
 * Lose-panel button handler that plays a tap sound and opens the quest panel.
 */
using UnityEngine;

public class QuestItemsInLosePanel : MonoBehaviour
{
    public void OnButtonShowQuestPanel()
    {
        AudioManager.Instance.PlayEffect("button_taped");
        //Open quest panel.
        UIManager.Instance.OpenPanel(UIPanelType.UIQuest);
    }

    private void Start()
    {
    }

    private void Update()
    {
    }
}
