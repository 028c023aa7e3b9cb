/*
 * Keeps the player's persistent economy and progress in PlayerPrefs: coins, gems, points, cash per
 * cash type, building prestige levels, idle cash, and the unlock timers for barriers. Every getter
 * reads PlayerPrefs and every setter writes it straight back, so stored keys are the only real
 * state and the backing fields are just caches. Balance changes refuse any result below zero and
 * then fire their UnityAction so listeners can refresh. Barrier status and timers are keyed by the
 * current cash type, building and prestige through GetPrefsAddString, so each combination keeps
 * its own timers. Research levels from ResearchModel cut prestige costs and barrier wait times.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Text;
using System;

public class DataManager{
	public UnityAction actionCoinsChange;
	public UnityAction actionGemsChange;
	public UnityAction actionPointsChange;
	public UnityAction cashChangeAction;
	private UnityAction actionCashTypeChanged;

	public int version=1;

	private static DataManager _instance;
	int startTimes = 0;
	int faildTimes = 0;
	int enterStoreTimes = 0;
	/// <summary>
	/// Rows are buildings 0 to 4 and columns are prestige levels 0 to 5; the prestige-times getters
	/// index this table.
	/// </summary>
	int[,] noramlPrestigeTimes = { { 1,4,20,30, 45,60}, {3, 8, 28, 42, 63,90 }, { 6, 12, 33, 52, 76,80 }, { 10,17, 38, 57, 84 ,120}, { 14, 24, 48, 70, 100 ,140} };
	/// <summary>
	/// Rows are buildings 0 to 4 and the five columns are indexed by prestige 0 to 4; each entry is
	/// parsed by BigNum.
	/// </summary>
	string[,] noramlPrestigeCashStrings= { { "23.3ac", "57.6ak", "913ap" ,"702at", "110av" }, {"142ad","68.9ao","13.2at", "4.2aw", "80az" },
		{"5.8ag","3.32ar", "4.62av", "32.1ax", "270ax" }, {"240ai","166as", "95.4av", "45.6ay", "1.1bb"  }, { "980am","88.1au", "324aw", "3.14ba", "15bc"} };
	/// <summary>
	/// Wait in hours for barrier indices 0 to 4, before the research reduction.
	/// </summary>
	float[] barrierWaitTime = { 1, 6,24,72,120 };
	private DataManager()
	{
		DataUtil.GetLayerData();
		// First-run defaults are written once: the marker value 1200 stops this block from running
		// on later launches.
		if(PlayerPrefs.GetInt("has_run")!=1200)
		{
			PlayerPrefs.SetInt("has_run",1200);
			PlayerPrefs.SetInt("gold_count",0);
			PlayerPrefs.SetInt("gems_count",100);
			PlayerPrefs.SetInt("version",5);
			PlayerPrefs.SetString("cash_count", "10");
			BaseSingleton<PickItemModel>.Instance.Count = 1;
			BaseSingleton<BoosterModel>.Instance.ChangeCount(BoosterType.Undo, 3,true);

			BaseSingleton<SickleItemModel>.Instance.Count = 1;
			BaseSingleton<ShovelItemModel>.Instance.Count = 1;
		}
		// In test mode the balances and item counts are overwritten on every construction, not
		// only on the first run.
		if (GameManager.isTestMode)
		{
			PlayerPrefs.SetInt("gold_count",10000);
			PlayerPrefs.SetInt("gems_count", 10000);
			PlayerPrefs.SetString("cash_count","1M");
			BaseSingleton<ShovelItemModel>.Instance.Count = 300;
			BaseSingleton<PickItemModel>.Instance.Count = 300;
			BaseSingleton<SickleItemModel>.Instance.Count = 50;
		}
		version = PlayerPrefs.GetInt("version");
		// One-time reset of cash and pick count for saves whose stored version is 1; fresh
		// installs store version 5 above, so they skip it.
		if (version==1&& PlayerPrefs.GetInt("has_run1") != 1200)
		{
			PlayerPrefs.SetInt("has_run1", 1200);

			PlayerPrefs.SetString("cash_count", "10");
			BaseSingleton<PickItemModel>.Instance.Count = 1;
		}
		// The setter persists the increment, so the stored launch count grows by one each time the
		// singleton is built; GameManager.Start treats a count of 1 as the first launch.
		StartTimes++;
	}

	public static DataManager Instance
	{
		get
		{
			// Built lazily on first access, and that access runs the first-run setup and the start
			// count increment.
			if (_instance == null)
			{ 
				_instance = new DataManager();
			}
			return _instance;
		}
	}

	#region 统计信息
	public int StartTimes
	{
		get
		{
			// The value is reread on every get, so changes written to PlayerPrefs elsewhere are
			// always seen.
			startTimes = PlayerPrefs.GetInt("start_times", 0);
			return startTimes;
		}
		set
		{
			startTimes = value;
			PlayerPrefs.SetInt("start_times", startTimes);
		}
	}
	public int FaildTimes
	{
		get
		{
			faildTimes = PlayerPrefs.GetInt("failed_times", 0);
			return faildTimes;
		}
		set
		{
			faildTimes = value;
			PlayerPrefs.SetInt("failed_times", faildTimes);
		}
	}
	public int EnterStoreTimes
	{
		get
		{
			enterStoreTimes = PlayerPrefs.GetInt("enter_store_times", 0);
			return enterStoreTimes;
		}
		set
		{
			enterStoreTimes = value;
			PlayerPrefs.SetInt("enter_store_times", enterStoreTimes);
		}
	}
	#endregion

	#region 游戏币
	public int GetCoinsCount()
	{
		return PlayerPrefs.GetInt("gold_count", 0);
	}
	/// <summary>
	/// 增加（delta为正向）或减少（delta为负向）游戏币
	/// </summary>
	/// <param name="delta"></param>
	/// <returns>是否成功</returns>
	public bool ChangeCoinsCount(int delta)
	{
		bool result = false;
		int count = GetCoinsCount();

		// The spend sound is played for any negative delta before the balance check, so it also
		// plays when the change is refused.
		if (delta < 0)
		{
			AudioManager.Instance.PlayEffect("spend_coins");
		}
	
		// Balance never goes below zero: e.g. 50 coins with delta −80 leaves 50 unchanged, opens
		// the store and returns false.
		if (count + delta >= 0)
		{
			PlayerPrefs.SetInt("gold_count", count + delta);
			if (actionCoinsChange != null)
			{
				actionCoinsChange();
			}
			result = true;
		}else
        {
			BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UIStore);//自动打开商店去购买coins
		}

		return result;
	}
	#endregion

	#region 钻石
	public int GetGemsCount()
	{
		return PlayerPrefs.GetInt("gems_count", 0);
	}
	/// <summary>
	/// 增加（delta为正向）或减少（delta为负向）钻石
	/// </summary>
	/// <param name="delta"></param>
	/// <returns>是否成功</returns>
	public bool ChangeGemsCount(int delta)
	{
		bool result = false;
		int count = GetGemsCount();
		// Same rule as coins, but no sound is played; an overdraw opens the store and returns
		// false.
		if (count + delta >= 0)
		{
			PlayerPrefs.SetInt("gems_count", count + delta);
			if (actionGemsChange != null)
			{
				actionGemsChange();
			}
			result = true;
		}else
        {
			//没有钻石去store购买
			BaseSingleton<UIManager>.Instance.OpenPanel(UIPanelType.UIStore);
		}
		return result;
	}
	#endregion

	#region 积分
	public int GetPointsCount()
	{
		return PlayerPrefs.GetInt("points_count", 0);
	}
	/// <summary>
	/// 增加（delta为正向）或减少（delta为负向）积分
	/// </summary>
	/// <param name="delta"></param>
	/// <returns>是否成功</returns>
	public bool ChangePointsCount(int delta)
	{
		bool result = false;
		int count = GetPointsCount();
		// Unlike coins and gems, a refused change opens no store, and only gains count toward the
		// EarnPoints quest.
		if (count + delta >= 0)
		{
			PlayerPrefs.SetInt("points_count", count + delta);
			if (delta > 0)
			{
				QuestModel.Instance.NotifyQuestNewProgress(QuestType.EarnPoints, delta);
			}
			if (actionPointsChange != null)
			{
				actionPointsChange();
			}
			result = true;
		}
		return result;
	}
	#endregion


	public void CleanUp()
	{
		// All listeners are dropped, so every subscriber must register again after a cleanup.
		actionCoinsChange = null;
		actionGemsChange = null;
		actionPointsChange = null;
		cashChangeAction = null;
		actionCashTypeChanged = null;
	}
	public BigNum GetCash( int type)
	{
		// Cash type 0 uses the key without a suffix; other types use "cash_count_" plus the type,
		// and both parse BigNum strings with "0" as default.
		if (type == 0)
		{
			return new BigNum(PlayerPrefs.GetString("cash_count", "0"));
		}
		return new BigNum(PlayerPrefs.GetString("cash_count_" + type, "0"));
	}
	public bool ChangeCash(int type, BigNum count)
	{
		bool result = false;
		BigNum cash = GetCash(type);
		if (count > new BigNum(10) )
        {
		}
		// Count is added, so spending passes a negative value; a result below zero writes nothing
		// and returns false.
		if (cash + count >= new BigNum(0))
		{
			if (type==0)
            {
				PlayerPrefs.SetString("cash_count", (cash + count).GetRealString());
			}
			else
            {
				PlayerPrefs.SetString("cash_count_" + type, (cash + count).GetRealString());
			}
			
			if (cashChangeAction != null)
			{
				cashChangeAction();
			}
			result = true;
		}
		return result;
	}

	public BigNum GetCurrentCash()
    {
		return GetCash(GetCurrentCashType());
    }
	public bool SpendCash(int cashType,BigNum count)
    {
		// Spending is done by negating count as 0 − count and passing it to ChangeCash.
		return ChangeCash(cashType, new BigNum(0) - count);
	}
	public bool SpendCurrentCash(BigNum count)
	{
		return ChangeCash(GetCurrentCashType(), new BigNum(0) - count);
	}
	//当前货币
	public int GetCurrentCashType()
    {
		return PlayerPrefs.GetInt("current_cash_type", 0);
	}
	public void SetCurrentCashType(int index)
	{
		PlayerPrefs.SetInt("current_cash_type", index);
		if (actionCashTypeChanged != null)
		{
			actionCashTypeChanged();
		}

	}
	//当前建筑
	public int GetCurrentBuilding()
	{
		return PlayerPrefs.GetInt("current_building",0);
	}
	public void SetCurrentBuilding(int index)
	{
		PlayerPrefs.SetInt("current_building", index);
	}
	//当前建筑转生等级
	public int GetCurrentPrestige()
	{
		// Prestige is stored per cash type and building, defaulting to 0 when nothing was saved.
		return GetBuidingPrestige(GetCurrentCashType(),GetCurrentBuilding());
	}
	public void SetCurrentPrestige(int index)
	{
		SetBuidingPrestige(GetCurrentCashType(),GetCurrentBuilding(), index);
	}
	//获取建筑转生后的 金钱数

	public string GetBuidingPrestigeCashString(int cashType, int buiding)
    {
		//获取土地开发的等级
		int levelIndex = BaseSingleton<ResearchModel>.Instance.GetUpgradeItemLevel(1, 4);
		// The result of GetUpgradePercentage is divided by 100 and the table cost is multiplied by
		// one minus it; e.g. a quotient of 0.2 shows 80% of the table value.
		float upgradePercentage = BaseSingleton<ResearchModel>.Instance.GetUpgradePercentage(1, 4, levelIndex) / 100;
		// Only buildings 0 to 4 have table costs; higher indices return null.
		if (buiding < 5)
		{
			string cashString = noramlPrestigeCashStrings[buiding, GetBuidingPrestige(cashType, buiding)];
			return (new BigNum(cashString)*(1-upgradePercentage)).GetStringForShow();
		}
		else
		{
			return null;
		}
	}
	public int GetBuidingNextPrestigeTimes(int cashType, int buiding)
    {
		int prestige=GetBuidingPrestige(cashType, buiding);
		// At prestige 5 there is no next level and −1 is returned; e.g. building 0 at prestige 1
		// returns the entry at column 2, which is 20.
		if (prestige < 5)
		{
			return noramlPrestigeTimes[buiding, prestige+1];
		}else
        {
			return -1;
        }
	}

	public int GetBuidingPrevPrestigeTimes(int cashType, int buiding)
    {
		// Reads the column one below the current prestige, so the building must have prestige 1 or
		// more.
		return noramlPrestigeTimes[buiding, GetBuidingPrestige(cashType, buiding)-1];
	}
	public int GetBuidingPrestigeTimes(int cashType, int buiding)
    {
		return noramlPrestigeTimes[buiding, GetBuidingPrestige(cashType,buiding)];
	}

	public int GetBuidingPrestige(int cashType, int buiding)
    {
		return PlayerPrefs.GetInt( "buiding_prestige_" + cashType+"_"+ buiding, 0);
	}
	public void SetBuidingPrestige(int cashType, int buiding,int prestige)
    {
		PlayerPrefs.SetInt( "buiding_prestige_" + cashType + "_" + buiding, prestige);
	}

	public bool IsPrestigeCoinsAdded(int cashType, int buiding, int prestige)
	{
		// Any nonzero stored value counts as added; the flag is kept per cash type, building and
		// prestige.
		int temp= PlayerPrefs.GetInt("prestige_coins_" + cashType + "_" + buiding+"_"+ prestige, 0);
		if (temp==0)
        {
			return false;
        }else
        {
			return true;
        }
    }
	public void SetPrestigeCoinsAdded(int cashType, int buiding, int prestige)
	{
		PlayerPrefs.SetInt("prestige_coins_" + cashType + "_" + buiding + "_" + prestige, 1);
	}
	//当前货币当前建筑 前缀
	public string GetPrefsAddString()
    {
		int building=Instance.GetCurrentBuilding();
		int prestige= Instance.GetCurrentPrestige();
		int cashType = Instance.GetCurrentCashType();
		// Yields e.g. "0_2_1" for cash type 0, building 2, prestige 1; barrier status and timer
		// keys are built on it.
		return cashType + "_" + building + "_" + prestige;
	}
	//设置围墙解锁状态
	//0 未解锁
	//1  解锁倒计时
	public int GetBarrierStatus(int index)
    {
		return PlayerPrefs.GetInt("barrier_tatus+"+GetPrefsAddString()+"_"+ index, 0);
	}
	public void SetBarrierStatus(int index, int status)
	{
		PlayerPrefs.SetInt("barrier_tatus+" + GetPrefsAddString() + "_" + index, status);
	}
	//解锁时间
	public float GetUnblockTotalTime(int index)
    {
		//升级科技
		int levelIndex= BaseSingleton<ResearchModel>.Instance.GetUpgradeItemLevel(1, 0);
		//升级花费时间减少百分比
		float upgradePercentage=BaseSingleton<ResearchModel>.Instance.GetUpgradePercentage(1, 0, levelIndex)/100;
		// Returns seconds: index 2 is 24 h, or 86400 s, and a reduction of 0.25 gives 64800 s.
		return barrierWaitTime[index] * 3600 * (1 - upgradePercentage);
	}
	public float GetUnblockLeftTime(int index)
	{
		double seconds = 0;

		// Start and duration are kept as tick counts in strings; a missing key gives 0 ticks.
		long unlockStart = long.Parse(PlayerPrefs.GetString("s_unblock_time_" + GetPrefsAddString()+index, "0"));
		long unlockTotal = long.Parse(PlayerPrefs.GetString("t_unblock_time_" + GetPrefsAddString()+index, "0"));
		DateTime start = new DateTime(unlockStart);
		DateTime total = new DateTime(unlockTotal);
		TimeSpan startSpan = new TimeSpan(start.Ticks);
		TimeSpan durationSpan = new TimeSpan(total.Ticks);
		TimeSpan nowSpan = new TimeSpan(TimeManager.Instance.dateTime.Ticks);

		// End is start plus duration; the result is end minus now, or 0 once now has passed end,
		// e.g. a 6 h timer checked 1 h in returns 18000.
		TimeSpan endSpan = startSpan.Add(durationSpan).Duration();
		if (endSpan > nowSpan)
		{
			seconds = endSpan.Subtract(nowSpan).TotalSeconds;
		}
		return (float)seconds;
	}
	public void SubtractUnblockTime30m(int index)
	{
		long unlockStart = long.Parse(PlayerPrefs.GetString("s_unblock_time_" + GetPrefsAddString() + index, "0"));
		DateTime start = new DateTime(unlockStart);
		// Moving the start back 30 minutes shortens the remaining time by 1800 seconds.
		start= start.AddMinutes(-30);
		PlayerPrefs.SetString("s_unblock_time_" + GetPrefsAddString() + index, start.Ticks.ToString());
	}
	public void SubtractAllUnblockTime(int index)
	{
		long unlockStart = long.Parse(PlayerPrefs.GetString("s_unblock_time_" + GetPrefsAddString() + index, "0"));
		DateTime start = new DateTime(unlockStart);
		// Moving the start back by the remaining seconds plus one puts the end one second before
		// now, so the remaining time becomes 0.
		start = start.AddSeconds(-GetUnblockLeftTime(index)-1);
		PlayerPrefs.SetString("s_unblock_time_" + GetPrefsAddString() + index, start.Ticks.ToString());
	}
	public void StartUnblockTime(int index)
	{
		long unlockStart = long.Parse(PlayerPrefs.GetString("s_unblock_time_" + GetPrefsAddString() + index, "0"));
		long unlockTotal = long.Parse(PlayerPrefs.GetString("t_unblock_time_" + GetPrefsAddString() + index, "0"));
		DateTime start = new DateTime(unlockStart);
		DateTime total = new DateTime(unlockTotal);

		//升级科技
		int levelIndex = BaseSingleton<ResearchModel>.Instance.GetUpgradeItemLevel(1, 0);
		//升级花费时间减少百分比
		float upgradePercentage = BaseSingleton<ResearchModel>.Instance.GetUpgradePercentage(1, 0, levelIndex) / 100;
		Debug.Log(upgradePercentage);
		// With no time left the timer starts fresh from now with the reduced wait, e.g. index 1 at
		// a 0.2 reduction gives 4.8 h; a running timer instead has that wait added to its
		// duration.
		if(GetUnblockLeftTime(index)==0)
        {
			start = TimeManager.Instance.dateTime;
			total = new DateTime(0).AddHours(barrierWaitTime[index]*(1- upgradePercentage));
		}else
        {
			total = total.AddHours(barrierWaitTime[index] * (1 - upgradePercentage));
		}


		PlayerPrefs.SetString("s_unblock_time_" + GetPrefsAddString() + index, start.Ticks.ToString());
		PlayerPrefs.SetString("t_unblock_time_" + GetPrefsAddString() + index, total.Ticks.ToString());
	}
	//获取IdleCash
	public BigNum GetOutputCash(int cashType, int buiding)
	{
		// Output is ten times the stored idle cash for the same cash type and building.
		return GetIdleCash(cashType, buiding)*10;
	}
	public BigNum GetIdleCash(int cashType, int buiding)
	{
		string count = PlayerPrefs.GetString("idle_cash_" + cashType + "_" + buiding, "0");
		return new BigNum(count);
	}
	public void SetIdleCash(int cashType, int buiding, BigNum idleCash)
	{
		PlayerPrefs.SetString("idle_cash_" + cashType + "_" + buiding, idleCash.GetString());
	}
}
