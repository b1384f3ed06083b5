// Stand-in for Unity's UnityEngine.EventSystems (event system, pointer data, raycast results, EventTrigger).
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
	public interface IEventSystemHandler { }
	public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
	public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }
	public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
	public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
	public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
	public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
	public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }
	public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }
	public interface ISelectHandler : IEventSystemHandler { void OnSelect(BaseEventData eventData); }
	public interface IUpdateSelectedHandler : IEventSystemHandler { void OnUpdateSelected(BaseEventData eventData); }

	public abstract class AbstractEventData
	{
		protected bool m_Used;
		public virtual bool used { get { return m_Used; } }
		public virtual void Use() { m_Used = true; }
	}

	public class BaseEventData : AbstractEventData
	{
		readonly EventSystem m_EventSystem;
		public BaseEventData(EventSystem eventSystem) { m_EventSystem = eventSystem; }
	}

	public class PointerEventData : BaseEventData
	{
		public enum InputButton { Left = 0, Right = 1, Middle = 2 }
		public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
		public int pointerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 delta { get; set; }
		public Vector2 pressPosition { get; set; }
		public InputButton button { get; set; }
		public int clickCount { get; set; }
	}

	public struct RaycastResult
	{
		public GameObject gameObject;
		public UI.GraphicRaycaster module;
		public int depth;
		public override string ToString() { return "RaycastResult " + (gameObject == null ? "null" : gameObject.name); }
	}

	public abstract class UIBehaviour : MonoBehaviour
	{
		protected virtual void Awake() { }
		protected virtual void Start() { }
		protected virtual void OnDestroy() { }
	}

	// The one event system; made on demand (on a new object named "EventSystem") when none exists.
	public class EventSystem : UIBehaviour
	{
		static EventSystem s_Current;

		/// <summary>
		/// Creates a new event system on demand when none exists, unlike Unity, where current is
		/// null until an EventSystem component has been enabled.
		/// </summary>
		public static EventSystem current
		{
			get
			{
				if (s_Current == null)
				{
					s_Current = new GameObject("EventSystem").AddComponent<EventSystem>();
				}
				return s_Current;
			}
			set { s_Current = value; }
		}

		protected override void Awake()
		{
			if (s_Current == null) s_Current = this;
		}

		protected override void OnDestroy()
		{
			if (ReferenceEquals(s_Current, this)) s_Current = null;
		}

		// Every GraphicRaycaster, topmost first: canvases by sortingOrder (higher on top), then later in hierarchy on top.
		public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
		{
			raycastResults.Clear();
			List<UI.GraphicRaycaster> all = UI.GraphicRaycaster.All();
			var order = new List<int>();
			for (int i = 0; i < all.Count; i++) order.Add(i);
			order.Sort((a, b) =>
			{
				int sa = all[a].GetComponent<Canvas>()?.sortingOrder ?? 0, sb = all[b].GetComponent<Canvas>()?.sortingOrder ?? 0;
				return sa != sb ? sb.CompareTo(sa) : b.CompareTo(a);
			});
			foreach (int i in order) all[i].Raycast(eventData, raycastResults);
		}
	}

	/// <summary>
	/// Every handler is empty here, so nothing runs on any event; Unity's EventTrigger invokes the
	/// callbacks registered in its triggers list for the matching event type.
	/// </summary>
	public class EventTrigger : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerDownHandler, IPointerUpHandler,
		IPointerClickHandler, IBeginDragHandler, IDragHandler, IEndDragHandler, ISelectHandler, IUpdateSelectedHandler
	{
		public virtual void OnPointerEnter(PointerEventData eventData) { }
		public virtual void OnPointerExit(PointerEventData eventData) { }
		public virtual void OnPointerDown(PointerEventData eventData) { }
		public virtual void OnPointerUp(PointerEventData eventData) { }
		public virtual void OnPointerClick(PointerEventData eventData) { }
		public virtual void OnBeginDrag(PointerEventData eventData) { }
		public virtual void OnDrag(PointerEventData eventData) { }
		public virtual void OnEndDrag(PointerEventData eventData) { }
		public virtual void OnSelect(BaseEventData eventData) { }
		public virtual void OnUpdateSelected(BaseEventData eventData) { }
	}
}
