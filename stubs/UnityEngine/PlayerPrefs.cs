// Stand-in for UnityEngine.PlayerPrefs (Unity cannot run here): kept in memory and saved on every change to
// persistentDataPath/playerprefs.txt, one "key<TAB>type<TAB>value" a line (type int/float/string; \\, \t, \n escaped).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> store = new Dictionary<string, object>();
		static string File => Path.Combine(Application.persistentDataPath, "playerprefs.txt");

		public static void SetInt(string key, int value) { store[key] = value; Save(); }
		public static int GetInt(string key) => GetInt(key, 0);
		public static int GetInt(string key, int defaultValue) => store.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
		public static void SetString(string key, string value) { store[key] = value ?? ""; Save(); }
		public static string GetString(string key) => GetString(key, "");
		public static string GetString(string key, string defaultValue) => store.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
		public static void DeleteAll() { store.Clear(); Save(); }

		internal static void Load()
		{
			store.Clear();
			if (!System.IO.File.Exists(File)) return;
			foreach (var line in System.IO.File.ReadAllLines(File))
			{
				var p = line.Split('\t');
				if (p.Length != 3) continue;
				string k = Unescape(p[0]), v = Unescape(p[2]);
				if (p[1] == "int" && int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i)) store[k] = i;
				else if (p[1] == "float" && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out float f)) store[k] = f;
				else if (p[1] == "string") store[k] = v;
			}
		}

		static void Save()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			System.IO.File.WriteAllLines(File, store.OrderBy(e => e.Key, StringComparer.Ordinal).Select(e =>
				Escape(e.Key) + "\t" + (e.Value is int ? "int" : e.Value is float ? "float" : "string") + "\t" +
				Escape(Convert.ToString(e.Value, CultureInfo.InvariantCulture))));
		}

		static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
		static string Unescape(string s)
		{
			var b = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				if (c == '\\' && i + 1 < s.Length)
				{
					c = s[++i];
					c = c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c;
				}
				b.Append(c);
			}
			return b.ToString();
		}
	}
}
