/*
 * Shows one booster's state in a slot, either in the game (isInGameUse) or outside it, and handles
 * taps on it. RefreshContent picks a layout from BoosterModel: locked, unlimited time running,
 * some owned, or none owned with a price. A tap toggles the booster's checked flag or buys one.
 * BoosterModel.SetChecked and SetShowTips raise OnChangeBoosterType, which every enabled slot
 * handles by redrawing.
 */
using UnityEngine;
using UnityEngine.UI;

public class BoosterItem : MonoBehaviour {

	public Material grayMaterial;

	public GameObject objUnlimited;

	public GameObject haveBooster;
	public GameObject noBoooster;

	public Text textUnlimitedTime;
	public Text textHaveCount;

	public GameObject objHaveCheck;

	public Text textNoPrice;
	public GameObject objNoCoins;
	public GameObject objNoGems;



    /// <summary>
    /// 底部
    /// </summary>
    public GameObject objHave;
    public GameObject objNo;
    /// <summary>
    /// 右上方提示文本
    /// </summary>
    public GameObject objTips;
    /// <summary>
    /// 底部的那个按钮
    /// </summary>
    public Button buttonBooster;
    /// <summary>
    /// 当前的booster是用过了
    /// </summary>
    public GameObject objUIMask;

	public bool isInGameUse = false;

	public BoosterType type = BoosterType.Shuffle;

	public Image booterItemsImage;

	public void RefreshContent(){
		BoosterModel model = BoosterModel.Instance;


		if (objTips != null) {
			objTips.SetActive (false);
		}
		

		// A locked booster goes to the else branch at the end: grey material, disabled button,
		// every part hidden.
		if (model.IsUnLocked (type)) {
			buttonBooster.interactable = true;
			GetComponent<Image> ().material = null;
			booterItemsImage.material = null;

			int unlimitedTime = model.GetUnlimitedLeftTime (type);
			// While unlimited time runs, the button is disabled and only the countdown shows.
			// Outside the game, OnEnable refreshes this text every second.
			if (unlimitedTime > 0) {
				
				objUnlimited.SetActive (true);
				haveBooster.SetActive (false);
				noBoooster.SetActive (false);

				textUnlimitedTime.text = Utility.GetTimeSting (unlimitedTime);


				buttonBooster.interactable = false;
				objHave.SetActive (false);
				objNo.SetActive (false);
				
			} else {
				objUnlimited.SetActive (false);

				int boosterCount = model.GetCount (type);
				if (boosterCount > 0) {

					haveBooster.SetActive (true);
					noBoooster.SetActive (false);

					textHaveCount.text = "" + boosterCount;

					// In the game, a checked booster moves this Canvas to the "Slot" sorting layer
					// instead of showing the check mark. Unchecking puts it back on "Default".
					if (model.IsChecked (type)) {
						if (isInGameUse) {
							GetComponent<Canvas> ().sortingLayerName = "Slot";
							objHaveCheck.SetActive (false);
						} else {
							objHaveCheck.SetActive (true);
						}
					} else {

						if (isInGameUse ) {


							if (model.IsShowTips(type)) {
								GetComponent<Animator> ().SetTrigger ("Tips");
                                Debug.Log("Tips");
                                if (objTips != null)
                                {
                                    objTips.SetActive(true);
								}
							}
							
							GetComponent<Canvas> ().sortingLayerName = "Default";
							objHaveCheck.SetActive (false);
						} else {
							objHaveCheck.SetActive (false);
						}
					}

					objHave.SetActive (true);
					objNo.SetActive (false);
				} else {
				
					haveBooster.SetActive (false);
					noBoooster.SetActive (true);

					textNoPrice.text = model.GetPrice (type) + string.Empty;
					if (isInGameUse &&  model.IsShowTips(type)) {
						GetComponent<Animator> ().SetTrigger ("Tips");
                        Debug.Log("Tips");
                        if (objTips != null)
                        {
                            objTips.SetActive(true);
						}
					} 

					// Valuation type 0 shows the coin icon; any other value shows gems.
					if (model.GetValuationType (type) == 0) {
						objNoGems.SetActive (false);
						objNoCoins.SetActive (true);
					} else {
						objNoGems.SetActive (true);
						objNoCoins.SetActive (false);
					}

					objHave.SetActive (false);
					objNo.SetActive (true);
				}
			}
		
		} else {
			buttonBooster.interactable = false;
			GetComponent<Image> ().material = grayMaterial;
			booterItemsImage.material = null;

			objUnlimited.SetActive (false);
			haveBooster.SetActive (false);
			noBoooster.SetActive (false);

			objHave.SetActive (false);
			objNo.SetActive (false);
		}




	}






