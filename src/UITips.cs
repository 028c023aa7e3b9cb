/*
 * Short message panel. OnEnter shows the static contentString, plays a sound and, two seconds
 * later, calls OnCloseAnimationFinshied to close itself without the close animation.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class UITips : UIBasePanel {
	public static string contentString = string.Empty;
	public Text textContent;

	public override void OnEnter() {
		base.OnEnter ();
		RefreshContent ();
		AudioManager.Instance.PlayEffect ("tips");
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
