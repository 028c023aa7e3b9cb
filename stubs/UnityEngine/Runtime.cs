// Stand-in for UnityEngine's Time, Debug, Application, Screen, Input, KeyCode and SystemLanguage (Unity cannot run here).
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; } = 1 / 30f;
		public static float fixedDeltaTime => 0.02f;
		public static float time => Engine.time;
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Log.Add(message?.ToString() ?? "Null");
	}

	public static class Application
	{
		public static string dataPath { get; internal set; } = Path.GetFullPath("Assets");
		public static string persistentDataPath { get; internal set; } = Path.Combine(Path.GetTempPath(), "standin-save");
		public static SystemLanguage systemLanguage => SystemLanguage.English;
		public static void OpenURL(string url) => Engine.Log.Add("OpenURL " + url);
		public static void Quit() => Engine.QuitRequested = true;
	}

	public static class Screen
	{
		public static int width => 720;
		public static int height => 1280;
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> pending = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
		internal static int click;
		static bool mouseDown, mouseUp;
		public static Vector3 mousePosition { get; internal set; }
		public static bool GetKeyDown(KeyCode key) => down.Contains(key);
		public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
		public static bool GetMouseButtonUp(int button) => button == 0 && mouseUp;
		internal static void Begin()
		{
			down.UnionWith(pending);
			pending.Clear();
			mouseDown = click == 1;
			mouseUp = click == 2;
			click = click == 1 ? 2 : 0;
		}
		internal static void End()
		{
			down.Clear();
			mouseDown = mouseUp = false;
		}
	}

	public enum KeyCode
	{
		Escape = 27, Alpha1 = 49, Alpha2 = 50, Alpha3 = 51, Alpha5 = 53, Alpha6 = 54,
		A = 97, B = 98, D = 100, F = 102, S = 115, F10 = 291
	}

	public enum SystemLanguage
	{
		Arabic = 1, Belarusian = 3, Bulgarian = 4, Chinese = 6, Czech = 7, Dutch = 9, English = 10, French = 14, Greek = 16,
		Hungarian = 18, Italian = 21, Japanese = 22, Korean = 23, Lithuanian = 25, Polish = 27, Portuguese = 28, Romanian = 29,
		Russian = 30, Spanish = 34, Thai = 36, Turkish = 37, Ukrainian = 38, Vietnamese = 39, ChineseTraditional = 41
	}
}
