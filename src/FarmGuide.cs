/*
 * Runs a step-by-step farm tutorial whose progress flags are stored in PlayerPrefs. CheckGuide
 * picks the first unfinished step the player is ready for and shows it. Showing a step moves the
 * target's canvas onto the "Tip" sorting layer, sets the tip text and attaches a pointer finger to
 * the target. Setting a Finish property to true saves the flag, puts the target back on "Default",
 * hides the tip and then either asks ViewMapController to check pop-ups or calls CheckGuide again
 * for the next step.
 */
using DG.Tweening;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;

public class FarmGuide : MonoSingleton<FarmGuide>
{
	/// <summary>
	/// The first step points at the first farm land.
	/// </summary>
	private void ShowFirstOpen()
	{
		this.textContent.text = MultiLanguageSolitaire.GetLanguageStringById(290);
		MonoSingleton<FarmLandItems>.Instance.farmLands[0].GetComponent<Canvas>().sortingLayerName = "Tip";
		this.transformFinger.SetParent(MonoSingleton<FarmLandItems>.Instance.farmLands[0].transform);
		this.transformFinger.localPosition = Vector3.zero;
		this.transformFinger.gameObject.SetActive(false);
		this.transformContent.GetComponent<Animator>().SetTrigger("show");
		// With a zero duration the tween only places the tip box. Its completion then shows the
		// finger and fades it to full opacity over half a second, which is why the finger is
		// hidden just before.
		this.transformContent.DOLocalMoveY(100f, 0f, false).OnComplete(delegate()
		{
			this.transformFinger.gameObject.SetActive(true);
			this.transformFinger.GetComponent<SkeletonGraphic>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f);
		});
	}

	private void ShowPlayFirstGame()
	{
		this.textContent.text = MultiLanguageSolitaire.GetLanguageStringById(291);
		this.transformPlayFirstGame.GetComponent<Canvas>().sortingLayerName = "Tip";
		this.transformFinger.SetParent(this.transformPlayFirstGame);
		this.transformFinger.localPosition = Vector3.zero;
		this.transformFinger.gameObject.SetActive(false);
		this.transformContent.GetComponent<Animator>().SetTrigger("show");
		this.transformContent.DOLocalMoveY(-89f, 0f, false).OnComplete(delegate()
		{
			this.transformFinger.gameObject.SetActive(true);
			this.transformFinger.GetComponent<SkeletonGraphic>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f);
		});
	}

	private void ShowUseSickle()
	{
		this.textContent.text = MultiLanguageSolitaire.GetLanguageStringById(292);
		this.transformUseSickle.GetComponent<Canvas>().sortingLayerName = "Tip";
		this.transformFinger.SetParent(this.transformUseSickle);
		this.transformFinger.localPosition = Vector3.zero;
		this.transformFinger.gameObject.SetActive(false);
		this.transformContent.GetComponent<Animator>().SetTrigger("show");
		this.transformContent.DOLocalMoveY(100f, 0f, false).OnComplete(delegate()
		{
			this.transformFinger.gameObject.SetActive(true);
			this.transformFinger.GetComponent<SkeletonGraphic>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f);
		});
	}

	private void ShowUseShovel()
	{
		this.textContent.text = MultiLanguageSolitaire.GetLanguageStringById(293);
		this.transformUseShovel.GetComponent<Canvas>().sortingLayerName = "Tip";
		this.transformFinger.SetParent(this.transformUseShovel);
		this.transformFinger.localPosition = Vector3.zero;
		this.transformFinger.gameObject.SetActive(false);
		this.transformContent.GetComponent<Animator>().SetTrigger("show");
		this.transformContent.DOLocalMoveY(100f, 0f, false).OnComplete(delegate()
		{
			this.transformFinger.gameObject.SetActive(true);
			this.transformFinger.GetComponent<SkeletonGraphic>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f);
		});
	}

	/// <summary>
	/// Steps run in a fixed order: first open, first game, sickle, then shovel. The sickle and
	/// shovel steps also need their ready flag. When no step applies, the guide object turns itself
	/// off.
	/// </summary>
	public void CheckGuide()
	{
		base.GetComponent<Image>().enabled = true;
		base.gameObject.SetActive(true);
		if (!this.FinishFirstOpen)
		{
			this.ShowFirstOpen();
		}
		else if (!this.FinishPlayFirstGame)
		{
			this.ShowPlayFirstGame();
		}
		else if (this.IsReadyUseSickle && !this.FinishUseSickle)
		{
			this.ShowUseSickle();
		}
		else if (this.IsReadyUseShovel && !this.FinishUseShovel)
		{
			this.ShowUseShovel();
		}
		else
		{
			base.gameObject.SetActive(false);
		}
	}

	public bool FinishFirstOpen
	{
		get
		{
			// Every read goes back to PlayerPrefs, so the backing field only mirrors the last
			// value read or written.
			this.finishFirstOpen = (PlayerPrefs.GetInt("guide_first_open", 0) == 1);
			return this.finishFirstOpen;
		}
		set
		{
			this.finishFirstOpen = value;
			if (this.finishFirstOpen)
			{
				PlayerPrefs.SetInt("guide_first_open", 1);
				MonoSingleton<FarmLandItems>.Instance.farmLands[0].GetComponent<Canvas>().sortingLayerName = "Default";
				this.transformFinger.SetParent(base.transform);
				this.transformContent.GetComponent<Animator>().SetTrigger("hide");
				// The move targets the current y, so this 0.33-second tween only waits, presumably
				// for the hide animation, before ViewMapController.CheckPopUp runs. Unlike the
				// first-game step, the guide object stays active here.
				this.transformContent.DOLocalMoveY(this.transformContent.localPosition.y, 0.33f, false).OnComplete(delegate()
				{
					ViewMapController.CheckPopUp();
				});
			}
			else
			{
				PlayerPrefs.SetInt("guide_first_open", 0);
			}
		}
	}

	public bool FinishPlayFirstGame
	{
		get
		{
			this.finishPlayFirstGame = (PlayerPrefs.GetInt("guide_play_first_game", 0) == 1);
			return this.finishPlayFirstGame;
		}
		set
		{
			this.finishPlayFirstGame = value;
			if (this.finishPlayFirstGame)
			{
				PlayerPrefs.SetInt("guide_play_first_game", 1);
				this.transformPlayFirstGame.GetComponent<Canvas>().sortingLayerName = "Default";
				this.transformFinger.SetParent(base.transform);
				this.transformContent.GetComponent<Animator>().SetTrigger("hide");
				// After the same 0.33-second wait, the guide turns itself off before checking
				// pop-ups.
				this.transformContent.DOLocalMoveY(this.transformContent.localPosition.y, 0.33f, false).OnComplete(delegate()
				{
					base.gameObject.SetActive(false);
					ViewMapController.CheckPopUp();
				});
			}
			else
			{
				PlayerPrefs.SetInt("guide_play_first_game", 0);
			}
		}
	}

	/// <summary>
	/// Ready flags only persist a value and never change the display. The sickle and shovel steps
	/// can appear once these are set and CheckGuide runs.
	/// </summary>
	public bool IsReadyUseSickle
	{
		get
		{
			this.isReadyUseSickle = (PlayerPrefs.GetInt("guide_use_sickle_ready", 0) == 1);
			return this.isReadyUseSickle;
		}
		set
		{
			this.isReadyUseSickle = value;
			if (this.isReadyUseSickle)
			{
				PlayerPrefs.SetInt("guide_use_sickle_ready", 1);
			}
			else
			{
				PlayerPrefs.SetInt("guide_use_sickle_ready", 0);
			}
		}
	}

	public bool FinishUseSickle
	{
		get
		{
			this.finishUseSickle = (PlayerPrefs.GetInt("guide_use_sickle", 0) == 1);
			return this.finishUseSickle;
		}
		set
		{
			if (value)
			{
				// The getter reads PlayerPrefs, and the flag is written only after this check, so
				// the hide and CheckGuide chain runs only on a change from unfinished to finished.
				if (!this.FinishUseSickle)
				{
					this.transformUseSickle.GetComponent<Canvas>().sortingLayerName = "Default";
					this.transformFinger.SetParent(base.transform);
					this.transformContent.GetComponent<Animator>().SetTrigger("hide");
					this.transformContent.DOLocalMoveY(this.transformContent.localPosition.y, 0.33f, false).OnComplete(delegate()
					{
						this.CheckGuide();
					});
				}
				PlayerPrefs.SetInt("guide_use_sickle", 1);
			}
			else
			{
				PlayerPrefs.SetInt("guide_use_sickle", 0);
			}
			this.finishUseSickle = value;
		}
	}

	public bool IsReadyUseShovel
	{
		get
		{
			this.isReadyUseShovel = (PlayerPrefs.GetInt("guide_use_shovel_ready", 0) == 1);
			return this.isReadyUseShovel;
		}
		set
		{
			this.isReadyUseShovel = value;
			if (this.isReadyUseShovel)
			{
				PlayerPrefs.SetInt("guide_use_shovel_ready", 1);
			}
			else
			{
				PlayerPrefs.SetInt("guide_use_shovel_ready", 0);
			}
		}
	}

	public bool FinishUseShovel
	{
		get
		{
			this.finishUseShovel = (PlayerPrefs.GetInt("guide_use_shovel", 0) == 1);
			return this.finishUseShovel;
		}
		// Unlike the sickle setter, this setter hides and re-runs CheckGuide every time true is
		// assigned, even if the step was already finished.
		set
		{
			this.finishUseShovel = value;
			if (this.finishUseShovel)
			{
				PlayerPrefs.SetInt("guide_use_shovel", 1);
				this.transformUseShovel.GetComponent<Canvas>().sortingLayerName = "Default";
				this.transformFinger.SetParent(base.transform);
				this.transformContent.GetComponent<Animator>().SetTrigger("hide");
				this.transformContent.DOLocalMoveY(this.transformContent.localPosition.y, 0.33f, false).OnComplete(delegate()
				{
					this.CheckGuide();
				});
			}
			else
			{
				PlayerPrefs.SetInt("guide_use_shovel", 0);
			}
		}
	}

	/// <summary>
	/// The tip box that the show and hide animator triggers and the tweens act on.
	/// </summary>
	public Transform transformContent;

	/// <summary>
	/// The pointer finger. It is moved under each step's target while shown and back under the
	/// guide when a step finishes.
	/// </summary>
	public Transform transformFinger;

	public Text textContent;

	private bool finishFirstOpen;

	private bool finishPlayFirstGame;

	public Transform transformPlayFirstGame;

	private bool isReadyUseSickle;

	private bool finishUseSickle;

	public Transform transformUseSickle;

	private bool isReadyUseShovel;

	private bool finishUseShovel;

	public Transform transformUseShovel;
}
