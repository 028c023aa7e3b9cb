// Stand-in for UnityEngine.SceneManagement, UnityEngine.Events and the UnityEngine.Rendering enums (Unity cannot run here).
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

	public abstract class UnityEventBase { }

	public class UnityEvent : UnityEventBase
	{
		readonly List<UnityAction> calls = new List<UnityAction>();
		public void AddListener(UnityAction call) => calls.Add(call);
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
