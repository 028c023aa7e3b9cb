/*
 * Keeps a background's height tied to a content rect, resizing it each frame the content height
 * changes.
 */
using UnityEngine;

public class ShelfBackgroundController : MonoBehaviour
{
    public RectTransform transformBackground;
    public RectTransform transformContent;
    private float oldY;
	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (oldY!=transformContent.sizeDelta.y)
        {
            // Background height is content height * 1.15 + 200, so content of 1000 gives 1350.
            // oldY starts at 0, so a zero-height content never triggers this.
            transformBackground.sizeDelta = new Vector2(transformBackground.sizeDelta.x, transformContent.sizeDelta.y*1.15f + 200);
            oldY = transformContent.sizeDelta.y;
        }
	}
}
