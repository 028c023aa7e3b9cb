/*
 * Language picker in which toggle i stands for language id i + 1. OnEnter turns on the current
 * language's toggle. Any toggle change sets the language from the toggle that is on and fires
 * languageChangeAction so listeners redraw.
 */
using UnityEngine;
using UnityEngine.UI;

public class UILanguage : UIBasePanel
{
	public Toggle[] toggles;

	public override void OnEnter ()
	{
		base.OnEnter ();
		// Language ids start at 1, so id 3 maps to toggles[2].
		toggles [Language.currentLanguage - 1].isOn = true;
	}
	public void OnToggleValueChanged(bool value)
	{
		for (int i = 0; i < toggles.Length; i++) {
			if(toggles[i].isOn)
			{
				Language.SetCurrentLangugae(i+1);
				if(Language.languageChangeAction!=null)
				{
					Language.languageChangeAction();
				}
			}
		}
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
