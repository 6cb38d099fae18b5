/*
 * Works as a per-frame state machine on mouse button 0: a press goes to FingerDown, held frames to
 * FingerMove and the release to FingerUp, with pressing marking a press in progress. The object
 * under the press, found once at FingerDown, decides both the operation reported to listeners and
 * whether a drag tries DragObjectMgr first. A long press still turns into a drag if the finger
 * later moves far enough, but after a long press the release makes no tap.
 */
using System;
using UnityEngine;

/// <summary>
/// 手指输入: reads the pointer each frame and tells a tap, a double tap, a long press and a drag
/// apart. A tap goes to ClickObjectMgr; a drag that starts on an object that can be dragged goes
/// to DragObjectMgr, any other drag moves the camera (CameraGestureMgr).
/// </summary>
public class FingerMgr : MonoBehaviour
{
    public static FingerMgr Instance;

    /// <summary>
    /// Measured in screen pixels, the same units as Input.mousePosition.
    /// </summary>
    public const float DRAG_THRESHOLD = 10f;
    /// <summary>
    /// Both times are in seconds of Time.time.
    /// </summary>
    public const float LONG_PRESS_TIME = 1f;
    public const float DOUBLE_CLICK_TIME = 0.3f;

    public event Action<FingerMgrOperation, FingerDownEvent> Event_FingerDown;
    public event Action<FingerMgrOperation, LongPressGesture> Event_LongPress;
    public event Action Event_CloseMoreFeatures;

    bool pressing;
    bool dragging;
    bool longPressed;
    float pressTime;
    float lastTapTime = -1f;
    MapObject lastTapObject;
    Vector2 downPos;
    FingerMgrOperation operation;
    MapObject downObject;

    void Awake()
    {
        Instance = this;
    }

    void Update()
    {
        // While the managers or map grids are missing, a press in progress is dropped without
        // FingerUp, so it makes no tap.
        if (ClickObjectMgr.Instance == null || MapMgr.Instance == null || MapMgr.Instance.MapGrids == null)
        {
            pressing = false;
            return;
        }
        Vector2 pos = Input.mousePosition;
        // A new press is checked first, so it restarts the whole state even if a previous press
        // was never released.
        if (Input.GetMouseButtonDown(0))
        {
            FingerDown(pos);
        }
        else if (pressing && Input.GetMouseButton(0))
        {
            FingerMove(pos);
        }
        else if (pressing)
        {
            FingerUp(pos);
        }
    }

    void FingerDown(Vector2 pos)
    {
        pressing = true;
        dragging = false;
        longPressed = false;
        pressTime = Time.time;
        downPos = pos;
        downObject = ClickObjectMgr.Instance.GetMapObjectAt(pos);
        // The operation is fixed at press time and reported with both the down and the long-press
        // events.
        operation = downObject != null ? FingerMgrOperation.OperationObject : FingerMgrOperation.OperationMap;
        if (Event_CloseMoreFeatures != null)
        {
            Event_CloseMoreFeatures();
        }
        if (Event_FingerDown != null)
        {
            FingerDownEvent e = new FingerDownEvent();
            e.Position = pos;
            Event_FingerDown(operation, e);
        }
    }

    void FingerMove(Vector2 pos)
    {
        // For example, a move of 12 px from the press point starts a drag, while 8 px does not.
        if (!dragging && Vector2.Distance(pos, downPos) > DRAG_THRESHOLD)
        {
            dragging = true;
            // An object drag is tried first; on empty map, or when DragObjectMgr refuses, the
            // camera drags from the original press point.
            if (downObject == null || !DragObjectMgr.Instance.BeginDrag(downObject, pos))
            {
                CameraGestureMgr.Instance.BeginDrag(downPos);
            }
        }
        if (dragging)
        {
            if (DragObjectMgr.Instance.IsDragging)
            {
                DragObjectMgr.Instance.Drag(pos);
            }
            else
            {
                CameraGestureMgr.Instance.Drag(pos);
            }
        }
        else if (!longPressed && Time.time - pressTime >= LONG_PRESS_TIME)
        {
            longPressed = true;
            if (Event_LongPress != null)
            {
                LongPressGesture gesture = new LongPressGesture();
                gesture.Position = pos;
                Event_LongPress(operation, gesture);
            }
        }
    }

    void FingerUp(Vector2 pos)
    {
        pressing = false;
        if (dragging)
        {
            if (DragObjectMgr.Instance.IsDragging)
            {
                // A camera drag gets no end call here; only an object drag is ended.
                DragObjectMgr.Instance.EndDrag(pos);
            }
            return;
        }
        if (longPressed)
        {
            return;
        }
        // Double tap means the same object within 0.3 s: taps at 10.0 s and 10.25 s on one object
        // count, and taps on empty map never do.
        bool doubleClick = lastTapObject != null && lastTapObject == downObject && Time.time - lastTapTime <= DOUBLE_CLICK_TIME;
        lastTapTime = Time.time;
        // After a double tap the object is forgotten, so a third quick tap starts a new pair.
        lastTapObject = doubleClick ? null : downObject;
        ClickObjectMgr.Instance.Click(pos, downObject, doubleClick);
    }
}
