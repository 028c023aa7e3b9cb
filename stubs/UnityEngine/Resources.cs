// Stand-in for UnityEngine.Resources (Unity cannot run here), with the builder of the prefab and scene descriptions
// (Assets/Resources/<path>.prefab.json, Scenes/<name>.scene.json), Instantiate's tree copy and the auto-fill of empty serialized fields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
	/// <summary>
	/// Textures, sprites, audio clips and materials are never read from disk in this stub. Any path
	/// gives a new blank object of the asked type, named after the path's last part. Unity returns
	/// null for a missing asset.
	/// </summary>
	public static class Resources
	{
		internal static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

		public static Object Load(string path) => Load(path, typeof(Object));
		public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;
		public static Object Load(string path, Type systemTypeInstance)
		{
			Type t = systemTypeInstance;
			bool blank = typeof(Texture).IsAssignableFrom(t) || t == typeof(Sprite) || t == typeof(AudioClip) || t == typeof(Material);
			string key = blank ? t.Name + ":" + path : path, basePath = Path.Combine(Application.dataPath, "Resources", path);
			if (!cache.TryGetValue(key, out var o) || o.destroyed)
			{
				string dir = Path.GetDirectoryName(basePath), name = Path.GetFileName(basePath);
				string file = File.Exists(basePath) ? basePath : Directory.Exists(dir) ? Directory.GetFiles(dir, name + ".*").OrderBy(f => f, StringComparer.Ordinal).FirstOrDefault() : null;
				if (blank) o = Prefab.Blank(t, name);
				else if (File.Exists(basePath + ".prefab.json")) o = Prefab.Template(basePath + ".prefab.json", name);
				else if (file != null) o = new TextAsset(File.ReadAllBytes(file)) { name = name };
				else return null;
				if (o != null) cache[key] = o;
			}
			if (o is GameObject g && typeof(Component).IsAssignableFrom(t)) return g.GetComponent(t);
			return t.IsInstanceOfType(o) ? o : null;
		}
	}

	internal static class Prefab
	{
		const BindingFlags All = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		internal static Object Blank(Type t, string name)
		{
			var o = (Object)Activator.CreateInstance(t, true);
			o.name = name;
			return o;
		}

		// ---- descriptions ----
		internal static GameObject Template(string file, string name)
		{
			try
			{
				using var doc = JsonDocument.Parse(File.ReadAllText(file));
				var todo = new List<(Component, JsonElement)>();
				var root = Node(doc.RootElement, null, todo, name);
				Apply(todo, p => p == "" ? root : root.transform.Find(p)?.gameObject, file);
				return root;
			}
			catch (Exception e) { Engine.Report(e); return null; }
		}

		internal static List<GameObject> BuildScene(string name)
		{
			var roots = new List<GameObject>();
			string file = Path.Combine(Application.dataPath, "Resources", "Scenes", name + ".scene.json");
			if (!File.Exists(file)) { Engine.Errors.Add("No scene description " + file); return roots; }
			try
			{
				using var doc = JsonDocument.Parse(File.ReadAllText(file));
				var todo = new List<(Component, JsonElement)>();
				foreach (var n in doc.RootElement.GetProperty("roots").EnumerateArray()) roots.Add(Node(n, null, todo, "GameObject"));
				Apply(todo, p =>
				{
					var s = p.Split('/', 2);
					var r = roots.Find(g => g.name == s[0]);
					return s.Length == 1 || r == null ? r : r.transform.Find(s[1])?.gameObject;
				}, file);
			}
			catch (Exception e) { Engine.Report(e); }
			return roots;
		}

		static GameObject Node(JsonElement n, Transform parent, List<(Component, JsonElement)> todo, string name)
		{
			var g = new GameObject(n.TryGetProperty("name", out var v) ? v.GetString() : name, false);
			var rt = (RectTransform)g.transform;
			if (parent != null) rt.Attach(parent);
			if (n.TryGetProperty("active", out v)) g.active = v.GetBoolean();
			if (n.TryGetProperty("pos", out v)) rt.localPosition = (Vector3)Value(v, typeof(Vector3), null);
			if (n.TryGetProperty("scale", out v)) rt.localScale = (Vector3)Value(v, typeof(Vector3), null) + (v.GetArrayLength() < 3 ? Vector3.forward : Vector3.zero);
			if (n.TryGetProperty("size", out v)) rt.sizeDelta = (Vector2)Value(v, typeof(Vector2), null);
			if (n.TryGetProperty("components", out v))
				foreach (var c in v.EnumerateArray())
				{
					string tn = c.GetProperty("type").GetString();
					var t = FindType(tn);
					if (t == null) Engine.Errors.Add("Unknown component type " + tn + " on " + g.name);
					else todo.Add((typeof(Transform).IsAssignableFrom(t) ? rt : g.AddComponent(t), c));
				}
			if (n.TryGetProperty("children", out v))
				foreach (var c in v.EnumerateArray()) Node(c, rt, todo, "GameObject");
			return g;
		}

		static void Apply(List<(Component c, JsonElement e)> todo, Func<string, GameObject> find, string file)
		{
			foreach (var (c, e) in todo)
				foreach (var p in e.EnumerateObject())
				{
					if (p.Name == "type") continue;
					try { Set(c, p.Name, p.Value, find); }
					catch (Exception x) { Engine.Errors.Add(Path.GetFileName(file) + ": " + c.name + "/" + c.GetType().Name + "." + p.Name + ": " + x.Message); }
				}
		}

		static void Set(Component c, string key, JsonElement v, Func<string, GameObject> find)
		{
			Type t = c.GetType();
			FieldInfo f = null;
			for (var x = t; x != null && f == null; x = x.BaseType) f = x.GetField(key, All);
			if (f != null && (Serialized(f) || f.DeclaringType.Assembly == typeof(Object).Assembly)) { f.SetValue(c, Value(v, f.FieldType, find)); return; }
			var p = t.GetProperty(key, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (p == null || !p.CanWrite)
			{
				// "_type" sets a member named "type" (the key "type" names the component).
				if (key.StartsWith("_")) { Set(c, key.Substring(1), v, find); return; }
				throw new MissingMemberException("no serialized field or settable property of that name");
			}
			p.SetValue(c, Value(v, p.PropertyType, find));
		}

		static object Value(JsonElement v, Type t, Func<string, GameObject> find)
		{
			switch (v.ValueKind)
			{
				case JsonValueKind.Null: return null;
				case JsonValueKind.True:
				case JsonValueKind.False: return v.GetBoolean();
				case JsonValueKind.Number: return t.IsEnum ? Enum.ToObject(t, v.GetInt64()) : Convert.ChangeType(v.GetDouble(), t, CultureInfo.InvariantCulture);
				case JsonValueKind.String:
					string s = v.GetString();
					if (typeof(Object).IsAssignableFrom(t) || t.IsInterface)
					{
						if (s.StartsWith("#"))
						{
							var g = find(s.Substring(1)) ?? throw new Exception("no object at " + s);
							return t.IsInstanceOfType(g) ? g : g.GetComponent(t) ?? throw new Exception(s + " has no " + t.Name);
						}
						if (s.StartsWith("@")) return Resources.Load(s.Substring(1), t) ?? throw new Exception("no resource " + s);
					}
					return Parse(s, t);
				case JsonValueKind.Array:
					var items = v.EnumerateArray().ToList();
					float F(int i, float d = 0) => i < items.Count ? items[i].GetSingle() : d;
					if (t == typeof(Vector3)) return new Vector3(F(0), F(1), F(2));
					if (t == typeof(Vector2)) return new Vector2(F(0), F(1));
					if (t == typeof(Color)) return new Color(F(0), F(1), F(2), F(3, 1));
					if (typeof(Events.UnityEventBase).IsAssignableFrom(t))
					{
						var ev = (Events.UnityEventBase)Activator.CreateInstance(t);
						ev.persistent = items.Select(i => i.GetString()).ToArray();
						return ev;
					}
					var et = Elem(t) ?? throw new Exception("an array given for " + t.Name);
					var a = Array.CreateInstance(et, items.Count);
					for (int i = 0; i < items.Count; i++) a.SetValue(Value(items[i], et, find), i);
					return t.IsArray ? a : Activator.CreateInstance(t, a);
				default:
					if (!v.TryGetProperty("length", out var len)) throw new Exception("unsupported value");
					var arr = Array.CreateInstance(Elem(t), len.GetInt32());
					var made = t.IsArray ? arr : Activator.CreateInstance(t, arr);
					sized.Add(made);
					return made;
			}
		}

		internal static object Parse(string s, Type t) => t.IsEnum ? Enum.Parse(t, s, true) : Convert.ChangeType(s, t, CultureInfo.InvariantCulture);

		static Type Elem(Type t) => t.IsArray ? t.GetElementType() : t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) ? t.GetGenericArguments()[0] : null;

		static Dictionary<string, Type> types;
		static int scanned;
		static Type FindType(string name)
		{
			if (types != null && types.TryGetValue(name, out var t)) return t;
			try { Assembly.Load("Game"); } catch { }
			var asms = AppDomain.CurrentDomain.GetAssemblies();
			if (types != null && asms.Length == scanned) return null;
			scanned = asms.Length;
			types = new Dictionary<string, Type>();
			foreach (var a in asms)
			{
				if (a != typeof(Object).Assembly && !a.GetReferencedAssemblies().Any(r => r.Name == "UnityEngine")) continue;
				Type[] ts;
				try { ts = a.GetTypes(); } catch (ReflectionTypeLoadException e) { ts = e.Types.Where(x => x != null).ToArray(); }
				foreach (var x in ts)
					if (typeof(Component).IsAssignableFrom(x) && !x.IsGenericTypeDefinition && (x.Namespace == null || !types.ContainsKey(x.Name))) types[x.Name] = x;
			}
			return types.TryGetValue(name, out t) ? t : null;
		}

		// ---- Instantiate ----
		internal static GameObject Instantiate(GameObject src)
		{
			var map = new Dictionary<Object, Object>();
			var pairs = new List<(Component s, Component d)>();
			var g = Clone(src, null, map, pairs);
			g.name = src.name + "(Clone)";
			g.transform.localPosition = src.transform.position;
			foreach (var (s, d) in pairs)
			{
				if (s is Behaviour b) ((Behaviour)d)._enabled = b._enabled;
				foreach (var f in Fields(s.GetType(), false)) f.SetValue(d, Dup(f.GetValue(s), map));
			}
			AutoFill(g);
			Engine.Enliven(g);
			Engine.Sync(g);
			return g;
		}

		static GameObject Clone(GameObject src, Transform parent, Dictionary<Object, Object> map, List<(Component, Component)> pairs)
		{
			var g = new GameObject(src.name, false) { active = src.active };
			RectTransform a = (RectTransform)src.transform, b = (RectTransform)g.transform;
			if (parent != null) b.Attach(parent);
			map[src] = g;
			map[a] = b;
			b.localPosition = a.localPosition; b.localScale = a.localScale; b.localRotation = a.localRotation;
			b.sizeDelta = a.sizeDelta; b.anchorMin = a.anchorMin; b.anchorMax = a.anchorMax; b.pivot = a.pivot;
			foreach (var c in src.components)
				if (!(c is Transform) && !c.destroyed)
				{
					var d = (Component)Activator.CreateInstance(c.GetType(), true);
					d.go = g;
					g.components.Add(d);
					map[c] = d;
					pairs.Add((c, d));
				}
			foreach (var t in src.transform.children) if (!t.destroyed) Clone(t.gameObject, b, map, pairs);
			return g;
		}

		static object Dup(object v, Dictionary<Object, Object> map)
		{
			switch (v)
			{
				case Object o: return map.TryGetValue(o, out var m) ? m : o;
				case Events.UnityEventBase e:
					var copy = (Events.UnityEventBase)Activator.CreateInstance(e.GetType());
					copy.persistent = e.persistent;
					return copy;
				case Array a:
					var r = (Array)a.Clone();
					for (int i = 0; i < a.Length; i++) r.SetValue(Dup(a.GetValue(i), map), i);
					if (sized.Contains(a)) sized.Add(r);
					return r;
				case IList l:
					var n = (IList)Activator.CreateInstance(v.GetType());
					foreach (var x in l) n.Add(Dup(x, map));
					if (sized.Contains(l)) sized.Add(n);
					return n;
				default: return v;
			}
		}

		// Serialized fields (public or [SerializeField]) of plain types, Objects, structs and their arrays/Lists;
		// the stand-in's own components copy all such fields, as their properties keep state in them.
		static readonly Dictionary<(Type, bool), List<FieldInfo>> fields = new Dictionary<(Type, bool), List<FieldInfo>>();
		static List<FieldInfo> Fields(Type t, bool serializedOnly)
		{
			if (fields.TryGetValue((t, serializedOnly), out var list)) return list;
			list = new List<FieldInfo>();
			for (var x = t; x != typeof(MonoBehaviour) && x != typeof(Behaviour) && x != typeof(Component); x = x.BaseType)
				foreach (var f in x.GetFields(All))
					if (!f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute)) && Copyable(f.FieldType) && (Serialized(f) || !serializedOnly && x.Assembly == typeof(Object).Assembly)) list.Add(f);
			return fields[(t, serializedOnly)] = list;
		}
		static bool Serialized(FieldInfo f) => f.IsPublic || f.IsDefined(typeof(SerializeField), true);
		static bool Plain(Type t) => t.IsValueType || t == typeof(string) || typeof(Object).IsAssignableFrom(t);
		static bool Copyable(Type t) => Plain(t) || Elem(t) is Type e && Plain(e) || typeof(Events.UnityEventBase).IsAssignableFrom(t);

		// ---- auto-fill ----
		// Arrays and Lists that a description sized with {"length": N}: only their empty elements are filled.
		static readonly HashSet<object> sized = new HashSet<object>(ReferenceEqualityComparer.Instance);
		/// <summary>
		/// Unity leaves an unassigned reference null. This stub gives each empty serialized field
		/// an empty string, a blank asset, an empty array or List, or a new child object carrying
		/// the component, at most three levels deep.
		/// </summary>
		internal static void AutoFill(GameObject root)
		{
			foreach (var g in root.Tree(false).ToList())
				foreach (var c in g.components.ToArray())
					if (!(c is Transform)) Fill(c, 0);
		}

		static void Fill(Component c, int depth)
		{
			foreach (var f in Fields(c.GetType(), true))
			{
				Type t = f.FieldType, et = Elem(t);
				object v = f.GetValue(c);
				if (et == null) { if (v == null) f.SetValue(c, Make(t, f.Name, c, depth)); }
				else if (v == null) f.SetValue(c, t.IsArray ? Array.CreateInstance(et, 0) : Activator.CreateInstance(t));
				else if (sized.Contains(v))
				{
					var l = (IList)v;
					for (int i = 0; i < l.Count; i++) if (l[i] == null) l[i] = Make(et, f.Name + i, c, depth);
				}
			}
		}

		static object Make(Type t, string name, Component owner, int depth)
		{
			if (t == typeof(string)) return "";
			if (typeof(Texture).IsAssignableFrom(t) || t == typeof(Sprite) || t == typeof(Material) || t == typeof(AudioClip)) return Blank(t, name);
			bool isGo = t == typeof(GameObject);
			if (!isGo && (!typeof(Component).IsAssignableFrom(t) || t.IsAbstract || depth >= 3)) return null;
			var g = new GameObject(name, false);
			g.transform.Attach(owner.transform);
			if (isGo) return g;
			if (typeof(Transform).IsAssignableFrom(t)) return g.transform;
			var c = g.AddComponent(t);
			Fill(c, depth + 1);
			return c;
		}
	}
}
