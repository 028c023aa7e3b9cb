using System;
using System.Collections.Generic;
using Xunit;

public class DailyTests
{
	// A save past the farm tutorial at the given level: the 7-day login taken today, the bee's event
	// resting, the last level's stars and the booster unlocks shown and the shelf far from growing,
	// unless a key is given again.
	static Dictionary<string, string> Save(int level, params string[] more)
	{
		// Keys in the save are player prefs held as text. A daily_login_time at today's date
		// counts the 7-day gift as taken, so no login panel opens unless a test overrides that
		// key.
		Dictionary<string, string> p = new Dictionary<string, string>
		{
			{ "has_run", "1200" }, { "gems_count", "100" }, { "guide_first_open", "1" }, { "guide_play_first_game", "1" },
			{ "open_level_count", level.ToString() }, { "daily_login_day", "1" }, { "daily_login_time", DateTime.Now.Date.Ticks.ToString() },
			{ "up_to_the_sky_start", DateTime.Now.AddDays(-4).Ticks.ToString() }, { "level_star_collected_" + (level - 1), "1" }, { "shelf_index", "1" }
		};
		foreach (string b in new[] { "Turnover", "Add3Cards", "AddJoker", "Wild", "Fireworks" })
		{
			p["booster_showed_" + b] = "1";
		}
		// more holds key/value pairs, and a pair replaces the default for the same key. An odd
		// count throws at more[i + 1].
		for (int i = 0; i < more.Length; i += 2)
		{
			p[more[i]] = more[i + 1];
		}
		return p;
	}

	// Plays the newest level and wins it with the game's own B key.
	static readonly string[] Win = { "tap PlayCurrentItem OnButtonPlayTaped", "tap UIPlay OnButtonPlayTaped", "wait 2", "key B", "wait 3" };

	/// <summary>
	/// A daily_login_time of "0" makes the gift look never taken, so the panel opens at start with
	/// day 0 as Today. Day 1 pays a Turnover and day 2 an Add3Cards, and daily_login_day counts the
	/// days paid.
	/// </summary>
	[Fact]
	public void SevenDayLoginPaysTheDaysGiftsOnceADayWithTheCountdown()
	{
		using GameRun run = new GameRun(null, Save(11, "daily_login_time", "0"));
		Assert.Contains("panels: UIDailyLogin", run.Output);
		Assert.Contains("UIDailyLogin/timeText: Next reward in ", run.Output);
		Assert.Contains("UIDailyLogin/daysText0: Today", run.Output);
		run.Do("wait 1", "tap UIDailyLogin CollectBonus", "tap UIDailyLogin OnCloseButtonTaped");
		Assert.Equal("1", run.Pref("booster_count_Turnover"));
		Assert.Equal("1", run.Pref("daily_login_day"));
		// After key F10 the next day's gift can be collected, so in these tests it marks a day
		// passing.
		run.Do("key F10", "tap PowerUpsItem OnButtonRowerUpsTaped");
		string shown = run.Do("tap UIPowerUps OpenDailyLoginPanel", "wait 1");
		Assert.Contains("UIDailyLogin/daysText1: Today", shown);
		Assert.Contains("Gift(Clone)/textCount: x1", shown);
		run.Do("tap UIDailyLogin CollectBonus");
		Assert.Equal("1", run.Pref("booster_count_Add3Cards"));
		Assert.Equal("2", run.Pref("daily_login_day"));
	}

	/// <summary>
	/// The first farm gift is 2x income, stored as booster_count_0_0. The next day's gift is 4x,
	/// stored as booster_count_1_0. daily_login_bonus_index counts the gifts taken.
	/// </summary>
	[Fact]
	public void FarmLoginGivesTheDaysTenMinuteMultiplierOnceADay()
	{
		using GameRun run = new GameRun(null, Save(11));
		Assert.Contains("UIDailyLoginFarm/textNextRewardTime: Next reward in 0s", run.Do("tap DailyLoginFarmItem OnButtonOpenTaped"));
		string shown = run.Do("tap UIDailyLoginFarm OnButtonCollectTaped");
		Assert.Contains("UISuccessful/textBottom: 2x income for 10M", shown);
		Assert.Contains("DailyLoginFarmItem/Time/Text: ", shown);
		Assert.Equal("1", run.Pref("booster_count_0_0"));
		// The button refuses a second collect on the same day, so the index stays at 1.
		Assert.Contains("! the button OnButtonCollectTaped on UIDailyLoginFarm is not interactable", run.Do("wait 2", "tap UIDailyLoginFarm OnButtonCollectTaped"));
		Assert.Equal("1", run.Pref("daily_login_bonus_index"));
		Assert.Contains("UIDailyLoginFarm/textNextRewardTime: Next reward in 0s", run.Do("key F10", "wait 1"));
		Assert.Contains("UISuccessful/textBottom: 4x income for 10M", run.Do("tap UIDailyLoginFarm OnButtonCollectTaped"));
		Assert.Equal("1", run.Pref("booster_count_1_0"));
		Assert.Equal("2", run.Pref("daily_login_bonus_index"));
	}

