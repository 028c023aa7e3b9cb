// Stand-in for the game's Android side: logs each message; as ad service reports a video ready and each requested video watched; as store answers nothing.
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	internal static class AndroidSide
	{
		const int SHOW_VIDEO_AD = 8;
		static GameObject told;
		static float readyAt = -1, watchedAt = -1;

		// The device runs from the start, as the Android app hosting Unity does.
#pragma warning disable CA2255
		[ModuleInitializer]
		internal static void Boot()
		{
			Engine.AddUpdater(Update);
		}

		public static void Receive(string className, string method, object[] args)
		{
			Engine.Log.Add("Android " + className + "." + method + "(" + string.Join(", ", args) + ")");
			if (told != null && method == "saveParam" && args.Length > 0 && args[0] is int && (int)args[0] == SHOW_VIDEO_AD)
				watchedAt = Engine.time + 0.5f;
		}

		// A video loads about 0.5 s after SystemNotify exists.
		static void Update(float dt)
		{
			if (told == null)
			{
				watchedAt = -1;
				GameObject go = GameObject.Find("SystemNotify");
				if (go == null) readyAt = -1;
				else if (readyAt < 0) readyAt = Engine.time + 0.5f;
				else if (Engine.time >= readyAt) { readyAt = -1; told = go; UnitySendMessage("NotifyVideoReady", "1"); }
			}
			else if (watchedAt >= 0 && Engine.time >= watchedAt)
			{
				watchedAt = -1;
				UnitySendMessage("NotifyVideoWatched", "");
			}
		}

		static void UnitySendMessage(string method, string arg)
		{
			Engine.Log.Add("Android -> SystemNotify." + method + "(" + arg + ")");
			Engine.SendMessage(told, method, arg);
		}
	}
}
