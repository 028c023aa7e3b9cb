using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Opened through the panel stack, with all behaviour coming from UIBasePanel.
/// </summary>
public class UIWin : UIBasePanel {
	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {

	}
}
