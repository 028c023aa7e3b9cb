// Stand-in for the cross-promotion ad servers that AdManager and BigAd call: each list page answers two other games,
// over as many entries as its caller fills, in the format the caller parses; any other address there is an image.
using System.Collections.Generic;

namespace UnityEngine
{
	internal static class AdServer
	{
		public static readonly string[] hosts = { "www.moregames.example", "ads.example" };
		static readonly string[] games = { "example.garden.match", "example.river.words" };

		// More games: image URL*market URL, 8 entries (the most AdManager reads), the first image a big one ("b.jpg");
		// left ad: market URL*image URL, one entry a game; big ad: the same, 3 entries (BigAd shows from three).
		// Null for an image.
		public static string Answer(string path)
		{
			int entries = path.EndsWith("new_more.php") ? 8 : path.EndsWith("left_ad.php") ? 2 : path.EndsWith("bigad.php") ? 3 : 0;
			List<string> parts = new List<string>();
			for (int i = 0; i < entries; i++)
			{
				string id = games[i % games.Length], market = "market://details?id=" + id;
				if (entries == 8) parts.AddRange(new[] { "http://www.moregames.example/ad/img/" + id + (i == 0 ? "b.jpg" : ".jpg"), market });
				else parts.AddRange(new[] { market, "http://" + (entries == 2 ? hosts[0] + "/left_ad/" : hosts[1] + "/newgame/") + id + ".png" });
			}
			return entries == 0 ? null : string.Join("*", parts);
		}
	}
}