	public void OnButtonBoosterTyped(){
		BoosterModel model = BoosterModel.Instance;

		// Taps are ignored while the match view is current, and also while unlimited time is
		// running.
		if (MonoSingleton<BottomViewsManager>.Instance.currentType == BottomViewType.ViewSolitaireMatch) {
			return;
		}

        int unlimitedLeftTime = model.GetUnlimitedLeftTime(type);

        if (unlimitedLeftTime <= 0)
        {
			AudioManager.Instance.PlayEffect("button_taped");



			// Any accepted tap clears the tip flag, so the tip animation is not triggered again.
			if (model.IsShowTips (type)) {
				model.SetShowTips (type, false);
			}


			int boosterCount = model.GetCount(type);



			if (boosterCount > 0) {
				// 开启booster
				if (model.IsChecked (type)) {
					model.SetChecked (type, false);
					if (isInGameUse) {
						objUIMask.SetActive (false);
					}
				} else {
					model.SetChecked (type, true);
					if (isInGameUse) {
						objUIMask.SetActive (true);
					}
				}
			} else {

				haveBooster.SetActive (false);
				noBoooster.SetActive (true);

				// 获取booster
				if (model.GetValuationType (type) == 0) {
					// A false return leaves the count and check state unchanged. isBonus false
					// skips the new-added flag and actionAddCountOrTime.
					if (DataManager.Instance.ChangeCoinsCount (-model.GetPrice (type))) {
						model.ChangeCount (type, 1,false);
						model.SetChecked (type, true);

						if (isInGameUse) {
							objUIMask.SetActive (true);
						}
					}
				} else {
					if (DataManager.Instance.ChangeGemsCount (-model.GetPrice (type))) {
						model.ChangeCount (type, 1, false);
						model.SetChecked (type, true);

						if (isInGameUse) {
							objUIMask.SetActive (true);
						}
					}
				}
			}

			// SetChecked has already redrawn through OnBoosterChanged. This call also covers a
			// failed purchase, which raised no event.
			RefreshContent ();
		}
	}



	void OnEnable(){
		BoosterModel model = BoosterModel.Instance;

		if (isInGameUse) {
			// In the game, every enable starts unchecked with the mask hidden. This runs before
			// the handler is added, so this item gets no event from it.
			model.SetChecked (type, false);
			 objUIMask.SetActive (false);
		} else {
			// Keeps the countdown text current. OnDisable cancels it so repeated enables do not
			// stack timers.
			InvokeRepeating ("RefreshContent", 1, 1);
		}

		RefreshContent ();

		model.OnChangeBoosterType += OnBoosterChanged;

	}


	void OnBoosterChanged ()
	{
		BoosterModel model = BoosterModel.Instance;

		if (model.IsChecked (type)) {
			if (isInGameUse) {
				objUIMask.SetActive (true);
			}
		} else {
			if (isInGameUse) {
				objUIMask.SetActive (false);
			}
		}

		RefreshContent ();
	}

	void OnDisable(){
		CancelInvoke ("RefreshContent");

		BoosterModel.Instance.OnChangeBoosterType -= OnBoosterChanged;
	}
}
