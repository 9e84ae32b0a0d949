// Stand-in for the engine's UI (UnityEngine.UI, UnityEngine.EventSystems): not the engine itself, only the parts that the project's code calls.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color = new Color(1f, 1f, 1f);

		public RectTransform rectTransform
		{
			get { return this.transform as RectTransform; }
		}
	}

	public class Text : Graphic
	{
		public string text = "";
	}

	public class Image : Graphic
	{
		public Sprite sprite;
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}

	public class InputField : Behaviour
	{
		public string text = "";

		/// <summary>
		/// Nothing in this stub raises this event, so listeners run only when code calls Invoke,
		/// unlike Unity's input field, which raises it when the user finishes editing.
		/// </summary>
		[NonSerialized]
		public readonly SubmitEvent onEndEdit = new SubmitEvent();

		/// <summary>Listeners called with the field's text when an edit ends.</summary>
		public class SubmitEvent
		{
			private readonly List<Action<string>> listeners = new List<Action<string>>();

			public void AddListener(Action<string> call)
			{
				this.listeners.Add(call);
			}

			public void RemoveAllListeners()
			{
				this.listeners.Clear();
			}

			public void Invoke(string value)
			{
				foreach (Action<string> call in this.listeners.ToArray())
				{
					call(value);
				}
			}
		}
	}
}

namespace UnityEngine.EventSystems
{
	public interface IEventSystemHandler
	{
	}

	public interface IPointerEnterHandler : IEventSystemHandler
	{
		void OnPointerEnter(PointerEventData eventData);
	}

	public interface IPointerExitHandler : IEventSystemHandler
	{
		void OnPointerExit(PointerEventData eventData);
	}

	public class PointerEventData
	{
	}
}
