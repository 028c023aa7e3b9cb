/*
 * On entry, shows the next level that is a multiple of ten, placed between two localized strings.
 */
using UnityEngine;
using UnityEngine.UI;

public class UILevelChestInfo : UIBasePanel
{
    public Text textContent;

    public override void OnEnter()
    {
        base.OnEnter();

        // Gives the next multiple of ten strictly above the current level: level 23 gives 30, and
        // level 30 gives 40.
        int nextCount = BaseSingleton<LevelDataManager>.Instance.CurrentLevel + 10 - BaseSingleton<LevelDataManager>.Instance.CurrentLevel % 10;

        textContent.text = MultiLanguageSolitaire.GetLanguageStringById(55) + " " + nextCount + " " + MultiLanguageSolitaire.GetLanguageStringById(56);
    }

    private void Start()
    {

    }

    private void Update()
    {

    }
}
