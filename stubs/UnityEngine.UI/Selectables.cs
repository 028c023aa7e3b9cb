// Stand-in for UnityEngine.UI's controls: Selectable, Button, Toggle, Slider, InputField, ScrollRect (Unity cannot run here).
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class Selectable : UIBehaviour
	{
		public bool interactable { get; set; } = true;
	}

	public class Button : Selectable
	{
		public class ButtonClickedEvent : UnityEvent { }
		public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
	}

	public class Toggle : Selectable
	{
		public bool isOn { get; set; }
	}

	public class Slider : Selectable
	{
		float m_Value;
		public virtual float value { get { return m_Value; } set { m_Value = Math.Clamp(value, 0f, 1f); } }
	}

	public class InputField : Selectable
	{
		public enum ContentType { Standard }
		public string text { get; set; } = "";
		public ContentType contentType { get; set; }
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
