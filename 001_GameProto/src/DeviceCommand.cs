/*
 * Holds the commands the device console can run; DeviceConsoleUitl builds its command table by
 * reflection over this class's public methods and invokes the chosen one on a new instance with
 * parameters parsed from text. AddItem places a map object on a free grid found near a fixed
 * point. AddBiological moves a monster entity to the camera's x/y. In main-scene mode both also
 * queue an update for the game server. ChapterWin and ChapterFailed set the chapter status and
 * swap the chapter UI for the billing page.
 */
using GameProto;
using System;
using System.Collections.Generic;
using UnityEngine;


public class DeviceCommand
{

    public DeviceCommand()
    {

    }

    public static void AddItem(int id)
    {
        List<MapGrid> placeList = new List<MapGrid>();
        // The search starts at grid point (18,18) with the object's table data; on failure nothing
        // is placed and nothing is sent.
        if (MapMgr.Instance.GetPlacableGrids(new Point(18, 18), TableDataMgr.GetSingleMapObjectData(id), null, ref placeList))
        {
            // Only the first grid in placeList is used as the object's anchor point.
            MapObject mapObj = MapMgr.Instance.AddMapObjectEntity(placeList[0].point, id);
            if (GlobalVariable.GameState == GameState.MainSceneMode)
            {
                Update_object_event send = new Update_object_event();
                send.Type = Object_act_type.Add;
                Add_object_info objInfo = new Add_object_info();
                // Grid coordinates are cast to uint for the protocol, so they are expected to be
                // non-negative.
                objInfo.Coord = new Coord { X = (uint)placeList[0].point.x, Y = (uint)placeList[0].point.y, };
                objInfo.Object = DataConvert.GetMapObjectData(mapObj);
                send.AddObject.Add(objInfo);
                NetMgr.CacheSend(NetAPIDef.eCTS_GAMESER_UPDATE_OBJECT, send);
            }
        }
        else
        {
        }
    }

    // 添加生物
    public static void AddBiological(int id)
    {
        MapObject mapObj = MapMgr.GetEntityMapObject(id, -1);
        // Entities that are not monsters are neither moved nor synced.
        if (mapObj.IsMonster)
        {
            Vector3 pos = Camera.main.transform.position;
            // z is zeroed so the monster sits on the 2D plane instead of at the camera's depth.
            pos.z = 0;
            mapObj.transform.position = pos;
            if (GlobalVariable.GameState == GameState.MainSceneMode)
            {
                Update_object_event send = new Update_object_event();
                // Monsters are sent with the Merge action on the monster channel, while AddItem
                // uses Add on the object channel.
                send.Type = Object_act_type.Merge;
                Monster_data serverData = DataConvert.GetServerMonsterData(mapObj);
                send.AddMonster.Add(serverData);
                NetMgr.CacheSend(NetAPIDef.eCTS_GAMESER_UPDATE_MONSTER, send);
            }
        }
    }

    public void ChapterWin()
    {
        ChapterModel.ChapterStatus = ChapterState.ChapterSuccess;
        UIMgr.HideUI("ChapterSceneUI");

        UIMgr.ShowUI("ChapterBillingPageUI");
    }

    public void ChapterFailed()
    {
        ChapterModel.ChapterStatus = ChapterState.ChapterFailed;
        UIMgr.HideUI("ChapterSceneUI");
        UIMgr.ShowUI("ChapterBillingPageUI");

        // Only the failure path saves chapter data, passing false.
        LocalCache.SaveCapterData(false);
    }


}
