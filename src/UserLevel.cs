/*
 * Shows the player's avatar, frame, name, level number and progress bar from UserLevelModel,
 * listening for changes while enabled, and queues a level-up panel when the level rises.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class UserLevel : MonoSingleton<UserLevel> 
{
	// Use this for initialization
    public Image imageFrame;
    public Image imageAvatar;
    public Text textLevel;
    public Image imageFill;
    public Transform transformRank;
    public Text textName;
    public Sprite[] spriteAvatars;
    public Sprite[] spriteFrames;

    UserLevelModel model;

    void OnEnable()
    {
        model = UserLevelModel.Instance;
        RefreshContent();
        model.acionExpChanged += RefreshContent;
        model.acionLevelChanged += LevelChanged;
        model.actionAvatarFrameChanged += RefreshContent;
    }

    void RefreshContent()
    {
        // AvatarIndex and FrameIndex come from PlayerPrefs and must be valid indexes into
        // spriteAvatars and spriteFrames.
        imageAvatar.sprite = spriteAvatars[model.AvatarIndex];
        imageFill.DOFillAmount(model.per, 0.1f);
        // level is zero-based, so a stored level of 0 shows as 1; the fill bar tweens to per over
        // 0.1 seconds.
        textLevel.text = string.Empty + (model.level + 1);
        imageFrame.sprite = spriteFrames[model.FrameIndex];
        if (textName != null)
        {
            textName.text = model.Name;
        }
    }

    void LevelChanged()
    {
        ViewFinishController.AddWinPanels(UIPanelType.UILevelUp);
    }

    void OnDisable()
    {
        // Removes the same three handlers that OnEnable added, so a disabled view stops reacting.
        model.acionExpChanged -= RefreshContent;
        model.acionLevelChanged -= LevelChanged;
        model.actionAvatarFrameChanged -= RefreshContent;
    }

    public void OnButtonTaped()
    {
        AudioManager.Instance.PlayEffect("button_taped");
        UIManager.Instance.OpenPanel(UIPanelType.UILevelRank);
    }

}
