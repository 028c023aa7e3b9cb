using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Rates the level score against the level's three star targets; starCount is saved on a win.
/// </summary>
public class StarProgress : MonoBehaviour
{
	public int starCount;
	public Image imageProgress;
	public GameObject[] objStars;

	void OnEnable()
	{
		LevelDataManager.scoreChangeAction += RefreshContent;
	}

	void OnDisable()
	{
		LevelDataManager.scoreChangeAction -= RefreshContent;
	}

	public void Reset()
	{
		RefreshContent();
	}

	void RefreshContent()
	{
		LevelDataManager data = LevelDataManager.Instance;
		int level = data.CurrentLevel;
		int score = data.CurrentScore;
		starCount = 0;
		while (starCount < 3 && score >= data.GetLevelTargetScore(level, starCount + 1))
		{
			starCount++;
		}
		imageProgress.fillAmount = Mathf.Clamp01((float)score / Mathf.Max(1, data.GetLevelTargetScore(level, 3)));
		for (int i = 0; i < objStars.Length; i++)
		{
			objStars[i].SetActive(i < starCount);
		}
	}
}
