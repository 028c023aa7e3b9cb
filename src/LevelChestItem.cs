/*
 * Shows the chest reward for the current block of ten levels. The label names the next multiple of
 * ten. The chest animation plays and the open control shows only when the current level is itself
 * a multiple of ten and its chest is not stored as opened. The view refreshes on enable, on start
 * and whenever the chest model reports an opening.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelChestItem : MonoBehaviour
{
	public Text textTargetLevel;
	public GameObject objOpen;
	public Spine.Unity.SkeletonAnimation saChest;
	private void OnEnable ()
	{
		RefreshContent();
	}
	public void OnButtonChestInfoTaped()
	{
		AudioManager.Instance.PlayEffect("button_taped");
		BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UILevelChestInfo);
	}

	public void OnButtonChestOpenTaped()
	{
		AudioManager.Instance.PlayEffect("button_taped");
		UIChestOpen.chestType = 0;//level chest
		BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UIChestOpen);
	}

	void RefreshContent()
	{
		// Rounds up to the next multiple of ten, and a level already on one moves a full step:
		// level 23 gives 23 + 7 = 30, and level 20 gives 20 + 10 = 30.
		int targetLevel = BaseSingleton<LevelDataManager>.Instance.CurrentLevel + (10 - BaseSingleton<LevelDataManager>.Instance.CurrentLevel % 10);
		textTargetLevel.text = MultiLanguageSolitaire.GetLanguageStringById(59)+" "+targetLevel;

        int currentLevel = BaseSingleton<LevelDataManager>.Instance.CurrentLevel;
		if (currentLevel % 10 == 0 && !BaseSingleton<LevelChestModel>.Instance.IsOpened(currentLevel / 10))
		{
			objOpen.SetActive(true);
			saChest.timeScale = 1;
			if (saChest.AnimationState!=null)
			{
				saChest.AnimationState.SetAnimation(0, "standby", true);
			}
		}else
		{
			objOpen.SetActive(false);
			// A zero time scale holds the chest still on the standby animation instead of hiding
			// it.
			saChest.timeScale = 0;
			if (saChest.AnimationState!=null)
			{
				saChest.AnimationState.SetAnimation(0, "standby", true);
			}
		}

	}
	void Start ()
	{
		RefreshContent();
		// Paired with the removal in OnDestroy so the singleton model keeps no handler on a
		// destroyed view.
		BaseSingleton<LevelChestModel>.Instance.actionChestOpened += RefreshContent;
	}
	void OnDestroy()
	{
		BaseSingleton<LevelChestModel>.Instance.actionChestOpened -= RefreshContent;
	}
	void Update ()
	{
	
	}
}
