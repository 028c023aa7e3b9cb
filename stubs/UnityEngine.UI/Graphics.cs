// Stand-in for UnityEngine.UI's graphics and effects: Graphic, Image, Text, Mask, Shadow/Outline, CanvasScaler (Unity cannot run here).
using System;
using UnityEngine.EventSystems;
using UnityEngine.Rendering;

namespace UnityEngine.UI
{
	public abstract class Graphic : UIBehaviour
	{
		public virtual Color color { get; set; } = Color.white;
		public virtual Material material { get; set; }
	}

	public abstract class MaskableGraphic : Graphic
	{
		protected bool m_ShouldRecalculateStencil = true;
		protected Material m_MaskMaterial;
		protected int m_StencilValue;
		public bool maskable { get; set; } = true;
		public virtual Material GetModifiedMaterial(Material baseMaterial) { return baseMaterial; }
	}

	public class Image : MaskableGraphic
	{
		float m_FillAmount = 1;
		public Sprite sprite { get; set; }
		public float fillAmount { get { return m_FillAmount; } set { m_FillAmount = Math.Clamp(value, 0f, 1f); } }
		public void SetNativeSize()
		{
			if (sprite != null && sprite.rect.width > 0) ((RectTransform)transform).sizeDelta = new Vector2(sprite.rect.width, sprite.rect.height);
		}
	}

	public class Text : MaskableGraphic
	{
		public virtual string text { get; set; } = "";
	}

	/// <summary>
	/// Clips nothing here and only counts toward GetStencilDepth, whereas Unity's Mask clips its
	/// children.
	/// </summary>
	public class Mask : UIBehaviour { }
	public class CanvasScaler : UIBehaviour { }
	public abstract class BaseMeshEffect : UIBehaviour { }
	public class Shadow : BaseMeshEffect { public Color effectColor { get; set; } = new Color(0f, 0f, 0f, 0.5f); }
	public class Outline : Shadow { }

	public static class MaskUtilities
	{
		public static Transform FindRootSortOverrideCanvas(Transform start)
		{
			Transform found = null;
			for (var t = start; t != null; t = t.parent) if (t.GetComponent<Canvas>() != null) found = t;
			return found;
		}

		public static int GetStencilDepth(Transform transform, Transform stopAfter)
		{
			int depth = 0;
			if (transform == stopAfter) return depth;
			for (var t = transform.parent; t != null; t = t.parent)
			{
				var mask = t.GetComponent<Mask>();
				if (mask != null && mask.IsActive()) depth++;
				if (t == stopAfter) break;
			}
			return depth;
		}
	}

	public static class StencilMaterial
	{
		/// <summary>
		/// Returns the base material unchanged, and Remove does nothing, whereas Unity's
		/// StencilMaterial makes and reference-counts a stencil-testing copy.
		/// </summary>
		public static Material Add(Material baseMat, int stencilID, StencilOp operation, CompareFunction compareFunction, ColorWriteMask colorWriteMask, int readMask, int writeMask) { return baseMat; }
		public static void Remove(Material customMat) { }
	}
}
