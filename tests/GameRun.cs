using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Loader;

/// <summary>
/// One run of the game through the host's own start, in a load context of its own, so that every
/// run begins with the engine and the game's statics fresh, as a new process would.
/// </summary>
public sealed class GameRun : IDisposable
{
	sealed class Context : AssemblyLoadContext
	{
		public Context() : base(false) { }

		protected override Assembly Load(AssemblyName name)
		{
			string path = Path.Combine(AppContext.BaseDirectory, name.Name + ".dll");
			return name.Name != "System.Runtime.Serialization.Formatters" && File.Exists(path) ? LoadFromAssemblyPath(path) : null;
		}
	}

	readonly Context context = new Context();
	readonly dynamic host;
	public readonly string Save;
	public string Output;

	/// <summary>Starts the game on <paramref name="save"/>, or on a fresh save folder.</summary>
	public GameRun(string save = null, Dictionary<string, string> prefs = null)
	{
		Save = save ?? Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(Save);
		if (prefs != null)
		{
			using StreamWriter w = new StreamWriter(Path.Combine(Save, "playerprefs.txt"), true);
			foreach (KeyValuePair<string, string> p in prefs)
			{
				w.WriteLine(p.Key + "\t" + (int.TryParse(p.Value, out _) ? "int" : "string") + "\t" + p.Value);
			}
		}
		Type t = context.LoadFromAssemblyPath(Path.Combine(AppContext.BaseDirectory, "Host.dll")).GetType("GameHost");
		host = Activator.CreateInstance(t, Save);
		Output = host.Screen(true);
	}

	/// <summary>Runs the player's commands and returns what the screen showed after them.</summary>
	public string Do(params string[] commands)
	{
		string shown = "";
		foreach (string c in commands)
		{
			shown += host.Do(c);
		}
		Output += shown;
		return shown;
	}

	public string Screen() => host.Screen(true);

	/// <summary>A type of the game or the engine in this run.</summary>
	public Type Type(string name)
	{
		foreach (Assembly a in context.Assemblies)
		{
			Type t = a.GetType(name);
			if (t != null)
			{
				return t;
			}
		}
		return null;
	}

	/// <summary>The messages the game sent to the outside services in this run (Android side, OpenURL).</summary>
	public List<string> Log => (List<string>)Type("UnityEngine.Engine").GetField("Log").GetValue(null);

	/// <summary>What the Android side reports to the game, as UnitySendMessage to SystemNotify would.</summary>
	public void AndroidSays(string method, string arg)
	{
		Type t = Type("SystemNotify");
		t.GetMethod(method).Invoke(t.GetProperty("Instance").GetValue(null), new object[] { arg });
	}

	/// <summary>The saved value of a key, as the game wrote it to its save file.</summary>
	public string Pref(string key)
	{
		foreach (string line in File.ReadAllLines(Path.Combine(Save, "playerprefs.txt")))
		{
			string[] p = line.Split('\t');
			if (p[0] == key)
			{
				return p[2];
			}
		}
		return null;
	}

	public void Dispose()
	{
		if (Directory.Exists(Save))
		{
			Directory.Delete(Save, true);
		}
	}
}
