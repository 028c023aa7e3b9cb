/*
 * Shows a more-games button only while AdManager reports the list as loaded. Its count badge's
 * parent object appears only when the count is above zero. The button refreshes on AdManager's
 * change event and opens the more-games panel when tapped.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoreGamesItem : MonoBehaviour
{
    public Text textCount;

	void Start () {
        AdManager.actionMoreGamesChanged += RefreshContent;
        RefreshContent();
	}

    void OnDestroy()
    {
        // Unsubscribes so the static event no longer calls this destroyed component.
        AdManager.actionMoreGamesChanged -= RefreshContent;
    }

    void RefreshContent()
    {
        if (AdManager.isMoreGamesLoaded)
        {
            gameObject.SetActive(true);
        }
        else
        {
            gameObject.SetActive(false);
        }

        textCount.text = "" + AdManager.moreGameCount;
        if (AdManager.moreGameCount > 0)
        {
            textCount.transform.parent.gameObject.SetActive(true);
        }
        else
        {
            textCount.transform.parent.gameObject.SetActive(false);
        }
    }

    public void OnButtonMoreGamesTaped()
    {
        AudioManager.Instance.PlayEffect("button_taped");
        UIManager.Instance.OpenPanel(UIPanelType.UIMoreGames);
    }

	void Update () {
	}
}