	/// <summary>
	/// Sums all seven booster kinds, and a kind with no pref counts as 0.
	/// </summary>
	static int Boosters(GameRun run)
	{
		int n = 0;
		foreach (string b in new[] { "Turnover", "Add3Cards", "AddJoker", "Wild", "Fireworks", "Undo", "Add5Cards" })
		{
			n += int.Parse(run.Pref("booster_count_" + b) ?? "0");
		}
		return n;
	}

	/// <summary>
	/// "wait 6" lets the spin finish before the reward is checked. After a spin the button is gone
	/// until F10. The stored spin time is expected to equal the start of tomorrow's date.
	/// </summary>
	[Fact]
	public void BoosterWheelSpinsOnceADayForOneBooster()
	{
		using GameRun run = new GameRun(null, Save(16));
		Assert.Contains("DailyBoosterWheel/textButton: Spin!", run.Do("tap PowerUpsItem OnButtonRowerUpsTaped"));
		run.Do("tap DailyBoosterWheel OnButtonOpenTaped", "tap UIDailyBoosterWheel OnButtonSpinTaped");
		string shown = run.Do("wait 6");
		Assert.Contains("UISuccessful/textBottom: You have got 1 ", shown);
		Assert.Contains("DailyBoosterWheel/textDescription: Come back later for another spin!", shown);
		Assert.Equal(1, Boosters(run));
		Assert.Contains("! no button OnButtonSpinTaped", run.Do("wait 2", "tap UIDailyBoosterWheel OnButtonSpinTaped"));
		Assert.Contains("DailyBoosterWheel/textButton: Spin!", run.Do("key F10", "wait 1"));
		run.Do("tap UIDailyBoosterWheel OnCloseButtonTaped", "tap DailyBoosterWheel OnButtonOpenTaped", "tap UIDailyBoosterWheel OnButtonSpinTaped", "wait 6");
		Assert.Equal(2, Boosters(run));
		Assert.Equal(DateTime.Now.Date.AddDays(1).Ticks.ToString(), run.Pref("booster_wheel_spin_time"));
	}

	[Fact]
	public void DailyFirstWinEarnsAStickerAndTheSixthOpensTheChest()
	{
		// With five stickers and the last win yesterday, today's win is the first of the day. It
		// gives the sixth sticker, which opens the chest.
		DateTime yesterday = DateTime.Now.AddDays(-1);
		using GameRun run = new GameRun(null, Save(12, "DailyCount", "5", "DailyWinTimeYear", yesterday.Year.ToString(), "DailyWinTimeDayofYear", yesterday.DayOfYear.ToString()));
		run.Do(Win);
		// DailydayFirstWin is 1 between the win and the claim, and goes back to 0 once the sticker
		// is taken.
		Assert.Equal("1", run.Pref("DailydayFirstWin"));
		Assert.Contains("panels: UIDailyWinEnd", run.Do("tap UIPassedFirst OnCloseButtonTaped"));
		run.Do("tap UIDailyWinEnd OnCloseButtonTaped", "wait 4", "tap WinPoints OnButtonOKTaped", "wait 3", "tap UIGameEnd OnButtonNextTaped");
		Assert.Contains("UIDailyWin/textContent: Collect a sticker for each day you win to get a reward!", run.Do("wait 2"));
		string shown = run.Do("tap UIDailyWin OnButtonClaimTaped", "wait 2");
		Assert.Contains("panels: UIDailyWin, UIRewardsOpen", shown);
		Assert.Contains("UIDailyWin/textContent: Come back tomorrow for another sticker!", shown);
		Assert.Equal("6", run.Pref("DailyCount"));
		Assert.Equal("0", run.Pref("DailydayFirstWin"));
		Assert.Equal(DateTime.Now.DayOfYear.ToString(), run.Pref("DailyWinTimeDayofYear"));
		run.Do("tap UIRewardsOpen ClosePanel");
		// The sixth-sticker chest pays unlimited Turnover time plus one Fireworks, one Add3Cards
		// and one Wild.
		Assert.NotNull(run.Pref("booster_unlimited_end_time_Turnover"));
		Assert.Equal("1", run.Pref("booster_count_Fireworks"));
		Assert.Equal("1", run.Pref("booster_count_Add3Cards"));
		Assert.Equal("1", run.Pref("booster_count_Wild"));
	}

