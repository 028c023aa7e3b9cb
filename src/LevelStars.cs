/*
 * Shows a level's stars: setting StarCount finds children ImageStar1 to ImageStar3 and shows the
 * first StarCount of them, hiding the rest, so zero shows none.
 */
using UnityEngine;

public class LevelStars : MonoBehaviour 
{
	private int starCount;
	private GameObject[] objStars = new GameObject[3];
	public int StarCount
	{
		get { return starCount; }
		set 
		{
			starCount = value;
			for (int i = 0; i < 3; i++)
			{
				objStars [i] = transform.Find ("ImageStar" + (i + 1)).gameObject;
			}
			for (int i = 0; i < 3; i++)
			{
				if (i < starCount)
				{
					objStars [i].SetActive (true);
				} 
				else
				{
					objStars [i].SetActive (false);
				}
			}
		}
	}
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
