// Stand-in for the FingerGestures plugin: the finger-down event and the long-press gesture, and two components
// that recognise them from the Unity stand-in's Input (mouse button 0 standing for the finger) and raise them
// as C# events. The plugin's enums (GestureRecognitionState…) are in the game's own code, not here.
using System;
using UnityEngine;

public class FingerDownEvent
{
    /// <summary>Screen position where the finger went down.</summary>
    public Vector2 Position { get; set; }
}

public class LongPressGesture
{
    /// <summary>Screen position of the press.</summary>
    public Vector2 Position { get; set; }
}

/// <summary>Raises OnFingerDown on each frame the finger (mouse button 0) goes down.</summary>
public class FingerDownDetector : MonoBehaviour
{
    public event Action<FingerDownEvent> OnFingerDown;

    void Update()
    {
        if (Input.GetMouseButtonDown(0) && OnFingerDown != null)
            OnFingerDown(new FingerDownEvent { Position = Input.mousePosition });
    }
}

/// <summary>Raises OnLongPress once when the finger stays down for Duration seconds without moving more than
/// MoveTolerance pixels.</summary>
public class LongPressRecognizer : MonoBehaviour
{
    public float Duration = 1f;
    public float MoveTolerance = 5f;

    public event Action<LongPressGesture> OnLongPress;

    bool pressing;
    bool recognized;
    float pressTime;
    Vector2 pressPosition;

    void Update()
    {
        if (!Input.GetMouseButton(0))
        {
            pressing = false;
            return;
        }
        Vector2 position = Input.mousePosition;
        if (!pressing || Vector2.Distance(position, pressPosition) > MoveTolerance)
        {
            pressing = true;
            recognized = false;
            pressTime = Time.time;
            pressPosition = position;
            return;
        }
        if (!recognized && Time.time - pressTime >= Duration)
        {
            recognized = true;
            if (OnLongPress != null)
                OnLongPress(new LongPressGesture { Position = pressPosition });
        }
    }
}
