// Stand-in only (not a Unity type): the frame loop that plays Unity's part, the life cycle by reflection, and the host's hooks.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal sealed class Invocation { internal MonoBehaviour owner; internal string method; internal double at; internal float repeat; internal bool dead; }
		internal sealed class AnimEvent { internal Animator anim; internal double at; internal string call; }

		internal static double now;
		internal static int frame;
		static double fixedAcc;
		public static float time => (float)now;
		public static readonly List<string> Log = new List<string>(), Errors = new List<string>();
		public static bool QuitRequested;

		internal static readonly List<Transform> roots = new List<Transform>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Rigidbody2D> bodies = new List<Rigidbody2D>();
		internal static readonly List<Coroutine> routines = new List<Coroutine>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static readonly List<(Object obj, double at)> doomed = new List<(Object, double)>();
		internal static readonly List<AsyncOperation> sceneOps = new List<AsyncOperation>();
		internal static readonly List<AnimEvent> animEvents = new List<AnimEvent>();
		static readonly List<Action<float>> updaters = new List<Action<float>>();
		static readonly HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();
		static System.Random pushRandom = new System.Random(1);
		const double Eps = 1e-6;

		public static IEnumerable<GameObject> RootObjects => roots.Where(t => !t.destroyed).Select(t => t.gameObject).ToList();
		public static void AddUpdater(Action<float> update) => updaters.Add(update);

		public static void SetPaths(string dataPath, string persistentDataPath)
		{
			Application.dataPath = dataPath;
			Application.persistentDataPath = persistentDataPath;
			Resources.cache.Clear();
			Animator.table = null;
			PlayerPrefs.Load();
		}

		/// <summary>
		/// Steps simulated time in frames of exactly 1/30 s, so deltaTime never varies, unlike
		/// Unity where frame length follows real time; Run(1) gives 30 steps.
		/// </summary>
		public static void Run(float seconds)
		{
			double end = now + seconds - Eps;
			while (now < end) Step(1 / 30f);
		}

		public static void Step(float seconds)
		{
			now += seconds; frame++;
			Time.deltaTime = seconds;
			Input.Begin();
			foreach (var op in sceneOps.ToArray())
			{
				// Load timing is fixed in this stub: progress climbs linearly to 0.9 over 0.5 s of
				// simulated time (0.45 after 0.25 s), then, if activation is allowed, the scene
				// loads inside this step; in Unity progress follows the real load.
				op.progress = Math.Min(0.9f, (float)((now - op.start + Eps) / 0.5 * 0.9));
				if (op.allowSceneActivation && op.progress >= 0.9f)
				{
					sceneOps.Remove(op);
					LoadScene(op.scene);
					op.progress = 1;
					op.isDone = true;
				}
			}
			for (int i = 0, n = behaviours.Count; i < n; i++)
			{
				var b = behaviours[i];
				if (!b.started && b.enabledSent && !b.destroyed) { b.started = true; Call(b, "Start"); }
			}
			for (fixedAcc += seconds; fixedAcc >= Time.fixedDeltaTime - Eps; fixedAcc -= Time.fixedDeltaTime) Phase("FixedUpdate");
			Phase("Update");
			for (int i = 0, n = routines.Count; i < n; i++)
			{
				var c = routines[i];
				if (c.done || c.frame >= frame) continue;
				if (c.owner.destroyed || !c.owner.go.activeInHierarchy) { c.done = true; continue; }
				bool ready;
				try
				{
					ready = c.wait switch
					{
						WaitForSeconds _ => now + Eps >= c.until,
						CustomYieldInstruction y => !y.keepWaiting,
						AsyncOperation op => op.isDone,
						Coroutine k => k.done,
						_ => true
					};
				}
				catch (Exception e) { Report(e); ready = true; }
				if (ready) Advance(c);
			}
			routines.RemoveAll(c => c.done);
			for (int i = 0, n = invokes.Count; i < n; i++)
			{
				var v = invokes[i];
				if (v.dead || v.at > now + Eps) continue;
				if (v.owner.destroyed) { v.dead = true; continue; }
				if (v.repeat < 0) v.dead = true; else v.at += v.repeat;
				Call(v.owner, v.method);
			}
			invokes.RemoveAll(v => v.dead);
			Phase("LateUpdate");
			foreach (var u in updaters.ToArray())
				try { u(seconds); } catch (Exception e) { Report(e); }
			Physics2D(seconds);
			foreach (var e in animEvents.Where(e => e.at <= now + Eps).ToList())
				if (animEvents.Remove(e) && !e.anim.destroyed && e.anim.go.activeInHierarchy) SendMessage(e.anim.go, e.call, null);
			var due = doomed.Where(d => d.at <= now + Eps).ToList();
			doomed.RemoveAll(d => d.at <= now + Eps);
			foreach (var d in due) DestroyNow(d.obj);
			Sweep();
			Input.End();
		}

		static void Phase(string message)
		{
			for (int i = 0, n = behaviours.Count; i < n; i++)
			{
				var b = behaviours[i];
				if (b.started && b.enabledSent && !b.destroyed) Call(b, message);
			}
		}

		static void Sweep()
		{
			behaviours.RemoveAll(b => b.destroyed);
			bodies.RemoveAll(b => b.destroyed);
		}

		// ---- life cycle ----
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal static MethodInfo Method(Type t, string name)
		{
			if (methods.TryGetValue((t, name), out var m)) return m;
			for (var x = t; x != null && m == null; x = x.BaseType)
				m = x.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault(i => i.Name == name && i.GetParameters().Length <= 1 && !i.ContainsGenericParameters);
			return methods[(t, name)] = m;
		}

		internal static bool Call(object target, string name, object arg = null)
		{
			var m = Method(target.GetType(), name);
			if (m == null) return false;
			try
			{
				var r = m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { arg });
				if (r is IEnumerator e && target is MonoBehaviour mb && mb.go.activeInHierarchy) mb.StartCoroutine(e);
			}
			catch (Exception e) { Report(e); }
			return true;
		}

		/// <summary>
		/// Errors go into the Errors list as strings instead of a console, tagged with the first
		/// stack line outside System, UnityEngine and DG code.
		/// </summary>
		public static void Report(Exception e)
		{
			while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
			var lines = (e.StackTrace ?? "").Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0).ToList();
			string at = lines.FirstOrDefault(l => !l.StartsWith("at System.") && !l.StartsWith("at UnityEngine.") && !l.StartsWith("at DG.")) ?? lines.FirstOrDefault() ?? "";
			Errors.Add(e.GetType().Name + ": " + e.Message + " " + at);
		}

		public static void SendMessage(GameObject go, string method, object arg)
		{
			if (go is null || go.destroyed) return;
			foreach (var c in go.components.ToArray())
				if (c is MonoBehaviour m && !m.destroyed) Call(m, method, arg);
		}

		internal static void Register(Component c, bool sync)
		{
			if (c is MonoBehaviour m) behaviours.Add(m);
			if (c is Rigidbody2D rb) bodies.Add(rb);
			if (sync && c is Behaviour b) SyncOne(b);
		}

		// Makes a built tree part of the scene as a root, then runs Awake/OnEnable where active.
		internal static void Enliven(GameObject g)
		{
			foreach (var o in g.Tree(false).ToList())
			{
				o.live = true;
				foreach (var c in o.components) Register(c, false);
			}
			roots.Add(g.transform);
		}

		internal static void Sync(GameObject g)
		{
			if (g.destroyed) return;
			foreach (var c in g.components.ToArray()) if (c is Behaviour b) SyncOne(b);
			foreach (var t in g.transform.children.ToArray()) Sync(t.gameObject);
		}

		internal static void SyncOne(Behaviour b)
		{
			if (b.destroyed || !b.go.live) return;
			var m = b as MonoBehaviour;
			if (!b.awoken && b.go.activeInHierarchy) { b.awoken = true; if (m != null) Call(m, "Awake"); }
			bool on = !b.destroyed && b._enabled && b.go.activeInHierarchy;
			if (on != b.enabledSent) { b.enabledSent = on; if (m != null) Call(m, on ? "OnEnable" : "OnDisable"); }
			if (!b.go.activeInHierarchy) { m?.StopRoutines(); if (b is Animator a) CancelAnim(a); }
		}

		internal static void DestroyNow(Object o)
		{
			if (o is null || o.destroyed) return;
			if (o is GameObject g) { Kill(g); g.transform.Detach(); }
			else if (o is Component c) { if (c is Transform) return; Off(c); Gone(c); c.go.components.Remove(c); }
			else o.destroyed = true;
		}
		static void Kill(GameObject g)
		{
			foreach (var c in g.components.ToArray()) Off(c);
			foreach (var t in g.transform.children.ToArray()) Kill(t.gameObject);
			foreach (var c in g.components.ToArray()) Gone(c);
			g.destroyed = true;
		}
		static void Off(Component c)
		{
			if (c is Behaviour b && b.enabledSent) { b.enabledSent = false; if (b is MonoBehaviour m) Call(m, "OnDisable"); }
		}
		static void Gone(Component c)
		{
			if (c.destroyed) return;
			if (c is MonoBehaviour m) { m.StopRoutines(); if (m.awoken) Call(m, "OnDestroy"); }
			if (c is Animator a) CancelAnim(a);
			c.destroyed = true;
		}

		// ---- coroutines, invokes, animation events ----
		internal static void Advance(Coroutine c)
		{
			while (!c.done)
			{
				var e = c.stack.Peek();
				bool more;
				try { more = e.MoveNext(); }
				catch (Exception x) { Report(x); c.done = true; break; }
				if (c.done) break;
				if (!more)
				{
					c.stack.Pop();
					if (c.stack.Count == 0) c.done = true;
					continue;
				}
				object y = e.Current;
				if (y is IEnumerator n && !(y is CustomYieldInstruction)) { c.stack.Push(n); continue; }
				c.wait = y;
				c.frame = frame;
				if (y is WaitForSeconds w) c.until = now + w.seconds;
				return;
			}
			c.owner.routines.Remove(c);
		}

		internal static void AddInvoke(MonoBehaviour m, string method, float t, float repeat)
		{
			if (Method(m.GetType(), method) == null) Errors.Add("Trying to Invoke method: " + m.GetType().Name + "." + method + " couldn't be called.");
			else invokes.Add(new Invocation { owner = m, method = method, at = now + t, repeat = repeat });
		}

		internal static void CancelAnim(Animator a) => animEvents.RemoveAll(e => ReferenceEquals(e.anim, a));

		// ---- scenes ----
		public static void LoadScene(string name)
		{
			foreach (var t in roots.ToArray()) if (!t.gameObject.keep) DestroyNow(t.gameObject);
			Sweep();
			var built = Prefab.BuildScene(name);
			foreach (var g in built) Prefab.AutoFill(g);
			foreach (var g in built) Enliven(g);
			foreach (var g in built) Sync(g);
		}

		// ---- input and 2D physics ----
		public static void PressKey(KeyCode k) => Input.pending.Add(k);
		// A player's press on the first shown, enabled, interactable control in the tree whose listeners call the method (with arg): null when pressed, else why not.
		public static string Press(GameObject tree, string method, string arg)
		{
			var wired = tree.Tree(true).SelectMany(g => g.GetComponents<UI.Selectable>()).Where(s => s.pressed != null && s.pressed.Calls(method, arg)).ToList();
			var ready = wired.Find(s => s.isActiveAndEnabled && s.interactable);
			if (ready == null) return wired.Count == 0 ? "no button " + method + (arg == null ? "" : " " + arg) + " on " + tree.name : "the button " + method + " on " + tree.name + " is not interactable";
			ready.Press();
			return null;
		}

		// A player's typing into the first shown, interactable field in the tree, then the end of the edit.
		public static string EndEdit(GameObject tree, string text)
		{
			var field = tree.Tree(true).SelectMany(g => g.GetComponents<UI.InputField>()).FirstOrDefault(f => f.isActiveAndEnabled && f.interactable);
			if (field == null) return "no input field on " + tree.name;
			field.text = text;
			field.onEndEdit.Fire(field, text);
			return null;
		}

		public static void Click(Vector3 screenPos) { Input.mousePosition = screenPos; Input.click = 1; }

		public static void Drag(GameObject obj, GameObject onto)
		{
			obj.transform.position = onto.transform.position;
			foreach (var a in obj.GetComponents<Collider2D>())
				foreach (var b in onto.GetComponents<Collider2D>()) { contacts.Add((a, b)); contacts.Add((b, a)); Touch(a, b); }
		}

		static void Touch(Collider2D a, Collider2D b)
		{
			if (a.isTrigger || b.isTrigger)
			{
				SendMessage(a.go, "OnTriggerEnter2D", b);
				SendMessage(b.go, "OnTriggerEnter2D", a);
			}
			else
			{
				SendMessage(a.go, "OnCollisionEnter2D", new Collision2D { collider = b });
				SendMessage(b.go, "OnCollisionEnter2D", new Collision2D { collider = a });
			}
		}

		// Plain gravity fall in UI units; overlaps raise the enter messages once per contact. A body is put
		// out of a solid collider it overlaps along the axis of least overlap and bounces off at half speed,
		// pushed a little sideways off a top or bottom.
		static void Physics2D(float dt)
		{
			List<Collider2D> all = null;
			foreach (var rb in bodies.ToArray())
			{
				if (!rb.simulated) rb.velocity = Vector2.zero;
				if (rb.destroyed || !rb.simulated || !rb.go.activeInHierarchy) continue;
				// Gravity is a fixed 980 units per second squared times gravityScale, applied once
				// per Step with its dt, not in Unity's fixed physics step or with
				// Physics2D.gravity.
				rb.velocity.y -= 980 * rb.gravityScale * dt;
				rb.transform.position += (Vector3)(rb.velocity * dt);
				all ??= RootObjects.SelectMany(r => r.GetComponentsInChildren<Collider2D>()).ToList();
				foreach (var own in rb.GetComponents<Collider2D>())
					foreach (var other in all)
					{
						if (!own.enabled || !other.enabled || ReferenceEquals(other.go, rb.go)) continue;
						var key = (own, other);
						var a = Physics.Box(own, own.Size);
						var b = Physics.Box(other, other.Size);
						// Parting only forgets the contact: no exit or stay messages are sent,
						// while Unity's 2D physics sends OnTriggerExit2D, OnCollisionExit2D and
						// the Stay messages.
						if (!Physics.Overlap(a, b)) { contacts.Remove(key); continue; }
						bool solid = !own.isTrigger && !other.isTrigger;
						float dx = a.c.x - b.c.x, dy = a.c.y - b.c.y, ox = a.h.x + b.h.x - Mathf.Abs(dx), oy = a.h.y + b.h.y - Mathf.Abs(dy);
						if (solid && ox < oy)
						{
							rb.transform.position += new Vector3(dx < 0 ? -ox : ox, 0);
							if (rb.velocity.x * dx < 0) rb.velocity.x = -rb.velocity.x / 2;
						}
						else if (solid)
						{
							rb.transform.position += new Vector3(0, dy < 0 ? -oy : oy);
							if (rb.velocity.y * dy < 0) rb.velocity = new Vector2(rb.velocity.x + (float)(pushRandom.NextDouble() * 100 - 50), -rb.velocity.y / 2);
						}
						if (contacts.Add(key)) Touch(own, other);
					}
			}
		}
	}
}
