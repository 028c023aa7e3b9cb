/*
 * Rescales this object by the parent CanvasScaler's rect size against 720 by 1280 after a 0.05 s
 * delay; e.g. width 1440 with X scale 1 gives X scale 2.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetScale : MonoBehaviour 
{
	void Start () 
	{
		Invoke ("ShowScale", 0.05f);
	}

	void ShowScale()
	{
		CanvasScaler canvasScaler = GetComponentInParent<CanvasScaler> ();
		float width = canvasScaler.GetComponent<RectTransform> ().sizeDelta.x;
		float height = canvasScaler.GetComponent<RectTransform> ().sizeDelta.y;
		float scaleX = (transform.localScale.x * width) / 720.0f;
		float scaleY = (transform.localScale.y * height) / 1280.0f;
		transform.localScale = new Vector3 (scaleX, scaleY, 1);
	}
}
