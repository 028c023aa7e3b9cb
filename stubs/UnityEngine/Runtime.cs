// Stand-in for UnityEngine's Time, Debug, Application, Screen, Input, KeyCode and SystemLanguage (Unity cannot run here).
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; } = 1 / 30f;
		public static float fixedDeltaTime => 0.02f;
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
		/// <summary>
		/// The screen is fixed at 720 by 1280 in this stub, where Unity reports the real display
		/// size.
		/// </summary>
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
		Escape, Alpha1, Alpha2, Alpha3, Alpha5, Alpha6, A, B, D, F, S, F10
	}

	public enum SystemLanguage
	{
		Arabic, Belarusian, Bulgarian, Chinese, Czech, Dutch, English, French, Greek, Hungarian, Italian, Japanese, Korean,
		Lithuanian, Polish, Portuguese, Romanian, Russian, Spanish, Thai, Turkish, Ukrainian, Vietnamese, ChineseTraditional
	}
}
