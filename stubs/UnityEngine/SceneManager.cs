// Stand-in for UnityEngine.SceneManagement, UnityEngine.Events and the UnityEngine.Rendering enums (Unity cannot run here).
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// Progress rises to 0.9 over 0.5 s; the scene is built at the first frame with allowSceneActivation set after that.
		public static AsyncOperation LoadSceneAsync(string sceneName)
		{
			var op = new AsyncOperation { scene = sceneName, start = Engine.now };
			Engine.sceneOps.Add(op);
			return op;
		}
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public abstract class UnityEventBase
	{
		// The listeners a prefab keeps, as the inspector wires them: "Method" or "Method arg", a public method of a
		// component on the control's object or above it; a one-parameter method wired with no arg gets the event's value.
		internal string[] persistent = new string[0];
		internal virtual bool Listens(string method) => false;
		internal bool Calls(string method, string arg) => Array.IndexOf(persistent, arg == null ? method : method + " " + arg) >= 0 || arg == null && Listens(method);

		internal void Fire(Component control, object value)
		{
			foreach (var call in persistent)
				if (!Call(control.transform, call.Split(' ', 2), value)) Engine.Errors.Add("No method " + call + " for " + control.name);
		}

		// Calls the method on the first component that has it, from the control's object upward.
		static bool Call(Transform t, string[] p, object value)
		{
			for (; t != null; t = t.parent)
				foreach (var c in t.gameObject.GetComponents<MonoBehaviour>())
				{
					var m = Array.Find(c.GetType().GetMethods(), i => i.Name == p[0] && i.GetParameters().Length == (p.Length > 1 || value != null ? 1 : 0))
						?? Array.Find(c.GetType().GetMethods(), i => i.Name == p[0] && i.GetParameters().Length == 0);
					if (m == null) continue;
					var ps = m.GetParameters();
					object arg = ps.Length == 0 ? null : p.Length == 1 ? value : Prefab.Parse(p[1], ps[0].ParameterType);
					try { m.Invoke(c, ps.Length == 0 ? null : new[] { arg }); } catch (Exception e) { Engine.Report(e); }
					return true;
				}
			return false;
		}
	}

	public class UnityEvent : UnityEventBase
	{
		readonly List<UnityAction> calls = new List<UnityAction>();
		public void AddListener(UnityAction call) => calls.Add(call);
		internal override bool Listens(string method) => calls.Exists(c => c.Method.Name == method);
		public void Invoke()
		{
			foreach (var c in calls.ToArray())
				try { c(); } catch (System.Exception e) { Engine.Report(e); }
		}
	}
}

namespace UnityEngine.Rendering
{
	public enum ColorWriteMask { All = 15 }
	public enum CompareFunction { NotEqual = 6 }
	public enum StencilOp { Keep = 0 }
}
