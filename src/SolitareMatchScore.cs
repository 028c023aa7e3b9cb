using UnityEngine;

/// <summary>
/// Match score of the level, kept in LevelDataManager.CurrentScore; the points follow it, so an undo
/// also takes them back. Each match spawns a label that adds its score when it reaches this object.
/// </summary>
public class SolitareMatchScore : MonoBehaviour
{
	public ScoreAddItem scoreAddItem;

	public int Score
	{
		get
		{
			return LevelDataManager.Instance.CurrentScore;
		}
		set
		{
			LevelDataManager data = LevelDataManager.Instance;
			GameUIController.Instance.AddPoint(value - data.CurrentScore);
			data.CurrentScore = value;
		}
	}

	/// <summary>
	/// Pushes the match on the score and combo stacks (Undo pops both), then shows its score at
	/// localPos, a position among the table cards.
	/// </summary>
	public void AddScore(CardKind a, CardKind b, Vector3 localPos)
	{
		ScoreAddModel model = ScoreAddModel.Instance;
		model.PushMatch(a, b);
		MatchType t = model.matchType;
		MatchColor color = MatchColor.RedBlack;
		if (t == MatchType.Red || t == MatchType.RedAgain || t == MatchType.PerfectHeart || t == MatchType.PerfectDiamond)
		{
			color = MatchColor.RedRed;
		}
		else if (t == MatchType.Black || t == MatchType.BlackAgain || t == MatchType.PerfectSpade || t == MatchType.PerfectClub)
		{
			color = MatchColor.BlackBlack;
		}
		Combo.Instance.CheckCombo(color);

		GameObject obj = Instantiate<GameObject>(scoreAddItem.gameObject);
		obj.SetActive(true);
		obj.transform.SetParent(SolitaireMatch.Instance.rootTable, false);
		obj.transform.localPosition = localPos;
		ScoreAddItem item = obj.GetComponent<ScoreAddItem>();
		item.solitareMatchScore = this;
		item.transformEndPos = transform;
		item.Score = model.matchScore;
		item.OnScoreReadyToMove();
	}
}
