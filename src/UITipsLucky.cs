/*
 * Short toast panel. It shows the static contentString, plays a sound and runs the close handler
 * 1.2 seconds after entering. ClosePanel is a coroutine that does the same after twenty 0.1-second
 * waits, about two seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class UITipsLucky : UIBasePanel {

	public Text textContent;

	public static string contentString = string.Empty;

	public override void OnEnter(){
		base.OnEnter();

		RefreshContent();

		AudioManager.Instance.PlayEffect("tips");

		// Invoke finds the method by its name string, so renaming the method breaks this without a
		// compile error.
		Invoke("OnCloseAnimationFinshied",1.2f);
	}

	public override void RefreshContent(){
		base.RefreshContent();

		textContent.text = contentString;
	}

	public IEnumerator ClosePanel(){
		for(int i=0;i<20;i++){

			yield return new WaitForSeconds(0.1f);
		}
		
		OnCloseAnimationFinshied ();

		Debug.Log ("UITips ClosePanel");
	}
}
