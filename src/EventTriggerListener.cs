/*
 * Lets code react to input and physics events of one GameObject by assigning delegate fields on
 * its listener. Each override or physics message calls its field only when something is assigned,
 * and passes the listener's own GameObject, so one delegate can serve many objects and still tell
 * them apart. Assigning a field replaces what was there, while += in C# adds to the chain.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Turns the event system's pointer, selection and drag events, and the physics messages, into
/// delegate calls that get the object (and the event data, collision or collider).
/// </summary>
public class EventTriggerListener : EventTrigger {
    public delegate void VoidDelegate(GameObject go);
    public delegate void DragDelegate(GameObject go, PointerEventData eventData);
    public delegate void CollisionDelegate(GameObject go, Collision collision);
    public delegate void Collision2DDelegate(GameObject go, Collision2D collision);
    public delegate void ColliderDelegate(GameObject go, Collider other);
    public delegate void Collider2DDelegate(GameObject go, Collider2D other);

    /// <summary>
    /// Public so the Lua wrappers and C# callers set them directly; a null field makes the matching
    /// event do nothing.
    /// </summary>
    public VoidDelegate onClick;
    public VoidDelegate onDown;
    public VoidDelegate onEnter;
    public VoidDelegate onExit;
    public VoidDelegate onUp;
    public VoidDelegate onSelect;
    public VoidDelegate onUpdateSelect;
    public DragDelegate onBeginDrag;
    public DragDelegate onDrag;
    public DragDelegate onEndDrag;
    public CollisionDelegate onCollisionEnter;
    public Collision2DDelegate onCollisionEnter2D;
    public ColliderDelegate onTriggerEnter;
    public Collider2DDelegate onTriggerEnter2D;

    /// <summary>
    /// The object's listener, added on first use.
    /// </summary>
    public static EventTriggerListener Get(GameObject go) {
        // Reusing an existing listener means repeated Get calls on one object share the same
        // fields instead of stacking components.
        EventTriggerListener listener = go.GetComponent<EventTriggerListener>();
        if (listener == null) listener = go.AddComponent<EventTriggerListener>();
        return listener;
    }

    /// <summary>
    /// Click, press, hover and selection events drop the event data; only the drag delegates
    /// receive it.
    /// </summary>
    public override void OnPointerClick(PointerEventData eventData) {
        if (onClick != null) onClick(gameObject);
    }

    public override void OnPointerDown(PointerEventData eventData) {
        if (onDown != null) onDown(gameObject);
    }

    public override void OnPointerEnter(PointerEventData eventData) {
        if (onEnter != null) onEnter(gameObject);
    }

    public override void OnPointerExit(PointerEventData eventData) {
        if (onExit != null) onExit(gameObject);
    }

    public override void OnPointerUp(PointerEventData eventData) {
        if (onUp != null) onUp(gameObject);
    }

    public override void OnSelect(BaseEventData eventData) {
        if (onSelect != null) onSelect(gameObject);
    }

    public override void OnUpdateSelected(BaseEventData eventData) {
        if (onUpdateSelect != null) onUpdateSelect(gameObject);
    }

    public override void OnBeginDrag(PointerEventData eventData) {
        if (onBeginDrag != null) onBeginDrag(gameObject, eventData);
    }

    public override void OnDrag(PointerEventData eventData) {
        if (onDrag != null) onDrag(gameObject, eventData);
    }

    public override void OnEndDrag(PointerEventData eventData) {
        if (onEndDrag != null) onEndDrag(gameObject, eventData);
    }

    /// <summary>
    /// Plain methods, not overrides: Unity finds physics messages by name on the component, so
    /// renaming one silently stops it.
    /// </summary>
    void OnCollisionEnter(Collision collision) {
        if (onCollisionEnter != null) onCollisionEnter(gameObject, collision);
    }

    void OnCollisionEnter2D(Collision2D collision) {
        if (onCollisionEnter2D != null) onCollisionEnter2D(gameObject, collision);
    }

    /// <summary>
    /// Only enter events are bridged; stay and exit messages have no delegate here.
    /// </summary>
    void OnTriggerEnter(Collider other) {
        if (onTriggerEnter != null) onTriggerEnter(gameObject, other);
    }

    void OnTriggerEnter2D(Collider2D other) {
        if (onTriggerEnter2D != null) onTriggerEnter2D(gameObject, other);
    }
}
