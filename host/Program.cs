// The start: plays Unity's part. It loads the first scene, runs the frames on simulated time and
// hands the game a player's actions, one a line, printing after each what the screen shows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class GameHost
{
	/// <summary>
	/// Simulated seconds run after each tap, type, click, drag or key that went through, before the
	/// screen is read. A failed action runs no frames.
	/// </summary>
	const float ActionSettle = 1f;
	/// <summary>
	/// Path-to-text map from the last Screen call. Screen prints only entries that differ from it,
	/// then replaces it entirely, so a text that vanishes and returns is printed again.
	/// </summary>
	readonly Dictionary<string, string> shownTexts = new Dictionary<string, string>();
	/// <summary>
	/// Counts of Engine.Errors and Engine.Log entries already printed. Screen prints only the
	/// entries past them.
	/// </summary>
	int errorsShown, logShown;
	public bool Quit { get; private set; }

	public GameHost(string saveDir)
	{
		// Creates the save directory first so that its full path can be handed to the engine
		// before the first scene loads.
		Directory.CreateDirectory(saveDir);
		Engine.SetPaths(FindAssets(), Path.GetFullPath(saveDir));
		Engine.LoadScene("scene_loading");
		// Eight simulated seconds let the loading scene run before the first screen is printed.
		Engine.Run(8f);
	}

	static string FindAssets()
	{
		// Walks upward from the working directory, then from the app's base directory. Started in
		// /x/host/bin, it tries /x/host/bin/Assets, then /x/host/Assets, then /x/Assets, and
		// returns the first one that holds a Resources folder.
		foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
		{
			for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
			{
				string assets = Path.Combine(d.FullName, "Assets");
				if (Directory.Exists(Path.Combine(assets, "Resources")))
				{
					return assets;
				}
			}
		}
		throw new DirectoryNotFoundException("Assets/Resources not found");
	}

	/// <summary>Runs one command and returns what the screen then shows.</summary>
	public string Do(string line)
	{
		string[] words = line.Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		// Blank lines and lines starting with # return an empty string, with no frames run and no
		// screen printed.
		if (words.Length == 0 || words[0].StartsWith("#"))
		{
			return "";
		}
		string problem = null;
		// Only show sets this, making Screen print every text instead of only the changed ones.
		bool all = false;
		switch (words[0])
		{
			case "wait":
				float s;
				// The invariant culture means "0.5" parses the same under any locale. No settle
				// time is added after a wait.
				if (words.Length < 2 || !float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out s))
				{
					problem = "wait needs seconds";
					break;
				}
				Engine.Run(s);
				break;
			case "tap":
				// Words after the method are joined with single spaces into one argument, so "tap
				// X M a  b" passes "a b". With no such words the argument is null.
				problem = words.Length < 3 ? "tap needs an object and a method" : Tap(words[1], words[2], words.Length > 3 ? string.Join(" ", words.Skip(3)) : null);
				if (problem == null)
				{
					Engine.Run(ActionSettle);
				}
				break;
			case "type":
				// The field is searched only on the top panel or view. Its text may be empty, as
				// in "type Field".
				GameObject field = words.Length < 2 ? null : OnTop(words[1], out problem);
				// Keeps OnTop's message when the lookup failed. Otherwise EndEdit's result becomes
				// the problem, and a non-null result skips the settle.
				problem = field == null ? problem ?? "type needs a field and a text" : Engine.EndEdit(field, string.Join(" ", words.Skip(2)));
				if (problem == null)
				{
					Engine.Run(ActionSettle);
				}
				break;
			case "click":
				// Unlike tap, type and drag, this searches every active object, not only the top
				// panel, and clicks at its transform position.
				GameObject c = words.Length < 2 ? null : FindActive(words[1]);
				if (c == null)
				{
					problem = "no object " + (words.Length < 2 ? "" : words[1]) + " on the screen";
					break;
				}
				Engine.Click(c.transform.position);
				Engine.Run(ActionSettle);
				break;
			case "drag":
				GameObject a = words.Length < 3 ? null : OnTop(words[1], out problem);
				// The second object is searched only when the first was found. Its OnTop call
				// overwrites the problem, so the message names whichever lookup failed.
				GameObject b = a == null ? null : OnTop(words[2], out problem);
				if (b == null)
				{
					problem = problem ?? "drag needs two objects";
					break;
				}
				Engine.Drag(a, b);
				Engine.Run(ActionSettle);
				break;
			case "key":
				KeyCode k;
				// Parsing ignores case, and Enum.TryParse also accepts a numeric string.
				if (words.Length < 2 || !Enum.TryParse(words[1], true, out k))
				{
					problem = "no key " + (words.Length < 2 ? "" : words[1]);
					break;
				}
				Engine.PressKey(k);
				Engine.Run(ActionSettle);
				break;
			case "show":
				all = true;
				break;
			case "quit":
				Quit = true;
				// Returns without printing the screen.
				return "bye\n";
			default:
				problem = "unknown command: " + words[0];
				break;
		}
		// A quit requested by the game ends Main's loop, but only after this screen is printed.
		if (Engine.QuitRequested)
		{
			Quit = true;
		}
		return (problem != null ? "! " + problem + "\n" : "") + Screen(all);
	}

	/// <summary>A press on a button wired to the method in that object, on the top open panel, or on the view when none is open.</summary>
	static string Tap(string objectName, string method, string arg)
	{
		GameObject go = OnTop(objectName, out string problem);
		return go == null ? problem : Engine.Press(go, method, arg);
	}

	/// <summary>An object by name on the top open panel, or on the open bottom view when no panel is open.</summary>
	static GameObject OnTop(string objectName, out string problem)
	{
		// The last active child is the top one: the top panel if any panel is open, otherwise the
		// last open bottom view.
		GameObject top = ActiveChildren("UIPanelViews").LastOrDefault() ?? ActiveChildren("BottomViews").LastOrDefault();
		GameObject go = top == null ? null : Search(top.transform, objectName);
		// If the lookup fails, this says whether the object exists elsewhere, so it is covered, or
		// is not on screen at all.
		problem = go != null ? null : top == null || FindActive(objectName) == null ? "no object " + objectName + " on the screen" : objectName + " is under " + top.name;
		return go;
	}

	/// <summary>An active object by name, or by a path such as UIPlay/Board/ButtonPlay.</summary>
	static GameObject FindActive(string name)
	{
		GameObject found = null;
		foreach (GameObject root in Engine.RootObjects)
		{
			// Later matches overwrite earlier ones, so the last root, searched depth first, wins.
			found = Search(root.transform, name) ?? found;
		}
		return found;
	}

	static GameObject Search(Transform t, string name)
	{
		// Checking activeSelf here hides an inactive object's whole subtree.
		if (!t.gameObject.activeSelf)
		{
			return null;
		}
		GameObject found = null;
		// A plain name matches the object's own name. A name with slashes, or one with a card's
		// #Index, matches the end of the path. A match deeper in the subtree overrides this one.
		if (PathOf(t).EndsWith("/" + name) || t.name == name)
		{
			found = t.gameObject;
		}
		for (int i = 0; i < t.childCount; i++)
		{
			found = Search(t.GetChild(i), name) ?? found;
		}
		return found;
	}

	/// <summary>The path of an object; a card's name carries its Index, as in Table/CardMatch#3.</summary>
	static string PathOf(Transform t)
	{
		CardController card = t.GetComponent<CardController>();
		// Adding the Index tells apart cards that share an object name.
		string name = card == null ? t.name : t.name + "#" + card.Index;
		return t.parent == null ? "/" + name : PathOf(t.parent) + "/" + name;
	}

	/// <summary>What a card shows: its number and suit or its back, the items on it, selection and a hint.</summary>
	static string Face(CardController c)
	{
		CardModel m = c.Model;
		// The side counts as a back when the cosine of its Y rotation is negative, that is, turned
		// between 90 and 270 degrees; at 180 the cosine is -1.
		string s = m.cardType == CardType.turnover ? "turnover" : Math.Cos(c.transformCardSide.localEulerAngles.y * Math.PI / 180) < 0 ? "back"
			: m.cardType != CardType.normal ? m.cardType.ToString() : m.number + " " + m.cardKind;
		for (int i = 0; i < c.objTopItems.Length; i++)
		{
			// Each active top item is named by casting its slot to CardTop. A slot with no name,
			// such as 1, prints as its number.
			s += c.objTopItems[i].activeSelf ? " +" + (CardTop)i : "";
		}
		return s + (c.IsSelect ? " selected" : "") + (c.imageGuide.gameObject.activeSelf ? " hint" : "");
	}

	static IEnumerable<GameObject> ActiveChildren(string rootName)
	{
		// GameObject.Find returns only active objects, so an inactive or missing root yields
		// nothing.
		GameObject root = GameObject.Find(rootName);
		if (root == null)
		{
			yield break;
		}
		for (int i = 0; i < root.transform.childCount; i++)
		{
			Transform c = root.transform.GetChild(i);
			if (c.gameObject.activeSelf && c.name != "PanelMask")
			{
				yield return c.gameObject;
			}
		}
	}

	/// <summary>The open view, the open panels (top last) and the texts that changed, or all with <paramref name="all"/>.</summary>
	public string Screen(bool all = false)
	{
		StringBuilder sb = new StringBuilder();
		sb.Append("view: ").Append(string.Join(", ", ActiveChildren("BottomViews").Select(g => g.name))).Append('\n');
		sb.Append("panels: ").Append(string.Join(", ", ActiveChildren("UIPanelViews").Select(g => g.name))).Append('\n');
		Dictionary<string, string> now = new Dictionary<string, string>();
		foreach (GameObject root in Engine.RootObjects)
		{
			if (root.activeSelf)
			{
				// Without includeInactive, only components on active objects are returned.
				// Disabled or empty texts are skipped.
				foreach (Text t in root.GetComponentsInChildren<Text>())
				{
					if (t.enabled && !string.IsNullOrEmpty(t.text))
					{
						// The key drops the leading slash, and newlines become spaces so that each
						// entry stays on one line.
						now[PathOf(t.transform).Substring(1)] = t.text.Replace("\n", " ");
					}
				}
				foreach (CardController c in root.GetComponentsInChildren<CardController>())
				{
					// Cards are recorded after texts, so a card wins when both have the same path.
					now[PathOf(c.transform).Substring(1)] = Face(c);
				}
			}
		}
		foreach (KeyValuePair<string, string> p in now)
		{
			string old;
			if (all || !shownTexts.TryGetValue(p.Key, out old) || old != p.Value)
			{
				sb.Append("  ").Append(p.Key).Append(": ").Append(p.Value).Append('\n');
			}
		}
		shownTexts.Clear();
		foreach (KeyValuePair<string, string> p in now)
		{
			shownTexts[p.Key] = p.Value;
		}
		// Resumes from the last printed index, so each entry is printed once across all calls.
		for (; logShown < Engine.Log.Count; logShown++)
		{
			sb.Append("log: ").Append(Engine.Log[logShown]).Append('\n');
		}
		for (; errorsShown < Engine.Errors.Count; errorsShown++)
		{
			sb.Append("error: ").Append(Engine.Errors[errorsShown]).Append('\n');
		}
		return sb.ToString();
	}

	public static void Main(string[] args)
	{
		// The save directory is the first argument, else GAME_SAVE_DIR, else "save".
		string save = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("GAME_SAVE_DIR") ?? "save";
		// A second argument names a file of commands. Otherwise commands are read from standard
		// input.
		TextReader input = args.Length > 1 ? new StreamReader(args[1]) : Console.In;
		GameHost host = new GameHost(save);
		Console.Write(host.Screen(true));
		string line;
		// Stops on quit or at the end of input.
		while (!host.Quit && (line = input.ReadLine()) != null)
		{
			Console.Write(host.Do(line));
		}
	}
}
