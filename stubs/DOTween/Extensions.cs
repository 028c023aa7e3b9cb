// Stand-in for DOTween's extension methods: ShortcutExtensions, DOTweenModuleUI, TweenSettingsExtensions, TweenExtensions (Unity cannot run here).
using System;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Core.PathCore;
using DG.Tweening.Plugins.Options;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
	public static class ShortcutExtensions
	{
		static float[] F(Vector3 v) { return new[] { v.x, v.y, v.z }; }
		static Vector3 V(float[] a) { return new Vector3(a[0], a[1], a[2]); }

		static TweenerCore<Vector3, Vector3, VectorOptions> Move(Transform t, bool local, float duration, Func<float[], float[]> end, bool snapping = false)
		{
			return DOTween.Make<Vector3, Vector3, VectorOptions>(t, duration, () => F(local ? t.localPosition : t.position), a => { if (local) t.localPosition = V(a); else t.position = V(a); }, end, snapping);
		}

		static TweenerCore<Vector3, Vector3, VectorOptions> Scale(Transform t, float duration, Func<float[], float[]> end)
		{
			return DOTween.Make<Vector3, Vector3, VectorOptions>(t, duration, () => F(t.localScale), a => t.localScale = V(a), end);
		}

		// World rotation is kept as the local Euler angles, which is the same for objects whose parents are not rotated.
		static TweenerCore<Quaternion, Vector3, QuaternionOptions> Rotate(Transform t, Vector3 value, float duration, RotateMode mode)
		{
			return DOTween.Make<Quaternion, Vector3, QuaternionOptions>(t, duration, () => F(t.localEulerAngles), a => t.localEulerAngles = V(a), s => mode >= RotateMode.WorldAxisAdd ? F(V(s) + value) : F(value));
		}

		static TweenerCore<Vector3, Path, PathOptions> PathTo(Transform t, bool local, Vector3[] path, float duration)
		{
			return DOTween.Make<Vector3, Path, PathOptions>(t, duration, a => { if (local) t.localPosition = V(a); else t.position = V(a); }, () =>
			{
				var p = new Vector3[path.Length + 1];
				p[0] = local ? t.localPosition : t.position;
				path.CopyTo(p, 1);
				var len = new float[p.Length];
				for (int i = 1; i < p.Length; i++) { var d = p[i] - p[i - 1]; len[i] = len[i - 1] + (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z); }
				return u =>
				{
					float d = Math.Clamp(u, 0f, 1f) * len[len.Length - 1];
					int i = 1;
					while (i < p.Length - 1 && len[i] < d) i++;
					float seg = len[i] - len[i - 1];
					return DOTween.Lerp(F(p[i - 1]), F(p[i]), seg > 0 ? (d - len[i - 1]) / seg : 1);
				};
			});
		}

		public static TweenerCore<Vector3, Vector3, VectorOptions> DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false) { return Move(target, false, duration, s => F(endValue), snapping); }
		public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false) { return Move(target, true, duration, s => F(endValue), snapping); }
		public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false) { return Move(target, true, duration, s => new[] { s[0], endValue, s[2] }, snapping); }
		public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMoveZ(this Transform target, float endValue, float duration, bool snapping = false) { return Move(target, true, duration, s => new[] { s[0], s[1], endValue }, snapping); }
		public static TweenerCore<Vector3, Vector3, VectorOptions> DOScale(this Transform target, Vector3 endValue, float duration) { return Scale(target, duration, s => F(endValue)); }
		public static TweenerCore<Vector3, Vector3, VectorOptions> DOScale(this Transform target, float endValue, float duration) { return Scale(target, duration, s => new[] { endValue, endValue, endValue }); }
		public static TweenerCore<Vector3, Vector3, VectorOptions> DOScaleY(this Transform target, float endValue, float duration) { return Scale(target, duration, s => new[] { s[0], endValue, s[2] }); }
		/// <summary>
		/// Fast mode lerps each Euler angle on its own, so 350 to 10 sweeps through 180, whereas
		/// DOTween's Fast takes the shortest turn.
		/// </summary>
		public static TweenerCore<Quaternion, Vector3, QuaternionOptions> DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast) { return Rotate(target, endValue, duration, mode); }
		public static TweenerCore<Quaternion, Vector3, QuaternionOptions> DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast) { return Rotate(target, endValue, duration, mode); }
		/// <summary>
		/// The mode argument is ignored and the end is written absolutely as start plus byValue, so
		/// it does not blend with other rotation tweens on the transform as DOTween's blendable
		/// tweens do.
		/// </summary>
		public static Tweener DOBlendableLocalRotateBy(this Transform target, Vector3 byValue, float duration, RotateMode mode = RotateMode.Fast) { return Rotate(target, byValue, duration, RotateMode.LocalAxisAdd); }
		/// <summary>
		/// pathType, pathMode, resolution and gizmoColor are ignored: the target always runs along
		/// straight segments at even speed, whereas DOTween curves a CatmullRom path.
		/// </summary>
		public static TweenerCore<Vector3, Path, PathOptions> DOPath(this Transform target, Vector3[] path, float duration, PathType pathType = PathType.Linear, PathMode pathMode = PathMode.Full3D, int resolution = 10, Color? gizmoColor = null) { return PathTo(target, false, path, duration); }
		public static TweenerCore<Vector3, Path, PathOptions> DOLocalPath(this Transform target, Vector3[] path, float duration, PathType pathType = PathType.Linear, PathMode pathMode = PathMode.Full3D, int resolution = 10, Color? gizmoColor = null) { return PathTo(target, true, path, duration); }

		public static Sequence DOLocalJump(this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping = false)
		{
			var jump = DOTween.Make<Vector3, Vector3, VectorOptions>(target, duration, a => target.localPosition = V(a), () =>
			{
				var s = F(target.localPosition);
				return u =>
				{
					var v = DOTween.Lerp(s, F(endValue), u);
					float f = u * Math.Max(numJumps, 1) % 1f;
					v[1] += jumpPower * 4 * f * (1 - f);
					return v;
				};
			}, snapping);
			var seq = DOTween.Sequence();
			seq.target = target;
			return seq.Append(jump);
		}

		public static int DOKill(this Component target, bool complete = false) { return DOTween.Kill(target, complete); }
	}

	public static class DOTweenModuleUI
	{
		static float[] C(Color c) { return new[] { c.r, c.g, c.b, c.a }; }

		static TweenerCore<Color, Color, ColorOptions> Tint(Graphic g, float duration, Func<float[], float[]> end)
		{
			return DOTween.Make<Color, Color, ColorOptions>(g, duration, () => C(g.color), a => g.color = new Color(a[0], a[1], a[2], a[3]), end);
		}

		public static TweenerCore<Color, Color, ColorOptions> DOColor(this Image target, Color endValue, float duration) { return Tint(target, duration, s => C(endValue)); }
		public static TweenerCore<Color, Color, ColorOptions> DOColor(this Graphic target, Color endValue, float duration) { return Tint(target, duration, s => C(endValue)); }
		public static TweenerCore<Color, Color, ColorOptions> DOFade(this Image target, float endValue, float duration) { return Tint(target, duration, s => new[] { s[0], s[1], s[2], endValue }); }

		public static TweenerCore<float, float, FloatOptions> DOFillAmount(this Image target, float endValue, float duration)
		{
			return DOTween.Make<float, float, FloatOptions>(target, duration, () => new[] { target.fillAmount }, a => target.fillAmount = a[0], s => new[] { endValue });
		}

		public static TweenerCore<float, float, FloatOptions> DOValue(this Slider target, float endValue, float duration, bool snapping = false)
		{
			return DOTween.Make<float, float, FloatOptions>(target, duration, () => new[] { target.value }, a => target.value = a[0], s => new[] { endValue }, snapping);
		}

		public static Tweener DONormalizedPos(this ScrollRect target, Vector2 endValue, float duration, bool snapping = false)
		{
			return DOTween.Make<Vector2, Vector2, VectorOptions>(target, duration, () => new[] { target.horizontalNormalizedPosition, target.verticalNormalizedPosition }, a => target.normalizedPosition = new Vector2(a[0], a[1]), s => new[] { endValue.x, endValue.y }, snapping);
		}
	}

	public static class TweenSettingsExtensions
	{
		/// <summary>
		/// The ease is ignored here, so every tween moves linearly, unlike DOTween, which applies
		/// it.
		/// </summary>
		public static T SetEase<T>(this T t, Ease ease) where T : Tween { return t; }
		public static T SetDelay<T>(this T t, float delay) where T : Tween { t.delay = delay; return t; }
		public static T SetLoops<T>(this T t, int loops) where T : Tween { t.loops = loops; return t; }
		public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween { t.loops = loops; t.loopType = loopType; return t; }
		public static T OnStart<T>(this T t, TweenCallback action) where T : Tween { t.onStart = action; return t; }
		public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween { t.onUpdate = action; return t; }
		public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }

		public static Sequence Append(this Sequence s, Tween t)
		{
			t.nested = true;
			s.items.Add((s.duration, t));
			s.duration += t.delay + t.Length;
			return s;
		}
	}

	public static class TweenExtensions
	{
		/// <summary>
		/// Does nothing, since tweens here run from the frame they are made; in DOTween, Play
		/// starts or resumes a paused tween.
		/// </summary>
		public static T Play<T>(this T t) where T : Tween { return t; }
	}
}