	/// <summary>
	/// The 400 gems cover the paid drops once the free ones run out.
	/// </summary>
	[Fact]
	public void JackpotDropsFreeThenForGemsAndPaysThePrize()
	{
		using GameRun run = new GameRun(null, Save(11, "JackpotGoodCount", "4", "gems_count", "400"));
		Assert.Contains("Jackpot/Time/Text: 48:00:00", run.Do("tap PowerUpsItem OnButtonRowerUpsTaped"));
		Assert.Contains("UIJackpot/Drop/Free/Count: 2", run.Do("tap Jackpot OnButtonOpenJackpotTaped"));
		Assert.Contains("UISuccessful/textBottom: You have got 1 Jackpot free drop", run.Do("tap UIJackpot ButtonGood"));
		Assert.Contains("UIJackpot/Drop/Free/Count: 2", run.Do("wait 3", "tap UIJackpot ButtonDrop"));
		Assert.Contains("UISuccessful/textBottom: You have got ", run.Do("wait 6"));
		Assert.NotEqual("0", run.Pref("JackpotBonusType"));
		// Each drop ends in a slot and pays it before the next is taken: free ones (and those won) first, then for gems.
		for (int i = 0; i < 8; i++)
		{
			run.Do("wait 4", "tap UIJackpot ButtonDrop", "wait 6");
		}
		// One drop before the loop and eight in it make 9.
		Assert.Equal("9", run.Pref("JackpotDropCount"));
		Assert.Equal("0", run.Pref("JackpotFreeTimes"));
		int gems = int.Parse(run.Pref("gems_count"));
		run.Do("wait 2", "tap UIJackpot ButtonDrop");
		// Once the free drops are used up, a drop costs 35 gems.
		Assert.Equal((gems - 35).ToString(), run.Pref("gems_count"));
		// Two F10 presses get past the 48:00:00 timer and give back one free drop.
		Assert.Contains("panels: UIPowerUps\n", run.Do("wait 10", "tap UIJackpot OnExitButton", "key F10", "key F10", "wait 1"));
		Assert.Equal("1", run.Pref("JackpotFreeTimes"));
	}

	/// <summary>
	/// An up_to_the_sky_start of "0" starts that event fresh, so its panel opens first and has to
	/// be closed. The hub badge counts 3 features.
	/// </summary>
	[Fact]
	public void PowerUpsHubShowsAndOpensEachDailyFeature()
	{
		using GameRun run = new GameRun(null, Save(20, "up_to_the_sky_start", "0"));
		run.Do("tap UIUpToTheSky OnCloseButtonTaped");
		Assert.Contains("PowerUpsItem/Tip/Count: 3", run.Output);
		string shown = run.Do("tap PowerUpsItem OnButtonRowerUpsTaped");
		Assert.Contains("DailyBoosterWheel/textDescription: Spin the wheel and get boosters!", shown);
		Assert.Contains("Jackpot/Time/Text: 48:00:00", shown);
		Assert.Contains("UpToTheSky/Time/Text: 71:59:", shown);
		Assert.Contains("UIPowerUps/Slot1/Text: Collect a sticker for each day you win to get a reward!", shown);
		// The wheel opens from its DailyBoosterWheel item, not from a hub button.
		Assert.Contains("! no button OpenBoosterWheel on UIPowerUps", run.Do("tap UIPowerUps OpenBoosterWheel"));
		Assert.Contains("panels: UIPowerUps, UIDailyWin", run.Do("tap UIPowerUps OpenDailyWinPenal"));
		Assert.Contains("panels: UIPowerUps, UIDailyLogin", run.Do("tap UIDailyWin OnCloseButtonTaped", "tap UIPowerUps OpenDailyLoginPanel"));
		Assert.Contains("panels: UIPowerUps, UIJackpot", run.Do("tap UIDailyLogin OnCloseButtonTaped", "tap Jackpot OnButtonOpenJackpotTaped"));
		Assert.Contains("panels: UIPowerUps, UIDailyBoosterWheel", run.Do("tap UIJackpot OnExitButton", "tap DailyBoosterWheel OnButtonOpenTaped"));
		Assert.Contains("panels: UIPowerUps, UIUpToTheSky", run.Do("tap UIDailyBoosterWheel OnCloseButtonTaped", "tap UpToTheSky OnButtonOpenTaped"));
	}

