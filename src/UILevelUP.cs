/*
 * Level-up popup. OnEnter shows the current level, the next level that unlocks a new frame, a full
 * progress bar, and the frame and avatar for the level before. LevelChange, called through
 * PassedFirstEventHandler, advances the display to level + 1, animates the bar from 0 to
 * UserLevelModel.per over 1.1 seconds and swaps in the new sprites. Claiming closes the panel,
 * refills lives to the maximum and adds one sickle item.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class UILevelUP : UIBasePanel
{
    public Text textLevel;
    public Image imageFill;

    public GameObject objNewFrame;
    public Text textNextNewFrameLevel;
    public Image imageFrame;
    public Image imageAvatar;

    public override void OnEnter()
    {
        base.OnEnter();

        int level = UserLevelModel.Instance.level;

        textLevel.text = level.ToString();
        // Next multiple of five above level + 1. Examples: level 7 gives 8/5*5+5 = 10, and level 9
        // gives 15.
        textNextNewFrameLevel.text = MultiLanguageSolitaire.GetLanguageStringById(84) + " " + (((level + 1) / 5) * 5 + 5);

        AudioManager.Instance.PlayEffectSeparate("level_up");

        // Levels 4, 9, 14 and so on show the new-frame notice, matching the frame step in
        // LevelChange.
        if(level % 5 == 4)
        {
            objNewFrame.SetActive(true);
        }
        else
        {
            objNewFrame.SetActive(false);
        }

        imageFill.fillAmount = 1;

        // Frame steps every five levels. Example: level 4 gives 3/5 = 0, while LevelChange then
        // uses 5/5 = 1, so the frame visibly changes at that boundary.
        int frameIndex = (level - 1) / 5 % MonoSingleton<UserLevel>.Instance.spriteFrames.Length;
        imageFrame.sprite = MonoSingleton<UserLevel>.Instance.spriteFrames[frameIndex];

        int avatarIndex = (level - 1) % MonoSingleton<UserLevel>.Instance.spriteAvatars.Length;
        imageAvatar.sprite = MonoSingleton<UserLevel>.Instance.spriteAvatars[avatarIndex];
    }

    public void LevelChange()
    {
        int level = UserLevelModel.Instance.level;

        textLevel.text = (level + 1).ToString();
        imageFill.fillAmount = 0;
        imageFill.DOFillAmount(UserLevelModel.Instance.per,1.1f);

        int frameIndex = (level + 1) / 5 % MonoSingleton<UserLevel>.Instance.spriteFrames.Length;
        imageFrame.sprite = MonoSingleton<UserLevel>.Instance.spriteFrames[frameIndex];

        int avatarIndex = level % MonoSingleton<UserLevel>.Instance.spriteAvatars.Length;
        imageAvatar.sprite = MonoSingleton<UserLevel>.Instance.spriteAvatars[avatarIndex];
    }

    public void OnButtonClaimTaped()
    {
        AudioManager.Instance.PlayEffect("button_taped");

        // Rewards are granted after Close is requested.
        Close();

        LivesModel.Instance.AddLives(LivesModel.Instance.MaxLives);

        BaseSingleton<SickleItemModel>.Instance.Count++;
    }

    public override void OnCloseAnimationFinshied()
    {
        base.OnCloseAnimationFinshied();

        ViewFinishController.RemoveWinPanels(UIPanelType.UILevelUp);
    }
}
