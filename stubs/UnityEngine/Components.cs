// Stand-in for UnityEngine's Component, Behaviour and the built-in components (Canvas, Camera, Renderer, AudioSource, ParticleSystem, colliders, Rigidbody2D); Unity cannot run here.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject go;
		protected Component() { }
		public GameObject gameObject => go;
		public Transform transform => go.transform;
		public override string name { get => go.name; set => go.name = value; }
		public T GetComponent<T>() => go.GetComponent<T>();
		public T[] GetComponents<T>() => go.GetComponents<T>();
		public T GetComponentInChildren<T>() => go.GetComponentInChildren<T>();
		public T[] GetComponentsInChildren<T>() => go.GetComponentsInChildren<T>();
		public T GetComponentInParent<T>() => go.GetComponentInParent<T>();
	}

	public class Behaviour : Component
	{
		internal bool _enabled = true, awoken, started, enabledSent;
		public bool enabled
		{
			get => _enabled;
			set
			{
				if (_enabled == value) return;
				_enabled = value;
				if (go != null && go.live && !destroyed) Engine.SyncOne(this);
			}
		}
		public bool isActiveAndEnabled => _enabled && go.activeInHierarchy;
	}

	public sealed class Canvas : Behaviour
	{
		public int sortingOrder { get; set; }
		public string sortingLayerName { get; set; } = "Default";
		public bool overrideSorting { get; set; }
	}

	public class Renderer : Component
	{
		public int sortingOrder { get; set; }
		public string sortingLayerName { get; set; } = "Default";
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public bool playOnAwake { get; set; } = true;
		public bool loop { get; set; }
		public float volume { get; set; } = 1;
		/// <summary>
		/// Play, Stop and PlayOneShot do nothing in this stub, where Unity starts or stops sound.
		/// </summary>
		public void Play() { }
		public void Stop() { }
		public void PlayOneShot(AudioClip clip) { }
	}

	public sealed class ParticleSystem : Component
	{
		float duration = 1;
		public struct MainModule
		{
			internal ParticleSystem ps;
			public float duration => ps.duration;
		}
		public MainModule main => new MainModule { ps = this };
		/// <summary>
		/// Play and Stop do nothing here, and main.duration is always 1.
		/// </summary>
		public void Play() => Play(true);
		public void Play(bool withChildren) { }
		public void Stop(bool withChildren = true) { }
	}

	public sealed class Camera : Behaviour
	{
		static Camera hidden;
		/// <summary>
		/// Unity returns the first enabled camera tagged MainCamera, or null if none; this takes
		/// the first enabled camera under a root, else an unregistered hidden camera, so it is
		/// never null.
		/// </summary>
		public static Camera main
		{
			get
			{
				foreach (var r in Engine.RootObjects)
				{
					var c = r.GetComponentInChildren<Camera>();
					if (c != null && c.enabled) return c;
				}
				return hidden != null ? hidden : hidden = new GameObject("Main Camera", false).AddComponent<Camera>();
			}
		}
		/// <summary>
		/// Returns the point unchanged, without Unity's camera projection.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 position) => position;
		public Ray ScreenPointToRay(Vector3 pos) => new Ray(new Vector3(pos.x, pos.y, -1000), Vector3.forward);
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public Transform transform => collider?.transform;
	}

	public class Collider : Behaviour
	{
		internal virtual Vector2 Size => Vector2.zero;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size { get; set; }
		internal override Vector2 Size => size;
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger { get; set; }
		internal virtual Vector2 Size => Vector2.zero;
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size { get; set; }
		internal override Vector2 Size => size;
	}

	public class CircleCollider2D : Collider2D
	{
		public float radius { get; set; } = 50;
		internal override Vector2 Size => new Vector2(radius * 2, radius * 2);
	}

	public sealed class Rigidbody2D : Component
	{
		public bool simulated = true;
		public float gravityScale = 1;
		public Vector2 velocity;
	}

	public class Collision2D
	{
		public Collider2D collider { get; internal set; }
		public GameObject gameObject => collider.gameObject;
	}

	public static class Physics
	{
		// Boxes around each collider: center = world position, size = collider size (else sizeDelta, else 100) times lossy scale.
		internal static (Vector2 c, Vector2 h) Box(Component c, Vector2 size)
		{
			if (size == Vector2.zero) size = ((RectTransform)c.transform).sizeDelta;
			if (size == Vector2.zero) size = new Vector2(100, 100);
			Vector3 s = c.transform.lossyScale;
			return (c.transform.position, new Vector2(Mathf.Abs(size.x * s.x) / 2, Mathf.Abs(size.y * s.y) / 2));
		}
		internal static bool Overlap((Vector2 c, Vector2 h) a, (Vector2 c, Vector2 h) b) => Mathf.Abs(a.c.x - b.c.x) <= a.h.x + b.h.x && Mathf.Abs(a.c.y - b.c.y) <= a.h.y + b.h.y;

		public static RaycastHit[] RaycastAll(Ray ray)
		{
			var hits = new List<RaycastHit>();
			foreach (var r in Engine.RootObjects)
				foreach (var c in r.GetComponentsInChildren<Collider>())
					if (c.enabled && Overlap(Box(c, c.Size), (ray.origin, Vector2.zero)))
						hits.Add(new RaycastHit { collider = c });
			return hits.ToArray();
		}
	}
}
