/*
 * Holds per-booster settings and player state. Static arrays indexed by (int)BoosterType give
 * unlock level, daily free count, price and currency. Counts, the checked, tip, shown and
 * new-added flags and the unlimited end time live in PlayerPrefs under a prefix plus the type
 * name. SetChecked and SetShowTips raise OnChangeBoosterType. AddUnlimitedTime, and ChangeCount
 * with a bonus increase, raise actionAddCountOrTime.
 */
using UnityEngine;
using System;

public class BoosterModel : BaseSingleton<BoosterModel>
{
	// Booster解锁的关卡
	public static int[] boosterUnlockLevels = new int[]{3, 8, 19, 6, 16, 1, 1};	// shuffle, bomb, remove, timer, square, space
	// Booster每日的免费赠送数量
	public static int[] boosterFreeCount = new int[]{3, 3, 3, 2, 1, 3,3};
	// Booster购买或者开启需要的价格
	public static int[] boosterPrice = new int[]{50, 50, 50, 90, 290, 50, 90};
	// Booster 所需的货币类型 0-金币 1-钻石
	public static int[] boosterValuationType = new int[]{1, 1, 1, 1, 1, 1, 1};


	// 打开开关或者加数量时进行刷新
	public System.Action OnChangeBoosterType;
	public System.Action actionAddCountOrTime;

	/// <summary>
	/// Returns the highest type index that is unlocked, has an unlock level above 1 and has not yet
	/// been marked by SetNewShowed; otherwise -1. Because it goes through HasNewShowed, the level
	/// test is effectively strict.
	/// </summary>
	public int GetNewBooster(){
		int boosterIndex = -1;
		for(int i = 0; i < 7; i ++) {
			BoosterType type = (BoosterType)i;
			if (LevelDataManager.Instance.OpenLevelsCount >= boosterUnlockLevels [i] && boosterUnlockLevels [i] > 1 && HasNewShowed (type)) {
				boosterIndex = i;
			}
		}
		return boosterIndex;
	}

	/// <summary>
	/// The test is strictly greater: with unlock level 3, OpenLevelsCount must be 4 or more.
	/// </summary>
	public bool IsUnLocked(BoosterType type){
		bool isUnLocked = false;
		if (LevelDataManager.Instance.OpenLevelsCount > boosterUnlockLevels [(int)type]) {
			isUnLocked = true;
		}

		return isUnLocked;
	}



	/// <summary>
	/// True while the type is unlocked and SetNewShowed has not yet stored 1 for it.
	/// </summary>
	public bool HasNewShowed(BoosterType type){
		bool shouldShow = false;

		if (IsUnLocked (type) && PlayerPrefs.GetInt ("booster_showed_" + type, 0) == 0) {
			shouldShow = true;
		}

		return shouldShow;
	}

	public void SetNewShowed(BoosterType type){
		PlayerPrefs.SetInt ("booster_showed_" + type, 1);
	}






	public bool IsChecked(BoosterType type){
		bool isChecked = PlayerPrefs.GetInt ("booster_checked_" + type, 0) == 1;

		return isChecked;
	}

	public void SetChecked(BoosterType type, bool isChecked){
		PlayerPrefs.SetInt ("booster_checked_" + type, isChecked ? 1 : 0);

		if (OnChangeBoosterType != null) {
			OnChangeBoosterType ();
		}
	}

	public bool IsShowTips(BoosterType type){
		bool isShowTips = PlayerPrefs.GetInt ("booster_show_tip_" + type, 0) == 1;

		return isShowTips;
	}

	public void SetShowTips(BoosterType type, bool isShow){
		PlayerPrefs.SetInt ("booster_show_tip_" + type, isShow ? 1 : 0);
        Debug.Log("SetShowTips " + isShow);
        if (OnChangeBoosterType != null) {
			OnChangeBoosterType ();
		}
	}

	public int GetCount(BoosterType type)
	{
		int boostersCount = PlayerPrefs.GetInt ("booster_count_" + type, 0);
		return boostersCount;
	}

	/// <summary>
	/// Applies a change only if the result stays at 0 or above; otherwise it returns false and
	/// keeps the count. Reaching exactly 0 unchecks the booster. Example: from count 1, a change of
	/// -1 gives 0 and unchecks, while -2 fails. The bonus event and new-added flag depend only on
	/// count &gt; 0 and isBonus.
	/// </summary>
	public bool ChangeCount(BoosterType type, int count, bool isBonus = true)
	{
		bool result = false;
		int curCount = GetCount (type);
		if (curCount + count >= 0) {
			// 数量修改成功
			PlayerPrefs.SetInt ("booster_count_" + type, curCount + count);
			result = true;

			if (curCount + count == 0) {
				SetChecked (type, false);
			}
		}

		if (count > 0 && isBonus) {
			if (actionAddCountOrTime != null) {
				actionAddCountOrTime ();
			}
			PlayerPrefs.SetInt ("booster_new_add_" + type, 1);
		}

		return result;
	}

	public bool IsBoosterNewAdded(BoosterType type){
		return PlayerPrefs.GetInt ("booster_new_add_" + type, 0) == 1;
	}

	public void SetBoosterNewAddedRead(BoosterType type){
		PlayerPrefs.SetInt ("booster_new_add_" + type, 0);
	}



	public int GetFreeCount (BoosterType type)
	{
		return boosterFreeCount [(int)type];
	}

	public int GetValuationType (BoosterType type)
	{
		return boosterValuationType [(int)type];
	}

	public int GetPrice (BoosterType type)
	{
		return boosterPrice [(int)type];
	}





	/// <summary>
	/// The end time is stored as DateTime ticks, with 0 meaning never set. Returns the whole
	/// seconds left, truncated, or 0 once the end has passed.
	/// </summary>
	public int GetUnlimitedLeftTime(BoosterType type){
		int deltaTime = 0;
		if (GetUnlimitedEndTime (type) != 0) {
			DateTime curTime = DateTime.Now;
			DateTime endTime = new DateTime (GetUnlimitedEndTime (type));
			if (endTime.Subtract (curTime).Ticks > 0) {
				deltaTime = (int)endTime.Subtract (curTime).TotalSeconds;
			}
		}

		return deltaTime;
	}

	/// <summary>
	/// Extends from the stored end if it is still ahead, otherwise from now. Example: 100 s left
	/// plus 3600 gives 3700 s; an expired end plus 3600 gives 3600 s from now.
	/// </summary>
	public void AddUnlimitedTime (BoosterType type, int seconds)
	{
		DateTime endTime = DateTime.Now;

		if (GetUnlimitedEndTime (type) == 0) {
			endTime = System.DateTime.Now;
		} else {
			DateTime curTime = DateTime.Now;
			DateTime orignTime = new DateTime (GetUnlimitedEndTime (type));
			if (orignTime.Subtract (curTime).Ticks > 0) {
				endTime = orignTime;
			}
		}

		endTime = endTime.AddSeconds (seconds);

		PlayerPrefs.SetString ("booster_unlimited_end_time_" + type, endTime.Ticks.ToString());

		if (actionAddCountOrTime != null) {
			actionAddCountOrTime ();
		}

		PlayerPrefs.SetInt ("booster_new_add_" + type, 1);
	}

	private long GetUnlimitedEndTime(BoosterType type){
		return long.Parse( PlayerPrefs.GetString ("booster_unlimited_end_time_" + type, "0"));
	}
}
