/*
 * Success banner configured through the static type, title and content, which are set before the
 * panel opens. RefreshContent shows the title and bottom text and activates the content object
 * whose index matches type. OnEnter replays the entry particle and calls OnCloseAnimationFinshied
 * after two seconds, closing without the close animation. ShowGold scatters coins. AddGold flies
 * one coin to goldPos, destroys it and credits goldAddTimes coins through DataManager.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using DG.Tweening;

public class UISuccessful : UIBasePanel {
	public static UISuccessfullType type;
	public static string title;
	public static string content;

	public Text textTitel;
	public Text textBottom;
	public GameObject[] ojbContents;

	public GameObject objEnterParticle;

	private bool bExit;

	private GameObject goldPrefab;
	private GameObject goldPos;
	private GameObject goldAddEffect;

	private Transform startPos;
	int goldAddTimes = 10;

	int goldGoCount = 5;

	private float interval = 0.2f;


	public override void OnEnter() {
		base.OnEnter ();
		RefreshContent ();
		AudioManager.Instance.PlayEffect ("successful");

		Invoke ("OnCloseAnimationFinshied", 2.0f);

		// Turning the particle object off and on again re-enables it, so it replays on every
		// opening even if it was left active.
		objEnterParticle.SetActive (false);
		objEnterParticle.SetActive (true);
	}

	/// <summary>
	/// Waits up to 2s in 0.1s steps, stopping early once OnButtonShouldExitTaped sets bExit, and
	/// then closes the panel.
	/// </summary>
	public IEnumerator ClosePanel() {
		for (int i = 0; i < 20; i++) {
			yield return new WaitForSeconds(0.1f);
			if (bExit) {
				break;
			}
		}
		OnCloseAnimationFinshied();
	}

	public void OnButtonShouldExitTaped() {
		bExit = true;
	}

	public void ShowContent(int index) {
		// Exactly one content object is active when index is in range; an out-of-range index hides
		// them all.
		for (int i = 0; i < ojbContents.Length; i++) {
			if (i == index) {
				ojbContents[i].SetActive(true);
			} else {
				ojbContents[i].SetActive(false);
			}
		}
	}

	public override void RefreshContent() {
		base.RefreshContent ();

		textTitel.text = title;
		textBottom.text = content;

		ShowContent ((int)type);
	}

	public IEnumerator ShowGold(int coins) {
		yield return new WaitForSeconds (0.25f);
		// These calls overwrite the field values: 20 coins are spawned, and AddGold credits 10 per
		// coin.
		goldGoCount = 20;
		goldAddTimes = 10;
		AudioManager.Instance.PlayEffect ("gold_coin_show");
		GameObject[] goldTemp = new GameObject[goldGoCount];
		for (int i = 0; i < goldGoCount; i++) {
			goldTemp[i] = Instantiate (goldPrefab);
			goldTemp [i].transform.SetParent (startPos.parent);
			// Each coin starts within ±50 of startPos in that parent's space and is then
			// reparented under goldPos's parent with its world position kept.
			goldTemp [i].transform.localPosition = startPos.localPosition + new Vector3(Random.Range(-50, 50), Random.Range(-50, 50), -30);
			goldTemp[i].transform.localScale = Vector3.one * 1.3f;
			goldTemp [i].transform.SetParent (goldPos.transform.parent);

			float valueY = goldTemp [i].transform.localPosition.y + UnityEngine.Random.Range(-190, 190);
			float valueX = goldTemp [i].transform.localPosition.x + UnityEngine.Random.Range(-190, 190);
			float valueZ = goldTemp[i].transform.localPosition.x;
			goldTemp[i].transform.DOLocalMove(new Vector3(valueX, valueY, valueZ), 0.5f).Play();
			goldTemp[i].transform.DOLocalRotate (new Vector3(360f, 0, 0), UnityEngine.Random.Range(0.4f, 0.3f), RotateMode.LocalAxisAdd).Play ().SetLoops (-1, LoopType.Incremental);
		}

		// With 20 coins and a 0.2s interval, this waits 1 + 20 × 0.2 = 5s.
		yield return new WaitForSeconds (1.0f + goldGoCount * interval);
	}

	IEnumerator AddGold(GameObject goldTemp, int index) {
		// Coin i waits 0.5 + 0.02 × i seconds; for example, coin 10 starts at 0.7s.
		yield return new WaitForSeconds (index * interval / 10 + 0.5f);
		goldTemp.transform.DOKill ();
		// The coin first steps about 1.01 units away from goldPos. After one interval it eases
		// into goldPos over 1s, 5 units lower on z.
		Vector3 offset = (goldPos.transform.position - goldTemp.transform.position).normalized * 1.01f;
		goldTemp.transform.DOMove (goldTemp.transform.position - offset, interval).Play();
		goldTemp.transform.DOMove (goldPos.transform.position + new Vector3(0, 0, -5), interval * 5).SetEase (Ease.InQuad).Play ().SetDelay(interval);
		goldTemp.transform.DOLocalRotate (new Vector3(360f, 0, 0), UnityEngine.Random.Range(0.4f, 0.8f), RotateMode.LocalAxisAdd).Play ().SetLoops (-1, LoopType.Incremental);

		// The 1.2s wait covers the 0.2s step and the 1s flight before the coin is destroyed and
		// credited.
		yield return new WaitForSeconds (interval * 6);
		Destroy (goldTemp);
		DataManager.Instance.ChangeCoinsCount (goldAddTimes);
		AudioManager.Instance.PlayEffect ("gold_coin_collect");
		//换金币数量
		GameObject effect = Instantiate (goldAddEffect);
		effect.transform.position = goldPos.transform.position;
		Destroy (effect, 0.5f);
	}
}
