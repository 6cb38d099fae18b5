/*
 * FingerMgr calls BeginDrag, Drag and EndDrag in that order for one gesture. The object is tracked
 * twice: current is private and remembers what was grabbed, while dragObject is public; when
 * dragObject becomes null, the next Drag or EndDrag calls Cancel, which hands current back through
 * DragEnd with no target. lastEffectiveGrid keeps the last cell passed over where the object could
 * be placed or merged, and it is given to DragEnd as a fallback.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 拖动物体: the dragged object follows the finger; let go, it is dropped on the cell under it
/// (MapObject.DragEnd merges, moves or sends it back). Setting dragObject to null drops the drag.
/// </summary>
public class DragObjectMgr : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so the most recently awakened instance wins.
    /// </summary>
    public static DragObjectMgr Instance;

    public MapObject dragObject;
    MapObject current;
    MapGrid lastEffectiveGrid;
    Vector3 grabOffset;

    void Awake()
    {
        Instance = this;
    }

    public bool IsDragging
    {
        get { return current != null; }
    }

    public bool BeginDrag(MapObject obj, Vector2 screenPos)
    {
        // Refused when the object cannot be dragged, cannot be selected, is not in the CanMerge
        // state or is locked.
        if (!obj.BasicData.canDrag || !obj.IsCanBeSelected || obj.CurrentMergeState != MergeState.CanMerge || obj.MapObjectStatus == GameProto.MAP_OBJECT_STATUS.Lock)
        {
            return false;
        }
        // Objects standing on static grids can be dragged only once purified.
        if (obj.StaticMapGridList.Count > 0 && !obj.IsPurified)
        {
            return false;
        }
        SceneObjectGestureMgr.RecycleInstanceAllOutLine();
        dragObject = obj;
        current = obj;
        lastEffectiveGrid = null;
        // The offset keeps the grabbed point under the finger: object at (2, 3) and finger at
        // world (1.5, 3) give an offset of (0.5, 0).
        grabOffset = obj.transform.position - ToWorld(screenPos);
        obj.SwitchStatus(StatusName.Drag);
        return true;
    }

    static Vector3 ToWorld(Vector2 screenPos)
    {
        Vector3 world = CameraGestureMgr.Instance.gameCamera.ScreenToWorldPoint(screenPos);
        // Flattened to z 0 so that the offset and the grid lookup work in the map plane.
        world.z = 0;
        return world;
    }

    public void Drag(Vector2 screenPos)
    {
        if (dragObject == null)
        {
            Cancel();
            return;
        }
        Vector3 pos = ToWorld(screenPos) + grabOffset;
        pos.z = -1;
        dragObject.transform.position = pos;
        MapGrid grid = TargetGrid(screenPos);
        // Updated only over a valid cell, so passing over blocked cells keeps the last good one.
        if (grid != null && (MapMgr.Instance.CanPlace(grid.point, dragObject.Area, dragObject.StaticMapGridList) || dragObject.CheckCanMerge(grid)))
        {
            lastEffectiveGrid = grid;
        }
    }

    MapGrid TargetGrid(Vector2 screenPos)
    {
        return MapMgr.Instance.GetMapGridData(MapMgr.Instance.GetPointByWorldPos(ToWorld(screenPos)));
    }

    public void EndDrag(Vector2 screenPos)
    {
        if (dragObject == null)
        {
            Cancel();
            return;
        }
        // One last Drag makes the position and lastEffectiveGrid match the release point.
        Drag(screenPos);
        MapObject obj = dragObject;
        // Both references are cleared before DragEnd, so IsDragging is already false while DragEnd
        // runs.
        dragObject = null;
        current = null;
        MapGrid target = TargetGrid(screenPos);
        bool canPutInto = target != null && MapMgr.Instance.CanPlace(target.point, obj.Area, obj.StaticMapGridList);
        obj.DragEnd(target, lastEffectiveGrid, canPutInto);
    }

    void Cancel()
    {
        if (current != null)
        {
            MapObject obj = current;
            // Cleared first so that DragEnd runs only once per Cancel.
            current = null;
            obj.DragEnd(null, null, false);
        }
    }
}
