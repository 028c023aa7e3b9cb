/*
 * Chest-reward panel for two kinds of chest, chosen by the static chestType: 0 is the blue level
 * chest, indexed by the current level divided by ten, and any other value is the purple star
 * chest. OnEnter fills three reward slots from the matching model and starts ChestShowUp, which
 * drops the chest in and reveals the Open button. Open marks the chest as opened and runs
 * ChestOpen, which reveals the three cards in turn and then shows Claim. Claim closes the panel,
 * flies gems on GemEndPos and then adds the rewards.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;
using DG.Tweening;

public class UIChestOpen : UIBasePanel {
	public static int chestType = 0;
	public SkeletonAnimation blueChestSA;
	public SkeletonAnimation purpleChestSA;
	public GameObject objButtonOpen;
	public GameObject objButtonClaim;
	/// <summary>
	/// Each of these arrays needs at least three entries, one per reward slot, because every loop
	/// here indexes 0 to 2.
	/// </summary>
	public Animator[] animatorCards;
	public GameItems[] gameItems;
	public Text[] textItemCounts;

	public override void OnEnter ()
	{
		base.OnEnter ();
		// Both chests start at zero scale, so neither is visible before ChestShowUp scales the
		// chosen one up.
		blueChestSA.gameObject.transform.localScale = Vector3.zero;
		purpleChestSA.gameObject.transform.localScale = Vector3.zero;
		animatorCards [0].gameObject.SetActive (false);
		animatorCards [1].gameObject.SetActive (false);
		animatorCards [2].gameObject.SetActive (false);
		// The card animators stay disabled until ChestOpen turns each one on, so a card's
		// animation only starts when that card is revealed.
		animatorCards [0].enabled = false;
		animatorCards [1].enabled = false;
		animatorCards [2].enabled = false;
		if (chestType == 0) {
			blueChestSA.gameObject.SetActive (true);
			purpleChestSA.gameObject.SetActive (false);
			StartCoroutine (ChestShowUp(blueChestSA));
			for (int i = 0; i < 3; i++) {
				// Integer division groups the levels ten at a time. For example, levels 20 to 29
				// all read chest 2's items.
				int level = LevelDataManager.Instance.CurrentLevel;
				GameItem item = (GameItem)LevelChestModel.Instance.GetItemType (level / 10, i);
				int count = LevelChestModel.Instance.GetItemCount (level / 10, i);
				gameItems [i].SetItem (item);
				textItemCounts [i].text = "+" + count;
			}
		} else {
			blueChestSA.gameObject.SetActive (false);
			purpleChestSA.gameObject.SetActive (true);
			StartCoroutine (ChestShowUp(purpleChestSA));
			for (int i = 0; i < 3; i++) {
				GameItem item = (GameItem)StarChestModel.Instance.GetItemType (i);
				int count = StarChestModel.Instance.GetItemCount (i);
				gameItems [i].SetItem (item);
				textItemCounts [i].text = "+" + count;
			}
		}
	}

	void AddItem(GameItem item) {
		
	}

	public override void OnExit ()
	{
		base.OnExit ();
	}

	/// <summary>
	/// Timeline from the start: the chest appears at 0.9s (at 1.1 scale for blue, 0.6 for purple),
	/// the Open button pops in at 1.9s, and the standby animation starts at 2.8s.
	/// </summary>
	IEnumerator ChestShowUp(SkeletonAnimation chestSA) {
		objButtonOpen.SetActive (false);
		objButtonClaim.SetActive (false);
		chestSA.gameObject.transform.localScale = Vector3.zero;
		yield return new WaitForSeconds (0.7f);
		AudioManager.Instance.PlayEffect ("chest_land");
		chestSA.AnimationState.ClearTrack (0);
		chestSA.AnimationState.SetAnimation (0, "whereabouts", false);
		yield return new WaitForSeconds (0.2f);
		if (chestType == 0) {
			chestSA.gameObject.transform.localScale = Vector3.one * 1.1f;
		} else {
			chestSA.gameObject.transform.localScale = Vector3.one * 0.6f;
		}
		yield return new WaitForSeconds (1.0f);
		objButtonOpen.transform.localScale = Vector3.zero;
		objButtonOpen.SetActive (true);
		objButtonOpen.transform.DOScale (Vector3.one, 0.3f).SetEase (Ease.OutBack);
		yield return new WaitForSeconds (0.9f);
		chestSA.AnimationState.SetAnimation (0, "standby", false);
	}

	/// <summary>
	/// Timeline after the tap: cards appear at 0.8s, 1.4s and about 2.33s (each later step adds
	/// 0.3s and then 0.633s), and Claim pops in at about 2.97s.
	/// </summary>
	IEnumerator ChestOpen(SkeletonAnimation chestSA) {
		objButtonOpen.transform.DOScale (Vector3.zero, 0.3f).OnComplete (delegate () {
			objButtonOpen.SetActive (false);
		});
		chestSA.AnimationState.ClearTrack (0);
		chestSA.AnimationState.SetEmptyAnimations (0);
		chestSA.AnimationState.SetAnimation (0, "oppen1", false);
		yield return new WaitForSeconds (0.8f);
		animatorCards [0].enabled = true;
		animatorCards [0].gameObject.SetActive (true);
		AudioManager.Instance.PlayEffect ("chest_open");
		yield return new WaitForSeconds (0.3f);
		chestSA.AnimationState.SetAnimation (0, "oppen2", false);
		yield return new WaitForSeconds (0.3f);
		AudioManager.Instance.PlayEffect ("chest_open");
		animatorCards [1].enabled = true;
		animatorCards [1].gameObject.SetActive (true);
		yield return new WaitForSeconds (0.813f - 0.18f);
		chestSA.AnimationState.SetAnimation (0, "oppen2", false);
		yield return new WaitForSeconds (0.3f);
		animatorCards [2].enabled = true;
		animatorCards [2].gameObject.SetActive (true);
		AudioManager.Instance.PlayEffect ("chest_open");
		yield return new WaitForSeconds (0.813f - 0.18f);
		chestSA.AnimationState.SetAnimation (0, "box", false);
		objButtonClaim.transform.localScale = Vector3.zero;
		objButtonClaim.SetActive (true);
		objButtonClaim.transform.DOScale (Vector3.one, 0.3f).SetEase (Ease.OutBack);
	}

	public void OnButtonOpenTaped() {
		AudioManager.Instance.PlayEffect ("button_taped");
		if (chestType == 0) {
			int level = LevelDataManager.Instance.CurrentLevel;
			// The chest is recorded as opened on the tap, before AddGemsCoroutine adds any
			// rewards.
			LevelChestModel.Instance.SetOpened (level / 10);
			StartCoroutine (ChestOpen(blueChestSA));
		} else {
			StarChestModel.Instance.SetOpened ();
			StartCoroutine (ChestOpen(purpleChestSA));
		}

	}

	public void OnButtonClaimTaped() {
		OnCloseButtonTaped ();
		// The coroutine runs on GemEndPos instead of this panel, so it keeps running after the
		// close deactivates the panel, which would stop coroutines started here.
		GemEndPos.Instance.StartCoroutine (AddGemsCoroutine());
	}

	IEnumerator AddGemsCoroutine() {
		// Eight gems spawn 0.05s apart near posStart. Each grows to 0.5 scale, then shrinks to 0.3
		// while moving to GemEndPos's origin, where a sound and a burst effect play.
		for (int i = 0; i < 8; i++) {
			Vector3 startPos = GemEndPos.Instance.posStart.localPosition;
			GameObject gem = Instantiate (Resources.Load ("Gem")) as GameObject;
			// Setting localPosition before SetParent(..., false) keeps these values as the
			// position relative to GemEndPos.
			gem.transform.localPosition = new Vector3 (startPos.x + Random.Range (-30, 30), startPos.y + Random.Range (-30, 30), 0);
			gem.transform.SetParent (GemEndPos.Instance.transform, false);
			gem.transform.localScale = Vector3.zero;
			// animationDuration is about 1.183s. The grow tween lasts about 0.133s, and the shrink
			// and move start after 0.15s, so each gem arrives about 1.333s after it spawns.
			float animationDuration = 35.5f / 30.0f;
			gem.transform.DOScale (Vector3.one * 0.5f, 4.0f/30.0f);
			gem.transform.DOScale (Vector3.one * 0.3f, animationDuration).SetDelay (4.5f/30.0f);
			gem.transform.DOLocalMove (Vector3.zero, animationDuration, false).SetDelay(4.5f/30.0f).SetEase(Ease.InBack)
				.OnComplete(()=>{
					AudioManager.Instance.PlayEffect ("gold_coin_collect");
					GameObject boom = Instantiate(Resources.Load ("particle_add_gold_effect")) as GameObject;
					boom.transform.SetParent(GemEndPos.Instance.transform, false);
					boom.transform.localPosition = Vector3.zero;
					Destroy(boom, 5.5f);
				});
			// Each gem is destroyed at about 1.483s, roughly 0.15s after it arrives.
			Destroy (gem, animationDuration + 9.0f/30.0f);
			yield return new WaitForSeconds (0.05f);
		}
		// The loop ends at 0.4s and this wait adds about 1.483s, giving about 1.883s. That is
		// after the last gem arrives (0.35 + 1.333 ≈ 1.683s), so the items are added once every
		// gem has landed.
		yield return new WaitForSeconds (35.5f / 30.0f + 9.0f / 30.0f);
		if (chestType == 0) {
			// The rewards are read again from the models here; for the blue chest this uses the
			// current level at this moment.
			for (int i = 0; i < 3; i++) {
				int level = LevelDataManager.Instance.CurrentLevel;
				GameItem item = (GameItem)LevelChestModel.Instance.GetItemType (level / 10, i);
				int count = LevelChestModel.Instance.GetItemCount (level / 10, i);
				GameItems.AddItem (item, count);
			}

		} else {
			for (int i = 0; i < 3; i++) {
				GameItem item = (GameItem)StarChestModel.Instance.GetItemType (i);
				int count = StarChestModel.Instance.GetItemCount (i);
				GameItems.AddItem (item, count);
			}
		}
	}
}
