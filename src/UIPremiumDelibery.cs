/*
 * Panel whose buy button only plays the tap sound.
 */
using UnityEngine;

public class UIPremiumDelibery : UIPanelSingleton<UIPremiumDelibery>
{


	public void OnButtonBuyTaped()
	{
		AudioManager.Instance.PlayEffect ("button_taped");
	}
}
