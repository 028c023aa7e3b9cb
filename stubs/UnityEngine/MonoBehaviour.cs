// Stand-in for UnityEngine.MonoBehaviour, coroutines and yield instructions (Unity cannot run here).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal readonly List<Coroutine> routines = new List<Coroutine>();

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (!go.activeInHierarchy)
			{
				Engine.Errors.Add("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
				return null;
			}
			var c = new Coroutine { owner = this };
			c.stack.Push(routine);
			routines.Add(c);
			Engine.routines.Add(c);
			Engine.Advance(c);
			return c;
		}
		public Coroutine StartCoroutine(string methodName)
		{
			var m = Engine.Method(GetType(), methodName);
			if (m == null) { Engine.Errors.Add("Coroutine '" + methodName + "' couldn't be started!"); return null; }
			return m.Invoke(this, new object[m.GetParameters().Length]) is IEnumerator e ? StartCoroutine(e) : null;
		}
		internal void StopRoutines()
		{
			foreach (var c in routines) c.done = true;
			routines.Clear();
		}

		public void Invoke(string methodName, float time) => Engine.AddInvoke(this, methodName, time, -1);
		public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.AddInvoke(this, methodName, time, repeatRate);
		public void CancelInvoke(string methodName) => Engine.invokes.ForEach(i => i.dead |= ReferenceEquals(i.owner, this) && i.method == methodName);
	}

	public class YieldInstruction { }

	/// <summary>
	/// Waits are counted in simulated seconds from Engine.now with no time scale applied, whereas
	/// Unity's WaitForSeconds uses scaled time.
	/// </summary>
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public abstract class CustomYieldInstruction
	{
		public abstract bool keepWaiting { get; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal MonoBehaviour owner;
		internal object wait;
		internal int frame;
		internal double until;
		internal bool done;
	}

	public class AsyncOperation : YieldInstruction
	{
		internal string scene;
		internal double start;
		public bool allowSceneActivation { get; set; } = true;
		public bool isDone { get; internal set; }
		public float progress { get; internal set; }
	}
}
