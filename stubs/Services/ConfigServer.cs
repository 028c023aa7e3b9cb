// Stand-in for the game's config/time server: answers its address with this machine's time and the default settings.
using System;
using System.Globalization;

namespace UnityEngine
{
	internal static class ConfigServer
	{
		public const string host = "config.example";

		// time*lives prices*rate pop-up levels*piggy bank maxGems#minBuyGems#levels (first token of each part is a label)
		public static string Answer()
		{
			return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)
				+ "*lives#99#199#299"
				+ "*rate#5#9#15#22#32#43#57#69#80#102"
				+ "*piggy#500#250#6#10#15#80#130#152";
		}
	}
}
