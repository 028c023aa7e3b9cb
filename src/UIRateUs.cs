/*
 * Rating prompt. One button reports a bad rating, the other reports a good one and opens the store
 * rating via SystemPorting.Open5Star. Every close of this panel runs the map popup check.
 */
using UnityEngine;

public class UIRateUs : UIBasePanel
{
	
	public override void OnEnter ()
	{
		base.OnEnter ();
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void OnButton12Taped()
	{
		AudioManager.Instance.PlayEffect ("button_taped");

		ItemRateModel.Instance.BadTaped ();
		
		OnCloseButtonTaped ();
	}
	
	public void OnButton35Taedp()
	{
		AudioManager.Instance.PlayEffect ("button_taped");
		
		ItemRateModel.Instance.GoodTaped ();
		
		SystemPorting.Open5Star ();
		
		OnCloseButtonTaped ();
	}

	public override void OnCloseAnimationFinshied ()
	{
		base.OnCloseAnimationFinshied ();

		ViewMapController.CheckPopUp ();
	}
}
