// Stand-in for DOTween's tween engine (DG.Tweening): tweens run on the stand-in's simulated frames (Unity cannot run here).
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening
{
	public delegate void TweenCallback();
	/// <summary>
	/// No tween here reads an Ease, so all motion is linear, whereas DOTween shapes each tween by
	/// its chosen ease curve.
	/// </summary>
	public enum Ease { Linear, OutSine, InOutSine, InQuad, OutCubic, InOutQuint, InBack, OutBack, InOutBack, OutBounce, InOutBounce, InOutFlash }
	public enum LoopType { Restart, Yoyo, Incremental }
	public enum PathMode { Full3D }
	public enum PathType { Linear, CatmullRom }
	public enum RotateMode { Fast, FastBeyond360, WorldAxisAdd, LocalAxisAdd }

	public abstract class ABSSequentiable { }

	public abstract class Tween : ABSSequentiable
	{
		internal object target;
		internal float delay, duration;
		internal double born = Engine.now;
		internal int loops = 1;
		internal LoopType loopType;
		internal TweenCallback onStart, onUpdate, onComplete;
		internal bool active = true, started, nested;

		internal float Length { get { return duration * Math.Max(loops, 1); } }
		internal bool Dead { get { return target is UnityEngine.Object o && o == null; } }
		internal virtual void Startup() { }
		// u: 0..1 within one loop (plus the loop number for Incremental loops)
		internal abstract void Apply(float u);

		// Time counts from the frame the tween was made in, as Unity's frame time does.
		internal void Advance()
		{
			if (Dead) { active = false; return; }
			float pos = (float)(Engine.now - born);
			if (pos >= delay - 1e-4f) Seek(Math.Max(pos - delay, 0));
		}

		internal void Seek(float elapsed)
		{
			if (!started) { started = true; Startup(); DOTween.Call(onStart); }
			if (!active) return;
			bool end = loops >= 0 && elapsed >= Length - 1e-4f;
			if (end) elapsed = Length;
			int loop = duration > 0 ? (int)(elapsed / duration) : 0;
			if (end) loop = Math.Max(loops, 1) - 1;
			float t = duration > 0 ? elapsed / duration - loop : 1;
			Apply(loopType == LoopType.Yoyo && loop % 2 == 1 ? 1 - t : loopType == LoopType.Incremental ? loop + t : t);
			DOTween.Call(onUpdate);
			if (end && active) { active = false; DOTween.Call(onComplete); }
		}

		internal void Complete()
		{
			if (active && loops >= 0) Seek(Length);
			active = false;
		}
	}

	public abstract class Tweener : Tween { }

	public sealed class Sequence : Tween
	{
		internal readonly List<(float at, Tween t)> items = new List<(float, Tween)>();
		internal override void Apply(float u)
		{
			foreach (var (at, t) in items.ToArray())
			{
				if (!t.active) continue;
				if (t.Dead) { t.active = false; continue; }
				float local = u >= 1 ? t.Length : u * duration - at - t.delay;
				if (local >= 0) t.Seek(local);
			}
		}
	}

	public class DOTween
	{
		static readonly List<Tween> running = new List<Tween>();
		static bool hooked;

		public static TweenerCore<float, float, FloatOptions> To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
		{
			return Make<float, float, FloatOptions>(null, duration, () => new[] { getter() }, a => setter(a[0]), s => new[] { endValue });
		}

		public static Sequence Sequence() { return Add(new Sequence()); }

		internal static T Add<T>(T t) where T : Tween
		{
			if (!hooked) { hooked = true; Engine.AddUpdater(Update); }
			running.Add(t);
			return t;
		}

		static void Update(float dt)
		{
			foreach (var t in running.ToArray())
				if (t.active && !t.nested)
					try { t.Advance(); } catch (Exception e) { t.active = false; Engine.Report(e); }
			running.RemoveAll(t => !t.active || t.nested);
		}

		internal static int Kill(object target, bool complete)
		{
			int n = 0;
			foreach (var t in running.ToArray())
			{
				if (!t.active || t.nested || t.target != target) continue;
				if (complete) t.Complete();
				t.active = false;
				n++;
			}
			return n;
		}

		internal static void Call(TweenCallback callback)
		{
			try { callback?.Invoke(); }
			catch (Exception e) { Engine.Report(e); }
		}

		internal static TweenerCore<T1, T2, TO> Make<T1, T2, TO>(object target, float duration, Func<float[]> get, Action<float[]> set, Func<float[], float[]> end, bool snapping = false)
		{
			return Make<T1, T2, TO>(target, duration, set, () => { var s = get(); var e = end(s); return u => Lerp(s, e, u); }, snapping);
		}

		internal static TweenerCore<T1, T2, TO> Make<T1, T2, TO>(object target, float duration, Action<float[]> set, Func<Func<float, float[]>> begin, bool snapping = false)
		{
			return Add(new TweenerCore<T1, T2, TO> { target = target, duration = duration, set = set, begin = begin, snapping = snapping });
		}

		internal static float[] Lerp(float[] s, float[] e, float u)
		{
			var r = new float[s.Length];
			for (int i = 0; i < r.Length; i++) r[i] = s[i] + (e[i] - s[i]) * u;
			return r;
		}
	}
}

namespace DG.Tweening.Core
{
	public delegate T DOGetter<out T>();
	public delegate void DOSetter<in T>(T pNewValue);

	public class TweenerCore<T1, T2, TPlugOptions> : Tweener
	{
		internal Action<float[]> set;
		internal Func<Func<float, float[]>> begin;
		internal Func<float, float[]> at;
		internal bool snapping;

		internal override void Startup() { at = begin(); }
		internal override void Apply(float u)
		{
			var v = at(u);
			if (snapping) for (int i = 0; i < v.Length; i++) v[i] = (float)Math.Round(v[i]);
			set(v);
		}
	}
}

namespace DG.Tweening.Plugins.Options
{
	/// <summary>
	/// These option structs are empty here; DOTween's hold per-plugin settings such as snapping,
	/// which this stub keeps on the tween itself.
	/// </summary>
	public struct ColorOptions { }
	public struct FloatOptions { }
	public struct PathOptions { }
	public struct QuaternionOptions { }
	public struct VectorOptions { }
}

namespace DG.Tweening.Plugins.Core.PathCore
{
	/// <summary>
	/// Holds no waypoints here, unlike DOTween's Path; the path tween keeps its points in its own
	/// closure.
	/// </summary>
	public class Path { }
}
