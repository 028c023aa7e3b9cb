using UnityEngine;

/// <summary>
/// A fake leaderboard player saved with XmlSerializer; a new one gets a random name (text 120 + nameIndex,
/// the 60 names 120-179), frame and icon (below 8, so UILevelRank needs at least 8 avatars).
/// </summary>
public class GamePlayer
{
	public int nameIndex;
	public int frameIndex;
	public int iconIndex;

	public GamePlayer()
	{
		nameIndex = Random.Range(0, 60);
		frameIndex = Random.Range(0, 10);
		iconIndex = Random.Range(0, 8);
	}
}
