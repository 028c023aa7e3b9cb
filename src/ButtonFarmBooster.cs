using UnityEngine;

/// <summary>
/// The farm's booster button; its finger points at it until the first free boost has been used.
/// </summary>
public class ButtonFarmBooster : MonoSingleton<ButtonFarmBooster>
{
	public OnlyOneGuide finger;

	void Start()
	{
		RefreshContent();
	}

	public void RefreshContent()
	{
		// Same unlock level as the button itself (WareHouseBoosters).
		if (PlayerPrefs.GetInt("use_free_boost", 0) == 1 || LevelDataManager.Instance.OpenLevelsCount < IdleFarmItem.openLevel + 6)
		{
			finger.Hide();
		}
		else if (gameObject.activeSelf)
		{
			finger.Show();
		}
	}
}
