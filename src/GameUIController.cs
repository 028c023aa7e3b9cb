/*
 * Drives the in-game HUD and the end of a level. On enable it loads the level's time limit and
 * counts the shown time down once a second until 0. ShowGameWin raises quest counters, switches to
 * the finish view and, 0.1 s later, records the win and picks an end panel. ShowGameFail takes a
 * life and opens the continue panel.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GameUIController : MonoSingleton<GameUIController>
{

    public Text textGemsCount;

    public Text textLeftTime;

    public Text textPoints;

    public StarProgress starProgress;

    public Text textLives;



	public Text textLevelNum;

    /// <summary>
    /// Seconds currently shown. RefreshContent sets it and RefreshTime lowers it, never below 0.
    /// </summary>
    int totalSeconds;

    bool canTaped = false;

    public CoinBonus coinBonus;

    Animator animator;

	Color movesColor = new Color (1, 0.19f, 0.24f);



    void RefreshContent()
    {
        totalSeconds = LevelDataManager.Instance.GetLevelLimitedTime(0);
        textLeftTime.text = Utility.GetTimeShortSting(totalSeconds);
    }

    void RefreshTime()
    {
        if (totalSeconds > 0)
        {
            totalSeconds--;
            textLeftTime.text = Utility.GetTimeShortSting(totalSeconds);
        }
    }


    void OnEnable()
    {
		// Resets UIAddMoves.PriceIndex to 0 each time the HUD is enabled.
		UIAddMoves.PriceIndex = 0;

        starProgress.Reset();
        RefreshContent();

        // Cancelled in OnDisable so repeated enables do not run two timers.
        InvokeRepeating("RefreshTime", 1, 1);
    }


	void RefreshLives ()
	{
		// Unlimited lives show the infinity sign at 1.2 times scale; otherwise the current count
		// shows at normal scale.
		if (LivesModel.Instance.GetUnlimitedLeftTime () > 0) {
			textLives.text = "∞";
			textLives.transform.localScale = Vector3.one * 1.2f;
		} else {
			textLives.text = LivesModel.Instance.CurrentLives.ToString ();
			textLives.transform.localScale = Vector3.one;
		}
	}


    void OnDisable()
    {
        CancelInvoke("RefreshTime");
    }


    public void AddPoint(int points)
    {
        LevelDataManager.Instance.CurrentPoints += points;
    }


    public void AddScore(int score)
    {

    }
    /// <summary>
    /// 游戏当前可点击并且无遮挡
    /// </summary>
    public bool IsGameTapable()
    {
        // 注意：没有对树的滑过进行判断无遮挡
        return !UIManager.Instance.HasPanelShowing();
    }


    public int ChangeMoves(int changeCount)
    {
		return 0;
    }

    public void ShowMoves()
    {
    }

    public int GetLeftMoves()
    {
        return 0;
    }

    public void OnButtonBootsterTaped(int index)
    {
    }

    public void OnButtonSettingTadped()
    {
		AudioManager.Instance.PlayEffect ("button_taped");

        UISetting.currentType = BottomViewType.ViewSolitaireMatch;
		UIManager.Instance.OpenPanel (UIPanelType.UISetting);
    }

    // Use this for initialization
    void Start()
    {
         // The event is static and outlives this object, so OnDestroy removes the handler.
         LevelDataManager.movesChangeAction += ShowMoves;

    }

    void OnDestroy()
    {
        LevelDataManager.movesChangeAction -= ShowMoves;
    }

    // Update is called once per frame
    void Update()
    {
        // The F key sets three stars on the current level and opens the store panel.
        if (Input.GetKeyDown(KeyCode.F))
        {

			LevelDataManager.Instance.SetLevelStarCount (LevelDataManager.Instance.CurrentLevel, 3);

            UIGameEnd.type = 0;
            UIManager.Instance.OpenPanel(UIPanelType.UIStore);
		}




    }

    public void ShowGameWin()
    {
        QuestPassLevelsModel.Instance.IndexLevels = QuestPassLevelsModel.Instance.IndexLevels + 1;
        QuestPassLevelsModel.Instance.PassLevels3 = QuestPassLevelsModel.Instance.PassLevels3 + 1;
        QuestPassLevelsModel.Instance.PassLevels10 = QuestPassLevelsModel.Instance.PassLevels10 + 1;

        // The coroutine runs on the manager, so it keeps going even if the view change that
        // follows deactivates this object.
        MonoSingleton<BottomViewsManager>.Instance.StartCoroutine (DelayPopPanel ());
		MonoSingleton<BottomViewsManager>.Instance.ChangeView (BottomViewType.ViewFinish);

        QuestModel.Instance.NotifyQuestNewProgress(QuestType.WinGames, 1);
	}

	public IEnumerator DelayPopPanel (){
        yield return new WaitForSeconds (0.1f);


        if (!DailyWinModel.Instance.IsFirstWin())
        {
            DailyWinModel.Instance.SetFirstWin(true);
        }

        LevelDataManager dataManager = LevelDataManager.Instance;
        int level = dataManager.CurrentLevel;
        SystemPorting.WinLevel(LevelDataManager.Instance.CurrentLevel);

        // The win is counted before the check below, so a first win reads winTimes as 1.
        dataManager.AddOneLevelWinTimes(level);
        dataManager.SetLevelStarCount(dataManager.CurrentLevel, starProgress.starCount);

        UIGameEnd.type = 0;
        int playTimes = dataManager.GetLevelPlayTimes(level);
        int winTimes = dataManager.GetLevelWinTimes(level);
        Debug.Log("level = " + level);
        Debug.Log("playTimes = " + playTimes);
        Debug.Log("winTimes = " + winTimes);


        
        // A first win on the first play (playTimes 1, winTimes 1) opens UIPassedFirst. A first win
        // after earlier tries opens UILevelCompleted, and any later win opens UIGameEnd. Only
        // first wins notify the weekly race.
        if (winTimes == 1 )
        {
            if (playTimes <= 1)
            {
                UIManager.Instance.OpenPanel(UIPanelType.UIPassedFirst);
                dataManager.SetPassedFirst(dataManager.CurrentLevel);
            }
            else
            {
                UIManager.Instance.OpenPanel(UIPanelType.UILevelCompleted);
            }

            WeeklyRaceModel.Instance.NotifyPassNewLevel();
        }
        else
        {
            UIManager.Instance.OpenPanel(UIPanelType.UIGameEnd);
        }

        UpToTheSkyModel.Instance.NotifyLevelPass(true);
        if (!MonoSingleton<FarmGuide>.Instance.IsReadyUseSickle) {
            MonoSingleton<FarmGuide>.Instance.IsReadyUseSickle = true;
        }
    }

    public void Resume()
    {
    }

    public void SetTapable(bool isCan)
    {
        canTaped = isCan;
    }

    public void ShowGameFail(bool isClose=false)
    {
		SystemPorting.FailedLevel(LevelDataManager.Instance.CurrentLevel);
        LivesModel.Instance.SubtracALife();
        // The static flag must be set before OpenPanel so the panel sees it.
        UIAddMovesAndBoosters.isClose = isClose;
        UIManager.Instance.OpenPanel(UIPanelType.UIAddMovesAndBoosters);

        UpToTheSkyModel.Instance.NotifyLevelPass(false);
        DataManager.Instance.FaildTimes++;
    }
}
