/*
 * Drives the card game through scripted taps, clicks, key presses and waits, then checks the
 * screen text that a run prints and the prefs it saves. Level seeds a save from pref pairs, closes
 * pop-ups and enters the newest level's match. Play reads the open table, reserve and pile cards
 * from the screen with regexes and makes one move per turn. Stuck uses Play without the reserve
 * until the out-of-cards panel shows. Each test builds its own GameRun and disposes it with using.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

public class CardGameTests
{
	/// <summary>
	/// Prefix of the match view's objects in screen lines; the asserts add a child path such as
	/// textScore to it.
	/// </summary>
	const string MatchView = "BottomViews/ViewSolitaireMatch/";

	// A save with that many open levels, today's login reward taken (and more prefs), past the map pop-ups, in the match of the newest level.
	static GameRun Level(int open, params string[] more)
	{
		// The login record says day 1 was taken today, as DateTime.Now's date in ticks.
		Dictionary<string, string> p = new Dictionary<string, string> { { "open_level_count", open.ToString() }, { "daily_login_day", "1" },
			{ "daily_login_time", DateTime.Now.Date.Ticks.ToString() } };
		// more holds key, value pairs, so it needs an even length: an odd one reads past its end
		// and throws. A pair whose key is already set replaces that value.
		for (int i = 0; i < more.Length; i += 2)
		{
			p[more[i]] = more[i + 1];
		}
		GameRun run = new GameRun(null, p);
		// Closes the top panel until none is open, at most 8 times, so a panel that never closes
		// cannot loop forever.
		for (int i = 0; i < 8 && Top(run) != ""; i++)
		{
			run.Do("tap " + Top(run) + " OnCloseButtonTaped");
		}
		// Two taps, on the map item and then on UIPlay's play button; the 3 s wait lets the deal
		// finish before the run is returned.
		run.Do("tap PlayCurrentItem OnButtonPlayTaped", "tap UIPlay OnButtonPlayTaped", "wait 3");
		return run;
	}

	/// <summary>
	/// Keeps only the card lines, path then "#id: state", so two screens can be compared card for
	/// card and nothing else.
	/// </summary>
	static string Cards(string screen) => string.Join("\n", Regex.Matches(screen, "\\w+/Card\\w+#\\d+: .*").Select(m => m.Value));

	/// <summary>
	/// The greedy ".*, " skips to the last comma, so the capture is the last name listed: "panels:
	/// UIAddMoves, UIWinMovesWheel" gives "UIWinMovesWheel". With no panels, or no panels line at
	/// all, the result is "".
	/// </summary>
	static string Top(GameRun run) => Regex.Match(run.Screen(), @"panels: (?:.*, )?(\w*)\n").Groups[1].Value;

	// Plays as a plain player until done: two open table cards of one number, else (if useReserve) the
	// reserve top with a table card, else a draw from the pile. Returns the screen it stopped on.
	static string Play(GameRun run, bool useReserve, Func<string, bool> done)
	{
		// Caps the game at 100 moves; past that the current screen is returned unchecked.
		for (int i = 0; i < 100; i++)
		{
			string s = run.Screen();
			// Face-up table cards only: "back" and "-1 invalid" do not fit "\d+ ", so covered and
			// invalid cards can never be picked.
			List<Match> table = Regex.Matches(s, @"/Table/(CardMatch#\d+): (\d+) ").ToList();
			// The reserve top is the card with the lowest id. The pile is drawn from its highest
			// id down, so the newest drawn card has the lowest id: after drawing 200 and then 199,
			// 199 is on top.
			Match top = Regex.Matches(s, @"/Reserve0/(CardSolitaireMatch#(\d+)): (\d+) ").OrderBy(m => int.Parse(m.Groups[2].Value)).FirstOrDefault();
			List<int> pile = Regex.Matches(s, @"/Left/CardSolitaireMatch#(\d+)").Select(m => int.Parse(m.Groups[1].Value)).ToList();
			// The first two distinct table cards with the same number, in screen order.
			string[] pair = table.SelectMany(a => table.Where(b => b != a && b.Groups[2].Value == a.Groups[2].Value)
				.Select(b => new[] { a.Groups[1].Value, b.Groups[1].Value })).FirstOrDefault();
			// The reserve card's path keeps its "Reserve0/" prefix so that the click reaches the
			// copy in the reserve.
			if (pair == null && useReserve && top != null)
			{
				pair = table.Where(t => t.Groups[2].Value == top.Groups[3].Value).Select(t => new[] { t.Groups[1].Value, "Reserve0/" + top.Groups[1].Value }).FirstOrDefault();
			}
			// done is tested on the screen that was just read, so the returned screen is the one
			// that met it. With no pair and an empty pile the game is stuck, and Play stops there
			// too.
			if (done(s) || pair == null && pile.Count == 0)
			{
				return s;
			}
			// A draw clicks the pile's highest id, which is its top card, and passes "" as the
			// second step.
			run.Do(pair != null ? "click " + pair[0] : "click Left/CardSolitaireMatch#" + pile.Max(), pair != null ? "click " + pair[1] : "");
		}
		return run.Screen();
	}

	// Out of cards: table pairs are matched and the pile drawn, the reserve never used, until the game is stuck.
	static GameRun Stuck(int open, params string[] more)
	{
		GameRun run = Level(open, more);
		// The reserve is never used, so the table runs out of pairs and the pile runs out of cards
		// until UIAddMoves appears.
		Assert.Contains("panels: UIAddMoves", Play(run, false, s => s.Contains("UIAddMoves")));
		run.Do("wait 3");
		return run;
	}

	[Fact]
	public void FarmPlayOpensTheMatchOfTheNewestLevel()
	{
		using (GameRun run = new GameRun())
		{
			// At level 1 the map's play button opens the match directly and counts the level's
			// first play.
			Assert.Contains("view: ViewSolitaireMatch", run.Do("tap PlayCurrentItem OnButtonPlayTaped"));
			Assert.Equal("1", run.Pref("level_play_times1"));
		}
		// With two levels open, the same tap shows UIPlay first, titled with the level.
		using (GameRun run = new GameRun(null, new Dictionary<string, string> { { "open_level_count", "2" } }))
		{
			string play = run.Do("tap PlayCurrentItem OnButtonPlayTaped");
			Assert.Contains("panels: UIPlay", play);
			Assert.Contains("UIPanelViews/UIPlay/textTitle: Level 2", play);
			Assert.Contains("view: ViewSolitaireMatch", run.Do("tap UIPlay OnButtonPlayTaped"));
			Assert.Equal("1", run.Pref("level_play_times2"));
		}
	}

	[Fact]
	public void ABoosterChosenInUIPlayJoinsThePileAndIsSpent()
	{
		using GameRun run = new GameRun(null, new Dictionary<string, string> { { "open_level_count", "4" } });
		run.Do("tap PlayCurrentItem OnButtonPlayTaped");
		// Tapping a booster that is owned checks it: its count shows and no price is shown; the
		// gem total and the check are saved.
		Assert.Contains("UIPlay/Boosters/BoosterTurnover/Have/Count: 1", run.Do("tap BoosterTurnover OnButtonBoosterTyped"));
		Assert.DoesNotContain("BoosterTurnover/No/Price", run.Screen());
		Assert.Equal("50", run.Pref("gems_count"));
		Assert.Equal("1", run.Pref("booster_checked_Turnover"));
		run.Do("tap UIPlay OnButtonPlayTaped");
		// After the deal the checked booster lies in the pile as a turnover card, and its stored
		// count drops to 0.
		Assert.Matches("Left/CardSolitaireMatch#\\d+: turnover", run.Do("wait 3"));
		Assert.Equal("0", run.Pref("booster_count_Turnover"));
	}

	[Fact]
	public void TheLevelIsDealtWithTheTopCardFaceUp()
	{
		using GameRun run = new GameRun();
		string deal = run.Do("tap PlayCurrentItem OnButtonPlayTaped");
		// "\d" matches one digit, so only table cards #0 to #9 are counted here; the pile is dealt
		// as #198 to #200 face down, with the clock at two minutes.
		Assert.Equal(6, Regex.Matches(deal, "/Table/CardMatch#\\d: back").Count);
		Assert.Equal(3, Regex.Matches(deal, "/Left/CardSolitaireMatch#(198|199|200): back").Count);
		Assert.Contains(MatchView + "textLeftTime: 02:00", deal);
		string flipped = run.Do("wait 2");
		Assert.Matches("Table/CardMatch#5: 1 \\w+\n", flipped);
		Assert.DoesNotContain("Table/CardMatch#3", flipped);
	}

	[Fact]
	public void TwoCardsOfOneNumberAreMatchedForScoreComboAndPoints()
	{
		using GameRun run = new GameRun();
		// The pile is drawn first so that a 1 lies on the reserve to match table card #5.
		run.Do("tap PlayCurrentItem OnButtonPlayTaped", "wait 2", "click CardSolitaireMatch#200");
		Assert.Contains("Table/CardMatch#5: 1 spade selected", run.Do("click CardMatch#5"));
		string first = run.Do("click Reserve0/CardSolitaireMatch#200");
		Assert.Contains("Matched/CardMatch#5", first);
		Assert.Contains("Matched/CardSolitaireMatch#200", first);
		// The first match scores 5.
		Assert.Contains(MatchView + "textScore: 5", first);
		Assert.Contains(MatchView + "PointsItem/text: 5", run.Do("click CardMatch#3"));
		string second = run.Do("click CardMatch#4");
		// The second match raises the score from 5 to 30, a gain of 25 with the combo shown at x1
		// and the coin bonus at x2; after a second the points read 35, that is 5 + 30.
		Assert.Contains(MatchView + "textScore: 30", second);
		Assert.Contains(MatchView + "Combo/Black/Count: x1", second);
		Assert.Contains(MatchView + "coinBonus/textCombo: x2", second);
		Assert.Contains(MatchView + "PointsItem/text: 35", run.Do("wait 1"));
	}

	[Fact]
	public void AClickOnThePileTurnsItsTopCardOntoTheReserve()
	{
		using GameRun run = new GameRun();
		run.Do("tap PlayCurrentItem OnButtonPlayTaped", "wait 2");
		// Each click moves the pile's top onto the reserve; the second click names its card by its
		// Left/ path.
		Assert.Matches("Reserve0/CardSolitaireMatch#200: 1 heart", run.Do("click CardSolitaireMatch#200"));
		Assert.Matches("Reserve0/CardSolitaireMatch#199: 1 \\w+", run.Do("click Left/CardSolitaireMatch#199"));
	}

	[Fact]
	public void BandageCardsKeepTheirPlaceOnceAndTheTurnoverCardReturnsTheReserve()
	{
		using GameRun run = Level(8);
		string deal = run.Screen();
		Assert.Contains("Table/CardMatch#1: back +Bandage", deal);
		Assert.Contains("Left/CardSolitaireMatch#189: turnover", deal);
		// Play with the reserve until the bandaged card #1 turns face up.
		string s = Play(run, true, x => Regex.IsMatch(x, "Table/CardMatch#1: \\d+ \\w+\n"));
		Assert.Matches("Table/CardMatch#1: \\d+ \\w+\n", s);
		// Then draw and match without the reserve until the turnover card #189 is the top of the
		// pile, that is, no pile card from #190 to #200 is left.
		Play(run, false, x => x.Contains("Left/CardSolitaireMatch#189: turnover") && !Regex.IsMatch(x, "Left/CardSolitaireMatch#(19\\d|200)"));
		Assert.Contains("Reserve0/", run.Screen());
		// Clicking the turnover card empties the reserve and puts a face-down #200 back on the
		// pile.
		string turned = run.Do("click CardSolitaireMatch#189", "wait 1");
		Assert.DoesNotContain("Reserve0/", run.Screen());
		Assert.Contains("Left/CardSolitaireMatch#200: back", turned);
	}

	[Fact]
	public void ACrownCardTakesACardOfItsSuit()
	{
		using GameRun run = Level(41);
		Assert.Contains("Table/CardMatch#23: -1 invalid +Spade\n", run.Screen());
		Assert.Contains("Table/CardMatch#6: back +Diamond\n", run.Screen());
		run.Do("click CardMatch#23");
		// Clicking the crown and then a spade turns the crown into that card, a 3 of spades, and
		// removes #26 from the table.
		Assert.Contains("Table/CardMatch#23: 3 spade\n", run.Do("click CardMatch#26"));
		Assert.DoesNotContain("CardMatch#26:", run.Screen());
	}

	[Fact]
	public void UndoingACrownMergeKeepsTheMoveBeforeIt()
	{
		using GameRun run = Level(41);
		// A pile draw comes before the merge, so the undo must take back the merge alone and keep
		// #200 on the reserve.
		run.Do("click Left/CardSolitaireMatch#200", "click CardMatch#23", "click CardMatch#26");
		string undone = run.Do("tap BoosterUndo OnButtonBoosterTyped", "wait 1");
		Assert.Contains("Table/CardMatch#23: -1 invalid +Spade\n", undone);
		Assert.Contains("Table/CardMatch#26: 3 spade\n", undone);
		Assert.Contains("Reserve0/CardSolitaireMatch#200: 3 heart\n", run.Screen());
		// After the undo the crown can still be selected.
		Assert.Contains("Table/CardMatch#23: -1 invalid +Spade selected", run.Do("click Reserve0/CardSolitaireMatch#200", "click CardMatch#23"));
	}

	[Fact]
	public void ACrownCardTakingTheReserveTopLeavesTheCardBelowInPlay()
	{
		using GameRun run = Level(41);
		// Two draws put #199 over #200; the crown then takes #199 and becomes an 8 of hearts.
		run.Do("click Left/CardSolitaireMatch#200", "click Left/CardSolitaireMatch#199", "click CardMatch#29");
		Assert.Contains("Table/CardMatch#29: 8 heart\n", run.Do("click Reserve0/CardSolitaireMatch#199"));
		Assert.Contains("Reserve0/CardSolitaireMatch#200: 3 heart selected", run.Do("click Reserve0/CardSolitaireMatch#200"));
	}

	[Fact]
	public void UndoingAWildMatchPutsTheCardBackOnTheTable()
	{
		using GameRun run = Level(41);
		// The wild booster matches the reserve card with table card #25; the undo must put that
		// card back on the table, where it is named #200.
		run.Do("tap BoosterWild OnButtonBoosterTyped", "wait 1", "click Reserve0/CardSolitaireMatch#200", "click CardMatch#25", "wait 1");
		Assert.Contains("Table/CardMatch#200: 13 diamond\n", run.Do("tap BoosterUndo OnButtonBoosterTyped", "wait 1"));
		Assert.Contains("Table/CardMatch#200: 13 diamond selected", run.Do("click Table/CardMatch#200"));
	}

	[Fact]
	public void TriangleHalvesJoinIntoOneCard()
	{
		using GameRun run = Level(43);
		Assert.Contains("Table/CardMatch#28: 9 club +TriangleLeft\n", run.Screen());
		Assert.Contains("Table/CardMatch#29: -1 invalid +TriangleRight\n", run.Screen());
		// A triangle half alone cannot be selected.
		Assert.DoesNotContain("selected", run.Do("click CardMatch#28"));
		// Matching #26 with #27 joins the halves into #28 as a plain 9 of clubs and removes #29.
		Assert.Contains("Table/CardMatch#28: 9 club\n", run.Do("click CardMatch#26", "click CardMatch#27"));
		Assert.DoesNotContain("CardMatch#29:", run.Screen());
		Assert.Contains("Table/CardMatch#28: 9 club selected", run.Do("click CardMatch#28"));
	}

	[Fact]
	public void UndoingTheMatchThatJoinedTrianglesSplitsThemAgain()
	{
		using GameRun run = Level(43);
		run.Do("click CardMatch#26", "click CardMatch#27");
		// The undo brings back both halves and the matched #27.
		string undone = run.Do("tap BoosterUndo OnButtonBoosterTyped", "wait 1");
		Assert.Contains("Table/CardMatch#28: 9 club +TriangleLeft\n", undone);
		Assert.Contains("Table/CardMatch#29: -1 invalid +TriangleRight\n", undone);
		Assert.Contains("Table/CardMatch#27: 7 diamond\n", undone);
	}

	[Fact]
	public void MatchingLetterCardsOpensTheirLocks()
	{
		using GameRun run = Level(45);
		string deal = run.Screen();
		Assert.Contains("Table/CardMatch#12: 7 spade +LetterOpen\n", deal);
		Assert.Contains("Table/CardMatch#19: 4 spade +LetterRedOpen\n", deal);
		// Card #33 carries a letter and cannot be selected yet.
		Assert.DoesNotContain("selected", run.Do("click CardMatch#33"));
		run.Do("click CardMatch#26");
		// Matching #26 with #29 opens the locks of #12 and #19, which show face down; #33 keeps
		// its letter.
		string opened = run.Do("click CardMatch#29");
		Assert.Contains("Matched/CardMatch#26", opened);
		Assert.Contains("Table/CardMatch#12: back\n", opened);
		Assert.Contains("Table/CardMatch#19: back\n", opened);
		Assert.Contains("Table/CardMatch#33: 3 heart +LetterOpen\n", run.Screen());
	}

	[Fact]
	public void FireworksOnALetterCardOpenItsLock()
	{
		using GameRun run = Level(45, "booster_count_Fireworks", "1");
		// The fireworks remove #29 and open #19's lock.
		run.Do("tap BoosterFireworks OnButtonBoosterTyped", "wait 4");
		Assert.DoesNotContain("Table/CardMatch#29", run.Screen());
		Assert.Contains("Table/CardMatch#19: back\n", run.Screen());
	}

	[Fact]
	public void FireworksWithNothingToBombAreRefundedAndPlayGoesOn()
	{
		using GameRun run = Level(41, "booster_count_Fireworks", "5");
		// Five fireworks, of which four are spent and one given back, leave a count of 1; a pile
		// draw still works afterwards.
		for (int i = 0; i < 5; i++)
		{
			run.Do("tap BoosterFireworks OnButtonBoosterTyped", "wait 4");
		}
		Assert.Equal("1", run.Pref("booster_count_Fireworks"));
		Assert.Contains("Reserve0/CardMatch#199: 1 diamond", run.Do("click Left/CardMatch#199"));
	}

	[Fact]
	public void MatchingTheCrownClearsItsVines()
	{
		using GameRun run = Level(47);
		Assert.Contains("Table/CardMatch#33: 5 heart +VineGreen\n", run.Screen());
		// Vines keep #33 from being selected until the crown is matched with #30 and #32.
		Assert.DoesNotContain("selected", run.Do("click CardMatch#33"));
		run.Do("click CardMatch#30");
		string cleared = run.Do("click CardMatch#32");
		Assert.Contains("Table/CardMatch#33: 5 heart\n", cleared);
		Assert.Contains("Table/CardMatch#34: 8 club\n", cleared);
		// Only the green vines go: #0's red vines stay.
		Assert.Contains("Table/CardMatch#0: back +VineRed\n", run.Screen());
		Assert.Contains("Table/CardMatch#33: 5 heart selected", run.Do("click CardMatch#33"));
	}

	[Fact]
	public void LeavesFallOneAMatchAndGrowBackOnADraw()
	{
		using GameRun run = Level(49);
		Assert.DoesNotContain("selected", run.Do("click CardMatch#35"));
		// Two matches and a draw come first; after the draw and one more match, #35 still has its
		// leaves.
		run.Do("click CardMatch#29", "click CardMatch#33", "click CardMatch#19", "click CardMatch#37", "click Left/CardSolitaireMatch#200");
		run.Do("click CardMatch#9", "click CardMatch#36");
		Assert.Contains("Table/CardMatch#35: 3 spade +Leaves\n", run.Screen());
		// The next match clears the leaves, so #35 can be matched with the reserve.
		run.Do("click CardMatch#28", "click CardMatch#34");
		Assert.Contains("Table/CardMatch#35: 3 spade\n", run.Screen());
		run.Do("click CardMatch#35");
		Assert.Contains("Matched/CardMatch#35", run.Do("click Reserve0/CardSolitaireMatch#200"));
	}

	[Fact]
	public void ALuckyCardSendsItsColourBackToThePile()
	{
		using GameRun run = Level(51);
		run.Do("click Left/CardSolitaireMatch#200");
		// The second draw shows the lucky panel, which is gone after 2 s.
		string lucky = run.Do("click Left/CardSolitaireMatch#199");
		Assert.Contains("panels: UITipsLucky\n", lucky);
		Assert.Contains("UITipsLucky/textContent: Black!!!", lucky);
		Assert.Contains("panels: \n", run.Do("wait 2"));
		string s = run.Screen();
		// The drawn lucky card and the table card #36 are gone, and the pile holds two cards named
		// CardMatch.
		Assert.DoesNotContain("Reserve0/CardSolitaireMatch#199", s);
		Assert.DoesNotContain("Table/CardMatch#36", s);
		Assert.Equal(2, Regex.Matches(s, "/Left/CardMatch#").Count);
		// The pile still draws: its cards were renumbered when the table cards joined it.
		Assert.Contains("Reserve0/CardMatch#200: 7 club", run.Do("click Left/CardMatch#200"));
	}

	[Fact]
	public void WildUndoAndFireworks()
	{
		using (GameRun run = Level(2))
		{
			// Matching #4 with #6 scores 30; the undo returns both kings and sets the points to 0,
			// with two undos left.
			run.Do("click CardMatch#4", "click CardMatch#6", "wait 1");
			Assert.Contains(MatchView + "PointsItem/text: 30", run.Screen());
			string undone = run.Do("tap BoosterUndo OnButtonBoosterTyped");
			Assert.Contains("Table/CardMatch#4: 13 spade", undone);
			Assert.Contains("Table/CardMatch#6: 13 spade", undone);
			Assert.Contains(MatchView + "PointsItem/text: 0", undone);
			Assert.Contains("BoosterUndo/Have/Count: X2", undone);
			Assert.Equal("2", run.Pref("booster_count_Undo"));
		}
		using (GameRun run = Level(17, "booster_count_Fireworks", "1"))
		{
			// The wild booster turns the reserve top into a joker and leaves 10 gems.
			Assert.Contains("Reserve0/CardSolitaireMatch#200: joker", run.Do("tap BoosterWild OnButtonBoosterTyped"));
			Assert.Equal("10", run.Pref("gems_count"));
			run.Do("tap BoosterFireworks OnButtonBoosterTyped", "wait 4");
			// The fireworks spend the one owned, and the pile then holds five cards named
			// CardMatch.
			Assert.Equal("0", run.Pref("booster_count_Fireworks"));
			Assert.Equal(5, Regex.Matches(run.Screen(), "/Left/CardMatch#").Count);
		}
	}

	[Fact]
	public void TheFingerLeadsTheFirstLevelAndAnIdleHintFollows()
	{
		using (GameRun run = new GameRun())
		{
			// The first level's finger points at the pile, then at the matching pair.
			Assert.Contains("Left/CardSolitaireMatch#200: back hint", run.Do("tap PlayCurrentItem OnButtonPlayTaped", "wait 2"));
			string next = run.Do("click CardSolitaireMatch#200");
			Assert.Contains("Table/CardMatch#5: 1 spade hint", next);
			Assert.Contains("Reserve0/CardSolitaireMatch#200: 1 heart hint", next);
		}
		using (GameRun run = Level(2))
		{
			Assert.DoesNotContain("hint", run.Screen());
			// The idle hint follows 4.1 s of real time, so the test sleeps on the clock before a
			// one-second wait.
			Thread.Sleep(4100);
			Assert.Contains(" hint", run.Do("wait 1"));
		}
	}

	[Fact]
	public void OutOfCardsGemsVideoAndWheelAddCards()
	{
		using (GameRun run = Stuck(3))
		{
			Assert.Contains("UIPanelViews/UIAddMoves/AddMoves/Price: 90", run.Screen());
			// Gems buy 5 face-down pile cards at a price of 90; the panels close, gems_count ends
			// at 10 and the price index moves to 1.
			string added = run.Do("tap UIAddMoves OnButtonAddMovesTaped");
			Assert.Equal(5, Regex.Matches(added, "/Left/CardSolitaireMatch#\\d+: back").Count);
			Assert.Contains("panels: \n", added);
			Assert.Equal("10", run.Pref("gems_count"));
			Assert.Equal("1", run.Pref("add_moves_price_index"));
		}
		// The video is offered three times a day: the third adds 3 cards, then its button is gone.
		string videos = "add_by_video" + DateTime.Now.Year + DateTime.Now.DayOfYear;
		using (GameRun run = Stuck(3, videos, "2"))
		{
			// Add3CardsAndClose is not a button of the panel; the video is.
			Assert.Contains("! no button Add3CardsAndClose on UIAddMoves", run.Do("tap UIAddMoves Add3CardsAndClose"));
			string added = run.Do("tap UIAddMoves OnButtonWatchTaped");
			Assert.Equal(3, Regex.Matches(added, "/Left/CardSolitaireMatch#\\d+: back").Count);
			Assert.Equal("3", run.Pref(videos));
		}
		using (GameRun run = Stuck(3, videos, "3"))
		{
			// With three videos watched, the button is gone and the count stays at 3.
			Assert.Contains("! no button OnButtonWatchTaped on UIAddMoves", run.Do("tap UIAddMoves OnButtonWatchTaped"));
			Assert.Equal("3", run.Pref(videos));
		}
		using (GameRun run = Stuck(15))
		{
			// The wheel opens over the out-of-cards panel.
			Assert.Contains("panels: UIAddMoves, UIWinMovesWheel", run.Do("tap UIAddMoves OnButtonWinCardsTaped"));
			// The spin closes both panels, adds pile cards and saves the spin time.
			string won = run.Do("tap UIWinMovesWheel OnButtonSpinTaped");
			Assert.Contains("panels: \n", won);
			Assert.Matches("/Left/CardSolitaireMatch#\\d+: back", won);
			Assert.NotNull(run.Pref("win_moves_wheel_spin_time"));
		}
		// A wheel spun today tells how long until the next free spin, in the player's language (Russian).
		using (GameRun run = Stuck(15, "lang", "11", "win_moves_wheel_spin_time", DateTime.Now.Date.Ticks.ToString()))
		{
			Assert.Matches("UIAddMoves/WinCards/NextFreeSpin: [\\d:]+ до следующего бесплатного вращения!", run.Screen());
		}
	}

	[Fact]
	public void GivingUpCostsALifeAndEndsTheLevel()
	{
		using GameRun run = Stuck(3);
		// The first tap asks for a second one; the second takes a life, leaving 4, and a second
		// later the end panel shows.
		Assert.Contains("UIAddMoves/DoubleCheck/LoseALife: If you give up, you will lose a life!", run.Do("tap UIAddMoves OnButtonEndGameTaped"));
		Assert.Contains("panels: UIBreakHeart", run.Do("tap UIAddMoves OnButtonEndGameTaped"));
		Assert.Equal("4", run.Pref("current_lives"));
		Assert.Contains("panels: UIGameEnd", run.Do("wait 1"));
	}

	[Fact]
	public void QuittingTheLevelCostsALifeAndBringsTheMapBack()
	{
		using GameRun run = Level(2);
		// Settings open from the match, and Escape opens them again after they close.
		Assert.Contains("panels: UISetting", run.Do("tap ViewSolitaireMatch OnButtonSettingTadped"));
		run.Do("tap UISetting OnCloseButtonTaped");
		Assert.Contains("panels: UISetting", run.Do("key Escape"));
		Assert.Contains("UIQuitLevel/Title: Quit Level?", run.Do("tap UISetting OnButtonExitTadped"));
		// Confirming the quit takes a life, and after 2 s the map shows.
		Assert.Contains("panels: UIBreakHeart", run.Do("tap UIQuitLevel OnButtonOkTaped"));
		Assert.Equal("4", run.Pref("current_lives"));
		Assert.Contains("view: ViewMapFarm", run.Do("wait 2"));
	}

	[Fact]
	public void AnEmptyTableWinsLevelOneAndOpensLevelTwo()
	{
		using GameRun run = new GameRun();
		run.Do("tap PlayCurrentItem OnButtonPlayTaped", "wait 2");
		// Playing with the reserve until the finish view shows clears the table, opens level 2 and
		// records a win with at least one star.
		string end = Play(run, true, s => s.Contains("view: ViewFinish"));
		Assert.Contains("view: ViewFinish", end);
		Assert.Contains("panels: UIPassedFirst", end);
		Assert.Equal("2", run.Pref("open_level_count"));
		Assert.True(int.Parse(run.Pref("LevelStar1")) >= 1);
		Assert.Equal("1", run.Pref("level_win_times1"));
	}

	[Fact]
	public void AClickOnACoveredCardChangesNothing()
	{
		using GameRun run = new GameRun();
		run.Do("tap PlayCurrentItem OnButtonPlayTaped", "wait 2");
		string before = Cards(run.Screen());
		// Card #3 is covered, so a click on it must leave every card line as it was.
		Assert.Contains("Table/CardMatch#3: back", before);
		run.Do("click CardMatch#3", "wait 1");
		Assert.Equal(before, Cards(run.Screen()));
	}
}