	/// <summary>
	/// Quest 8 asks for 3000 points and starts at 2000. One win pushes it over, and the progress
	/// shows capped at 3000/3000.
	/// </summary>
	[Fact]
	public void TimedQuestCountsEarnedPointsPaysOnClaimAndIsDismissed()
	{
		using GameRun run = new GameRun(null, Save(10, "current_quest_index", "8", "current_quest_progress8", "2000"));
		run.Do(Win);
		run.Do("tap UIPassedFirst OnCloseButtonTaped", "wait 4", "tap WinPoints OnButtonOKTaped", "wait 3", "tap UIGameEnd OnButtonNextTaped", "wait 2", "tap UIBigAd OnCloseButtonTaped");
		Assert.True(int.Parse(run.Pref("current_quest_progress8")) > 2000);
		string shown = run.Do("tap ItemQuestMap OnButtonTaped");
		Assert.Contains("UIQuest/QuestItem/TextGoal: Earn 3000 points", shown);
		Assert.Contains("UIQuest/QuestItem/Slider/Progress: 3000/3000", shown);
		// Claiming pays 20 gems (100 + 20 = 120) and moves on to quest 9.
		shown = run.Do("tap QuestItem OnButtonClaimTaped");
		Assert.Contains("UISuccessful/textBottom: 20 gems", shown);
		Assert.Contains("TopGemsItem/text: 120", shown);
		Assert.Equal("9", run.Pref("current_quest_index"));
		Assert.Contains("UIQuest/QuestItem/Slider/Progress: 0/", shown);
		// Dismissing moves to quest 10 without paying anything.
		run.Do("wait 2", "tap QuestItem OnButtonDismissTaped");
		Assert.Equal("10", run.Pref("current_quest_index"));
		Assert.Equal("120", run.Pref("gems_count"));
	}

	/// <summary>
	/// Both counters start full. Collecting the 10-level chest resets PassLevels10 to 0 but shows
	/// no reward until the chest is opened. The chest then pays 40 gems (100 + 40 = 140), a
	/// Turnover and a Wild.
	/// </summary>
	[Fact]
	public void ChestsForPassingThreeAndTenLevelsOpenAndPay()
	{
		using GameRun run = new GameRun(null, Save(12, "PassLevels3", "3", "PassLevels10", "10"));
		string shown = run.Do("tap ItemQuestMap OnButtonTaped");
		Assert.Contains("QuestPassLevels3/textProgrees: 3/3", shown);
		Assert.Contains("QuestPassLevels10/textProgrees: 10/10", shown);
		Assert.DoesNotContain("Count: +40", run.Do("tap QuestPassLevels10 OnButtonCollectTaped"));
		Assert.Equal("0", run.Pref("PassLevels10"));
		shown = run.Do("wait 2", "tap UIChestOpen OnButtonOpenTaped", "wait 3", "tap UIChestOpen OnButtonClaimTaped", "wait 2");
		Assert.Contains("UIChestOpen/Card0/Count: +40", shown);
		Assert.Contains("TopGemsItem/text: 140", shown);
		Assert.Equal("1", run.Pref("booster_count_Turnover"));
		Assert.Equal("1", run.Pref("booster_count_Wild"));
		Assert.Contains("panels: UIQuest, UIGemsTreasueBox", run.Do("tap QuestPassLevels3 OnButtonCollect3LevelsTaped"));
		Assert.Equal("0", run.Pref("PassLevels3"));
	}

