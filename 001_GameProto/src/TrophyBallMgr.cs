/*
 * Holds trophy balls that are not on the map yet, or that must outlive a map, in three static
 * stores: the camp's balls, each chapter's waiting balls, and the floating positions per map. New
 * contents become a ball through NewBall, whose look is picked by the highest rarity inside.
 * AddTrophyInChapter sends it to the camp list, straight onto the playing map, or to the chapter
 * store. RecordBaseCampBalls and KeepChapterBalls copy balls off the live map before it is left.
 * InitDataFromServer or InitDataFromCache refill the stores at load, and both end with
 * ReadChapterBalls.
 */
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using GameProto;
using Google.Protobuf.Collections;
using UnityEngine;

/// <summary>
/// 战利品球管理: the balls waiting for the base camp (BaseCampTrophyBallList, saved in
/// base_camp_trophy), the balls of each chapter (ChapterEmptyBallDic, trophyball_data; index 0 is
/// the base camp) and where the balls of each map float (BallPos, trophyball_position).
/// </summary>
public static class TrophyBallMgr
{
    /// <summary>
    /// Spawn point for balls added to the playing map. It is also the top-left of the five-wide
    /// grid InitDataFromServer lays the camp's server balls on.
    /// </summary>
    public static readonly Vector3 INIT_POS = new Vector3(0f, 5.76f, 0f);

    /// <summary>
    /// Camp balls, whose x and y hold world positions times 10000 cut to int; for example, 1.23456
    /// becomes 12345.
    /// </summary>
    public static List<MapObjectGameData> BaseCampTrophyBallList = new List<MapObjectGameData>();
    /// <summary>
    /// Waiting balls per chapter index. KeepChapterBalls and ReadChapterBalls replace an entry
    /// whole.
    /// </summary>
    public static Dictionary<int, List<MapObjectGameData>> ChapterEmptyBallDic = new Dictionary<int, List<MapObjectGameData>>();
    /// <summary>
    /// Ball world positions per map, keyed by BallIndex. InitDataFromCache gives the i-th position
    /// under key 0 to the i-th camp ball.
    /// </summary>
    public static Dictionary<int, List<Vector3>> BallPos = new Dictionary<int, List<Vector3>>();

    public static bool IsTrophyBall(int id)
    {
        MapObjectData data = TableDataMgr.GetSingleMapObjectData(id);
        return data != null && data.objectType == MapObjectType.TrophyBall;
    }

    /// <summary>
    /// 球的样子 follows its best content: the trophy ball rows in id order, one per rarity.
    /// </summary>
    public static int GetTrophyBallID(List<int> ids)
    {
        List<int> balls = new List<int>();
        foreach (MapObjectData data in TableDataMgr.GetAllMapObjectDatas())
        {
            if (data.objectType == MapObjectType.TrophyBall)
            {
                balls.Add(data.id);
            }
        }
        // Ball rows are sorted by id, so the n-th smallest id is the ball for rarity n.
        balls.Sort();
        // Rarity starts at 1, so an empty list, unknown ids or lower rarities all pick the first
        // ball.
        int rarity = 1;
        foreach (int id in ids)
        {
            MapObjectData data = TableDataMgr.GetSingleMapObjectData(id);
            if (data != null && data.rarity > rarity)
            {
                rarity = data.rarity;
            }
        }
        // Clamp caps rarities past the last row. With three ball rows and a best rarity of 5,
        // index 4 becomes 2, which is the third ball.
        return balls[Mathf.Clamp(rarity - 1, 0, balls.Count - 1)];
    }

    public static int GetTrophyBallID(int id)
    {
        // Shortcut for a ball with a single content.
        return GetTrophyBallID(new List<int>() { id });
    }

    /// <summary>
    /// 一个装着ids的球 (its look follows its best content).
    /// </summary>
    public static MapObjectGameData NewBall(List<int> ids)
    {
        MapObjectGameData ball = new MapObjectGameData();
        ball.id = GetTrophyBallID(ids);
        foreach (int id in ids)
        {
            // Contents keep the order of ids.
            ball.object_list.Add(DataConvert.ConvetTrophyBallDataById(id));
        }
        return ball;
    }

    /// <summary>
    /// 给营地加一个球 while the player is elsewhere; it shows when the camp is built.
    /// </summary>
    public static void AddNewObj(List<int> ids)
    {
        // The ball is appended, so it comes after all camp balls already waiting.
        BaseCampTrophyBallList.Add(NewBall(ids));
    }

