/*
 * Drives the end-of-level panel, which shows the layout in objTypes picked by the static type.
 * OnEnter sets the video-reward buttons from SystemNotify.isVideoReady and refreshes the layout.
 * For type 0 it also starts the win-points display and subscribes WinFinishNotify to the points
 * animation's finish event; OnExit removes that subscription again. The video callbacks grant
 * points and farm cash, then rerun the shelf points coroutine. Leaving through Next sets the
 * shouldCheckPopUp flag, which OnCloseAnimationFinshied consumes once to run the map popup check.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using DG.Tweening;

public class UIGameEnd : UIPanelSingleton<UIGameEnd>
{
	/// <summary>
	/// Set before the panel opens and kept between openings because it is static. It picks which
	/// objTypes entry is shown. 0 runs the win-points flow, 2 plays the lose sound, and
	/// WinFinishNotify can switch 0 to 1.
	/// </summary>
	public static int type = 0;
	public GameObject[] objTypes;
	public GameEndWinPoints gameEndWinPoints;
	public Button buttonWinDouble;
	public Button ButtonFailedClaim;
	public GameObject objUserAvatar;
	public Button buttonWinNext;
	public Button buttonWinShare;
	public Button buttonWinWatch;
	public Material flowLightMaterial;
	public Transform transformCoinsIcon;

	public override void OnEnter ()
	{
		base.OnEnter ();
		// With no video ready, both reward buttons are made non-interactable and their Animator is
		// stopped, so they don't pulse while they can't be pressed.
		if(SystemNotify.isVideoReady==true)
		{
			ButtonFailedClaim.interactable = true;
			ButtonFailedClaim.GetComponent<Animator>().enabled = true;
			buttonWinDouble.interactable = true;
			buttonWinDouble.GetComponent<Animator>().enabled = true;
		}
		else
		{
			ButtonFailedClaim.interactable = false;
			ButtonFailedClaim.GetComponent<Animator>().enabled = false;
			buttonWinDouble.interactable = false;
			buttonWinDouble.GetComponent<Animator>().enabled = false;
		}
		RefreshContent (); 

	
		// Only layout 0 fills and shows the win-points widget and the user avatar; every other
		// layout hides the avatar.
		if(type == 0)
		{
			gameEndWinPoints.InitContent();
			gameEndWinPoints.Show();
			objUserAvatar.SetActive(true);
		}
		else
		{
			objUserAvatar.SetActive(false);
		}

		if(type == 2)
		{
			AudioManager.Instance.PlayEffect("lose");
		}

		if(LevelDataManager.Instance.OpenLevelsCount<10)
		{
			buttonWinShare.gameObject.SetActive(false);
		}
		else
		{
			buttonWinShare.gameObject.SetActive(false);
		}

		//给奖励按钮加流光;
		//按钮获得流光材质;
		buttonWinDouble.GetComponent<Image>().material = flowLightMaterial;

		// Paired with the removal in OnExit, so reopening the panel does not stack extra
		// WinFinishNotify handlers.
		gameEndWinPoints.actionFinishAddPoints += WinFinishNotify;
		//关卡结束，打开插屏广告;
		SystemPorting.OpenBigAd();
	}

	public override void OnExit ()
	{
		base.OnExit ();
		// After this, a points animation that is still running no longer calls WinFinishNotify on
		// a closed panel.
		gameEndWinPoints.actionFinishAddPoints -= WinFinishNotify;
	}

	//当加分动画完成后,前几关自动跳转到下一关;
	void WinFinishNotify()
	{
		// Only the type 0 flow reacts. With 8 or fewer open levels, play continues automatically
		// to the next level with shouldShowPlay set. With more, the panel switches to layout 1 and
		// the player picks the next step.
		if(type == 0)
		{
			if(LevelDataManager.Instance.OpenLevelsCount<=8)
			{
				ViewMapController.shouldShowPlay = true;
				//跳转到下一个关卡;
				OnButtonNextTaped();
			}
			else
			{
				type = 1;
				RefreshContent();
			}
		}
		
	}

    /// <summary>
    /// Activates only objTypes[type] and hides the rest, so a type outside the array's range hides
    /// every entry.
    /// </summary>
    public override void RefreshContent()
    {
		for (int i = 0; i < objTypes.Length; i++) 
		{
			if(type == i)
			{
				objTypes[i].SetActive(true);
				//加分数组[得分，额外分....];
				int[] addPoints = new int[3];
				addPoints[0] = LevelDataManager.Instance.CurrentPoints;
				
				//关卡胜利次数;
				
				int times = LevelDataManager.Instance.GetLevelWinTimes(LevelDataManager.Instance.CurrentLevel);
				
				// A win count of 1 means this is the first win, and only then are the time and win
				// bonuses added; repeat wins add 0 for both.
				if(times == 1)
				{
					//首次胜利;
					addPoints[1] = PointsModel.GetTimePoints(LevelDataManager.Instance.CurrentLevel);
					addPoints[2] = PointsModel.GetWinPoints(LevelDataManager.Instance.CurrentLevel);
				}
				else
				{
					addPoints[1] = 0;
					addPoints[2] = 0;
				}


			}
			else
			{
				objTypes[i].SetActive(false);
			}
		}
    }

	/// <summary>
	/// Switches to the map view first, then closes this panel.
	/// </summary>
	public void OnButtonFailedCloseTaped()
	{
		AudioManager.Instance.PlayEffect ("button_taped");
		
		//回到地图界面;
		MonoSingleton<BottomViewsManager>.Instance.ChangeView(MonoSingleton<BottomViewsManager>.Instance.MapView);
		
		OnCloseAnimationFinshied ();
	}
	
	public void OnButtonNextTaped()
	{
		AudioManager.Instance.PlayEffect ("button_taped");


		SystemPorting.SendProgress(6);

		// The win count is read before CurrentLevel is incremented, so it belongs to the level
		// just won. A count above 1 schedules the map popup check for when the panel closes.
		int times = LevelDataManager.Instance.GetLevelWinTimes(LevelDataManager.Instance.CurrentLevel);

		//每胜利一次关卡就+1,这样就可以解开下一关的关卡了;
		LevelDataManager.Instance.CurrentLevel ++;

		if(LevelDataManager.Instance.CurrentLevel <= 3)
		{
			MonoSingleton<BottomViewsManager>.Instance.ChangeView(BottomViewType.ViewMapFarm);
		}
		else
		{
			MonoSingleton<BottomViewsManager>.Instance.ChangeView(BottomViewType.ViewMapFarm);
		}

		// This flag is consumed and reset in OnCloseAnimationFinshied, which is called right
		// after.
		if(times > 1)
		{
			shouldCheckPopUp = true;
		}
		OnCloseAnimationFinshied();
	}

	void ShowPlayPanel()
	{
		LevelDataManager.Instance.CurrentLevel = LevelDataManager.Instance.CurrentLevel;
		BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UIPlay);
	}

	/// <summary>
	/// Sets shouldShowPlay and UIPlay.isRetry before switching to the map. This lets the map reopen
	/// the play panel, and UIPlay can then offer its retry button.
	/// </summary>
	public void OnButtonRetryTaped()
	{
		AudioManager.Instance.PlayEffect ("button_taped");
		
		OnCloseAnimationFinshied ();
		
		ViewMapController.shouldShowPlay = true;

		UIPlay.isRetry = true;

		MonoSingleton<BottomViewsManager>.Instance.ChangeView(MonoSingleton<BottomViewsManager>.Instance.MapView);


	}

	/// <summary>
	/// Only requests the video; the reward is granted later in VideoFinishedFailedDoublePoints.
	/// </summary>
	public void OnButtonClaimFreebiesTaped()
	{
		AudioManager.Instance.PlayEffect ("button_taped");
		
		SystemPorting .OpenVideoAd(VideoResquet.failed_get_points);
		
	}

	/// <summary>
	/// Only requests the video; the reward arrives in VideoFinishedWinDoublePoints.
	/// </summary>
	public void OnButtonWinDoublePointsTaped()
	{
		AudioManager.Instance.PlayEffect ("button_taped");

		SystemPorting.OpenVideoAd (VideoResquet.win_double);
		
	}

	/// <summary>
	/// Disables the double button and strips the flow-light material set in OnEnter, so the reward
	/// can be claimed once. Points are added once as the sum of the three entries, e.g. first win
	/// 120 + 30 + 50 = 200. Three coins then fly in, 0.15 s apart, and each one adds cash on
	/// arrival.
	/// </summary>
	public void VideoFinishedWinDoublePoints()
	{
		buttonWinDouble.interactable = false;
		buttonWinDouble.GetComponent<Animator>().enabled = false;
		//添加了材质后,需要把材质取消;
		buttonWinDouble.GetComponent<Image>().material = null;

		//加分数组[得分，额外分....];
		int[] addPoints = new int[3];
		addPoints[0] = LevelDataManager.Instance.CurrentPoints;
		
		//关卡胜利次数;
		
		int times = LevelDataManager.Instance.GetLevelWinTimes(LevelDataManager.Instance.CurrentLevel);
		
		if(times == 1)
		{
			//首次胜利;
			addPoints[1] = PointsModel.GetTimePoints(LevelDataManager.Instance.CurrentLevel);
			addPoints[2] = PointsModel.GetWinPoints(LevelDataManager.Instance.CurrentLevel);
		}
		else
		{
			addPoints[1] = 0;
			addPoints[2] = 0;
		}




		// Coin i starts after a 0.15·i s delay and tweens for 1 s. It is destroyed at 1.01 +
		// 0.15·i s, just after its tween completes.
		for (int i = 0; i < 3; i++) {
			GameObject coin = Instantiate(Resources.Load("RotateCoin")) as GameObject;
			// The coin is placed under the watch button first and then reparented with world
			// position kept. It therefore starts at the button, and the local move brings it to
			// the coins icon.
			coin.transform.SetParent(buttonWinWatch.transform);
			coin.transform.localScale=Vector3.one*20;
			coin.transform.localPosition = new Vector3(0,0,-50);
			coin.name = "RotateCoin";
			coin.transform.SetParent(transformCoinsIcon);
			coin.transform.DOLocalMove(new Vector3(0,0,-50),1).SetDelay(0.15f*i).SetEase(Ease.InBack).OnComplete(()=>{
				
				AudioManager.Instance.PlayEffect ("gold_coin_collect");
				
				int cashType = DataManager.Instance.GetCurrentCashType();
				// Each coin adds 30 times the farm's total output, so the three coins give 90
				// times the output in all.
				BigNum moneyGet=MonoSingleton<FarmLandItems>.Instance.GetTotalOutPut()*30f*1f;
				DataManager.Instance.ChangeCash(cashType,moneyGet);

                GameObject particle = Instantiate(Resources.Load("particle_add_gold")) as GameObject;
				particle.transform.SetParent(MonoSingleton<ItemSeed>.Instance.GetSeedIconPos());
				particle.transform.localPosition = Vector3.zero;
				// The gold particle sits on the seed icon and is removed after 0.5 s.
				Destroy(particle,0.5f);
			});
			Destroy(coin, 1.01f+0.15f*i);
		}

		// Points are granted here once, not once per coin.
		DataManager.Instance.ChangePointsCount (addPoints [0] + addPoints [1] + addPoints [2]);

		StartCoroutine(gameEndWinPoints.AddPointsToShelevsCoroutine());
	}

	/// <summary>
	/// The failed-level reward gives the level's CurrentPoints plus one batch of 30 times the farm
	/// output, and disables the claim button so it can't be claimed again.
	/// </summary>
	public void VideoFinishedFailedDoublePoints()
	{
		ButtonFailedClaim.interactable = false;
		ButtonFailedClaim.GetComponent<Animator>().enabled = false;


		DataManager.Instance.ChangePointsCount (LevelDataManager.Instance.CurrentPoints);

		StartCoroutine(gameEndWinPoints.AddPointsToShelevsCoroutine());


		int cashType = DataManager.Instance.GetCurrentCashType();
		BigNum moneyGet=MonoSingleton<FarmLandItems>.Instance.GetTotalOutPut()*30f*1f;
		DataManager.Instance.ChangeCash(cashType,moneyGet);
	}

    /// <summary>
    /// Runs the map popup check only when OnButtonNextTaped set the flag, then clears it so later
    /// closes skip the check.
    /// </summary>
    public override void OnCloseAnimationFinshied()
    {
        base.OnCloseAnimationFinshied();

        if (shouldCheckPopUp)
        {
            ViewMapController.CheckPopUp();

            shouldCheckPopUp = false;
        }
    }
}
