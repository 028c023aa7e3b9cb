/*
 * Once a second, starting one second after Start, turns the panel mask off when no other active
 * descendant of this object remains. OnDestroy stops the repeat.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class UIPanelViews : MonoBehaviour {
	public GameObject objMask;

	public void OnButtonPanelMaskTaped() {
		if (objMask.activeSelf) { 
			Transform[] children = this.GetComponentsInChildren<Transform> ();
			bool hasPanel = false;
			foreach (Transform t in children) {
				if (t.name != "PanelMask" && t.name != "UIPanelViews" && t.gameObject.activeSelf) {
					hasPanel = true;
				}
			}
			if (!hasPanel) {
				objMask.SetActive (false);
			}
		}
	}
		
	void Start () {
		InvokeRepeating ("OnButtonPanelMaskTaped", 1, 1);
	}

	void OnDestroy() {
		CancelInvoke ("OnButtonPanelMaskTaped");
	}
		
	// Update is called once per frame
	void Update () {
		
	}
}
