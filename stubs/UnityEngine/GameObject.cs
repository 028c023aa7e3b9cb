// Stand-in for UnityEngine.GameObject (Unity cannot run here).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool live, keep, active = true;
		public Transform transform { get; }

		public GameObject(string name) : this(name, true) { }
		internal GameObject(string name, bool live)
		{
			this.name = name;
			// Every object gets a RectTransform here, while a new GameObject in Unity gets a plain
			// Transform; Physics.Box relies on this cast.
			transform = new RectTransform { go = this };
			components.Add(transform);
			this.live = live;
			if (live) Engine.roots.Add(transform);
		}

		public GameObject gameObject => this;
		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			if (active == value) return;
			active = value;
			if (live && !destroyed) Engine.Sync(this);
		}

		public T GetComponent<T>()
		{
			foreach (var c in components) if (c is T t && !c.destroyed) return t;
			return default;
		}
		public Component GetComponent(Type type)
		{
			foreach (var c in components) if (type.IsInstanceOfType(c) && !c.destroyed) return c;
			return null;
		}
		public T[] GetComponents<T>()
		{
			var r = new List<T>();
			foreach (var c in components) if (c is T t && !c.destroyed) r.Add(t);
			return r.ToArray();
		}
		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type componentType)
		{
			var c = (Component)Activator.CreateInstance(componentType, true);
			c.go = this;
			components.Add(c);
			if (live) Engine.Register(c, true);
			return c;
		}

		internal IEnumerable<GameObject> Tree(bool activeOnly)
		{
			if (activeOnly && !activeInHierarchy) yield break;
			yield return this;
			foreach (var t in transform.children.ToArray())
				foreach (var g in t.gameObject.Tree(activeOnly)) yield return g;
		}
		public T GetComponentInChildren<T>()
		{
			var own = GetComponent<T>(); // Unity always searches the object itself, active or not
			if (own != null) return own;
			foreach (var g in Tree(true)) { var c = g.GetComponent<T>(); if (c != null) return c; }
			return default;
		}
		public T[] GetComponentsInChildren<T>()
		{
			var r = new List<T>();
			foreach (var g in Tree(true)) r.AddRange(g.GetComponents<T>());
			return r.ToArray();
		}
		public T GetComponentInParent<T>()
		{
			for (var t = transform; t != null; t = t.parent) { var c = t.gameObject.GetComponent<T>(); if (c != null) return c; }
			return default;
		}

		public static GameObject Find(string name)
		{
			foreach (var r in Engine.RootObjects)
			{
				if (name.Contains('/'))
				{
					string[] p = name.TrimStart('/').Split('/', 2);
					var t = r.name == p[0] ? (p.Length > 1 ? r.transform.Find(p[1]) : r.transform) : null;
					if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
					continue;
				}
				foreach (var g in r.Tree(true)) if (g.name == name) return g;
			}
			return null;
		}
	}
}
