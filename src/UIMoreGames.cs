/*
 * Cross-promotion panel fed by AdManager. Each icon has a mark shown while that entry is still
 * untapped, and only the first untapped entry's download button pulses. Tapping an entry opens its
 * store URL, saves the tap in PlayerPrefs keyed by that URL, recounts and redraws.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class UIMoreGames : UIBasePanel
{
	public Image[] iconImage;

	public GameObject[] mark;

	public Text count;
	public GameObject[] downloadButton;

	public override void OnEnter ()
	{
		base.OnEnter ();
		// The count is reset to 0 and recounted only when the list has loaded, so an unloaded list
		// shows a count of 0.
		AdManager.moreGameCount = 0;
		if (AdManager.isMoreGamesLoaded == true) {
			AdManager.UpdateMoreCount ();
		}

		RefreshContent ();
	}

	public override void RefreshContent ()
	{
		for (int i = 0; i < mark.Length; i++) {
			mark[i].SetActive(!AdManager.IsMoreTaped(i));
		}
		for (int i = 0; i < iconImage.Length; i++) {
			iconImage[i].sprite = AdManager.GetMoreMarketSprite(i);
		}
		count.text = AdManager.moreGameCount.ToString ();
		// The badge's parent is hidden when the count is 0.
		count.transform.parent.gameObject.SetActive (AdManager.moreGameCount > 0);
		// Kills running tweens and restores base scales before any new pulse starts, so repeated
		// refreshes don't stack loops. The first button is full size and the others are 0.7.
		for (int i = 0; i < mark.Length; i++) {
			downloadButton[i].transform.DOKill(false);
			if(i==0)
			{
				downloadButton[i].transform.localScale=Vector3.one;
			}
			else
			{
				downloadButton[i].transform.localScale=Vector3.one*0.7f;
			}

		}
		// The break leaves a single pulse. For example, if entry 0 is tapped and entry 1 isn't,
		// entry 1 alone yoyos between 0.7 and (0.75, 0.65).
		for (int i = 0; i < mark.Length; i++) {
			if(mark[i].gameObject.activeSelf)
			{
				if(i==0)
				{
					downloadButton[i].transform.DOScale(new Vector3(1.05f,0.95f,0),0.5f).SetLoops(-1,LoopType.Yoyo).Play();
				}
				else
				{
					downloadButton[i].transform.DOScale(new Vector3(0.75f,0.65f,0),0.5f).SetLoops(-1,LoopType.Yoyo).Play();
				}
				break;
			}
		}
	}
	
	public void OnButtonMoreGamesTaped(int index)
	{
		AudioManager.Instance.PlayEffect ("button_taped");
		
        
		Application.OpenURL (AdManager.GetMoreMarketUrl(index));
		
		// Stores 1 under the URL as key before UpdateMoreCount recounts.
		PlayerPrefs.SetInt (AdManager.GetMoreMarketUrl (index), 1);
		
		AdManager.UpdateMoreCount ();

		if (SystemPorting.onOpenMore != null) {
			SystemPorting.onOpenMore();	
		}
		
		RefreshContent();
	}
}
