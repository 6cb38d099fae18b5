/*
 * Get returns the listener already on the object or adds one, so repeated calls share a single
 * component; the pressed GameObject is passed to onDown.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Pointer events of a UI object as delegates.
/// </summary>
public class EventTriggerListener : MonoBehaviour, IPointerDownHandler
{
    public delegate void VoidDelegate(GameObject go);

    /// <summary>
    /// Plain assignment replaces any earlier handler; use += to add one.
    /// </summary>
    public VoidDelegate onDown;

    public static EventTriggerListener Get(GameObject go)
    {
        EventTriggerListener listener = go.GetComponent<EventTriggerListener>();
        if (listener == null)
        {
            listener = go.AddComponent<EventTriggerListener>();
        }
        return listener;
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (onDown != null)
        {
            onDown(gameObject);
        }
    }
}
