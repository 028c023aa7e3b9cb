/*
 * Drives the level map, the chain of panels after a won match, the win rewards and the lives panel
 * through GameRun, checking the "panels:" and "view:" lines and the saved prefs. Run builds a save
 * with the common progress keys, and WinLevel9 plays a three-star win of level 9 up to the end
 * screen. Win starts and wins the current level. Shown and WinPoints read numbers back from the
 * run's accumulated output. Many tests close one panel and assert that the next in the chain
 * opened.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

public class MapTests
{
	// A save past the first run with the farm guides done and today's login reward taken.
	static GameRun Run(params string[] keyValues)
	{
		// Times are saved as DateTime ticks strings; these do not parse as int, so GameRun writes
		// them with the string type.
		Dictionary<string, string> prefs = new Dictionary<string, string> { { "has_run", "1200" }, { "has_show_story", "1" }, { "version", "5" },
			{ "daily_login_day", "1" }, { "daily_login_time", DateTime.Now.Date.Ticks.ToString() }, { "guide_first_open", "1" }, { "guide_play_first_game", "1" },
			{ "guide_use_sickle", "1" }, { "use_free_boost", "1" }, { "guide_make_it_rain", "1" }, { "up_to_the_sky_start", DateTime.Now.AddDays(-4).Ticks.ToString() } };
		// Pairs from the caller replace these defaults; an odd count would throw on keyValues[i +
		// 1].
		for (int i = 0; i < keyValues.Length; i += 2)
		{
			prefs[keyValues[i]] = keyValues[i + 1];
		}
		return new GameRun(null, prefs);
	}

	// Level 9 won with three stars (the match's B key), the chain closed and the points handed to the shelf.
	static GameRun WinLevel9(params string[] keyValues)
	{
		// Pre-set flags mark level 8's stars as collected, the rating prompt for 9 as shown and
		// three boosters as already announced, so the win chain skips those panels.
		List<string> prefs = new List<string> { "open_level_count", "9", "rate_has_popup9", "1", "level_star_collected_8", "1", "booster_showed_Turnover", "1",
			"booster_showed_Add3Cards", "1", "booster_showed_Wild", "1", "farm_land_opened_00_0_0", "1", "shelf_index", "1" };
		// The caller's pairs come after these, and Run's override loop applies them in order, so
		// they replace any key set here.
		prefs.AddRange(keyValues);
		GameRun run = Run(prefs.ToArray());
		// A three-star win first shows UIPassedFirst; closing it and waiting four seconds reaches
		// the end screen.
		Assert.Contains("panels: UIPassedFirst\n", Win(run));
		Assert.Contains("panels: UIGameEnd\n", run.Do("tap UIPassedFirst OnCloseButtonTaped", "wait 4"));
		return run;
	}

	/// <summary>
	/// Taps Play on the farm item and then on UIPlay, waits three seconds for the match, wins with
	/// B and waits one second for the result.
	/// </summary>
	static string Win(GameRun run) => run.Do("tap PlayCurrentItem OnButtonPlayTaped", "tap UIPlay OnButtonPlayTaped", "wait 3", "key B", "wait 1");

	// The last value a text showed.
	static int Shown(string output, string text)
	{
		// The path is escaped because it contains slashes and may contain other regex characters.
		// The last match is taken so the newest screen counts; if the text never showed, m[m.Count
		// - 1] throws.
		MatchCollection m = Regex.Matches(output, Regex.Escape(text) + ": (\\d+)");
		return int.Parse(m[m.Count - 1].Groups[1].Value);
	}

	/// <summary>
	/// Sum of the three point texts the win screen showed.
	/// </summary>
	static int WinPoints(GameRun run) => Shown(run.Output, "WinPoints/P0/Text") + Shown(run.Output, "WinPoints/P1/Text") + Shown(run.Output, "WinPoints/P2/Text");

	[Fact]
	public void MapChainOpensOnePopUpPerCloseAndEndsWithPlay()
	{
		using GameRun run = Run("open_level_count", "40", "LevelStar39", "2", "up_to_the_sky_start", "0");
		Assert.Contains("panels: UIBoosterReceived\n", run.Output);
		Assert.Contains("panels: UIUpToTheSky\n", run.Do("tap UIBoosterReceived OnCloseButtonTaped"));
		string shown = run.Do("tap UIUpToTheSky OnCloseButtonTaped", "wait 3");
		Assert.Contains("panels: UIPlay\n", shown);
		Assert.Contains("UIPlay/textTitle: Level 40", shown);
		// Level 39's two stars go to the star chest during the chain.
		Assert.Equal("2", run.Pref("star_chest_stars"));
	}

	[Fact]
	public void ADailyWinClosedUnclaimedHandsTheChainOnToPlay()
	{
		// A daily win last recorded yesterday makes today's daily win available.
		DateTime yesterday = DateTime.Now.AddDays(-1);
		using GameRun run = Run("open_level_count", "12", "level_star_collected_11", "1", "booster_showed_Turnover", "1", "booster_showed_Add3Cards", "1",
			"booster_showed_Wild", "1", "shelf_index", "1", "DailyWinTimeYear", yesterday.Year.ToString(), "DailyWinTimeDayofYear", yesterday.DayOfYear.ToString());
		Win(run);
		// Closes the win chain without claiming the daily win, takes the points and presses Next
		// on the end screen.
		run.Do("wait 2", "tap UIPassedFirst OnCloseButtonTaped", "tap UIDailyWinEnd OnCloseButtonTaped", "wait 4", "tap WinPoints OnButtonOKTaped", "wait 4", "tap UIGameEnd OnButtonNextTaped");
		Assert.Contains("panels: UIDailyWin\n", run.Do("wait 2"));
		// Closing the unclaimed daily win hands on to the big ad, and closing that opens Play.
		Assert.Contains("panels: UIBigAd\n", run.Do("tap UIDailyWin OnCloseButtonTaped", "wait 2"));
		Assert.Contains("panels: UIPlay\n", run.Do("tap UIBigAd OnCloseButtonTaped", "wait 4"));
	}

	[Fact]
	public void MapAndFarmButtonsSwitchViewsAndKeepTheChoice()
	{
		using GameRun run = new GameRun();
		// Switching views saves the choice in map_view_type: 1 for the map, 2 for the farm.
		string shown = run.Do("tap MapUIController OnButtonMapTaped");
		Assert.Contains("view: ViewMap\n", shown);
		Assert.Contains("ViewMap/ScrollLevelMap/Scroll/Level1/textLevelNumber: 1", shown);
		Assert.Equal("1", run.Pref("map_view_type"));
		Assert.Contains("view: ViewMapFarm\n", run.Do("tap IdleFarmItem OnButtonOpenFarmTaped"));
		Assert.Equal("2", run.Pref("map_view_type"));
	}

	[Fact]
	public void LevelMapShowsOpenLevelsAndStarsAndALevelOpensPlayOrLives()
	{
		using GameRun run = Run("open_level_count", "3", "LevelStar1", "3", "LevelStar2", "1", "level_star_collected_2", "1", "current_lives", "0",
			"lives_last_used_time", DateTime.Now.Ticks.ToString(), "gems_count", "100");
		string shown = run.Do("tap MapUIController OnButtonMapTaped");
		Assert.Contains("Level3/textLevelNumber: 3", shown);
		// The map shows levels only up to the open count of 3.
		Assert.DoesNotContain("Level4/textLevelNumber", shown);
		// Level 2 has one star, so ImageStar1 exists but has no handler x, while ImageStar2 is not
		// on screen at all.
		Assert.Contains("no button x on", run.Do("tap Level2/Stars/ImageStar1 x"));
		Assert.Contains("no object Level2/Stars/ImageStar2 on the screen", run.Do("tap Level2/Stars/ImageStar2 x"));
		// With zero lives, tapping a level opens UILives instead of Play.
		Assert.Contains("panels: UILives\n", run.Do("tap Level2 OnButtonLevelTaped"));
		run.Do("tap UILives OnButtonBuyRefillTaped", "wait 2");
		shown = run.Do("tap UILives OnCloseButtonTaped");
		Assert.Contains("panels: UIPlay\n", shown);
		Assert.Contains("UIPlay/textTitle: Level 2", shown);
		shown = run.Do("tap UIPlay OnCloseButtonTaped", "tap Level3 OnButtonLevelTaped");
		Assert.Contains("UIPlay/textTitle: Level 3", shown);
	}

	[Fact]
	public void StarsOfTheLastLevelFlyToTheStarChestThenPlayOpens()
	{
		using GameRun run = Run("open_level_count", "2", "LevelStar1", "3");
		Assert.Contains("panels: UIPlay\n", run.Output);
		Assert.Contains("UIPlay/textTitle: Level 2", run.Output);
		Assert.Equal("3", run.Pref("star_chest_stars"));
		Assert.Equal("1", run.Pref("level_star_collected_1"));
	}

	[Fact]
	public void FinishChainShowsBoosterUnlockWeeklyRaceAndDailyWinBeforeTheEndScreen()
	{
		using GameRun run = Run("open_level_count", "19", "level_star_collected_18", "1", "booster_showed_Turnover", "1", "booster_showed_Add3Cards", "1",
			"booster_showed_Wild", "1", "booster_showed_Fireworks", "1");
		// After UIPassedFirst the order is booster unlock, weekly race, daily win end and end
		// screen, one per close.
		Assert.Contains("panels: UIPassedFirst\n", Win(run));
		string shown = run.Do("tap UIPassedFirst OnCloseButtonTaped");
		Assert.Contains("panels: UIBoosterUnlock\n", shown);
		Assert.Contains("UIBoosterUnlock/textName: Add a Joker", shown);
		shown = run.Do("tap UIBoosterUnlock OnCloseButtonTaped");
		Assert.Contains("panels: UIWeeklyRace\n", shown);
		Assert.Contains("UIWeeklyRace/textLevels: 1", shown);
		Assert.Contains("panels: UIDailyWinEnd\n", run.Do("tap UIWeeklyRace OnCloseButtonTaped"));
		Assert.Contains("panels: UIGameEnd\n", run.Do("tap UIDailyWinEnd OnCloseButtonTaped"));
		Assert.Equal("1", run.Pref("booster_showed_AddJoker"));
	}

	[Fact]
	public void WinStarsPayToolsCashExpAndPiggyGemsAndTheShownPoints()
	{
		using GameRun run = WinLevel9();
		Assert.Equal("3", run.Pref("LevelStar9"));
		Assert.Contains("WinPoints/Piggy/Text: 70", run.Output);
		Assert.Equal("70", run.Pref("piggy_gems"));
		Assert.Equal("1", run.Pref("sickle_count"));
		Assert.Equal("5", run.Pref("shovel_count"));
		Assert.Equal("1", run.Pref("pick_count"));
		Assert.Equal("24", run.Pref("user_level_exp"));
		Assert.Equal("360", run.Pref("cash_count"));
		// The saved points equal the sum of the three point texts shown.
		Assert.Equal(WinPoints(run).ToString(), run.Pref("points_count"));
	}

	[Fact]
	public void WinPointsGrowTheFlowerAndThenTheNextLevelOpens()
	{
		using GameRun run = Run();
		run.Do("tap PlayCurrentItem OnButtonPlayTaped", "wait 1", "key B", "tap UIPassedFirst OnCloseButtonTaped", "wait 4");
		int points = WinPoints(run);
		run.Do("tap WinPoints OnButtonOKTaped", "wait 3");
		// After OK, shelf_exp reads 1000 while the points are still being handed over.
		Assert.Equal("1000", run.Pref("shelf_exp"));
		run.Do("tap UIGameEnd/Shelves/createPos/Shelf1/Flower/FlowerItem1 OnButtonDoneTaped", "wait 3");
		Assert.Equal("1", run.Pref("shelf_item_level"));
		// Two growth steps take the flower to level 2 and leave shelf_exp at the win's points less
		// 2000, with points_count at 0; the chain then returns to the farm and Play for level 2.
		string shown = run.Do("tap UIGameEnd/Shelves/createPos/Shelf1/Flower/FlowerItem1 OnButtonDoneTaped", "wait 10");
		Assert.Equal("2", run.Pref("shelf_item_level"));
		Assert.Equal((points - 2000).ToString(), run.Pref("shelf_exp"));
		Assert.Equal("0", run.Pref("points_count"));
		Assert.Contains("view: ViewMapFarm\n", shown);
		Assert.Contains("UIPlay/textTitle: Level 2", shown);
	}

	[Fact]
	public void EndScreenNextGoesToTheFarmAndPlayAndBackToTheChosenMap()
	{
		using (GameRun run = WinLevel9())
		{
			// With no saved map choice, Next returns to the farm view, with the big ad shown
			// before Play for level 10.
			Assert.Contains("view: ViewMapFarm\npanels: UIBigAd\n", run.Do("tap WinPoints OnButtonOKTaped", "wait 4", "tap UIGameEnd OnButtonNextTaped", "wait 4"));
			string shown = run.Do("tap UIBigAd OnCloseButtonTaped", "wait 4");
			Assert.Contains("view: ViewMapFarm\npanels: UIPlay\n", shown);
			Assert.Contains("UIPlay/textTitle: Level 10", shown);
		}
		// map_view_type 1 makes closing the end screen return to the map with no panels open.
		using (GameRun run = WinLevel9("map_view_type", "1"))
		{
			Assert.Contains("view: ViewMap\npanels: \n", run.Do("tap UIGameEnd OnButtonFailedCloseTaped", "wait 4"));
			Assert.Equal("3", run.Pref("star_chest_stars"));
		}
	}

	[Fact]
	public void DoublePointsVideoPaysTheCoinsAndPointsAgain()
	{
		using GameRun run = WinLevel9();
		run.Do("tap WinPoints OnButtonOKTaped", "wait 4");
		Assert.Equal("0", run.Pref("points_count"));
		// The first watch pays again; the button is then not interactable, so a second tap pays
		// nothing.
		run.Do("tap UIGameEnd OnButtonWinDoublePointsTaped", "wait 4");
		Assert.Contains("is not interactable", run.Do("tap UIGameEnd OnButtonWinDoublePointsTaped"));
		// Cash doubles from the 360 the win paid to 720.
		Assert.Equal("720", run.Pref("cash_count"));
		// The doubled points are split between shelf_exp and points_count, so only their sum is
		// checked.
		Assert.Equal(2 * WinPoints(run), int.Parse(run.Pref("shelf_exp")) + int.Parse(run.Pref("points_count")));
	}

	[Fact]
	public void RetryVideoGrantsTheBoosterItShows()
	{
		using GameRun run = Run("open_level_count", "13", "level_star_collected_12", "1", "booster_showed_Turnover", "1", "booster_showed_Add3Cards", "1",
			"booster_showed_Wild", "1", "shelf_index", "1");
		Win(run);
		run.Do("tap UIPassedFirst OnCloseButtonTaped", "tap UIDailyWinEnd OnCloseButtonTaped", "wait 4", "tap WinPoints OnButtonOKTaped", "wait 4");
		// Retry shows the daily win, which is claimed here before the chain moves on.
		run.Do("tap UIGameEnd OnButtonRetryTaped", "wait 1", "tap UIDailyWin OnButtonClaimTaped", "tap UIDailyWin OnCloseButtonTaped");
		Assert.Contains("panels: UIPlay\n", run.Do("wait 2", "tap UIBigAd OnCloseButtonTaped", "wait 4"));
		Assert.Contains("panels: UIRetryBooster\n", run.Do("tap UIPlay OnButtonRetryTaped", "wait 1"));
		Assert.Contains("view: ViewSolitaireMatch\npanels: \n", run.Do("tap UIRetryBooster OnButtonOkTaped", "wait 1"));
		// The retry video grants exactly one of these three boosters, and which one is not fixed,
		// so their counts are summed; keys never saved count as 0.
		int granted = 0;
		foreach (string booster in new[] { "Undo", "Add5Cards", "Shuffle" })
		{
			granted += int.Parse(run.Pref("booster_count_" + booster) ?? "0");
		}
		Assert.Equal(1, granted);
	}

	[Fact]
	public void NewBoosterIsCollectedThenNameInputAndTheEndScreenFollow()
	{
		using GameRun run = Run("open_level_count", "5", "rate_has_popup5", "1", "level_star_collected_4", "1");
		Win(run);
		Assert.Contains("UIBoosterUnlock/textName: Turnover", run.Do("tap UIPassedFirst OnCloseButtonTaped"));
		Assert.Contains("panels: UINameInput\n", run.Do("tap UIBoosterUnlock OnButtonCollectTaped"));
		Assert.Equal("3", run.Pref("booster_count_Turnover"));
		Assert.Contains("panels: UIGameEnd\n", run.Do("tap UINameInput OnCloseButtonTaped"));
	}

	[Fact]
	public void ExpPastALevelOpensLevelUpWhoseClaimPaysASickle()
	{
		using GameRun run = Run("user_level_exp", "50", "current_lives", "2", "lives_last_used_time", DateTime.Now.Ticks.ToString());
		run.Do("tap PlayCurrentItem OnButtonPlayTaped", "wait 1", "key B", "tap UIPassedFirst OnCloseButtonTaped");
		string shown = run.Do("wait 3");
		Assert.Contains("panels: UIGameEnd, UILevelUp\n", shown);
		Assert.Contains("UILevelUp/textNextNewFrameLevel: New Frame at Rank 5", shown);
		// Shows 2 while the saved user_level becomes 1 once claimed.
		Assert.Contains("UIGameEnd/UserAvatar/textLevel: 2", shown);
		Assert.Contains("panels: UIGameEnd\n", run.Do("tap UILevelUp OnButtonClaimTaped"));
		Assert.Equal("1", run.Pref("user_level"));
		// After the claim the save shows two sickles and five lives.
		Assert.Equal("2", run.Pref("sickle_count"));
		Assert.Equal("5", run.Pref("current_lives"));
		// At the last rank the experience stops short of a rank past the table.
		using GameRun top = Run("user_level", "99", "user_level_exp", "705999");
		top.Do("tap PlayCurrentItem OnButtonPlayTaped", "wait 1", "key B", "tap UIPassedFirst OnCloseButtonTaped", "wait 3");
		Assert.Equal("99", top.Pref("user_level"));
		Assert.DoesNotContain("error:", top.Output);
	}

	[Fact]
	public void LivesRefillOnePerHalfHourUpToTheCap()
	{
		// Two lives, last used 3595 seconds ago. The regex accepts any final digit because seconds
		// pass while the run starts.
		using (GameRun run = Run("current_lives", "2", "lives_last_used_time", DateTime.Now.AddSeconds(-3595).Ticks.ToString()))
		{
			Assert.Contains("TopLivesItem/textLivesCount: 4", run.Output);
			Assert.Matches("TopLivesItem/textCountDown: 29:5\\d", run.Output);
		}
		// Four lives and 65 minutes is more than enough to reach the cap of 5. At the cap the
		// countdown reads Full and the last-used time is saved as 0.
		using (GameRun run = Run("current_lives", "4", "lives_last_used_time", DateTime.Now.AddMinutes(-65).Ticks.ToString()))
		{
			Assert.Contains("TopLivesItem/textLivesCount: 5", run.Output);
			Assert.Contains("TopLivesItem/textCountDown: Full", run.Output);
			Assert.Equal("0", run.Pref("lives_last_used_time"));
		}
	}

	[Fact]
	public void LivesPanelGivesBonusVideoRefillMoreLivesAndUnlimitedTime()
	{
		using GameRun run = Run("current_lives", "2", "lives_last_used_time", DateTime.Now.Ticks.ToString(), "reward_lives_coount", "1", "gems_count", "1000");
		run.Do("tap TopLivesItem OnButtonLivesTaped");
		// The bonus adds one life (2 to 3), and the video adds one more (to 4).
		string shown = run.Do("tap UILives OnButtonUseBonusTaped");
		Assert.Contains("panels: UILives, UISuccessful\n", shown);
		Assert.Contains("TopLivesItem/textLivesCount: 3", shown);
		Assert.Contains("TopLivesItem/textLivesCount: 4", run.Do("wait 1.5", "tap UILives OnButtonWatchTaped", "wait 1"));
		// The refill fills the lives and costs 99 gems (1000 to 901); buying max add then raises
		// the cap so six lives show.
		shown = run.Do("wait 1", "tap UILives OnButtonBuyRefillTaped");
		Assert.Contains("TopLivesItem/textCountDown: Full", shown);
		Assert.Contains("TopGemsItem/text: 901", shown);
		Assert.Contains("TopLivesItem/textLivesCount: 6", run.Do("wait 1.5", "tap UILives OnButtonBuyMaxAddTaped"));
		// Across max add and unlimited lives the gems fall from 901 to 403, and unlimited time
		// starts at 24 hours.
		shown = run.Do("wait 1.5", "tap UILives OnButtonBuyUnlimitedTaped");
		Assert.Contains("UILives/textTimeLeft: Unlimited lives end in 23h 59m", shown);
		Assert.Contains("TopGemsItem/text: 403", shown);
		Assert.Equal("6", run.Pref("max_lives"));
		Assert.Equal("0", run.Pref("reward_lives_coount"));
	}

	[Fact]
	public void ARefillWithoutEnoughGemsOpensTheStoreAndSpendsNothing()
	{
		using GameRun run = Run("current_lives", "1", "lives_last_used_time", DateTime.Now.Ticks.ToString(), "gems_count", "50");
		run.Do("tap TopLivesItem OnButtonLivesTaped");
		Assert.Contains("panels: UILives, UIStore\n", run.Do("tap UILives OnButtonBuyRefillTaped"));
		Assert.Equal("50", run.Pref("gems_count"));
		Assert.Equal("1", run.Pref("current_lives"));
	}
}
