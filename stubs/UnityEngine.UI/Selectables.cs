// Stand-in for UnityEngine.UI's controls: Selectable, Button, Toggle, ToggleGroup, Slider, InputField, ScrollRect (Unity cannot run here).
// A player's press (Engine.Press) calls the listeners that the description wires, as a prefab's persistent listeners.
using System;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class Selectable : UIBehaviour
	{
		public bool interactable { get; set; } = true;
		internal virtual UnityEventBase pressed => null;
		internal virtual void Press() { }
	}

	public class Button : Selectable
	{
		public class ButtonClickedEvent : UnityEvent { }
		public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
		internal override UnityEventBase pressed => onClick;
		internal override void Press()
		{
			onClick.Fire(this, null);
			onClick.Invoke();
		}
	}

	public class Toggle : Selectable
	{
		public class ToggleEvent : UnityEventBase { }
		[SerializeField] bool m_IsOn;
		public ToggleGroup group;
		public ToggleEvent onValueChanged { get; set; } = new ToggleEvent();
		internal override UnityEventBase pressed => onValueChanged;
		internal override void Press() => isOn = group != null || !isOn;

		// Turning on turns the group's others off; each change calls the toggle's listeners with its value.
		public bool isOn
		{
			get { return m_IsOn; }
			set
			{
				if (m_IsOn == value) return;
				m_IsOn = value;
				if (value && group != null)
					foreach (var t in group.gameObject.Tree(false).SelectMany(g => g.GetComponents<Toggle>()))
						if (t != this && t.group == group) t.isOn = false;
				onValueChanged.Fire(this, value);
			}
		}
	}

	public class ToggleGroup : UIBehaviour { }

	public class Slider : Selectable
	{
		float m_Value;
		public virtual float value { get { return m_Value; } set { m_Value = Math.Clamp(value, 0f, 1f); } }
	}

	public class InputField : Selectable
	{
		public enum ContentType { Standard }
		public class SubmitEvent : UnityEventBase { }
		public string text { get; set; } = "";
		public ContentType contentType { get; set; }
		public SubmitEvent onEndEdit { get; set; } = new SubmitEvent();
	}

	public class ScrollRect : UIBehaviour
	{
		public float horizontalNormalizedPosition { get; set; }
		public float verticalNormalizedPosition { get; set; }
		public Vector2 normalizedPosition
		{
			get { return new Vector2(horizontalNormalizedPosition, verticalNormalizedPosition); }
			set { horizontalNormalizedPosition = value.x; verticalNormalizedPosition = value.y; }
		}
	}
}
