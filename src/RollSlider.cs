/*
 * Scrolls two transforms left at speed units per second, and wraps each one to the right after it
 * passes -683.
 */
using UnityEngine;

public class RollSlider : MonoBehaviour 
{
    public Transform transform1;
    public Transform transform2;
    public int speed = 100;
	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
        float x1 = transform1.localPosition.x - Time.deltaTime * speed;
        if (x1 < -683f)
        {
            // The wrap adds 1790, so an x of -690 becomes 1100, and both pieces loop on the same
            // cycle.
            x1 += 1790f;
        }
        transform1.localPosition = new Vector3(x1, transform1.localPosition.y, transform1.localPosition.z);

        float x2 = transform2.localPosition.x - Time.deltaTime * speed;
        if (x2 < -683f)
        {
            x2 += 1790f;
        }
        transform2.localPosition = new Vector3(x2, transform2.localPosition.y, transform2.localPosition.z);
	}
}
