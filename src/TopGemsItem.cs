/*
 * Shows the gem count from DataManager in a Text, kept current through actionGemsChange, and opens
 * the store panel when tapped.
 */
using UnityEngine;
using UnityEngine.UI;

// 控制视图顶部的宝石显示
public class TopGemsItem : MonoBehaviour 
{
    public Text text;
	// Use this for initialization
	void Start () 
    {
        RefreshContent();
        DataManager.Instance.actionGemsChange += RefreshContent;
		
	}

    void OnDestroy()
    {
        // Removes the handler added in Start, so the destroyed Text is no longer written to.
        DataManager.Instance.actionGemsChange -= RefreshContent;
    }

    void RefreshContent()
    {
        text.text = string.Empty + DataManager.Instance.GetGemsCount();
    }

    // 点击了宝石按钮，打开商店页面
    public void OnButtonTaped()
    {
        AudioManager.Instance.PlayEffect("button_taped");
        UIManager.Instance.OpenPanel(UIPanelType.UIStore);
    }
}
