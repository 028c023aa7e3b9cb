using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One row of the level leaderboard.
/// </summary>
public class RankItem : MonoBehaviour
{
	public Text textRank;
	public Text textLevelCount;
	public Text texName;
	public Image imageFrame;
	public Image imageAvatar;

	public void SetRank(int rank)
	{
		textRank.text = rank.ToString();
	}

	public void SetLevelCount(int count)
	{
		textLevelCount.text = count.ToString();
	}

	/// <summary>
	/// Fake players' names are the strings from 120 on; nameIndex is GamePlayer.nameIndex.
	/// </summary>
	public void SetName(int nameIndex)
	{
		texName.text = MultiLanguageSolitaire.GetLanguageStringById(120 + nameIndex);
	}

	public void SetFrame(Sprite sprite)
	{
		imageFrame.sprite = sprite;
	}

	public void SetAvatar(Sprite sprite)
	{
		imageAvatar.sprite = sprite;
	}
}
