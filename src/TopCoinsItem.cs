/*
 * Shows the coin count from DataManager, refreshing at start and on each actionCoinsChange until
 * the object is destroyed, and opens the store when tapped.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class TopCoinsItem : MonoBehaviour 
{
    public Text textCoins;
	// Use this for initialization
	void Start () 
    {
        RefreshContent();
        // The same handler is removed in OnDestroy, so it no longer updates this Text afterwards.
        DataManager.Instance.actionCoinsChange += RefreshContent;
	}

    void OnDestroy()
    {
        DataManager.Instance.actionCoinsChange -= RefreshContent;
    }

    // 刷新显示
    void RefreshContent()
    {
        textCoins.text = string.Empty + DataManager.Instance.GetCoinsCount();
    }

    public void OnButtonCoinsTaped()
    {
        AudioManager.Instance.PlayEffect("button_taped");
        UIManager.Instance.OpenPanel(UIPanelType.UIStore);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
