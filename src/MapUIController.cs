/*
 * Handles the map screen's bottom view. Each button plays the tap sound and either opens a
 * UIManager panel or switches to the map view. The settings panel is told to return to the saved
 * map view. Update opens panels directly from the F and number keys.
 */
using UnityEngine;

public class MapUIController : BottomViewController, IMapUIInterface
{

    public void OnButtonSettingTaped()
    {
        AudioManager.Instance.PlayEffect("button_taped");
        UISetting.currentType = BottomViewsManager.Instance.MapView;
        UIManager.Instance.OpenPanel(UIPanelType.UISetting);
    }

    public void OnButtonMapTaped()
    {
        AudioManager.Instance.PlayEffect("button_taped");
        BottomViewsManager.Instance.ChangeView(BottomViewType.ViewMap);
    }

    public void OnButtonStoreTaped()
    {
		AudioManager.Instance.PlayEffect("button_taped");
		UIManager.Instance.OpenPanel(UIPanelType.UIBoosterStore);
    }

	public void OnButtonPlayTaped()
	{
		UIManager.Instance.OpenPanel(UIPanelType.UIPlay);
	}

    /// <summary>
    /// The level argument is not used; this opens the same play panel.
    /// </summary>
    public void ShowUIPlay(int level)
    {
        OnButtonPlayTaped();
    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.F))
        {
            UIManager.Instance.OpenPanel(UIPanelType.UIDailyBoosterWheel);
        }
       
        if (Input.GetKeyDown(KeyCode.Alpha1))
        {
            UIManager.Instance.OpenPanel(UIPanelType.UIRewardsOpen);
        }
        if (Input.GetKeyDown(KeyCode.Alpha2))
        {
            UIManager.Instance.OpenPanel(UIPanelType.UIPassedFirst);
        }
        if (Input.GetKeyDown(KeyCode.Alpha3))
        {
            UIManager.Instance.OpenPanel(UIPanelType.UINameInput);
        }

        if (Input.GetKeyDown(KeyCode.Alpha5))
        {
            // The static chest type is set before opening so the panel reads 0.
            UIChestOpen.chestType = 0;
            UIManager.Instance.OpenPanel(UIPanelType.UIChestOpen);
        }
        if (Input.GetKeyDown(KeyCode.Alpha6))
        {
            UIManager.Instance.OpenPanel(UIPanelType.UIGemsTreasueBox);
        }
    }
}
