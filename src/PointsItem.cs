/*
 * Shows LevelDataManager's current points in a Text, refreshing at start and on each
 * pointsChangeAction until the object is destroyed.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 当前的得分
/// </summary>
public class PointsItem : MonoBehaviour 
{
    public Text text;
	// Use this for initialization
	void Start () 
    {
        RefreshContent();
        LevelDataManager.pointsChangeAction += RefreshContent;
	}

    void OnDestroy()
    {
        LevelDataManager.pointsChangeAction -= RefreshContent;
    }

    void RefreshContent()
    {
        text.text = string.Empty + LevelDataManager.Instance.CurrentPoints;
    }
}
