/*
 * Keeps per-chapter lists of saved batter-ball map objects and spawns them onto the map once map
 * loading finishes. InitFromCache should run first. It collects the Batterball-type object IDs
 * from the table data and rebuilds the chapter dictionary from the "batter_ball" local cache
 * table. It also works out the next free only_id. AddBatterBall picks an ID from the merge streak,
 * spawns that entity and records it under the current chapter, and DeleteBatterBall drops a record
 * again. On the map-load event, level mode either discards the chapter's records or respawns them,
 * while main-scene mode respawns the records under key 0.
 */
using GameProto;
using System.Collections.Generic;
using System.Data;
using UnityEngine;

public class BatterballMgr : MonoBehaviour
{
    /// <summary>
    /// Next only_id to hand out. InitFromCache raises it to one past the largest saved only_id, and
    /// AddBatterBall uses it and then increments it. Nothing shown resets it, so it never
    /// decreases.
    /// </summary>
    static int maxOnlyID = 0;
    public static BatterballMgr Instance { get; private set; }

    /// <summary>
    /// 关卡数据字典 key:chapterIndex
    /// </summary>
    static Dictionary<int, List<MapObjectGameData>> batterballDic = new Dictionary<int, List<MapObjectGameData>>();

    /// <summary>
    /// key：chapterIndex
    /// </summary>
    public static Dictionary<int, List<MapObjectGameData>> BatterballDic
    {
        get { return batterballDic; }
        set { batterballDic = value; }
    }

    /// <summary>
    /// Batterball-type map object IDs in table order. AddBatterBall indexes into it with the
    /// clamped merge count.
    /// </summary>
    static List<int> ballIDList = new List<int>();

    private void Awake()
    {
        // The handler is an instance method, so the map-load response depends on this component
        // having woken.
        MapMgr.Event_MapInitialzeLoadFinish += this.EventMapInitialzeLoadFinish;
        Instance = this;
    }

    public static void InitFromCache()
    {
        // Both collections are cleared first, so calling InitFromCache again rebuilds rather than
        // duplicates.
        ballIDList.Clear();
        List<MapObjectData> datas = TableDataMgr.GetAllMapObjectDatas();
        foreach (var data in datas)
        {
            if (data.objectType == MapObjectType.Batterball)
            {
                ballIDList.Add(data.id);
            }
        }

        batterballDic.Clear();
        // Each row holds a chapter index and a JSON array of strings, and each string is itself a
        // JSON object with the fields read below. int.Parse throws if any of those values is not a
        // number.
        DataTable dt = LocalCache.LoadTable("batter_ball");
        foreach (DataRow dr in dt.Rows)
        {
            int index = System.Convert.ToInt32(dr["index"]);
            SimpleJson.JsonArray arr = SimpleJson.SimpleJson.DeserializeObject<SimpleJson.JsonArray>(dr["value"].ToString());

            foreach (string x in arr)
            {
                SimpleJson.JsonObject o = SimpleJson.SimpleJson.DeserializeObject<SimpleJson.JsonObject>(x);

                MapObjectGameData data = new MapObjectGameData();
                data.id = int.Parse(o["id"].ToString());
                data.x = int.Parse(o["x"].ToString());
                data.y = int.Parse(o["y"].ToString());
                data.current_HP = int.Parse(o["hp"].ToString());
                data.status = int.Parse(o["status"].ToString());
                data.only_id = int.Parse(o["only_id"].ToString());
                data.name = o["name"].ToString();
                data.actionPoints = int.Parse(o["actionPoints"].ToString());
                data.remain_amount = int.Parse(o["remain_amount"].ToString());
                data.left_tap_count = int.Parse(o["left_tap_count"].ToString());
                data.tap_max_mount = int.Parse(o["tap_max_mount"].ToString());
                data.tap_recharge_time = int.Parse(o["tap_recharge_time"].ToString());
                data.left_spawn_count = int.Parse(o["left_spawn_count"].ToString());
                data.spawn_max_mount = int.Parse(o["spawn_max_mount"].ToString());
                data.spawn_recharge_time = int.Parse(o["spawn_recharge_time"].ToString());
                data.dead_time = int.Parse(o["dead_time"].ToString());
                data.delete_time = int.Parse(o["delete_time"].ToString());
                data.left_collect_count = int.Parse(o["left_collect_count"].ToString());
                data.current_max_collect_mount = int.Parse(o["current_max_collect_mount"].ToString());
                data.collect_recharge_time = int.Parse(o["collect_recharge_time"].ToString());
                data.shop_id = int.Parse(o["shop_id"].ToString());
                data.foundation_progress = int.Parse(o["foundation_progress"].ToString());
                data.sleep_TimeStamp = long.Parse(o["sleep_TimeStamp"].ToString());
                data.sleeper_List = SimpleJson.SimpleJson.DeserializeObject<List<MonsterIDData>>(o["sleeper_List"].ToString());
                data.level_id = int.Parse(o["level_id"].ToString());

                // Rows that share an index append to the same chapter list.
                if (batterballDic.ContainsKey(index))
                {
                    batterballDic[index].Add(data);
                }
                else
                {
                    batterballDic.Add(index, new List<MapObjectGameData>
                    {
                        data
                    });
                }

                if (maxOnlyID < data.only_id)
                {
                    maxOnlyID = data.only_id;
                }
            }
        }

        // Leaves maxOnlyID one past the largest only_id seen; for example, saved IDs 3 and 7 give
        // 8.
        maxOnlyID++;
    }

