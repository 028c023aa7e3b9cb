/*
 * Shows the one child object that matches a GameItem value, and grants any kind of item reward
 * through the data model that owns it.
 */
using UnityEngine;

public class GameItems : MonoBehaviour 
{
    public GameItem gameItem;
    public GameObject[] objItems;
	// Use this for initialization
    public void SetItem(GameItem value)
    {
        gameItem = value;
        RefreshContent();
    }

	void Start () 
    {
        RefreshContent();
	}

    void RefreshContent()
    {
        for (int i = 0; i < objItems.Length; i++)
        {
            // The objItems index is the enum's integer value, so the array must follow GameItem's
            // order; a value past the end of the array leaves every child hidden.
            if (i == (int)gameItem)
            {
                objItems[i].SetActive(true);
            } else
            {
                objItems[i].SetActive(false);
            }
        }
    }

    // 奖励物品
    public static void AddItem(GameItem item, int count)
    {
        switch (item)
        {
            case GameItem.Gems:
                DataManager.Instance.ChangeGemsCount(count);
                break;
            case GameItem.Coins:
                DataManager.Instance.ChangeCoinsCount(count);
                break;
            case GameItem.Lives:
                LivesModel.Instance.AddLives(count);
                break;
            case GameItem.Points:
                DataManager.Instance.ChangePointsCount(count);
                break;
            // boosters
            case GameItem.Turnover:
            case GameItem.Add3Cards:
            case GameItem.AddJoker:
            case GameItem.Wild:
            case GameItem.Fireworks:
            case GameItem.Undo:
            case GameItem.Add5Cards:
                // Boosters map to BoosterType by their offset from BOOSTER_MIN, so the two enums
                // must line up in the same order. For example, if BOOSTER_MIN equals Turnover,
                // Turnover becomes booster 0. Items not listed here are ignored.
                BoosterModel.Instance.ChangeCount((BoosterType)((int)item - (int)GameItem.BOOSTER_MIN), count, true);
                break;
        }
    }
}
