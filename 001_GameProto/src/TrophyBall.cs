/*
 * Releases a trophy ball's contents onto the map and reports the change in one floating-object
 * event. Open walks TrophyBallData.object_list in order. Free-floating kinds spawn at the ball.
 * Grid-bound kinds take the first cell GetPlacableGrids finds around the ball. Anything else stays
 * in the ball. The ball's list and included_objects are then rebuilt from what stayed, and a ball
 * left empty is recycled.
 */
using System.Collections.Generic;
using GameProto;
using UnityEngine;

/// <summary>
/// 战利品球: a floating map object holding other objects (TrophyBallData.object_list). A tap lets
/// them out onto the free cells nearest to it; what finds no room stays inside.
/// </summary>
public class TrophyBall : MapObject
{
    public void Open()
    {
        if (TrophyBallData == null)
        {
            return;
        }
        Update_floating_event msg = new Update_floating_event();
        // FloatingObject is filled here, before object_list is replaced further down.
        msg.FloatingObject = DataConvert.GetMapObjectData(this);
        Update_object_event update = new Update_object_event();
        update.Type = Object_act_type.Add;
        Point point = MapMgr.Instance.GetPointByWorldPos(transform.position);
        List<MapObjectGameData> left = new List<MapObjectGameData>();
        foreach (MapObjectGameData content in TrophyBallData.object_list)
        {
            MapObjectData data = TableDataMgr.GetSingleMapObjectData(content.id);
            List<MapGrid> grids = new List<MapGrid>();
            // detachGrid objects need no cell, so they never stay behind in the ball.
            if (data.detachGrid)
            {
                MapObject floating = MapMgr.GetEntityMapObject(content.id);
                floating.transform.position = transform.position;
                if (floating.IsMonster)
                {
                    update.AddMonster.Add(DataConvert.GetServerMonsterData(floating));
                }
                else
                {
                    update.AddFloating.Add(DataConvert.GetMapObjectData(floating));
                }
            }
            else if (MapMgr.Instance.GetPlacableGrids(point, data, null, ref grids))
            {
                // grids[0] is the first cell GetPlacableGrids returned for a search that starts at
                // the ball's own point.
                MapObject obj = MapMgr.Instance.AddMapObjectEntity(grids[0].point, content.id);
                if (content.shop_id > 0 && obj.ObjectType == MapObjectType.Foundation)
                {
                    // A foundation that came with a shop id starts on that shop at progress 0.
                    obj.InitialzieFoundationData(content.shop_id, 0f);
                }
                update.AddObject.Add(DataConvert.GetAddObjData(obj));
            }
            else
            {
                left.Add(content);
                // continue skips RemoveIncludedObjects, so only the ids that were released are
                // reported as removed.
                continue;
            }
            msg.RemoveIncludedObjects.Add((uint)content.id);
        }
        TrophyBallData.object_list = left;
        included_objects.Clear();
        foreach (MapObjectGameData content in left)
        {
            included_objects.Add(content.id);
        }
        msg.UpdateObject = update;
        // Delete is chosen only when nothing stayed. For example, three contents with one unplaced
        // give Update and a one-item list.
        msg.Type = left.Count == 0 ? Update_floating_type.Delete : Update_floating_type.Update;
        if (GlobalVariable.GameState == GameState.MainSceneMode)
        {
            // The event is handed on only in main scene mode. In other states only the local state
            // changes.
            DataConvert.UpdateTrophyBallData(msg);
        }
        if (left.Count == 0)
        {
            MapMgr.RecycleEntityMapObject(this);
        }
    }
}
