// Stand-in for UnityEngine.Transform and RectTransform (Unity cannot run here); rotation is kept as numbers, world position composes parents' position and scale.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform _parent;
		internal Transform() { }

		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = Vector3.one;
		public Quaternion localRotation { get; set; }
		/// <summary>
		/// rotation only mirrors localRotation, and position and TransformPoint ignore rotation.
		/// Unity composes every parent's rotation into both.
		/// </summary>
		public Quaternion rotation { get => localRotation; set => localRotation = value; }
		public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }

		public Vector3 lossyScale => _parent == null ? localScale : Vector3.Scale(_parent.lossyScale, localScale);
		public Vector3 position
		{
			get => _parent == null ? localPosition : _parent.TransformPoint(localPosition);
			set => localPosition = _parent == null ? value : _parent.InverseTransformPoint(value);
		}
		public Vector3 TransformPoint(Vector3 position) => this.position + Vector3.Scale(lossyScale, position);
		public Vector3 InverseTransformPoint(Vector3 position)
		{
			Vector3 s = lossyScale, d = position - this.position;
			return new Vector3(Div(d.x, s.x), Div(d.y, s.y), Div(d.z, s.z));
		}
		static float Div(float a, float b) => b == 0 ? 0 : a / b;

		public Transform root => _parent == null ? this : _parent.root;
		public Transform parent { get => _parent; set => SetParent(value); }
		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];

		public void SetParent(Transform p) => SetParent(p, true);
		public void SetParent(Transform parent, bool worldPositionStays)
		{
			if (parent == _parent) return;
			Vector3 wp = position, ws = lossyScale;
			bool was = gameObject.activeInHierarchy;
			Siblings()?.Remove(this);
			_parent = parent;
			if (parent != null) parent.children.Add(this);
			else if (gameObject.live) Engine.roots.Add(this);
			if (worldPositionStays)
			{
				position = wp;
				Vector3 ps = parent == null ? Vector3.one : parent.lossyScale, ls = localScale;
				localScale = new Vector3(ps.x == 0 ? ls.x : ws.x / ps.x, ps.y == 0 ? ls.y : ws.y / ps.y, ps.z == 0 ? ls.z : ws.z / ps.z);
			}
			if (gameObject.live && !gameObject.destroyed && was != gameObject.activeInHierarchy) Engine.Sync(gameObject);
		}
		// Attaches without life cycle (trees being built).
		internal void Attach(Transform parent)
		{
			_parent = parent;
			parent.children.Add(this);
		}
		internal void Detach()
		{
			Siblings()?.Remove(this);
			_parent = null;
		}
		List<Transform> Siblings() => _parent != null ? _parent.children : gameObject.live ? Engine.roots : null;

		public void SetSiblingIndex(int index)
		{
			var s = Siblings();
			if (s == null) return;
			s.Remove(this);
			s.Insert(System.Math.Clamp(index, 0, s.Count), this);
		}
		public void SetAsLastSibling() => SetSiblingIndex(int.MaxValue);
		public void SetAsFirstSibling() => SetSiblingIndex(0);

		public Transform Find(string n)
		{
			Transform t = this;
			foreach (var part in n.Split('/'))
			{
				t = t.children.Find(c => c.name == part);
				if (t == null) return null;
			}
			return t;
		}
	}

	public sealed class RectTransform : Transform
	{
		internal RectTransform() { }
		public Vector2 sizeDelta { get; set; }
		public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);
		public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);
		public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
		public Vector2 anchoredPosition
		{
			get => localPosition;
			set => localPosition = new Vector3(value.x, value.y, localPosition.z);
		}
	}
}
