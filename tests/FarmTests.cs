/*
 * Drives the farm screen through GameRun with text commands (tap, drag, key, wait) and checks two
 * things: the screen text a command produced, and the values the game wrote to its save file. Each
 * test starts either on a fresh save or on one built by Save, and disposing the run deletes its
 * save folder. Run.Output holds what the start showed plus every later command's output, while
 * each Do call returns only what its own commands added.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Xunit;

public class FarmTests
{
	/// <summary>
	/// Screen path of the first plot's farmland object, prefixed to child paths such as
	/// Content/Speed so asserts match the full names the screen prints.
	/// </summary>
	const string Plot1 = "BottomViews/ViewMapFarm/FarmLandItems/P1/FarmLand/";

	// A save past the first two tutorial steps, with the first plot open.
	static Dictionary<string, string> Save(params string[] more)
	{
		// GameRun tags each value as int when it parses as one, else as string, so "100.5" is
		// saved as a string and "1200" as an int.
		Dictionary<string, string> p = new Dictionary<string, string>
		{
			{ "has_run", "1200" }, { "cash_count", "100.5" }, { "guide_first_open", "1" }, { "guide_play_first_game", "1" },
			{ "farm_land_opened_00_0_0", "1" }, { "farm_land_unlock_count0_0_0", "2" }, { "open_level_count", "2" }
		};
		// Arguments are key, value pairs and later pairs replace the defaults; for example,
		// Save("cash_count", "600.5") overrides 100.5. An odd count would throw on more[i + 1].
		for (int i = 0; i < more.Length; i += 2)
		{
			p[more[i]] = more[i + 1];
		}
		return p;
	}

	[Fact]
	public void TutorialLeadsFromTheFirstPlotToTheFirstGame()
	{
		using GameRun run = new GameRun();
		// With no prefs the run starts on an empty save, so the very first guide text is already
		// in the start output.
		Assert.Contains("FarmGuide/textContent: Welcome to Idle farm. Now you can open your first farmland.", run.Output);
		Assert.Contains("FarmGuide/textContent: Good work! your farm is growing. Now take a rest, and play a game!", run.Do("tap P1/FarmLand OnButtonOpenTaped"));
		Assert.Equal("1", run.Pref("guide_first_open"));
		// Pref returns null for a key the save file never got, so the second guide step is still
		// pending here.
		Assert.Null(run.Pref("guide_play_first_game"));
		Assert.Contains("view: ViewSolitaireMatch", run.Do("tap PlayCurrentItem OnButtonPlayTaped"));
		Assert.Equal("1", run.Pref("guide_play_first_game"));
	}

	[Fact]
	public void PlotOpensForPicksAndCashElseTipsSayWhatIsMissing()
	{
		using GameRun run = new GameRun(null, Save("cash_count", "600.5", "pick_count", "5"));
		// Starting with 600.5 cash and 5 picks, opening P2 leaves 3 picks and 100.5 cash (500
		// spent), and P3 then shows its 10K price.
		string shown = run.Do("tap P2/FarmLand OnButtonOpenTaped");
		Assert.Contains("PickItem/textCount: 3", shown);
		Assert.Contains("P3/FarmLand/UnLocked/Seeds: 10K", shown);
		// P2's opened flag, following the same key pattern as P1's farm_land_opened_00_0_0 in
		// Save.
		Assert.Equal("1", run.Pref("farm_land_opened_10_0_0"));
		Assert.Equal("100.5", run.Pref("cash_count"));
		// The 100.5 left is below P3's 10K, so only the tip shows and neither the plot flag nor
		// the pick count changes.
		Assert.Contains("UITips/textContent: Not enough gold coins", run.Do("tap P3/FarmLand OnButtonOpenTaped"));
		Assert.Null(run.Pref("farm_land_opened_20_0_0"));
		Assert.Equal("3", run.Pref("pick_count"));
	}

	[Fact]
	public void OpenedPlotGrowsSeedsOnItsTimerAndShowsTheIncome()
	{
		using GameRun run = new GameRun();
		string shown = run.Do("tap P1/FarmLand OnButtonOpenTaped");
		// The opened plot shows speed 4 and the farm income 0.4/s; after four seconds of waiting
		// the plot holds 4, which is also saved.
		Assert.Contains(Plot1 + "Content/Speed: 4", shown);
		Assert.Contains("IdleCash/text: 0.4/s", shown);
		Assert.Contains("ItemSeed/textCount: 0", shown);
		Assert.Contains(Plot1 + "Content/Total: 4", run.Do("wait 4"));
		Assert.Equal("4", run.Pref("store_cash_saved0_0_0_0"));
	}

	[Fact]
	public void SickleHarvestIntoCashFinishesItsTutorialStepAndFreesPlay()
	{
		using GameRun run = new GameRun(null, Save("guide_use_sickle_ready", "1", "sickle_count", "1", "store_cash_saved0_0_0_0", "12.5"));
		Assert.Contains("FarmGuide/textContent: Great work! you have got a sickle, Use it to harvest!", run.Output);
		// While that guide step is open, Play does not bring up UIPlay.
		Assert.DoesNotContain("UIPlay", run.Do("tap PlayCurrentItem OnButtonPlayTaped"));
		// Escape opens UISetting over the farm, so a drag onto the plot is blocked and the sickle
		// count stays 1.
		Assert.Contains("! Sickle is under UISetting", run.Do("key Escape", "drag Sickle P1/FarmLand"));
		Assert.Equal("1", run.Pref("sickle_count"));
		string shown = run.Do("tap UISetting OnCloseButtonTaped", "drag Sickle P1/FarmLand", "wait 1");
		Assert.Contains(Plot1 + "Content/Total: 0", shown);
		Assert.Contains("FarmGuide/textContent: Wow! there are shovels, use them to upgrade your farmland!", shown);
		// Starting cash 100.5 plus the 12.5 harvested is 113, so anything above 112 shows the
		// harvest was paid. The save holds a decimal string, hence the invariant-culture parse.
		Assert.True(float.Parse(run.Pref("cash_count"), CultureInfo.InvariantCulture) > 112);
		Assert.Equal("0", run.Pref("sickle_count"));
		Assert.Equal("1", run.Pref("guide_use_sickle"));
		Assert.Contains("panels: UIPlay", run.Do("tap PlayCurrentItem OnButtonPlayTaped"));
	}

	[Fact]
	public void FreshFarmIsOpenedHarvestedAndUpgradedWithTheShovel()
	{
		using GameRun run = new GameRun();
		// On an empty save, ten seconds of growth harvested by the sickle gives exactly 10 cash.
		run.Do("tap P1/FarmLand OnButtonOpenTaped", "wait 10", "drag Sickle P1/FarmLand", "wait 1");
		Assert.Equal("10", run.Pref("cash_count"));
		string shown = run.Do("tap ShovelItem OnButtonTaped");
		Assert.Contains(Plot1 + "Upgrade/Panel/Level: 1", shown);
		Assert.Contains(Plot1 + "Upgrade/Panel/Seeds: 5", shown);
		Assert.Equal("1", run.Pref("guide_use_shovel"));
		// The upgrade spends the 5 seeds shown (cash 10 to 5) and the only shovel, and saves level
		// 1 for the plot.
		shown = run.Do("tap P1/FarmLand OnButtonUpgradeTaped");
		Assert.Contains(Plot1 + "Upgrade/Panel/Level: 2", shown);
		Assert.Contains("ShovelItem/textCount: 0", shown);
		Assert.Equal("1", run.Pref("store_level_0_0_0_0"));
		Assert.Equal("5", run.Pref("cash_count"));
		// Each tap on UpgradeTimes moves to the next step size: 10x, which needs 10 shovels, and
		// then Max.
		shown = run.Do("tap UpgradeTimes OnButtonTaped");
		Assert.Contains("UpgradeTimes/textSteps: 10x", shown);
		Assert.Contains(Plot1 + "Upgrade/Panel/Shovels: 10", shown);
		Assert.Contains("UpgradeTimes/textSteps: Max", run.Do("tap UpgradeTimes OnButtonTaped"));
	}

	[Fact]
	public void UpgradeWithoutAShovelSpendsNothing()
	{
		using GameRun run = new GameRun(null, Save("shovel_count", "0"));
		// Closes the UIPlay panel the start opens, so the shovel item can be tapped.
		run.Do("tap UIPlay OnCloseButtonTaped", "tap ShovelItem OnButtonTaped");
		// With no shovels the upgrade opens the out-of-tools panel; cash and shovels keep their
		// values and no level key is written.
		Assert.Contains("UIOutOfTools/textTitle: Out of shovel", run.Do("tap P1/FarmLand OnButtonUpgradeTaped"));
		Assert.Equal("100.5", run.Pref("cash_count"));
		Assert.Equal("0", run.Pref("shovel_count"));
		Assert.Null(run.Pref("store_level_0_0_0_0"));
	}

	[Fact]
	public void OutOfPicksPlayLeadsToALevel()
	{
		using GameRun run = new GameRun();
		// After the first plot an empty save has no picks, so P2 opens the out-of-pick panel,
		// whose play button leads to a match while P2 stays closed.
		run.Do("tap P1/FarmLand OnButtonOpenTaped");
		Assert.Contains("UIOutOfTools/textTitle: Out of pick", run.Do("tap P2/FarmLand OnButtonOpenTaped"));
		Assert.Contains("view: ViewSolitaireMatch", run.Do("tap UIOutOfTools OnButtonPlayTaped"));
		Assert.Null(run.Pref("farm_land_opened_10_0_0"));
	}

	[Fact]
	public void SeedsGrownWhileAwayAreShownAndDoubledByAVideo()
	{
		// Last save time as DateTime ticks, 3601.5 seconds back, so the idle time reads 1h. Cash
		// ends at 36.8205K, which is 100.5 plus twice 18360, the seeds shown rounded as 18.4K.
		string away = DateTime.Now.AddSeconds(-3601.5).Ticks.ToString();
		using GameRun run = new GameRun(null, Save("farmland_last_save_time0_0_0", away, "farm_land_opened_10_0_0", "1", "farm_land_unlock_count0_0_0", "3"));
		Assert.Contains("panels: UIIdleSeeds", run.Output);
		Assert.Contains("P2/FarmLand/Content/Speed: 200", run.Output);
		Assert.Contains("UIIdleSeeds/textSeeds: 18.4K", run.Output);
		Assert.Contains("UIIdleSeeds/textTime: 1h ", run.Output);
		// Tap only reaches button handlers, and VideoFinished is not one of them.
		Assert.Contains("! no button VideoFinished on UIIdleSeeds", run.Do("tap UIIdleSeeds VideoFinished"));
		run.Do("tap UIIdleSeeds OnButtonWatchTaped", "wait 1");
		Assert.Equal("36.8205K", run.Pref("cash_count"));
	}

	[Fact]
	public void RainVideoDoublesTheFarmOutputWithACountdown()
	{
		using GameRun run = new GameRun(null, Save("open_level_count", "7", "guide_use_sickle", "1", "guide_use_shovel", "1", "daily_login_day", "1", "daily_login_time", DateTime.Now.Date.Ticks.ToString()));
		// Level count 7, finished guides and today's login reward let the rain item open its panel
		// directly.
		Assert.Contains("UIMakeItRain/textTitle: Make it rain!", run.Do("tap RainItem OnButtonTaped"));
		// Two seconds after the video the four-hour countdown reads 3h 59m, and income doubles
		// from 0.4/s to 0.8/s.
		string shown = run.Do("tap UIMakeItRain OnButtonWatchTaped", "wait 2");
		Assert.Contains("UIMakeItRain/textTitle: It's raining!", shown);
		Assert.Contains("RainItem/textTime: 3h 59m", shown);
		Assert.Contains("WareHouseBoosters/textTotalTimes: x2", shown);
		Assert.Contains("IdleCash/text: 0.8/s", shown);
		Assert.NotNull(run.Pref("rain_double_end_time"));
	}

	[Fact]
	public void ShelvesGrowTheirFlowersAndAnimalsWithThePointsWon()
	{
		using (GameRun run = new GameRun(null, Save("shelf_exp", "1000")))
		{
			// With 1000 shelf points nothing is growing yet, so no progress bar is on screen.
			Assert.DoesNotContain("/Per:", run.Output);
			Assert.Contains("Shelf1/Flower/FlowerItem1/Slider/Per: 0%", run.Do("tap UIPlay OnCloseButtonTaped", "tap Shelf1/Flower/FlowerItem1 OnButtonDoneTaped", "wait 1"));
			Assert.Equal("1", run.Pref("shelf_item_level"));
			Assert.Equal("0", run.Pref("shelf_exp"));
		}
		using (GameRun run = new GameRun(null, Save("shelf_index", "1", "shelf_exp", "4000")))
		{
			// With shelf_index 1 the second shelf is shown, and finishing its first item moves
			// shelf_item_index to 1 with the next item's bar at 0%.
			Assert.Contains("Shelf2/Animal4/ShelfItem2/Slider/Per: 0%", run.Do("tap UIPlay OnCloseButtonTaped", "tap Shelf2/Animal4/ShelfItem1 OnButtonDoneTaped", "wait 1"));
			Assert.Equal("1", run.Pref("shelf_item_index"));
			// Screen renders the current screen afresh, so exactly one bar means only the new item
			// is growing.
			Assert.Single(run.Screen().Split('\n'), l => l.Contains("/Per:"));
		}
	}
}
