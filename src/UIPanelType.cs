/// <summary>
/// Panel ids in alphabetical order from 0, so adding a name shifts every later value.
/// UIManager.OpenPanel takes them, and UIRewardsOpen.panelType holds the panel that opened the
/// rewards box.
/// </summary>
public enum UIPanelType
{
	UIAddMoves, UIAddMovesAndBoosters, UIAllPacks, UIAvatar, UIBigAd, UIBooster, UIBoosterReceived, UIBoosterStore,
	UIBoosterUnlock, UIBreakHeart, UIChestOpen, UIDailyBoosterWheel, UIDailyLogin, UIDailyLoginFarm, UIDailyWin,
	UIDailyWinEnd, UIDoublePoints, UIGameEnd, UIGemsTreasueBox, UIHelp, UIIdleSeeds, UIInventory, UIJackpot,
	UILanguage, UILevelChestInfo, UILevelCompleted, UILevelRank, UILevelUp, UILives, UIMakeItRain, UIMoreGames,
	UINameInput, UIOutOfTools, UIPassedFirst, UIPiggyBank, UIPlay, UIPowerUps, UIPurchaseSuccessful, UIQuest,
	UIQuitLevel, UIRateUs, UIRetryBooster, UIRewardsOpen, UISetting, UIShop, UIStore, UISuccessful, UITips,
	UITipsLucky, UIUpToTheSky, UIVideoBonus, UIWeeklyRace, UIWinMovesWheel
}
