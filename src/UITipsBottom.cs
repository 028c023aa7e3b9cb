/*
 * Silent message panel. It shows the static contentString and closes itself through
 * OnCloseAnimationFinshied after two seconds; ClosePanel is a coroutine that runs the same delay.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class UITipsBottom : UIBasePanel {
	public static string contentString = string.Empty;
	public Text textContent;

	public override void OnEnter() {
		base.OnEnter ();
		RefreshContent ();
		Invoke ("OnCloseAnimationFinshied", 2.0f);
	}

	public override void RefreshContent() {
		base.RefreshContent ();
		textContent.text = contentString;
	}

	public IEnumerator ClosePanel() {
		for (int i = 0; i < 20; i++) {
			yield return new WaitForSeconds(0.1f);
		}
		OnCloseAnimationFinshied();
		Debug.Log ("UITips ClosePanel");
	}
}
