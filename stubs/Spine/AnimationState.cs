// Stand-in for the Spine runtime's AnimationState and TrackEntry: each animation lasts 1 s of simulated time (Unity cannot run here).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Spine
{
	public class TrackEntry
	{
		internal bool loop;
		internal float delay, time, startAt;
		internal double born = Engine.now;
	}

	public class AnimationState
	{
		public delegate void TrackEntryDelegate(TrackEntry trackEntry);
		public event TrackEntryDelegate Complete;
		public float TimeScale { get; set; } = 1;

		const float Eps = 1e-4f;
		// per track: the current entry first, then the queued ones
		readonly List<List<TrackEntry>> tracks = new List<List<TrackEntry>>();
		Behaviour owner;
		Func<float> scale;

		static readonly List<AnimationState> live = new List<AnimationState>();
		static bool hooked;

		// Made by its component (an Instantiate copy makes its own); runs while that component is active and enabled.
		internal AnimationState(Behaviour owner, Func<float> scale)
		{
			if (!hooked) { hooked = true; Engine.AddUpdater(UpdateAll); }
			this.owner = owner;
			this.scale = scale;
			live.Add(this);
		}

		static void UpdateAll(float dt)
		{
			foreach (var s in live.ToArray()) if (s.owner != null && s.owner.isActiveAndEnabled) s.Update(dt * s.scale());
			live.RemoveAll(s => s.owner == null);
		}

		List<TrackEntry> Track(int i)
		{
			while (tracks.Count <= i) tracks.Add(new List<TrackEntry>());
			return tracks[i];
		}

		public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
		{
			var t = Track(trackIndex);
			t.Clear();
			var e = new TrackEntry { loop = loop };
			t.Add(e);
			return e;
		}

		// delay <= 0: starts when the previous entry ends (a looping one at its next loop end), plus delay; else delay s after the previous one starts.
		public TrackEntry AddAnimation(int trackIndex, string animationName, bool loop, float delay)
		{
			var t = Track(trackIndex);
			var e = new TrackEntry { loop = loop };
			if (t.Count == 0) e.delay = Math.Max(delay, 0);
			else
			{
				var prev = t[t.Count - 1];
				e.startAt = delay > 0 ? delay : (prev.loop ? (float)Math.Floor(prev.time + Eps) + 1 : 1) + delay;
			}
			t.Add(e);
			return e;
		}

		public void ClearTrack(int trackIndex) { Track(trackIndex).Clear(); }

		public void SetEmptyAnimations(float mixDuration) { foreach (var t in tracks) t.Clear(); }

		static int Cycles(float time) { return (int)Math.Floor(time + Eps); }

		void Update(float dt)
		{
			dt *= TimeScale;
			var done = new List<TrackEntry>();
			foreach (var t in tracks)
			{
				if (t.Count == 0) continue;
				var e = t[0];
				float d = e.born < Engine.now ? dt : 0;
				if (e.delay > 0)
				{
					e.delay -= d;
					if (e.delay > 0) continue;
					d = -e.delay;
					e.delay = 0;
				}
				float last = e.time;
				e.time += d;
				while (true)
				{
					int n = e.loop ? Cycles(e.time) - Cycles(last) : (Cycles(last) < 1 && Cycles(e.time) >= 1 ? 1 : 0);
					for (int i = 0; i < n; i++) done.Add(e);
					if (t.Count < 2 || e.time + Eps < t[1].startAt) break;
					t.RemoveAt(0);
					t[0].time = e.time - t[0].startAt;
					e = t[0];
					last = 0;
				}
			}
			foreach (var e in done)
			{
				try { Complete?.Invoke(e); }
				catch (Exception x) { Engine.Report(x); }
			}
		}
	}
}