    /// <summary>
    /// 关卡里得到的球: in chapter index (the current one by default; 0 is the base camp), shown at
    /// once when that map is the one played.
    /// </summary>
    public static void AddTrophyInChapter(List<int> ids, int index = -1)
    {
        // A negative index stands for the chapter being played.
        if (index < 0)
        {
            index = ChapterModel.CurrentChapterIndex;
        }
        // Index 0 goes to the camp list, not to ChapterEmptyBallDic.
        if (index == 0)
        {
            AddNewObj(ids);
            return;
        }
        // The ball spawns at once only while that chapter's map is up in level mode. A null
        // MapGrids means the map is not built yet, so the ball waits in the store.
        if (GlobalVariable.GameState == GameState.LevelModel && index == ChapterModel.CurrentChapterIndex && MapMgr.Instance.MapGrids != null)
        {
            MapMgr.Instance.AddTrophyBallToLocal(INIT_POS, ids);
            return;
        }
        // A chapter's list is created when its first ball arrives.
        if (!ChapterEmptyBallDic.ContainsKey(index))
        {
            ChapterEmptyBallDic.Add(index, new List<MapObjectGameData>());
        }
        ChapterEmptyBallDic[index].Add(NewBall(ids));
    }

    static int BallIndex
    {
        // Level mode files positions under the current chapter. Every other state files them under
        // 0, the camp.
        get { return GlobalVariable.GameState == GameState.LevelModel ? ChapterModel.CurrentChapterIndex : 0; }
    }

    /// <summary>
    /// 记下当前地图上球的位置.
    /// </summary>
    public static void RecordBallPos()
    {
        List<Vector3> list = new List<Vector3>();
        // Every trophy ball counts here, including one without TrophyBallData. The new list
        // replaces the whole entry for BallIndex.
        foreach (List<MapObject> objects in MapMgr.entityMapObjectDic.Values)
        {
            foreach (MapObject obj in objects)
            {
                if (obj.IsTrophyBall)
                {
                    list.Add(obj.transform.position);
                }
            }
        }
        BallPos[BallIndex] = list;
    }

    /// <summary>
    /// The camp's balls as they float now (before the camp is saved or left).
    /// </summary>
    public static void RecordBaseCampBalls()
    {
        // The list is rebuilt from scratch, so it holds only balls now on the map that have
        // TrophyBallData.
        BaseCampTrophyBallList.Clear();
        foreach (List<MapObject> objects in MapMgr.entityMapObjectDic.Values)
        {
            foreach (MapObject obj in objects)
            {
                if (obj.IsTrophyBall && obj.TrophyBallData != null)
                {
                    MapObjectGameData ball = DataConvert.ConverLocaCacheMapObjectData(obj);
                    ball.x = (int)(obj.transform.position.x * 10000);
                    ball.y = (int)(obj.transform.position.y * 10000);
                    BaseCampTrophyBallList.Add(ball);
                }
            }
        }
        // Positions are recorded as well, under key 0 when not in level mode.
        RecordBallPos();
    }

    /// <summary>
    /// The balls left in a chapter wait there for the next visit.
    /// </summary>
    public static void KeepChapterBalls(int index)
    {
        List<MapObjectGameData> balls = new List<MapObjectGameData>();
        foreach (List<MapObject> objects in MapMgr.entityMapObjectDic.Values)
        {
            foreach (MapObject obj in objects)
            {
                if (obj.IsTrophyBall && obj.TrophyBallData != null)
                {
                    balls.Add(DataConvert.ConverLocaCacheMapObjectData(obj));
                }
            }
        }
        // An entry is written only when at least one ball is found. Otherwise any earlier entry
        // for that index stays as it was.
        if (balls.Count > 0)
        {
            ChapterEmptyBallDic[index] = balls;
        }
    }

    public static void InitDataFromServer(RepeatedField<Map_object_data> floating)
    {
        // Server floating objects replace the camp list, while chapter balls still come from the
        // local cache.
        BaseCampTrophyBallList.Clear();
        int i = 0;
        foreach (Map_object_data data in floating)
        {
            MapObjectGameData ball = DataConvert.ConverServeMapObjectData(data, 0, 0);
            // Balls go in rows of five, 0.6 apart, with each row stepping down. For example, i = 7
            // lands at column 2, row 1, about (1.2, 5.16).
            Vector3 pos = INIT_POS + new Vector3((i % 5) * 0.6f, -(i / 5) * 0.6f, 0);
            ball.x = (int)(pos.x * 10000);
            ball.y = (int)(pos.y * 10000);
            BaseCampTrophyBallList.Add(ball);
            i++;
        }
        ReadChapterBalls();
    }

