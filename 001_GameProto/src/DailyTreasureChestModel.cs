/*
 * Keeps the single daily treasure chest record in a static field and fills it either from the
 * local cache table or from the server's treasure data. Both loaders replace data with a new
 * object and then raise Event_DailyTreasureChestDataRefresh so listeners redraw from it.
 * GetChestSendServer reads the record as it stands, so callers advance it to the next chest before
 * sending a claim.
 */
using GameProto;
using System;
using System.Data;
using UnityEngine;

public class DailyTreasureChestModel
{
    /// <summary>
    /// Shared record that other classes read and change in place, as the chest button controller
    /// does on each claim.
    /// </summary>
    public static DailyTreasureChestCache data;

    public static string Daily_Terrasure_Chest_DBTable_Name = "daily_terrasure_chest";
    public static System.Action Event_DailyTreasureChestDataRefresh = null;

    public static void InitializeLocalCacheData()
    {
        // Every row replaces data with a new object, so with several rows the last row read wins.
        DataTable infoTable = LocalCache.LoadTable(Daily_Terrasure_Chest_DBTable_Name);

        if (infoTable.Rows.Count > 0)
        {
            foreach (DataRow row in infoTable.Rows)
            {
                data = new DailyTreasureChestCache();
                data.table_id = Convert.ToInt32(row["table_id"]);
                data.boxId = Convert.ToInt32(row["box_id"]);
                data.status = Convert.ToInt32(row["status"]);
                data.finishTime = Convert.ToInt32(row["finish_time"]);
            }
        }
        else
        {
            // An empty table means no stored record: start from config row 1, claimable at once,
            // with a finish time of 0.
            data = new DailyTreasureChestCache();
            data.table_id = 1;

            // The box ID comes from the config row's index rather than being stored separately.
            data.data = TableDataMgr.GetSingleDailyChestsData(data.table_id);
            data.boxId = data.data.index;
            data.status = (int)BoxStatusType.Reward;
            data.finishTime = 0;
        }
        // Listeners are told in both branches, after data is complete.
        if (Event_DailyTreasureChestDataRefresh != null)
        {
            Event_DailyTreasureChestDataRefresh();
        }
    }

    public static void InitializeLoadServerData(GameProto.Treasure_data treasureData)
    {
        // Without server data the current record stays as it was and no event is raised.
        if (treasureData == null)
        {
            return;
        }
        // Level boxes go to ChestModel first; only the daily box is kept here.
        ChestModel.InitDataFromServer(treasureData.LevelBox);

        data = new DailyTreasureChestCache();
        // Server values arrive unsigned and are cast into the int fields.
        data.table_id = (int)treasureData.DailyBox.ConfigIndex;
        data.data = TableDataMgr.GetSingleDailyChestsData(data.table_id);
        data.boxId = (int)treasureData.DailyBox.BoxId;
        data.status = (int)treasureData.DailyBox.Status;
        data.finishTime = (int)treasureData.DailyBox.FinishTime;

        if (Event_DailyTreasureChestDataRefresh != null)
        {
            Event_DailyTreasureChestDataRefresh();
        }
    }

    /// <summary>
    /// 领取发送服务器
    /// </summary>
    public static void GetChestSendServer(Box_lay_place place, MapGrid grid, int ballId, int boxId)
    {
        // The request carries the record's current values as the next config and box, so the
        // record must already be advanced before this call, as the chest button controller does.
        Get_daily_box_event reqData = new Get_daily_box_event();
        reqData.NextConfigIndex = (uint)data.table_id;
        reqData.NextBoxId = (uint)data.boxId;
        reqData.FinishTime = (uint)data.finishTime;
        reqData.Place = place;

        Add_object_info addInfo = new Add_object_info();
        //添加列表信息
        Map_object_data obj = new Map_object_data();
        // Camp placement records the grid cell and gives the box its grid entity's tap limit with
        // all taps still left; grid must not be null on this path.
        if (place == Box_lay_place.Camp)
        {
            Coord coord = new Coord();
            coord.X = (uint)grid.point.x;
            coord.Y = (uint)grid.point.y;
            addInfo.Coord = coord;

            obj.Id = (uint)boxId;
            obj.TapMaxMount = grid.Entity.ClickOutPutMaxMount;
            obj.LeftTapCount = obj.TapMaxMount;
        }
        else
        {
            // Any other placement sends a fixed container object holding the box as a single-tap
            // child, with no coordinate set.
            obj.Id = 72901u;


            Map_object_data boxObj = new Map_object_data();
            boxObj.Id = (uint)boxId;
            boxObj.TapMaxMount = 1;
            boxObj.LeftTapCount = 1;

            obj.IncludeObjects.Add(boxObj);
        }
        addInfo.Object = obj;
        reqData.Object = addInfo;

        NetMgr.CacheSend((ushort)MsgIDDefine.GetDailyBoxMsg, reqData);
    }
}
