/*
 * Drives the game's gem, coin, booster, pack, piggy-bank and inventory flows through GameRun
 * commands, then checks the screen text they print and the values saved to playerprefs.txt. Each
 * test starts either on a bare save or through Run, which seeds prefs before the host starts. The
 * store taps here only add Android log entries. Credit arrives when Paid calls SystemNotify, as
 * the Android side would. Assertions use the text of the Do call just made, while run.Output
 * gathers everything since startup.
 */
using System;
using System.Collections.Generic;
using Xunit;

public class EconomyTests
{
	// A save past the first run, with today's login reward taken so that no daily pop-up covers the farm.
	static GameRun Run(params string[] keyValues)
	{
		// The has_run count and a daily_login_time of today's midnight mark the save as past its
		// first run, with today's reward taken. GameRun types a value as int only if int.TryParse
		// accepts it, so the tick count, far beyond int range, is written as a string.
		Dictionary<string, string> prefs = new Dictionary<string, string> { { "has_run", "1200" }, { "daily_login_day", "1" }, { "daily_login_time", DateTime.Now.Date.Ticks.ToString() } };
		// keyValues is read as key, value pairs, so an odd count makes keyValues[i + 1] throw; the
		// indexer lets a pair replace a default above.
		for (int i = 0; i < keyValues.Length; i += 2)
		{
			prefs[keyValues[i]] = keyValues[i + 1];
		}
		// With a null save, GameRun makes a fresh temp folder and writes these prefs before the
		// host loads them.
		return new GameRun(null, prefs);
	}

	// What the Android side would report once a purchase is paid.
	static void Paid(GameRun run, int item)
	{
		// Invokes NotifyItemBought on the SystemNotify singleton by reflection, with no store tap
		// needed first.
		run.AndroidSays("NotifyItemBought", item.ToString());
	}

	/// <summary>
	/// Joined so that Assert.Contains matches a substring of any entry, where List.Contains on
	/// run.Log needs a whole entry.
	/// </summary>
	static string AndroidLog(GameRun run) => string.Join("\n", run.Log);

	[Fact]
	public void GemCounterFollowsASpendAndASpendTheWalletCannotCoverOpensTheStore()
	{
		using GameRun run = Run("gems_count", "60", "open_level_count", "10");
		Assert.Contains("TopGemsItem/text: 60", run.Output);
		Assert.Contains("TotalPointsItem/text: 0", run.Output);
		run.Do("tap PlayCurrentItem OnButtonPlayTaped");
		// The Turnover booster costs 50 gems (60 → 10), and the 10 left can't pay for Add3Cards,
		// so that tap opens UIStore over UIPlay and spends nothing.
		Assert.Contains("TopGemsItem/text: 10", run.Do("tap BoosterTurnover OnButtonBoosterTyped"));
		Assert.Contains("panels: UIPlay, UIStore\n", run.Do("tap BoosterAdd3Cards OnButtonBoosterTyped"));
		Assert.Equal("10", run.Pref("gems_count"));
		Assert.Equal("1", run.Pref("booster_count_Turnover"));
		// Pref returns null when no line holds the key, so no Add3Cards count was ever saved.
		Assert.Null(run.Pref("booster_count_Add3Cards"));
	}

	[Fact]
	public void StorePurchasesGoToTheAndroidSideAndItsAnswerCreditsNothing()
	{
		using GameRun run = new GameRun();
		run.Do("tap TopGemsItem OnButtonTaped", "tap UIStore OnButtonMoreTaped", "tap UIStore OnButtonBuyTaped 1", "tap UIStore OnButtonBuyTaped 9");
		// No answer from the Android side, so after the wait the store is still the only panel and
		// the bare save's 100 gems and 3 Undo are unchanged.
		string shown = run.Do("wait 5");
		Assert.Contains("panels: UIStore\n", shown);
		Assert.Contains("saveParam(51)", AndroidLog(run));
		Assert.Contains("saveParam(59)", AndroidLog(run));
		Assert.Equal("100", run.Pref("gems_count"));
		Assert.Equal("3", run.Pref("booster_count_Undo"));
	}

