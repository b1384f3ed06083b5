// Stand-in for Unity's UnityEngine.UI (graphics, controls, ScrollRect, GraphicRaycaster).
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	[RequireComponent(typeof(RectTransform))]
	public abstract class Graphic : UIBehaviour
	{
		public virtual Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
		public virtual bool raycastTarget { get; set; } = true;
		public RectTransform rectTransform { get { return transform as RectTransform; } }

		// Screen rect: transform.position is the pivot in screen pixels; size = sizeDelta * lossyScale.
		public virtual bool Raycast(Vector2 sp)
		{
			RectTransform rt = rectTransform;
			if (rt == null) return false;
			Vector3 p = rt.position, s = rt.lossyScale;
			// The hit box uses only position, pivot and scaled sizeDelta and ignores rotation and
			// the event camera, whereas Unity maps the screen point into the possibly rotated rect
			// through the canvas camera.
			float w = rt.sizeDelta.x * s.x, h = rt.sizeDelta.y * s.y;
			float x0 = p.x - rt.pivot.x * w, y0 = p.y - rt.pivot.y * h;
			return (sp.x - x0) * (sp.x - x0 - w) <= 0 && (sp.y - y0) * (sp.y - y0 - h) <= 0;
		}
	}

	public abstract class MaskableGraphic : Graphic { }
	public class Image : MaskableGraphic { }

	public class Text : MaskableGraphic
	{
		public virtual string text { get; set; } = "";
	}

	public class Selectable : UIBehaviour { }
	public class Button : Selectable { }
	public class Scrollbar : Selectable { }

	public class Toggle : Selectable
	{
		public bool isOn { get; set; }
	}

	public class Slider : Selectable
	{
		float m_Min, m_Max = 1f, m_Value;
		public float minValue { get { return m_Min; } set { m_Min = value; this.value = m_Value; } }
		public float maxValue { get { return m_Max; } set { m_Max = value; this.value = m_Value; } }
		public virtual float value
		{
			get { return m_Value; }
			set { m_Value = value < m_Min ? m_Min : value > m_Max ? m_Max : value; }
		}
	}

	public class InputField : Selectable
	{
		public delegate char OnValidateInput(string text, int charIndex, char addedChar);
		public virtual string text { get; set; } = "";
	}

	public abstract class BaseMeshEffect : UIBehaviour { }
	public class Shadow : BaseMeshEffect { }
	public class Outline : Shadow { }

	// Dragging moves content by the pointer's travel since the drag began.
	[RequireComponent(typeof(RectTransform))]
	public class ScrollRect : UIBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
	{
		public RectTransform content;
		public bool horizontal = true;
		public bool vertical = true;
		Vector2 m_ContentStart, m_PointerStart;

		public virtual void OnBeginDrag(PointerEventData eventData)
		{
			m_PointerStart = eventData.position;
			if (content != null) m_ContentStart = content.anchoredPosition;
		}

		/// <summary>
		/// Content moves by the raw screen travel with no clamping, whereas Unity's ScrollRect
		/// converts the travel into the viewport's local space and applies its movement type.
		/// </summary>
		public virtual void OnDrag(PointerEventData eventData)
		{
			if (content == null) return;
			Vector2 p = m_ContentStart;
			if (horizontal) p.x += eventData.position.x - m_PointerStart.x;
			if (vertical) p.y += eventData.position.y - m_PointerStart.y;
			content.anchoredPosition = p;
		}

		/// <summary>
		/// Release does nothing in this stub, whereas Unity's ScrollRect keeps content moving with
		/// inertia afterwards.
		/// </summary>
		public virtual void OnEndDrag(PointerEventData eventData) { }
	}

	// Hits the active, raycastTarget Graphics under its object (not inside a nested Canvas); topmost (later in hierarchy) first.
	[RequireComponent(typeof(Canvas))]
	public class GraphicRaycaster : UIBehaviour
	{
		public virtual void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList)
		{
			if (!isActiveAndEnabled) return;
			var hits = new List<Graphic>();
			Collect(transform, eventData.position, hits, true);
			for (int i = hits.Count - 1; i >= 0; i--)
			{
				resultAppendList.Add(new RaycastResult { gameObject = hits[i].gameObject, module = this, depth = i });
			}
		}

		static void Collect(Transform t, Vector2 sp, List<Graphic> hits, bool root)
		{
			if (!t.gameObject.activeSelf || (!root && t.GetComponent<Canvas>() != null)) return;
			Graphic g = t.GetComponent<Graphic>();
			if (g != null && g.enabled && g.raycastTarget && g.Raycast(sp)) hits.Add(g);
			for (int i = 0; i < t.childCount; i++) Collect(t.GetChild(i), sp, hits, false);
		}

		// Every live raycaster in hierarchy order (scene roots in creation order, then depth first).
		internal static List<GraphicRaycaster> All()
		{
			var all = new List<GraphicRaycaster>();
			foreach (GameObject g in PlayerLoop.objects.ToArray())
			{
				if (g && g.transform.parent == null) Find(g.transform, all);
			}
			return all;
		}

		static void Find(Transform t, List<GraphicRaycaster> all)
		{
			GraphicRaycaster r = t.GetComponent<GraphicRaycaster>();
			if (r != null) all.Add(r);
			for (int i = 0; i < t.childCount; i++) Find(t.GetChild(i), all);
		}
	}
}
