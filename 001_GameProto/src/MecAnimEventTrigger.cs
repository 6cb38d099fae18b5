using System;
using UnityEngine;

/// <summary>
/// Receives the animation events of the Animator on its object and hands their names on.
/// </summary>
public class MecAnimEventTrigger : MonoBehaviour
{
    public event Action<string> OnCustomEventTrigger;

    /// <summary>
    /// The function the animation events call, with the event's name as its string parameter.
    /// </summary>
    public void CustomEventTrigger(string eventName)
    {
        if (OnCustomEventTrigger != null)
        {
            OnCustomEventTrigger(eventName);
        }
    }
}
