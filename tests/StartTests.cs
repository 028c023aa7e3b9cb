/*
 * Launches the game on a fresh save and checks the farm view, starting gems, item counts and
 * first-run preferences, then relaunches on the same save to check the farm reopens and
 * start_times rises from 1 to 2.
 */
using Xunit;

public class StartTests
{
	[Fact]
	public void FreshInstallOpensTheFarmWithFirstRunValuesAndASecondRunKeepsThem()
	{
		using GameRun run = new GameRun();
		Assert.Contains("view: ViewMapFarm", run.Output);
		Assert.Contains("TopGemsItem/text: 100", run.Output);
		Assert.Contains("ItemSeed/textCount: 10", run.Output);
		Assert.Contains("PickItem/textCount: 1", run.Output);
		Assert.Contains("ShovelItem/textCount: 1", run.Output);
		Assert.Equal("1", run.Pref("sickle_count"));
		Assert.Equal("3", run.Pref("booster_count_Undo"));
		Assert.Equal("1", run.Pref("has_show_story"));
		Assert.Contains("! unknown command: jmup", run.Do("jmup"));
		Assert.Equal("1", run.Pref("start_times"));
		using GameRun again = new GameRun(run.Save);
		Assert.Contains("view: ViewMapFarm", again.Output);
		Assert.Contains("TopGemsItem/text: 100", again.Output);
		Assert.Equal("2", again.Pref("start_times"));
	}
}