    public static void InitDataFromCache()
    {
        // Rebuilds BallPos and the camp list from the local cache, then the chapter balls.
        BaseCampTrophyBallList.Clear();
        BallPos.Clear();
        // Each row holds a map key in level and a JSON array of objects with x, y and z.
        foreach (DataRow row in LocalCache.LoadTable("trophyball_position").Rows)
        {
            List<Vector3> list = new List<Vector3>();
            foreach (object item in SimpleJson.SimpleJson.DeserializeObject<SimpleJson.JsonArray>(row["value"].ToString()))
            {
                SimpleJson.JsonObject o = SimpleJson.SimpleJson.DeserializeObject<SimpleJson.JsonObject>(item.ToString());
                list.Add(new Vector3(F(o, "x"), F(o, "y"), F(o, "z")));
            }
            BallPos[System.Convert.ToInt32(row["level"])] = list;
        }
        List<Vector3> campPos;
        BallPos.TryGetValue(0, out campPos);
        DataTable table = LocalCache.LoadTable("base_camp_trophy");
        // Sorting by index keeps the saved order, which the position list is matched against.
        table.DefaultView.Sort = "index ASC";
        foreach (DataRowView row in table.DefaultView)
        {
            // ball_value is the ball itself, and value is the array of its contents.
            MapObjectGameData ball = ReadGameData(SimpleJson.SimpleJson.DeserializeObject<SimpleJson.JsonObject>(row["ball_value"].ToString()));
            foreach (object child in SimpleJson.SimpleJson.DeserializeObject<SimpleJson.JsonArray>(row["value"].ToString()))
            {
                ball.object_list.Add(ReadGameData(SimpleJson.SimpleJson.DeserializeObject<SimpleJson.JsonObject>(child.ToString())));
            }
            int i = BaseCampTrophyBallList.Count;
            // A ball with no matching position keeps the x and y read from ball_value.
            if (campPos != null && i < campPos.Count)
            {
                ball.x = (int)(campPos[i].x * 10000);
                ball.y = (int)(campPos[i].y * 10000);
            }
            BaseCampTrophyBallList.Add(ball);
        }
        ReadChapterBalls();
    }

    static void ReadChapterBalls()
    {
        ChapterEmptyBallDic.Clear();
        foreach (DataRow row in LocalCache.LoadTable("trophyball_data").Rows)
        {
            List<MapObjectGameData> balls = new List<MapObjectGameData>();
            SimpleJson.JsonArray arr = SimpleJson.SimpleJson.DeserializeObject<SimpleJson.JsonArray>(row["value"].ToString());
            // value alternates a ball and the array of its contents, so elements are read in
            // pairs. The i + 1 < Count test skips a lone last element.
            for (int i = 0; i + 1 < arr.Count; i += 2)
            {
                MapObjectGameData ball = ReadGameData(SimpleJson.SimpleJson.DeserializeObject<SimpleJson.JsonObject>(arr[i].ToString()));
                foreach (object child in SimpleJson.SimpleJson.DeserializeObject<SimpleJson.JsonArray>(arr[i + 1].ToString()))
                {
                    ball.object_list.Add(ReadGameData(SimpleJson.SimpleJson.DeserializeObject<SimpleJson.JsonObject>(child.ToString())));
                }
                balls.Add(ball);
            }
            // Rows with the same index overwrite each other, so the last one read wins.
            ChapterEmptyBallDic[System.Convert.ToInt32(row["index"])] = balls;
        }
    }

    static float F(SimpleJson.JsonObject o, string key)
    {
        // Values go through ToString and invariant parsing, so both a number and a numeric string
        // read, with '.' as the decimal sign.
        return float.Parse(o[key].ToString(), CultureInfo.InvariantCulture);
    }

    static int I(SimpleJson.JsonObject o, string key)
    {
        return int.Parse(o[key].ToString(), CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// One object as LocalCache writes it ("hp" for current_HP, sleeper_List as a JSON string).
    /// </summary>
    static MapObjectGameData ReadGameData(SimpleJson.JsonObject o)
    {
        MapObjectGameData data = new MapObjectGameData();
        data.id = I(o, "id");
        data.x = I(o, "x");
        data.y = I(o, "y");
        data.status = I(o, "status");
        data.current_HP = I(o, "hp");
        data.only_id = I(o, "only_id");
        data.name = o["name"].ToString();
        data.actionPoints = I(o, "actionPoints");
        data.remain_amount = I(o, "remain_amount");
        data.left_tap_count = I(o, "left_tap_count");
        data.tap_max_mount = I(o, "tap_max_mount");
        data.tap_recharge_time = I(o, "tap_recharge_time");
        data.left_spawn_count = I(o, "left_spawn_count");
        data.spawn_max_mount = I(o, "spawn_max_mount");
        data.spawn_recharge_time = I(o, "spawn_recharge_time");
        data.dead_time = I(o, "dead_time");
        data.delete_time = I(o, "delete_time");
        data.left_collect_count = I(o, "left_collect_count");
        data.current_max_collect_mount = I(o, "current_max_collect_mount");
        data.collect_recharge_time = I(o, "collect_recharge_time");
        data.shop_id = I(o, "shop_id");
        data.foundation_progress = I(o, "foundation_progress");
        // Read as long rather than through I.
        data.sleep_TimeStamp = long.Parse(o["sleep_TimeStamp"].ToString(), CultureInfo.InvariantCulture);
        data.sleeper_List = SimpleJson.SimpleJson.DeserializeObject<List<MonsterIDData>>(o["sleeper_List"].ToString());
        data.level_id = I(o, "level_id");
        return data;
    }
}
