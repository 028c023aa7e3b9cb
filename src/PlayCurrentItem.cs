/*
 * Play button showing the number of open levels. It hides itself while ShovelItemModel is checked,
 * and on tap routes the player to the lives panel, the first match view or the play panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayCurrentItem : MonoBehaviour
{
    public Text textLevelNumber;

    void Start()
    {
        // Subscribed in Start and released in OnDestroy, not on enable, so the button still hears
        // changes while hidden and can show itself again.
        ShovelItemModel.Instance.actionCheckChanged += RefreshContent;
        LevelDataManager.actionOpenLevelChanged += RefreshContent;
        RefreshContent();
    }

    private void OnDestroy()
    {
        ShovelItemModel.Instance.actionCheckChanged -= RefreshContent;
        LevelDataManager.actionOpenLevelChanged -= RefreshContent;
    }

    private void RefreshContent()
    {
        gameObject.SetActive(!ShovelItemModel.Instance.IsChecked);

        textLevelNumber.text = LevelDataManager.Instance.OpenLevelsCount.ToString();
    }

    public void OnButtonPlayTaped()
    {
        // Taps are ignored while the sickle guide is ready but unfinished.
        if (FarmGuide.Instance.IsReadyUseSickle && !FarmGuide.Instance.FinishUseSickle)
            return;

        AudioManager.Instance.PlayEffect("button_taped");
        SystemPorting.SendProgress(3);
        if (LevelDataManager.Instance.OpenLevelsCount == 3)
        {
            SystemPorting.SendProgress(10);
        }

        if (!FarmGuide.Instance.FinishPlayFirstGame)
            FarmGuide.Instance.FinishPlayFirstGame = true;

        LevelDataManager.Instance.CurrentLevel = LevelDataManager.Instance.OpenLevelsCount;

        // A nonzero GameManager.openLevel overrides the level just chosen.
        if (GameManager.openLevel != 0)
        {
            LevelDataManager.Instance.CurrentLevel = GameManager.openLevel;
        }

        // The lives panel opens only when the player has no lives and no unlimited time left.
        if (LivesModel.Instance.CurrentLives == 0 && LivesModel.Instance.GetUnlimitedLeftTime() == 0)
        {
            UILives.openPlayLevel = LevelDataManager.Instance.OpenLevelsCount;
            UIManager.Instance.OpenPanel(UIPanelType.UILives);
        }
        else
        {
            // The first level skips the play panel, going straight to the match view and counting
            // one game played for quests.
            if (LevelDataManager.Instance.OpenLevelsCount == 1)
            {
                QuestModel.Instance.NotifyQuestNewProgress(QuestType.PlayGames, 1);
                BottomViewsManager.Instance.ChangeView(BottomViewType.ViewSolitaireMatch);
            }                
            else
                UIManager.Instance.OpenPanel(UIPanelType.UIPlay);
        }
            
    }
}
