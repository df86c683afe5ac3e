// Stand-in for Unity's UI packages: UnityEngine.UI (Graphic, Image, Text, Button, layout groups),
// UnityEngine.EventSystems (EventSystem and the click handler), UnityEngine.Events (UnityEvent)
// and TextMeshPro's TMP_Text. Nothing is laid out or drawn; a tap reaches the click handlers
// through StandIn.Host.Click.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		UnityAction _Calls;

		public void AddListener(UnityAction call) => _Calls += call;

		public void Invoke() => _Calls?.Invoke();
	}
}

namespace UnityEngine.EventSystems
{
	public interface IPointerClickHandler
	{
		void OnPointerClick(PointerEventData eventData);
	}

	public class PointerEventData
	{
		public PointerEventData(EventSystem eventSystem) { }
	}

	public class EventSystem : MonoBehaviour
	{
		public static EventSystem current { get; set; }

		void OnEnable()
		{
			if (current == null)
				current = this;
		}

		void OnDisable()
		{
			if (current == this)
				current = null;
		}
	}
}

namespace UnityEngine.UI
{
	public class Graphic : MonoBehaviour
	{
		public Color color = Color.white;
		public bool raycastTarget = true;
	}

	public class Image : Graphic { }

	public class Text : Graphic
	{
		public string text;
		public Font font;
		public int fontSize = 14;
	}

	public class Button : MonoBehaviour, IPointerClickHandler
	{
		public UnityEvent onClick = new UnityEvent();

		public virtual void OnPointerClick(PointerEventData eventData) => onClick.Invoke();
	}

	public class VerticalLayoutGroup : MonoBehaviour { }

	public class HorizontalLayoutGroup : MonoBehaviour { }
}

namespace TMPro
{
	using UnityEngine;

	public class TMP_Text : MonoBehaviour
	{
		public string text;
	}

	public class TextMeshProUGUI : TMP_Text { }
}