	/// <summary>
	/// At level 10 the next level chest targets level 20. Its cards pay 30 gems, one Wild and 30
	/// gems, so the counter shows 100 + 30 + 30 = 160.
	/// </summary>
	[Fact]
	public void LevelChestOpensAndPaysItsThreeRewards()
	{
		using GameRun run = new GameRun(null, Save(10));
		run.Do("tap PlayCurrentItem OnButtonPlayTaped", "tap UIPlay OnCloseButtonTaped");
		Assert.Contains("LevelChestItem/textTargetLevel: Level 20", run.Do("tap MapUIController OnButtonMapTaped"));
		string shown = run.Do("tap LevelChestItem OnButtonChestOpenTaped", "wait 2", "tap UIChestOpen OnButtonOpenTaped", "wait 3");
		Assert.Contains("UIChestOpen/Card0/Count: +30", shown);
		Assert.Contains("UIChestOpen/Card1/Count: +1", shown);
		Assert.Contains("UIChestOpen/Card2/Count: +30", shown);
		Assert.Equal("1", run.Pref("level_chest_opened_1"));
		Assert.Contains("ViewMap/TopGemsItem/text: 160", run.Do("tap UIChestOpen OnButtonClaimTaped", "wait 2"));
		Assert.Equal("1", run.Pref("booster_count_Wild"));
	}

	[Fact]
	public void GemChestOpensOneAndOneMoreForAVideo()
	{
		using GameRun run = new GameRun(null, Save(12, "PassLevels3", "3"));
		run.Do("tap ItemQuestMap OnButtonTaped", "tap QuestPassLevels3 OnButtonCollect3LevelsTaped");
		// Reads the gem amount from the text after "GemsToAdd/Count: +" up to the line end. The
		// parse throws if that text is missing.
		int gems = 100 + int.Parse(run.Do("tap UIGemsTreasueBox OnButtonChestOpenTaped 0").Split("GemsToAdd/Count: +")[1].Split('\n')[0]);
		// A second chest tapped before the first has paid waits for a video too.
		run.Do("tap UIGemsTreasueBox OnButtonChestOpenTaped 1", "wait 3");
		Assert.Equal(gems.ToString(), run.Pref("gems_count"));
		// After the video, the second chest pays at least 8 gems.
		run.Do("tap UIGemsTreasueBox OnButtonOpenMoreTaped", "wait 1", "tap UIGemsTreasueBox OnButtonChestOpenTaped 1", "wait 3");
		Assert.True(int.Parse(run.Pref("gems_count")) >= gems + 8);
	}

	/// <summary>
	/// An up_to_the_sky_start of "0" starts a 72-hour event, shown as 71:59:.. left. One win counts
	/// for both this event and the weekly race.
	/// </summary>
	[Fact]
	public void UpToTheSkyCountsWinsWhileItRunsAndTheWeeklyRaceCountsNewLevels()
	{
		using GameRun run = new GameRun(null, Save(20, "up_to_the_sky_start", "0"));
		Assert.Contains("UIUpToTheSky/textLeftTime: 71:59:", run.Output);
		run.Do("tap UIUpToTheSky OnCloseButtonTaped");
		run.Do(Win);
		Assert.Equal("1", run.Pref("up_to_the_sky_wins"));
		Assert.Equal("1", run.Pref("weekly_race_levels"));
		Assert.Contains("panels: UIWeeklyRace", run.Do("tap UIPassedFirst OnCloseButtonTaped"));
	}

	[Fact]
	public void SecondClaimOnTheSameDayPaysNothing()
	{
		using GameRun run = new GameRun(null, Save(11, "daily_login_time", "0"));
		// "panels: " with nothing after it means no panel is left open.
		Assert.Contains("panels: \n", run.Do("wait 1", "tap UIDailyLogin CollectBonus", "tap UIDailyLogin OnCloseButtonTaped"));
		run.Do("tap PowerUpsItem OnButtonRowerUpsTaped");
		string shown = run.Do("tap UIPowerUps OpenDailyLoginPanel", "wait 1");
		Assert.Contains("UIDailyLogin/daysText0: Today", shown);
		// The day still shows as Today but with no gift and no collect button, so the Turnover
		// count stays at 1.
		Assert.DoesNotContain("Gift(Clone)", shown);
		Assert.Contains("! no button CollectBonus on UIDailyLogin", run.Do("tap UIDailyLogin CollectBonus"));
		Assert.Equal("1", run.Pref("booster_count_Turnover"));
	}
}
