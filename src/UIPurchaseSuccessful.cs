using UnityEngine;

public class UIPurchaseSuccessful : UIBasePanel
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
	
	/// <summary>
	/// Takes a button index but does nothing with it.
	/// </summary>
	public void OnButtonBuyCoinsTaped(int index)
	{
		
	}
}
