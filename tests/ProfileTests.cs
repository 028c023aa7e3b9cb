/*
 * Checks the settings, profile, rating, sharing and ad flows by driving GameRun commands, reading
 * saved prefs and, where screen text isn't enough, the game's live components. Persistence is
 * tested by starting a second GameRun on the first run's save folder, which restarts the game with
 * fresh statics on the same files. Android calls are matched as whole run.Log entries built from
 * the Android prefix, so counting matches tells how often a call was sent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

public class ProfileTests
{
	/// <summary>
	/// A test appends the number and the closing parenthesis, so that the result equals one whole
	/// Log entry.
	/// </summary>
	const string Android = "Android solitaire.idle.farm.Game.saveParam(";

	/// <summary>
	/// Both GameObject.Find and the component type are taken from the run's load context, because
	/// the game's types there are not the ones the test assembly could name. Dynamic then reads
	/// fields such as sprite.name directly.
	/// </summary>
	static dynamic Part(GameRun run, string obj, string type) =>
		((dynamic)run.Type("UnityEngine.GameObject").GetMethod("Find").Invoke(null, new object[] { obj })).GetComponent(run.Type(type));

	static Dictionary<string, string> Prefs(string key, string value) => new Dictionary<string, string> { { key, value } };

	[Fact]
	public void SoundAndMusicSwitchOffAndStaySo()
	{
		using GameRun run = new GameRun();
		string s = run.Do("key Escape");
		Assert.Contains("panels: UISetting", s);
		// On a bare save, Escape on the map opens UISetting with sound on.
		Assert.Contains("UISetting/Sound/On: on", s);
		Assert.Contains("UISetting/Sound/Off: off", run.Do("tap UISetting OnButtonSoundTadped"));
		Assert.Contains("UISetting/Music/Off: off", run.Do("tap UISetting OnButtonMusicTadped"));
		Assert.Equal("0", run.Pref("sound"));
		Assert.Equal("0", run.Pref("music"));
		using GameRun again = new GameRun(run.Save);
		s = again.Do("key Escape");
		Assert.Contains("UISetting/Sound/Off: off", s);
		Assert.Contains("UISetting/Music/Off: off", s);
		Assert.Contains("UISetting/Music/On: on", again.Do("tap UISetting OnButtonMusicTadped"));
		Assert.Equal("1", again.Pref("music"));
		// Turning music back on saves both music and music_index as 1.
		Assert.Equal("1", again.Pref("music_index"));
	}

	[Fact]
	public void ALanguageRelabelsAtOnceAndAfterARestart()
	{
		using GameRun run = new GameRun();
		run.Do("key Escape", "tap UISetting OnButtonLanguageTadped");
		// Toggle 4 relabels the open panels at once, including the default player name, and saves
		// lang as 5.
		string s = run.Do("tap Toggle4 OnToggleValueChanged");
		Assert.Contains("UILanguage/Title: La langue", s);
		Assert.Contains("UISetting/ButtonHelp: Aidez-moi", s);
		Assert.Contains("UISetting/textUserName: Joueur", s);
		Assert.Equal("5", run.Pref("lang"));
		using GameRun again = new GameRun(run.Save);
		s = again.Do("key Escape");
		Assert.Contains("UISetting/ButtonShare: Partager", s);
		Assert.Contains("UISetting/textUserName: Joueur", s);
		again.Do("tap UISetting OnButtonLanguageTadped", "tap Toggle1 OnToggleValueChanged");
		// Toggle 1 saves lang as 2, so in both checks here lang is the toggle number plus one.
		Assert.Equal("2", again.Pref("lang"));
	}

	[Fact]
	public void ANameIsCutTo18AndAnEmptyEntryKeepsIt()
	{
		using GameRun run = new GameRun();
		// Before the edit button is tapped, typing finds no input field and the name stays
		// unchanged.
		Assert.Contains("! no input field", run.Do("key Escape", "type UISetting Bob"));
		run.Do("tap UISetting OnButtonEditName");
		// The 27-character entry is cut to its first 18: ten letters, a space and seven more.
		Assert.Contains("UISetting/textUserName: Abcdefghij klmnopq", run.Do("type UISetting Abcdefghij klmnopqrstuvwxyz"));
		Assert.Equal("Abcdefghij klmnopq", run.Pref("user_name"));
		run.Do("tap UISetting OnCloseButtonTaped", "key Alpha3");
		// Alpha3 opens UINameInput, and typing nothing there keeps the saved name.
		Assert.Contains("panels: UINameInput", run.Do("type UINameInput"));
		Assert.Equal("Abcdefghij klmnopq", run.Pref("user_name"));
		run.Do("type UINameInput Bob");
		Assert.Equal("Bob", run.Pref("user_name"));
		using GameRun again = new GameRun(run.Save);
		Assert.Contains("UserLevel/textName: Bob", again.Output);
	}

	[Fact]
	public void AnOpenAvatarAndFrameAreKeptOnTheBadge()
	{
		using GameRun run = new GameRun(null, Prefs("user_level", "9"));
		string s = run.Do("key Escape", "tap UISetting OnButtonEditAvatarTaped");
		Assert.Contains("UIAvatar/Avatars/Selected0: ✓", s);
		dynamic avatar = Part(run, "UIAvatar", "UIAvatar");
		// With user_level 9, avatar 10 is still locked: it uses the very same gray material
		// instance, and its button is not interactable.
		Assert.Same(avatar.materialGray, avatar.imageAvatarItems[10].material);
		Assert.Contains("! the button OnButtonAvatarItemTaped on UIAvatar is not interactable", run.Do("tap UIAvatar OnButtonAvatarItemTaped 10"));
		Assert.Contains("UIAvatar/Avatars/Selected9: ✓", run.Do("tap UIAvatar OnButtonAvatarItemTaped 9"));
		Assert.Contains("not interactable", run.Do("tap UIAvatar OnButtonFrameTaped", "tap UIAvatar OnButtonFrameItemTaped 3"));
		Assert.Contains("UIAvatar/Frames/Selected2: ✓", run.Do("tap UIAvatar OnButtonFrameItemTaped 2"));
		Assert.Equal("9", run.Pref("avatar_index"));
		Assert.Equal("2", run.Pref("frame_index"));
		using GameRun again = new GameRun(run.Save);
		dynamic badge = Part(again, "UserLevel", "UserLevel");
		// After the restart, the badge loads the sprites for the saved indexes.
		Assert.Equal("spriteAvatars9", badge.imageAvatar.sprite.name);
		Assert.Equal("spriteFrames2", badge.imageFrame.sprite.name);
	}

	[Fact]
	public void TheRankListShowsThePlayersPlaceAndKeepsItsPlayers()
	{
		using GameRun run = new GameRun(null, Prefs("user_level", "38"));
		string s = run.Do("tap UserLevel OnButtonTaped");
		// A saved user_level of 38 shows as level 39.
		Assert.Contains("UserLevel/textLevel: 39", run.Output);
		// The player's row is index 7, rank 8, between neighbours at 39 and 34 levels.
		Assert.Contains("rankItems7/userItemInScroll/textRank: 8", s);
		Assert.Contains("rankItems7/userItemInScroll/textLevelCount: 39", s);
		Assert.Contains("rankItems6/textLevelCount: 39", s);
		Assert.Contains("rankItems8/textLevelCount: 34", s);
		string file = Path.Combine(run.Save, "level_rank_list");
		// Every nameIndex in the saved list is set to 0. After the restart the first and last rows
		// show that one name, so the list is read back from the file and not rebuilt.
		File.WriteAllText(file, Regex.Replace(File.ReadAllText(file), "<nameIndex>\\d+<", "<nameIndex>0<"));
		using GameRun again = new GameRun(run.Save);
		s = again.Do("tap UserLevel OnButtonTaped");
		Assert.Contains("rankItems0/texName: John\u00A0Paredes", s);
		Assert.Contains("rankItems48/texName: John\u00A0Paredes", s);
	}

	[Fact]
	public void RatingAndTheJokerGiftTellAndroidAndPayOnce()
	{
		// This run is disposed, and its folder deleted, before the gift run starts.
		using (GameRun run = new GameRun())
		{
			run.Do("key Escape", "tap UISetting OnButtonRateUsTadped");
			// A low rating saves rate_bad, returns to UISetting and sends no saveParam(30).
			Assert.Contains("panels: UISetting\n", run.Do("tap UIRateUs OnButton12Taped"));
			Assert.Equal("1", run.Pref("rate_bad"));
			Assert.DoesNotContain(Android + "30)", run.Log);
			run.Do("tap UISetting OnButtonRateUsTadped", "tap UIRateUs OnButton35Taedp");
			Assert.Equal("1", run.Pref("rate_good"));
			Assert.Contains(Android + "30)", run.Log);
		}
		using GameRun gift = new GameRun(null, Prefs("open_level_count", "33"));
		// With 33 open levels, UIBoosterReceived shows at startup and grants 3 AddJoker at once.
		Assert.Contains("panels: UIBoosterReceived", gift.Output);
		Assert.Equal("3", gift.Pref("booster_count_AddJoker"));
		Assert.DoesNotContain("UIBoosterReceived", gift.Do("tap UIBoosterReceived OnButtonRateTaped"));
		Assert.Contains(Android + "30)", gift.Log);
		using GameRun again = new GameRun(gift.Save);
		// After the restart the panel doesn't come back and the count stays at 3, so the gift pays
		// once.
		Assert.DoesNotContain("UIBoosterReceived", again.Output);
		Assert.Equal("3", again.Pref("booster_count_AddJoker"));
	}

	[Fact]
	public void TheRateButtonGoesOnceRated()
	{
		using GameRun run = new GameRun(null, Prefs("open_level_count", "11"));
		run.Do("wait 1", "tap UIDailyLogin CollectBonus", "tap UIDailyLogin OnCloseButtonTaped", "tap PlayCurrentItem OnButtonPlayTaped", "tap UIPlay OnCloseButtonTaped");
		run.Do("key Escape", "tap UISetting OnButtonRateUsTadped", "tap UIRateUs OnButton35Taedp", "tap UISetting OnCloseButtonTaped");
		// Once rated, RateItem is gone, so neither tap reaches a rating and the log keeps its
		// single call.
		Assert.Contains("! no object RateItem", run.Do("tap RateItem OnButtonRateTaped", "tap UIRateUs OnButton35Taedp"));
		Assert.Single(run.Log.FindAll(l => l == Android + "30)"));
	}

	[Fact]
	public void SharePaysItsGemsOnceALevel()
	{
		using GameRun run = new GameRun();
		Assert.Contains("UISetting/ButtonShare/Gems/Count: 10", run.Do("key Escape"));
		// The first share adds 10 gems (100 → 110).
		Assert.Contains("TopGemsItem/text: 110", run.Do("tap ButtonShare OnButtonShareTaped"));
		Assert.Single(run.Log.FindAll(l => l == Android + "1)"));
		int shared = run.Log.FindAll(l => l == Android + "1)").Count;
		// A second share sends the call again but pays nothing, because share_reward_1 marks the
		// reward as taken.
		run.Do("tap ButtonShare OnButtonShareTaped");
		Assert.Equal(shared + 1, run.Log.FindAll(l => l == Android + "1)").Count);
		Assert.Equal("110", run.Pref("gems_count"));
		Assert.Equal("1", run.Pref("share_reward_1"));
		using GameRun again = new GameRun(run.Save);
		// After the restart the share button shows no gem reward.
		Assert.DoesNotContain("Gems/Count", again.Do("key Escape"));
		Assert.Contains("TopGemsItem/text: 110", again.Output);
	}

	[Fact]
	public void MoreGamesTheLeftAdAndTheBigAdOpenTheStorePageAndCountIt()
	{
		// Serves as the store page opened, as the pref key counting its opens, and as the prefix
		// of the cached image files.
		const string Garden = "market://details?id=example.garden.match";
		using GameRun run = new GameRun(null, Prefs("open_level_count", "11"));
		Assert.Contains("MoreGamesItem/Count/Text: 5", run.Do("wait 12", "tap UIDailyLogin CollectBonus", "tap UIDailyLogin OnCloseButtonTaped"));
		Assert.Contains("UIMoreGames/Count/Text: 5", run.Do("tap MoreGamesItem OnButtonMoreGamesTaped"));
		// The big slot's game fills three of the five counted slots.
		Assert.Contains("UIMoreGames/Count/Text: 2", run.Do("tap UIMoreGames OnButtonMoreGamesTaped 0"));
		Assert.Equal("1", run.Pref(Garden));
		run.Do("tap UIMoreGames OnCloseButtonTaped", "tap MapUIController OnButtonSettingTaped");
		Assert.Contains("example.garden.match", (string)Part(run, "UISetting", "UISetting").leftAdImage.sprite.name);
		// The settings' left ad opens the same page and logs it as OpenURL.
		Assert.Contains("log: OpenURL " + Garden, run.Do("tap UISetting OnButtonPlayGameTadped"));
		Assert.Equal(2, run.Log.FindAll(l => l == "OpenURL " + Garden).Count);
		Assert.Contains("panels: UIBigAd", run.Do("tap UISetting OnButtonExitTadped"));
		Assert.Contains("example.garden.match", (string)Part(run, "UIBigAd", "UIBigAd").imageAd.sprite.name);
		run.Do("tap UIBigAd OnButtonDownloadTaped");
		// Three opens are logged while the saved count reaches only 2, so not every path adds to
		// it.
		Assert.Equal(3, run.Log.FindAll(l => l == "OpenURL " + Garden).Count);
		Assert.Equal("2", run.Pref(Garden));
		// The left ad's, the more-games and the big ad's images are cached in the save folder.
		Assert.Equal(3, Directory.GetFiles(run.Save, "example.garden.match*").Length);
		Assert.DoesNotContain("error:", run.Output);
		// Below 11 open levels no left ad is loaded, and the settings show none.
		using GameRun early = new GameRun(null, Prefs("open_level_count", "3"));
		Assert.Contains("panels: UISetting", early.Do("wait 12", "tap MapUIController OnButtonSettingTaped"));
		Assert.Contains("! no button OnButtonPlayGameTadped on UISetting", early.Do("tap UISetting OnButtonPlayGameTadped"));
		Assert.DoesNotContain("error:", early.Output);
	}

	[Fact]
	public void HelpIsAPanelAndExitDependsOnTheView()
	{
		using GameRun run = new GameRun();
		string s = run.Do("key Escape", "tap UISetting OnButtonHelpTadped");
		Assert.Contains("panels: UISetting, UIHelp", s);
		Assert.Contains("UIHelp/Title: Help", s);
		Assert.Contains("UIHelp/Line5: 5, Any Other question", s);
		s = run.Do("tap UIHelp OnCloseButtonTaped", "tap UISetting OnButtonExitTadped");
		// On the map, Exit closes every panel and sends saveParam(2).
		Assert.Contains("panels: \n", s);
		Assert.Contains("log: " + Android + "2)", s);
		s = run.Do("tap MapUIController OnButtonPlayTaped", "tap UIPlay OnButtonPlayTaped", "wait 2", "key Escape", "tap UISetting OnButtonExitTadped");
		// Inside a level, Exit opens UIQuitLevel instead and sends nothing, so the log still holds
		// one call.
		Assert.Contains("view: ViewSolitaireMatch\npanels: UIQuitLevel", s);
		Assert.Single(run.Log.FindAll(l => l == Android + "2)"));
	}
}
