using UnityEngine;


public class CardSide : MonoBehaviour 
{

	// Use this for initialization
    public GameObject back;
    public GameObject[] fronts;
	void Start () 
    {
        
	}
	
	// Update is called once per frame
	void Update () 
    {

        // Between 90 and 270 degrees of Y rotation the card faces away, so the back shows. Only
        // the first front is toggled.
        if (transform.localEulerAngles.y > 90 && transform.localEulerAngles.y < 270)
        {
            back.SetActive(true);
            fronts[0].SetActive(false);
        } else
        {
            fronts[0].SetActive(true);
            back.SetActive(false);
        }
	}
}
