using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 点击地图: finds the object under a screen point (a floating object or monster near it first,
/// else the one on the cell), selects it, lets it answer the tap (collect, open…) and tells
/// listeners what was clicked (null for the bare map).
/// </summary>
public class ClickObjectMgr : MonoBehaviour
{
    public static ClickObjectMgr Instance;

    /// <summary>离浮空物体多近算点中 (world units)</summary>
    public const float FLOATING_PICK_DISTANCE = 0.5f;

    public event Action<Vector2, MapObject> Event_ClickObject;

    void Awake()
    {
        Instance = this;
    }

    public MapObject GetMapObjectAt(Vector2 screenPos)
    {
        Vector3 world = CameraGestureMgr.Instance.gameCamera.ScreenToWorldPoint(screenPos);
        world.z = 0;
        MapObject best = null;
        float bestDistance = FLOATING_PICK_DISTANCE;
        foreach (List<MapObject> list in MapMgr.entityMapObjectDic.Values)
        {
            foreach (MapObject obj in list)
            {
                // A sleeper's entity is hidden in its nest: the tap goes to the nest.
                if (obj.StaticMapGridList.Count > 0 || !obj.entityTransform.gameObject.activeInHierarchy)
                {
                    continue;
                }
                Vector3 pos = obj.transform.position;
                pos.z = 0;
                float distance = Vector3.Distance(pos, world);
                if (distance < bestDistance)
                {
                    bestDistance = distance;
                    best = obj;
                }
            }
        }
        if (best != null)
        {
            return best;
        }
        MapGrid grid = MapMgr.Instance.GetMapGridData(MapMgr.Instance.GetPointByWorldPos(world));
        return grid != null ? grid.Entity : null;
    }

    public void Click(Vector2 screenPos, MapObject obj, bool doubleClick)
    {
        SceneObjectGestureMgr.Select(obj);
        if (obj != null)
        {
            if (doubleClick)
            {
                obj.DoubleClick();
            }
            else
            {
                obj.Tap();
            }
        }
        else if (GlobalVariable.GameState == GameState.MainSceneMode)
        {
            // 点到封印的高级区域: its unlock screen, for its dragon power bar.
            Vector3 world = CameraGestureMgr.Instance.gameCamera.ScreenToWorldPoint(screenPos);
            world.z = 0;
            MapGrid grid = MapMgr.Instance.GetMapGridData(MapMgr.Instance.GetPointByWorldPos(world));
            MapUnlcokCache area;
            if (grid != null && MapMgr.highEndAreaDic.TryGetValue(grid.sealLockId, out area) && !area.isUnlock)
            {
                ((High_EndAreaUICtrl)UIMgr.ShowUI("High_EndAreaUI")).InitData(area.slider);
            }
        }
        if (Event_ClickObject != null)
        {
            List<MapObject> list;
            bool onMap = obj != null && MapMgr.entityMapObjectDic.TryGetValue(obj.Id, out list) && list.Contains(obj);
            Event_ClickObject(screenPos, onMap ? obj : null);
        }
    }
}
