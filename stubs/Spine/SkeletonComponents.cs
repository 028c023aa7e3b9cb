// Stand-in for Spine.Unity's SkeletonRenderer, SkeletonAnimation and SkeletonGraphic (Unity cannot run here).
using UnityEngine;
using UnityEngine.UI;

namespace Spine.Unity
{
	/// <summary>
	/// Draws nothing here, whereas Spine's SkeletonRenderer builds the skeleton's mesh.
	/// </summary>
	public class SkeletonRenderer : MonoBehaviour { }

	public class SkeletonAnimation : SkeletonRenderer
	{
		public float timeScale = 1;
		Spine.AnimationState state;
		public Spine.AnimationState AnimationState { get { return state ?? (state = new Spine.AnimationState(this, () => timeScale)); } }
	}

	public class SkeletonGraphic : MaskableGraphic
	{
		public float timeScale = 1;
		Spine.AnimationState state;
		public Spine.AnimationState AnimationState { get { return state ?? (state = new Spine.AnimationState(this, () => timeScale)); } }
	}
}