	[Fact]
	public void APaidGemPackAndBundleCreditAndOpenPurchaseSuccessful()
	{
		using GameRun run = new GameRun();
		run.Do("tap TopGemsItem OnButtonTaped");
		// Item 2 adds 500 gems (100 → 600) and opens UIPurchaseSuccessful over the store.
		Paid(run, 2);
		string shown = run.Do("wait 1");
		Assert.Contains("panels: UIStore, UIPurchaseSuccessful\n", shown);
		Assert.Contains("TopGemsItem/text: 600", shown);
		run.Do("tap UIPurchaseSuccessful OnCloseButtonTaped");
		// Item 8 adds 1000 gems (600 → 1600), 2 Wild and 2 Undo on top of the starting 3.
		Paid(run, 8);
		Assert.Contains("TopGemsItem/text: 1600", run.Do("wait 1"));
		Assert.Equal("2", run.Pref("booster_count_Wild"));
		Assert.Equal("5", run.Pref("booster_count_Undo"));
	}

	[Fact]
	public void CoinsAreBoughtWithGems()
	{
		using GameRun run = Run("gems_count", "600");
		run.Do("tap TopCoinsItem OnButtonCoinsTaped");
		// Coin pack 1 costs 500 gems (600 → 100) and saves 10000 as gold_count.
		string shown = run.Do("tap UIStore OnButtonBuyCoinsTaped 1");
		Assert.Contains("panels: UIStore, UISuccessful\n", shown);
		Assert.Contains("UISuccessful/textBottom: You have got 10000 Coins", shown);
		Assert.Contains("TopGemsItem/text: 100", shown);
		Assert.Contains("TopCoinsItem/textCoins: 10000", shown);
		Assert.Equal("10000", run.Pref("gold_count"));
	}

	[Fact]
	public void BuyingCoinsWithTooFewGemsSpendsNothing()
	{
		using GameRun run = new GameRun();
		run.Do("tap TopCoinsItem OnButtonCoinsTaped");
		// Pack 0 costs more than the bare save's 100 gems, so a tip shows, the gem counter isn't
		// redrawn and both saved counts stay as they were.
		string shown = run.Do("tap UIStore OnButtonBuyCoinsTaped 0");
		Assert.Contains("UITips/textContent: Not enough Gems", shown);
		Assert.DoesNotContain("TopGemsItem", shown);
		Assert.Equal("100", run.Pref("gems_count"));
		Assert.Equal("0", run.Pref("gold_count"));
	}

	[Fact]
	public void BoosterStoreSellsThreeOrTenBoostersForGems()
	{
		using GameRun run = Run("gems_count", "1000");
		Assert.Contains("UIBoosterStore/textDescriptions4: 10 Fireworks", run.Do("tap MapUIController OnButtonStoreTaped"));
		// Offer 0 gives 3 Wild for 250 gems (1000 → 750).
		string shown = run.Do("tap UIBoosterStore OnButtonBuyTaped 0");
		Assert.Contains("UISuccessful/textBottom: 3 Wild Card", shown);
		Assert.Contains("TopGemsItem/text: 750", shown);
		// Offer 5 gives 10 Undo for 400 gems (750 → 350).
		shown = run.Do("wait 2", "tap UIBoosterStore OnButtonBuyTaped 5");
		Assert.Contains("UISuccessful/textBottom: 10 Undo", shown);
		Assert.Contains("TopGemsItem/text: 350", shown);
		Assert.Equal("3", run.Pref("booster_count_Wild"));
		Assert.Equal("10", run.Pref("booster_count_Undo"));
	}

	[Fact]
	public void FarmMultipliersFirstFreeThenForGemsStartWithCountdownAndCashPackPaysTheFarm()
	{
		using GameRun run = Run("gems_count", "200", "open_level_count", "7", "farm_land_opened_00_0_0", "1", "booster_count_10_4", "1");
		run.Do("tap WareHouseBoosters OnButtonBoosterTaped");
		// The first multiplier buy is free, so it adds one 2x1h to the inventory and leaves the
		// gems at 200.
		string shown = run.Do("tap UIBooster OnButtonBoosterBuyTaped 0");
		Assert.Contains("UIBooster/Inventory/2x1h/Text: 1", shown);
		Assert.DoesNotContain("TopGemsItem", shown);
		shown = run.Do("wait 2", "tap UIBooster OnButtonUseTaped 1");
		Assert.Contains("UIBooster/Total/Row/Text: x2", shown);
		Assert.Contains("ActiveBoosterItem/textTime: 1h", shown);
		Assert.Contains("WareHouseBoosters/textTotalTimes: x2", shown);
		// Buy 3 costs 60 gems (200 → 140).
		Assert.Contains("TopGemsItem/text: 140", run.Do("tap UIBooster OnButtonBoosterBuyTaped 3"));
		Assert.Contains("WareHouseBoosters/textTotalTimes: x12", run.Do("wait 2", "tap UIBooster OnButtonUseTaped 22"));
		// Buy 6 costs 100 gems (140 → 40) and adds a Cash1d pack.
		Assert.Contains("UIBooster/Inventory/Cash1d/Text: 1", run.Do("tap UIBooster OnButtonBoosterBuyTaped 6"));
		Assert.Contains("ItemSeed/textCount: 346K", run.Do("wait 2", "tap UIBooster OnButtonUseTaped 101"));
		// The half-hour pack pays half an hour of the ten-fold output.
		Assert.Contains("ItemSeed/textCount: 353K", run.Do("tap UIBooster OnButtonUseTaped 103"));
		// Only the paid buys moved gems: 200 − 60 − 100 = 40.
		Assert.Equal("40", run.Pref("gems_count"));
		Assert.Equal("1", run.Pref("use_free_boost"));
	}

