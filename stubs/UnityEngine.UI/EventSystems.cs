// Stand-in for UnityEngine.EventSystems' UIBehaviour and drag interfaces (Unity cannot run here).
namespace UnityEngine.EventSystems
{
	public abstract class UIBehaviour : MonoBehaviour
	{
		public virtual bool IsActive() { return isActiveAndEnabled; }
	}

	public abstract class AbstractEventData { }
	public class BaseEventData : AbstractEventData { }
	/// <summary>
	/// Carries no pointer position or button here, unlike Unity's class.
	/// </summary>
	public class PointerEventData : BaseEventData { }

	public interface IEventSystemHandler { }
	public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
	public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }
}
