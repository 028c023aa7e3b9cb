/*
 * Out-of-tools panel. The static farmTools, set before opening, picks the one visible content
 * object and the title string. Play moves to the newest open level. It then shows the lives panel
 * if the player has no lives and no unlimited time; otherwise it starts play.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIOutOfTools : UIBasePanel 
{
    public Text textTitle;

    public GameObject[] contents;

    public static FarmTools farmTools;

    public override void OnEnter()
    {
        base.OnEnter();

        for(int i=0;i< contents.Length;i++)
        {
            // contents is indexed by the FarmTools integer value, and only the matching entry is
            // shown.
            if(i == (int)farmTools)
            {
                contents[i].SetActive(true);
            }
            else
            {
                contents[i].SetActive(false);
            }
        }

        // Title string ids start at 367, offset by the enum value.
        textTitle.text = MultiLanguageSolitaire.GetLanguageStringById((int)farmTools + 367);
    }

    public override void OnExit()
    {
        base.OnExit();
    }

    public void OnButtonPlayTaped()
    {
        AudioManager.Instance.PlayEffect("button_taped");

        BaseSingleton<LevelDataManager>.Instance.CurrentLevel = BaseSingleton<LevelDataManager>.Instance.OpenLevelsCount;

        // Runs the close-finished handler directly rather than through a close animation.
        OnCloseAnimationFinshied();

        if (LivesModel.Instance.CurrentLives == 0 && LivesModel.Instance.GetUnlimitedLeftTime() == 0)
        {
            // Tells the lives panel which level to open.
            UILives.openPlayLevel = BaseSingleton<LevelDataManager>.Instance.OpenLevelsCount;

            BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UILives);
        }
        else
        {
            // The first six open levels go to the match view instead of the play panel.
            if (BaseSingleton<LevelDataManager>.Instance.OpenLevelsCount <= 6)
            {
                MonoSingleton<BottomViewsManager>.Instance.ChangeView(BottomViewType.ViewSolitaireMatch);
            }
            else
            {
                BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UIPlay);
            }
        }
    }
}