	[Fact]
	public void BeePackOpensByItsTriggerForTwentyMinutesAndOnlyAPaidPurchaseCredits()
	{
		using GameRun run = Run("gems_count", "5", "open_level_count", "10", "start_times", "1");
		Assert.Contains("panels: UIAllPacks\n", run.Output);
		// The prefix matches anything from 19:50 to 19:59 of the twenty minutes, since starting up
		// takes some seconds.
		Assert.Contains("UIAllPacks/Pack0/textLeftTime: 00:19:5", run.Output);
		Assert.Contains("AllPacksItem/textLeftTime: 00:19:5", run.Output);
		run.Do("tap UIAllPacks/Pack0 OnButtonBuyTaped 0", "wait 2");
		Assert.Contains("saveParam(63)", AndroidLog(run));
		Assert.Equal("5", run.Pref("gems_count"));
		// Reporting item 13 as paid adds 1000 gems (5 → 1005).
		Paid(run, 13);
		Assert.Contains("UISuccessful/textBottom: Big bee pack", run.Do("wait 1"));
		Assert.Equal("1005", run.Pref("gems_count"));
	}

	[Fact]
	public void WonStarsFillThePiggyBankWhichOpensPastItsMarkAndStaysUnpaid()
	{
		using GameRun run = Run("gems_count", "5", "open_level_count", "8", "piggy_gems", "230");
		run.Do("tap PiggyItem OnButtonPiggyTaped");
		// At 230 the bank is below its mark, so collecting is blocked and no saveParam(62) is
		// sent.
		Assert.Contains("! the button OnButtonCollectTaped on UIPiggyBank is not interactable", run.Do("tap UIPiggyBank OnButtonCollectTaped"));
		Assert.DoesNotContain("saveParam(62)", AndroidLog(run));
		run.Do("tap UIPiggyBank OnCloseButtonTaped", "wait 1", "tap PlayCurrentItem OnButtonPlayTaped", "tap UIPlay OnButtonPlayTaped", "wait 2",
			"key B", "wait 5", "tap UIPassedFirst OnCloseButtonTaped", "tap UIBoosterUnlock OnCloseButtonTaped");
		string shown = run.Do("wait 3");
		Assert.Contains("panels: UIGameEnd, UIPiggyBank\n", shown);
		// The won level adds 30 (230 → 260), which passes the mark, so UIPiggyBank opens over
		// UIGameEnd.
		Assert.Contains("UIPiggyBank/textGemsCount: 260", shown);
		// Collecting now sends saveParam(62) but credits nothing, since no payment is reported.
		run.Do("tap UIPiggyBank OnButtonCollectTaped", "wait 2");
		Assert.Contains("saveParam(62)", AndroidLog(run));
		Assert.Equal("300", run.Pref("piggy_gems"));
		Assert.Equal("5", run.Pref("gems_count"));
	}

	[Fact]
	public void InventoryShowsBoostersAndClearsTheNewBadge()
	{
		using GameRun run = Run("booster_count_Wild", "3", "booster_new_add_Wild", "1");
		Assert.Contains("InventoryItem/Tips: New", run.Output);
		Assert.Contains("UIInventory/BoosterWild/textCountOrTime: 3", run.Do("tap InventoryItem OnButtonInventoryTaped"));
		// Closing the inventory saves the badge flag as 0, so a fresh show no longer lists the
		// tip.
		run.Do("tap UIInventory OnCloseButtonTaped");
		Assert.DoesNotContain("InventoryItem/Tips", run.Do("show"));
		Assert.Equal("0", run.Pref("booster_new_add_Wild"));
	}
}