    public static void AddBatterBall(int continuousMergeCount, Point point)
    {
        // Requires InitFromCache to have found at least one Batterball ID. The merge count is
        // shifted down by 2 and clamped into the list: a count of 3 gives index 1, counts of 2 or
        // less give index 0, and counts past the end use the last ID.
        continuousMergeCount = Mathf.Clamp(continuousMergeCount - 2, 0, ballIDList.Count - 1);
        var id = ballIDList[continuousMergeCount];

        MapObject o = MapMgr.GetEntityMapObject(id);
        o.transform.localPosition = MapMgr.Instance.terrainMap.Coordinate2WorldPosition(point.x, point.y);
        // Init runs after positioning, and the save record is taken afterwards. The record's
        // only_id and coordinates are then overwritten, so what is stored matches the allocated ID
        // and the grid point.
        o.Init(maxOnlyID);
        MapObjectGameData sv = DataConvert.ConverLocaCacheMapObjectData(o);
        sv.only_id = maxOnlyID;
        sv.x = point.x;
        sv.y = point.y;
        maxOnlyID++;

        // New balls are always filed under the current chapter index.
        if (batterballDic.ContainsKey(ChapterModel.CurrentChapterIndex))
        {
            batterballDic[ChapterModel.CurrentChapterIndex].Add(sv);
        }
        else
        {
            batterballDic.Add(ChapterModel.CurrentChapterIndex, new List<MapObjectGameData>
            {
                sv
            });
        }
    }

    /// <summary>
    /// Removes only the first record in the current chapter that matches both id and only_id. It
    /// does nothing if the chapter has no list or nothing matches.
    /// </summary>
    public static void DeleteBatterBall(int id, int onlyID)
    {
        if (batterballDic.ContainsKey(ChapterModel.CurrentChapterIndex))
        {
            for (int i = 0; i < batterballDic[ChapterModel.CurrentChapterIndex].Count; i++)
            {
                if (batterballDic[ChapterModel.CurrentChapterIndex][i].id == id && batterballDic[ChapterModel.CurrentChapterIndex][i].only_id == onlyID)
                {
                    batterballDic[ChapterModel.CurrentChapterIndex].RemoveAt(i);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Spawns one entity per saved record of the chapter. A record at (0,0) counts as having no
    /// position and is placed at the grid point under world position (0,12,0).
    /// </summary>
    static void GenerateBatterBall(int chapterIndex)
    {
        if (batterballDic.ContainsKey(chapterIndex))
        {
            foreach (var item in batterballDic[chapterIndex])
            {
                Point p = new Point(item.x, item.y);
                if (item.x == 0 && item.y == 0)
                {
                    p = MapMgr.Instance.GetPointByWorldPos(Vector3.up * 12f);
                }

                MapObject o = MapMgr.GetEntityMapObject(item.id);
                o.transform.localPosition = MapMgr.Instance.terrainMap.Coordinate2WorldPosition(p.x, p.y);
                // Saved game data is applied before Init, which receives the saved only_id.
                o.InitializeGameData(item);
                o.Init(item.only_id);
            }
        }
    }

    /// <summary>
    /// 清除关卡数据
    /// </summary>
    /// <param name="chapterIndex"></param>
    public static void ClearLevelData(int chapterIndex)
    {
        // Index 0 and below are never cleared, so records stored under key 0 survive this call.
        if (chapterIndex > 0)
        {
            if (batterballDic.ContainsKey(chapterIndex))
            {
                batterballDic.Remove(chapterIndex);
            }
        }
    }

    void EventMapInitialzeLoadFinish()
    {
        if (GlobalVariable.GameState == GameState.LevelModel)
        {
            // A chapter with no cache loses its saved balls; otherwise they are respawned from the
            // dictionary.
            if (ChapterModel.CurrentChapterInfo.has_cache == 0)
            {
                ClearLevelData(ChapterModel.CurrentChapterIndex);
            }
            else
            {
                GenerateBatterBall(ChapterModel.CurrentChapterIndex);
            }
        }
        else if (GlobalVariable.GameState == GameState.MainSceneMode)
        {
            GenerateBatterBall(0);
        }
    }
}
