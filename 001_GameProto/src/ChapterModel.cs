/*
 * Keeps the chapter (level) mode state in static members: one progress record per chapter keyed by
 * chapter index, plus the current chapter index, score, timer, status and the events the UI
 * listens to. Records are rebuilt from the local cache table, or seeded from the level table, and
 * LoadDataFromServer then overlays server progress on them. Setting ChapterStatus drives the run:
 * success runs ChapterChallengeSucceed, which updates progress, clears the mid-run snapshot and
 * sends a finish event, and both success and failure then save the cache table. SetLevelInfoForDB
 * either snapshots the live map into the current record when a run is left midway or clears that
 * snapshot. Most getters read chapterDBDataDict[currentChapterIndex] and the level list at
 * currentChapterIndex - 1, so the index must name a loaded chapter before they are used.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using GameProto;
using SimpleJson;
using UnityEngine;

public class ChapterModel
{
    const string Chapter_Table_Nmae = "chapter_info";

    /// <summary>
    /// Chest thresholds, one per chest stage: chest_stage_count must reach stages[chest_stage] for
    /// the next chest. Any stage at or past the end reuses the last entry, so stage 4 and later
    /// need 9.
    /// </summary>
    public static int[] stages = { 3, 5, 7, 9 };
    /// <summary>
    /// Bonus seconds added to every TotalTimeCount tier; SetLevelInfoForDB stores it in
    /// cache_add_time.
    /// </summary>
    public static int timeAddCount = 0;
    /// <summary>
    /// Maps an object id to a quantity. ChapterSucceedSendServer expands it into one list entry per
    /// unit, so {12: 2} becomes [12, 12].
    /// </summary>
    public static Dictionary<int, int> selectRewaredDict = new Dictionary<int, int>();
    /// <summary>
    /// Sent as SpendDiamond only when selectRewaredDict yields at least one item.
    /// </summary>
    public static int buyRewaredDiamondCount = 0;
    public static int finishNeedCount = 0;

    /// <summary>
    /// Arguments are (old score, new score, new minus old).
    /// </summary>
    public static System.Action<int, int, int> Event_ChapterScoreChange;
    /// <summary>
    /// Arguments are (change in timer, time left = TotalTimeCount - timer).
    /// </summary>
    public static System.Action<int, int> Event_ChapterTimeChange;
    public static System.Action Event_UnlockAllChapter;
    public static System.Action Event_ChapterFirstTimeComplete;
    public static System.Action Event_ChapterFinishTip;
    public static System.Action<ChapterEventType> Event_ChapterEventNotice;
    public static System.Action<ChapterState> Event_ChapterStateChangeNotice;
    /// <summary>
    /// Read only by ChapterSucceedSendServer when isSelectReward is true; a null value leaves the
    /// chest fields unset.
    /// </summary>
    public static TimedChestData chestData;

    private static int timerCount;
    /// <summary>
    /// Built lazily by ChapterTableDataList with the first table row removed, so list position i
    /// holds chapter i + 1.
    /// </summary>
    private static List<LevelData> chapterTabelDataList;
    /// <summary>
    /// A single shared buffer that CurPassChapterList clears and refills on each read, so every
    /// caller gets the same instance.
    /// </summary>
    private static List<LevelData> curPassChapterList = new List<LevelData>();
    private static Dictionary<int, TipsData> tipsTableDataDict;
    private static ChapterState chapterStatus;
    private static int chapterScore;

    /// <summary>
    /// The three price and time constants are only filled by LoadGameDataFromLocalCache, which has
    /// to run before CurrentChapterAddTimePrice or AddTimeValue are read.
    /// </summary>
    private static ConstValue initAddTimeNeedDiamond;
    private static ConstValue maxAddTimeNeedDiamond;
    private static ConstValue addTimeValue;
    private static Callback chapterCallback;

    /// <summary>
    /// Diamonds still collectable in this chapter: the level cap minus what the record has already
    /// collected. For example, a cap of 10 with 3 collected gives 7.
    /// </summary>
    public static int RemainingDiamondAcquisitions
    {
        get
        {
            return CurrentLevelData.diamondCap - CurrentChapterInfo.get_diamond_count;
        }
    }

    public static int ChapterScore
    {
        get
        {
            return chapterScore;
        }
        set
        {
            // The old value is kept so listeners get the delta. The event fires even when the
            // value does not change (delta 0). ResetChapterScore writes the field directly and
            // raises no event.
            int oldValue = chapterScore;
            chapterScore = value;
            if (Event_ChapterScoreChange != null)
            {
                Event_ChapterScoreChange(oldValue, value, value - oldValue);
            }
        }
    }

    public static int CurrentChapterNeedAp
    {
        get
        {
            // Each time a run is left midway, entry costs one more AP. For example, needAP 5 with
            // continuous_cache_count 2 gives 7, capped at ConstValueMgr.ChapterMaxAp.
            int value = CurrentLevelData.needAP + CurrentChapterInfo.continuous_cache_count;
            return value > ConstValueMgr.ChapterMaxAp ? ConstValueMgr.ChapterMaxAp : value;
        }
    }

    public static int CurrentChapterAddTimePrice
    {
        get
        {
            // The price grows linearly with purchases already made. For example, a base of 10 with
            // add_time_count 2 gives 3 × 10 = 30, capped at the max constant.
            int value = (CurrentChapterInfo.add_time_count + 1) * initAddTimeNeedDiamond.value;
            return value <= maxAddTimeNeedDiamond.value ? value : maxAddTimeNeedDiamond.value;
        }
    }

    public static int AddTimeValue
    {
        get
        {
            return addTimeValue.value;
        }
    }

    public static LocalChapterInfo CurrentChapterInfo
    {
        get
        {
            // The dictionary indexer throws KeyNotFoundException for an index with no record, such
            // as 0 after a load that found no has_cache == 2 row.
            return chapterDBDataDict[currentChapterIndex];
        }
    }

    public static LevelData CurrentLevelData
    {
        get
        {
            // Shifted by one because ChapterTableDataList drops the table's first row; an index of
            // 0 reads position -1 and throws.
            return ChapterTableDataList[currentChapterIndex - 1];
        }
    }

    public static ChapterState ChapterStatus
    {
        get
        {
            return chapterStatus;
        }
        // The generic state notice always fires first, before the per-state handling. On success,
        // progress is updated before the ExitChapter notice so listeners see the new values.
        // Failure and success both save the cache table. ChapterPause and any unlisted state only
        // raise the state notice.
        set
        {
            chapterStatus = value;
            if (Event_ChapterStateChangeNotice != null)
            {
                Event_ChapterStateChangeNotice(value);
            }
            switch (value)
            {
            case ChapterState.InChapterScene:
                if (Event_ChapterEventNotice != null)
                {
                    Event_ChapterEventNotice(ChapterEventType.InChpater);
                }
                break;
            case ChapterState.ChapterPause:
                break;
            case ChapterState.ChapterFailed:
                if (Event_ChapterEventNotice != null)
                {
                    Event_ChapterEventNotice(ChapterEventType.ExitChapter);
                }
                LocalCache.SaveCapterData();
                break;
            case ChapterState.ChapterSuccess:
                ChapterChallengeSucceed();
                if (Event_ChapterEventNotice != null)
                {
                    Event_ChapterEventNotice(ChapterEventType.ExitChapter);
                }
                LocalCache.SaveCapterData();
                break;
            }
        }
    }

    public static int TotalTimeCount
    {
        get
        {
            // Star count picks the time limit: 0 stars uses tier 1, 1 star tier 2, and 2 or more
            // tier 3, each plus timeAddCount.
            switch (CurrentChapterInfo.str_count)
            {
            case 0:
                return CurrentLevelData.challengeLevel1 + timeAddCount;
            case 1:
                return CurrentLevelData.challengeLevel2 + timeAddCount;
            default:
                return CurrentLevelData.challengeLevel3 + timeAddCount;
            }
        }
    }

    public static int TimerCount
    {
        get
        {
            return timerCount;
        }
        set
        {
            int oldValue = timerCount;
            timerCount = value;
            // The time event fires only in challenge chapters. For example, with a total of 120
            // and a timer of 30, listeners get 90 as the time left.
            if (Event_ChapterTimeChange != null && IsChallengeChaper)
            {
                Event_ChapterTimeChange(value - oldValue, TotalTimeCount - timerCount);
            }
        }
    }

    /// <summary>
    /// Scans records in enumeration order. The first unpassed record that is a normal chapter, or
    /// is index 5, gives that index minus one. For example, if chapter 4 is the first unpassed
    /// normal chapter, the result is 3. Unpassed challenge chapters other than 5 are skipped. If
    /// nothing matches, the result is Count - 1.
    /// </summary>
    public static int MaximumClearanceCount
    {
        get
        {
            foreach (LocalChapterInfo item in chapterDBDataDict.Values)
            {
                if (item.pass_count == 0)
                {
                    if (ChapterTableDataList[item.index - 1].challengeLevel == false || item.index == 5)
                    {
                        return item.index - 1;
                    }
                }
            }
            return chapterDBDataDict.Count - 1;
        }
    }

    /// <summary>
    /// Uses the same search as MaximumClearanceCount but returns the first locked chapter. If the
    /// match is chapter 1, it returns 2. Otherwise it finds the nearest earlier chapter with a
    /// non-empty unlockLevelList and returns that list's largest entry plus one. With no match it
    /// returns table count + 1, the value IsAllUnlock tests for, and with no records it returns -1.
    /// </summary>
    public static int LockedChaterStartIndex
    {
        get
        {
            if (chapterDBDataDict.Count == 0)
            {
                return -1;
            }
            foreach (LocalChapterInfo item in chapterDBDataDict.Values)
            {
                if (item.pass_count == 0)
                {
                    if (ChapterTableDataList[item.index - 1].challengeLevel == false || item.index == 5)
                    {
                        if (item.index == 1)
                        {
                            return 2;
                        }
                        var step = 2;
                        // With step 2 the lookup starts at the chapter just before the match (list
                        // position index - 2) and walks backwards past chapters whose unlock list
                        // is empty. For example, for match 6 where chapter 5 lists [6, 7], the
                        // result is 8.
                        while (ChapterTableDataList[item.index - step].unlockLevelList.Length == 0)
                        {
                            step++;
                        }
                        var unlockLevelList = ChapterTableDataList[item.index - step].unlockLevelList;
                        var max = unlockLevelList[0];
                        for (int i = 1; i < unlockLevelList.Length; i++)
                        {
                            if (max < unlockLevelList[i])
                            {
                                max = unlockLevelList[i];
                            }
                        }
                        return max + 1;
                    }
                }
            }
            return ChapterTableDataList.Count + 1;
        }
    }

    /// <summary>
    /// True only when the level table flags a challenge chapter and the record has fewer than 3
    /// stars, so a three-starred challenge chapter is handled as a normal one. This choice sets
    /// whether TimerCount raises events and which branch ChapterChallengeSucceed takes.
    /// </summary>
    public static bool IsChallengeChaper
    {
        get
        {
            if (currentChapterIndex == 0)
            {
                return false;
            }
            bool returnValue = ChapterTableDataList[currentChapterIndex - 1].challengeLevel;
            if (returnValue)
            {
                returnValue = chapterDBDataDict[currentChapterIndex].str_count < 3;
            }
            return returnValue;
        }
    }

    public static int CurrentChapterIndex
    {
        get
        {
            return currentChapterIndex;
        }
        set
        {
            currentChapterIndex = value;
        }
    }

    public static bool IsAllUnlock
    {
        get
        {
            // True exactly when LockedChaterStartIndex returns its "no locked chapter" value of
            // table count + 1.
            return ChapterTableDataList.Count + 1 == LockedChaterStartIndex;
        }
    }

    public static Dictionary<int, LocalChapterInfo> ChapterDBDataDict
    {
        get
        {
            return chapterDBDataDict;
        }
    }

    private static List<LevelData> ChapterTableDataList
    {
        get
        {
            // Loaded once and cached for the process. Removing position 0 aligns list positions
            // with chapter ids that start at 1, which matches the loader skipping id 0 when
            // seeding records.
            if (chapterTabelDataList == null)
            {
                chapterTabelDataList = TableDataMgr.GetAllLevelDatas();
                chapterTabelDataList.RemoveAt(0);
            }
            return chapterTabelDataList;
        }
    }

    private static Dictionary<int, TipsData> TipsTableDataList
    {
        get
        {
            // Built once from the tips table keyed by tip id. Dictionary.Add throws if two tips
            // share an id.
            if (tipsTableDataDict == null)
            {
                tipsTableDataDict = new Dictionary<int, TipsData>();
                List<TipsData> list = TableDataMgr.GetAllTipsDatas(false);
                foreach (TipsData item in list)
                {
                    tipsTableDataDict.Add(item.id, item);
                }
            }
            return tipsTableDataDict;
        }
    }
    /// <summary>
    /// Returns null when no tip id equals the current chapter index.
    /// </summary>
    public static TipsData CurChapterTips
    {
        get
        {
            if (TipsTableDataList.ContainsKey(currentChapterIndex))
            {
                return TipsTableDataList[currentChapterIndex];
            }
            return null;
        }
    }

    /// <summary>
    /// Walks the level table in order and looks up each chapter's record by id, so every table id
    /// must have a record. Each level is added. The walk stops after adding the first level whose
    /// pass_count is negative, and that level is included.
    /// </summary>
    public static List<LevelData> CurPassChapterList
    {
        get
        {
            curPassChapterList.Clear();
            foreach (var item in ChapterTableDataList)
            {
                if (ChapterDBDataDict[item.id].pass_count >= 0)
                {
                    curPassChapterList.Add(item);
                }
                else
                {
                    curPassChapterList.Add(item);
                    break;
                }
            }
            return curPassChapterList;
        }
    }

    /// <summary>
    /// True for any positive has_cache, which covers both 1 and 2.
    /// </summary>
    public static bool IsCache
    {
        get
        {
            return CurrentChapterInfo.has_cache > 0;
        }
    }

    /// <summary>
    /// has_cache == 2 marks the chapter to resume first; the local loader also makes that chapter
    /// current. The index check avoids looking up record 0.
    /// </summary>
    public static bool PriorityLoadChapter
    {
        get
        {
            bool returnValue = false;
            if (currentChapterIndex > 0 && CurrentChapterInfo.has_cache == 2)
            {
                returnValue = true;
            }
            return returnValue;
        }
    }

    /// <summary>
    /// Records are keyed by chapter index. The loaders clear and refill this dictionary in place,
    /// and the public getter hands out this same instance.
    /// </summary>
    private static Dictionary<int, LocalChapterInfo> chapterDBDataDict = new Dictionary<int, LocalChapterInfo>();
    /// <summary>
    /// Starts at 1 but both loaders reset it to 0, so it stays 0 unless a cached row with has_cache
    /// == 2 is found.
    /// </summary>
    private static int currentChapterIndex = 1;

    /// <summary>
    /// Resets the current index and records, loads the time constants, then rebuilds one record per
    /// row of the local chapter table. Empty JSON columns leave map_data null but get a fresh
    /// entity cache (tagged with the chapter index) and a fresh purification cache, so later code
    /// can use those two. If the table has no rows, a blank record is seeded for each level id
    /// above 0. Two rows with the same index make Dictionary.Add throw.
    /// </summary>
    public static void LoadGameDataFromLocalCache()
    {
        CurrentChapterIndex = 0;
        chapterDBDataDict.Clear();
        initAddTimeNeedDiamond = TableDataMgr.GetSingleConstValue(1003);
        maxAddTimeNeedDiamond = TableDataMgr.GetSingleConstValue(1004);
        addTimeValue = TableDataMgr.GetSingleConstValue(1005);
        DataTable table = LocalCache.LoadTable(Chapter_Table_Nmae);
        if (table.Rows.Count > 0)
        {
            foreach (DataRow row in table.Rows)
            {
                LocalChapterInfo model = new LocalChapterInfo();
                model.index = System.Convert.ToInt32(row["index"]);
                model.pass_count = System.Convert.ToInt32(row["pass_count"]);
                model.str_count = System.Convert.ToInt32(row["str_count"]);
                model.fastest_pass_time = System.Convert.ToInt32(row["fastest_pass_time"]);
                model.maximum_pass_count = System.Convert.ToInt32(row["maximum_pass_count"]);
                model.chest_stage = System.Convert.ToInt32(row["chest_stage"]);
                model.chest_stage_count = System.Convert.ToInt32(row["chest_stage_count"]);
                model.is_ancient_god = System.Convert.ToInt32(row["is_ancient_god"]);
                model.has_cache = System.Convert.ToInt32(row["has_cache"]);
                var map_dataStr = System.Convert.ToString(row["map_data"]);
                if (string.IsNullOrEmpty(map_dataStr))
                {
                    model.map_data = null;
                }
                else
                {
                    model.map_data = SimpleJson.SimpleJson.DeserializeObject<MapDataCache>(map_dataStr);
                }
                model.cache_time = System.Convert.ToInt32(row["cache_time"]);
                model.cache_score = System.Convert.ToInt32(row["cache_score"]);
                model.continuous_cache_count = System.Convert.ToInt32(row["continuous_cache_count"]);
                model.get_diamond_count = System.Convert.ToInt32(row["get_diamond_count"]);
                model.cache_add_time = System.Convert.ToInt32(row["cache_add_time"]);
                var entity_dataStr = System.Convert.ToString(row["entity_data"]);
                if (string.IsNullOrEmpty(entity_dataStr))
                {
                    model.entity_data = new EntityAndMonsterDataCache();
                    model.entity_data.chapterIndex = model.index;
                }
                else
                {
                    model.entity_data = SimpleJson.SimpleJson.DeserializeObject<EntityAndMonsterDataCache>(entity_dataStr);
                }
                var purification_dataStr = System.Convert.ToString(row["purification_data"]);
                if (string.IsNullOrEmpty(purification_dataStr))
                {
                    model.purification_data = new MapGridPurificationDataCache();
                }
                else
                {
                    model.purification_data = SimpleJson.SimpleJson.DeserializeObject<MapGridPurificationDataCache>(purification_dataStr);
                }
                // The row flagged for priority resume becomes the current chapter; if several rows
                // are flagged, the last one read wins.
                if (model.has_cache == 2)
                {
                    currentChapterIndex = model.index;
                }
                model.add_time_count = System.Convert.ToInt32(row["add_time_count"]);
                chapterDBDataDict.Add(model.index, model);
            }
        }
        else
        {
            var chapterDatas = TableDataMgr.GetAllLevelDatas(false);
            foreach (var item in chapterDatas)
            {
                if (item.id > 0)
                {
                    LocalChapterInfo model = new LocalChapterInfo();
                    model.index = item.id;
                    chapterDBDataDict.Add(model.index, model);
                }
            }
        }
    }

    /// <summary>
    /// Rebuilds everything from the local cache first, then overwrites only the progress fields
    /// with server values. Snapshot fields such as has_cache, map_data and the cached score and
    /// time keep their local values. A level with no local record throws KeyNotFoundException, and
    /// an entry with null Info only sets the index.
    /// </summary>
    public static void LoadDataFromServer(Google.Protobuf.Collections.RepeatedField<GameProto.Chapter_data> data)
    {
        CurrentChapterIndex = 0;
        LoadGameDataFromLocalCache();
        foreach (var item in data)
        {
            chapterDBDataDict[(int)item.Level].index = (int)item.Level;
            if (item.Info != null)
            {
                chapterDBDataDict[(int)item.Level].pass_count = (int)item.Info.FinishCount;
                chapterDBDataDict[(int)item.Level].str_count = (int)item.Info.StarCount;
                chapterDBDataDict[(int)item.Level].fastest_pass_time = (int)item.Info.FastestTime;
                chapterDBDataDict[(int)item.Level].maximum_pass_count = (int)item.Info.HighestScore;
                chapterDBDataDict[(int)item.Level].chest_stage = (int)item.Info.BoxStage;
                chapterDBDataDict[(int)item.Level].chest_stage_count = (int)item.Info.StageCount;
                chapterDBDataDict[(int)item.Level].get_diamond_count = (int)item.Info.GetDiamondCount;
            }
        }
    }

    /// <summary>
    /// Takes a snapshot only in level mode while the status is strictly between InChapterScene and
    /// MaxTypeCount, so this check depends on the enum's member order. The snapshot stores the
    /// timer, score and bonus time, and raises continuous_cache_count, which raises the next entry
    /// cost. Otherwise every snapshot field is cleared. Returns true only when a snapshot was
    /// taken.
    /// </summary>
    public static bool SetLevelInfoForDB()
    {
        if (GlobalVariable.GameState == GameState.LevelModel && chapterStatus < ChapterState.MaxTypeCount && chapterStatus > ChapterState.InChapterScene)
        {
            CurrentChapterInfo.has_cache = 1;
            CurrentChapterInfo.cache_time = TimerCount;
            CurrentChapterInfo.cache_score = chapterScore;
            CurrentChapterInfo.cache_add_time = timeAddCount;
            CurrentChapterInfo.continuous_cache_count++;
            MapDataCache mapData = new MapDataCache();
            mapData.width = MapMgr.mapWidth;
            mapData.height = MapMgr.mapHeight;
            mapData.playerDataList = new List<MapGridGameData>();
            CurrentChapterInfo.purification_data = new MapGridPurificationDataCache();
            // Purifiers are triggered in a full pass first, so the purification values read in the
            // next pass already include their effect.
            for (int x = 0; x < MapMgr.Instance.MapGrids.GetLength(0); x++)
            {
                for (int y = 0; y < MapMgr.Instance.MapGrids.GetLength(1); y++)
                {
                    MapGrid grid = MapMgr.Instance.MapGrids[x, y];
                    if (grid.Entity != null && grid.deadLandData == null && grid.Entity.IsPurifier)
                    {
                        grid.Entity.ImmediatelyTriggerPurifier();
                    }
                }
            }
            for (int x = 0; x < MapMgr.Instance.MapGrids.GetLength(0); x++)
            {
                for (int y = 0; y < MapMgr.Instance.MapGrids.GetLength(1); y++)
                {
                    MapGrid grid = MapMgr.Instance.MapGrids[x, y];
                    MapGridGameData data = new MapGridGameData();
                    data.x = grid.point.x;
                    data.y = grid.point.y;
                    // A multi-grid entity is recorded only on the first grid of its
                    // StaticMapGridList, so the entity list built below holds it once.
                    if (grid.Entity != null && data.x == grid.Entity.StaticMapGridList[0].point.x && data.y == grid.Entity.StaticMapGridList[0].point.y)
                    {
                        data.entityId = grid.Entity.Id;
                    }
                    if (grid.Terrain != null)
                    {
                        data.hasTerrain = 1;
                    }
                    data.hasVegetation = grid.vegetationId;
                    if (grid.deadLandData != null)
                    {
                        data.purificationLevel = grid.deadLandData.id;
                        // Dead-land grids also store the hue of their vegetation, which needs
                        // grid.Vegetation to be set on every such grid.
                        VegetationData vegetationData = TableDataMgr.GetSingleVegetationData(grid.Vegetation.VegetationId);
                        data.vegetationHue = vegetationData.hueValue;
                    }
                    PurificationData pData = new PurificationData();
                    pData.x = data.x;
                    pData.y = data.y;
                    pData.value = grid.CurPurificationValue;
                    CurrentChapterInfo.purification_data.purificationList.Add(pData);
                    mapData.playerDataList.Add(data);
                    data.sealLockId = 0;
                }
            }
            EntityAndMonsterDataCache entityAndMonsterData = new EntityAndMonsterDataCache();
            entityAndMonsterData.entityList.Clear();
            // Static entities are taken from the grids just recorded with an entityId, using the
            // anchor grid's live entity.
            foreach (MapGridGameData item in mapData.playerDataList)
            {
                if (item.entityId > 0)
                {
                    var entityData = DataConvert.ConverLocaCacheMapObjectData(MapMgr.Instance.MapGrids[item.x, item.y].Entity);
                    entityAndMonsterData.entityList.Add(entityData);
                }
            }
            // Monsters and PureFlag objects are saved per group from entityMapObjectDic. Only
            // groups whose first item is one of these types are written out.
            foreach (var item in MapMgr.entityMapObjectDic.Values)
            {
                if (item != null && item.Count > 0)
                {
                    if (item[0].IsMonster || item[0].ObjectType == MapObjectType.PureFlag)
                    {
                        for (int i = 0; i < item.Count; i++)
                        {
                            // Renumbers the live objects 0..n-1 within their group before
                            // converting them, so the saved ids match their positions.
                            item[i].MonsterOnlyId = i;
                            var entityData = DataConvert.ConverLocaCacheMapObjectData(item[i]);
                            entityAndMonsterData.entityList.Add(entityData);
                        }
                    }
                }
            }
            entityAndMonsterData.chapterIndex = currentChapterIndex;
            CurrentChapterInfo.entity_data = entityAndMonsterData;
            CurrentChapterInfo.map_data = mapData;
            return true;
        }
        else
        {
            CurrentChapterInfo.has_cache = 0;
            CurrentChapterInfo.map_data = null;
            CurrentChapterInfo.entity_data = null;
            CurrentChapterInfo.cache_time = 0;
            CurrentChapterInfo.cache_score = 0;
            CurrentChapterInfo.continuous_cache_count = 0;
            CurrentChapterInfo.get_diamond_count = 0;
            CurrentChapterInfo.cache_add_time = 0;
            CurrentChapterInfo.add_time_count = 0;
            CurrentChapterInfo.purification_data = null;
        }
        return false;
    }

    /// <summary>
    /// A challenge chapter only counts the pass. A normal chapter also raises stars to
    /// TaskModel.ChapterGetStarCount, granting the difference as TaskStar, and advances chest
    /// progress. In both cases the best time is updated, the snapshot is cleared and a finish event
    /// is sent.
    /// </summary>
    public static void ChapterChallengeSucceed()
    {
        if (IsChallengeChaper)
        {
            CurrentChapterInfo.pass_count++;
        }
        else
        {
            CurrentChapterInfo.pass_count++;
            if (CurrentChapterInfo.str_count < TaskModel.ChapterGetStarCount)
            {
                PlayerModel.ChangePlayerData(PlayerDataType.TaskStar, TaskModel.ChapterGetStarCount - CurrentChapterInfo.str_count);
                CurrentChapterInfo.str_count = TaskModel.ChapterGetStarCount;
            }
            CurrentChapterInfo.chest_stage_count++;
            // Clamps the threshold lookup. For example, with chest_stage 2 the count must reach
            // stages[2] = 7. After that the stage becomes 3, the count resets to 0 and the stage
            // reward is added as a trophy ball. At stage 4 the threshold stays 9 and the stage no
            // longer rises. With stageReward 0 the count still grows but never resets.
            int index = CurrentChapterInfo.chest_stage >= stages.Length ? stages.Length - 1 : CurrentChapterInfo.chest_stage;
            if (CurrentLevelData.stageReward > 0 && CurrentChapterInfo.chest_stage_count >= stages[index])
            {
                if (CurrentChapterInfo.chest_stage < stages.Length)
                {
                    CurrentChapterInfo.chest_stage++;
                }
                CurrentChapterInfo.chest_stage_count = 0;
                Update_floating_event ofe = new Update_floating_event();
                Map_object_data oData = new Map_object_data();
                MapObjectGameData data = new MapObjectGameData();
                int id = TrophyBallMgr.GetTrophyBallID(new List<int>() { CurrentLevelData.stageReward });
                data.id = id;
                data.object_list.Add(DataConvert.ConvetTrophyBallDataById(CurrentLevelData.stageReward));
                oData = DataConvert.GetMapObjectData(data);
                ofe.FloatingObject = oData;
                ofe.Type = GameProto.Update_floating_type.Add;
                DataConvert.UpdateTrophyBallData(ofe);
                TrophyBallMgr.AddTrophyInChapter(new List<int>() { CurrentLevelData.stageReward });
            }
        }
        // fastest_pass_time keeps the largest TimerCount seen on a successful run.
        if (TimerCount > CurrentChapterInfo.fastest_pass_time)
        {
            CurrentChapterInfo.fastest_pass_time = TimerCount;
        }
        // A finished run clears the snapshot the same way as the non-snapshot branch of
        // SetLevelInfoForDB, so the next entry starts fresh and costs the base AP.
        CurrentChapterInfo.has_cache = 0;
        CurrentChapterInfo.map_data = null;
        CurrentChapterInfo.entity_data = null;
        CurrentChapterInfo.cache_time = 0;
        CurrentChapterInfo.cache_score = 0;
        CurrentChapterInfo.continuous_cache_count = 0;
        CurrentChapterInfo.get_diamond_count = 0;
        CurrentChapterInfo.cache_add_time = 0;
        CurrentChapterInfo.add_time_count = 0;
        CurrentChapterInfo.purification_data = null;
        ChapterSucceedSendServer(false);
        // The analytics event sits inside the same check, so it is sent only when a
        // first-completion listener is attached.
        if (CurrentChapterInfo.pass_count == 1 && Event_ChapterFirstTimeComplete != null)
        {
            Event_ChapterFirstTimeComplete();
            TDGAModel.UserDefineEvent(SelfEvent.LEVEL_FIRST_FINISHED, CurrentChapterIndex.ToString());
        }
    }

    /// <summary>
    /// Builds the finish event from the current record. With isSelectReward it also adds the
    /// timed-chest config and box id, and packs selectRewaredDict into one floating object with a
    /// child per unit plus the diamonds spent. NetMgr.CacheSend is used instead of Send, and no
    /// response callback is given.
    /// </summary>
    public static void ChapterSucceedSendServer(bool isSelectReward)
    {
        GameProto.Finish_level_event finishEvent = new GameProto.Finish_level_event();
        finishEvent.Level = (uint)ChapterModel.CurrentChapterIndex;
        finishEvent.ChapterInfo = new GameProto.Chapter_info();
        finishEvent.ChapterInfo.FinishCount = (uint)CurrentChapterInfo.pass_count;
        finishEvent.ChapterInfo.StarCount = (uint)CurrentChapterInfo.str_count;
        finishEvent.ChapterInfo.FastestTime = (uint)CurrentChapterInfo.fastest_pass_time;
        finishEvent.ChapterInfo.HighestScore = (uint)CurrentChapterInfo.maximum_pass_count;
        finishEvent.ChapterInfo.BoxStage = (uint)CurrentChapterInfo.chest_stage;
        finishEvent.ChapterInfo.StageCount = (uint)CurrentChapterInfo.chest_stage_count;
        finishEvent.ChapterInfo.FinishMissionCount = (uint)CurrentChapterInfo.chest_stage_count;

        if (isSelectReward)
        {
            if (chestData != null)
            {
                finishEvent.ConfigIndex = System.Convert.ToUInt32(chestData.id);

                finishEvent.BoxId = System.Convert.ToUInt32(TableDataMgr.GetSingleTimedChestData(chestData.id).outputIndex);
            }
            if (selectRewaredDict.Count > 0)
            {
                List<int> acquireList = new List<int>();
                // Expands quantities. For example, {12: 2, 30: 1} gives [12, 12, 30], and that
                // list also picks the trophy ball id.
                foreach (var item in selectRewaredDict)
                {
                    for (int i = 0; i < item.Value; i++)
                    {
                        acquireList.Add(item.Key);
                    }
                }
                if (acquireList.Count > 0)
                {
                    Map_object_data data = new Map_object_data();
                    data.Id = System.Convert.ToUInt32(TrophyBallMgr.GetTrophyBallID(acquireList));
                    foreach (var item in acquireList)
                    {
                        Map_object_data cData = new Map_object_data();
                        cData.Id = (uint)item;
                        data.IncludeObjects.Add(cData);
                    }
                    finishEvent.SpendDiamond = System.Convert.ToUInt32(buyRewaredDiamondCount);
                    finishEvent.FloatingList.Add(data);
                }
            }
        }
        NetMgr.CacheSend(NetAPIDef.eCTS_GAMESER_FINISH_LEVEL, finishEvent);
    }

    /// <summary>
    /// Reports a Mission action for the current chapter index.
    /// </summary>
    public static void SendServerChapterAction(int taskID)
    {
        GameProto.Report_level_action_event rleEvent = new Report_level_action_event();
        rleEvent.Level = (uint)currentChapterIndex;
        rleEvent.Type = Level_action_type.Mission;
        NetMgr.CacheSend(NetAPIDef.eCTS_GAMESER_REPORT_LEVEL_ACTION, rleEvent);
    }

    /// <summary>
    /// Success needs the chapter to be running and the count of objects of the finish-condition
    /// type to equal needCount exactly. The finish tip event fires on every call, whether or not
    /// the chapter succeeds.
    /// </summary>
    public static void CheckGameSucceed()
    {
        if (ChapterState.ChapterRun == ChapterStatus && MapMgr.entityMapObjectDic.ContainsKey(CurrentLevelData.finishCondition))
        {
            if (MapMgr.entityMapObjectDic[CurrentLevelData.finishCondition].Count == CurrentLevelData.needCount)
            {
                ChapterStatus = ChapterState.ChapterSuccess;
            }
        }
        if (Event_ChapterFinishTip != null)
        {
            Event_ChapterFinishTip();
        }
    }

    /// <summary>
    /// Goes through the ChapterScore setter, so the score change event fires.
    /// </summary>
    public static void AddChapterScore(int value)
    {
        ChapterScore += value;
    }

    public static void ResetChapterScore(int value)
    {
        chapterScore = value;
    }

    /// <summary>
    /// Writes the status field directly, so no state notice and no save occur. Listeners get only
    /// the CacheChapter notice.
    /// </summary>
    public static void ChapterSceneBackBaseCamp()
    {
        UIMgr.HideUI("ChapterSceneUI");
        UIMgr.ShowUI("MainUI");
        chapterStatus = ChapterState.ChapterEnd;
        if (Event_ChapterEventNotice != null)
        {
            Event_ChapterEventNotice(ChapterEventType.CacheChapter);
        }
    }

    /// <summary>
    /// Same as ChapterSceneBackBaseCamp, except it returns to chapter select instead of the main
    /// UI.
    /// </summary>
    public static void ChapterSceneBackChapterSelect()
    {
        UIMgr.HideUI("ChapterSceneUI");
        UIMgr.ShowUI("ChapterSelectUI");
        chapterStatus = ChapterState.ChapterEnd;
        if (Event_ChapterEventNotice != null)
        {
            Event_ChapterEventNotice(ChapterEventType.CacheChapter);
        }
    }

    /// <summary>
    /// Unity coroutine for the end-of-chapter sequence. It cures dead land (adding exp in level
    /// mode), swaps each entity that has a completion id, then spawns rewards on empty vegetation
    /// grids, waiting 0.25 s per step. It finishes with a 2 s wait if fewer than 2 s of steps ran,
    /// else 1 s, then runs callback.
    /// </summary>
    public static IEnumerator ChapterScenePurificationAllDead(System.Action callback)
    {
        // The score is captured before curing adds exp, so the reward tier below uses the score
        // from before the sequence.
        int score = chapterScore;
        float time = 0;
        for (int x = 0; x < MapMgr.Instance.MapGrids.GetLength(0); x++)
        {
            for (int y = 0; y < MapMgr.Instance.MapGrids.GetLength(1); y++)
            {
                MapGrid grid = MapMgr.Instance.MapGrids[x, y];
                if (grid.deadLandData != null)
                {
                    if (GlobalVariable.GameState == GameState.LevelModel)
                    {
                        AddChapterScore(grid.deadLandData.exp);
                    }
                    VFXMgr.PlayDeadLandCuredVFX(grid);
                    grid.SetStatus(MapGridState.UnlockAndCured);
                    time += 0.25f;
                    yield return new WaitForSeconds(0.25f);
                }
            }
        }
        for (int x = 0; x < MapMgr.Instance.MapGrids.GetLength(0); x++)
        {
            for (int y = 0; y < MapMgr.Instance.MapGrids.GetLength(1); y++)
            {
                MapGrid grid = MapMgr.Instance.MapGrids[x, y];
                if (grid.Entity != null)
                {
                    int completeId = grid.Entity.BasicData.isLevelComplete;
                    if (completeId > 0)
                    {
                        SoundMgr.PlayUnsealTree();
                        MapMgr.Instance.RemoveMapObjectEntity(grid.Entity);
                        MapMgr.Instance.AddMapObjectEntity(grid.point, completeId);
                        time += 0.25f;
                        yield return new WaitForSeconds(0.25f);
                    }
                }
            }
        }
        List<MapGrid> grids = new List<MapGrid>();
        for (int x = 0; x < MapMgr.Instance.MapGrids.GetLength(0); x++)
        {
            for (int y = 0; y < MapMgr.Instance.MapGrids.GetLength(1); y++)
            {
                MapGrid grid = MapMgr.Instance.MapGrids[x, y];
                if (grid.Vegetation != null && grid.Entity == null)
                {
                    grids.Add(grid);
                }
            }
        }
        int numberFlag = 0;
        // Tier from the captured score. With 9 empty grids: tier 3 gives 9 - 3 = 6, tier 2 gives 9
        // - 4 = 5 (4.5 truncates to 4), tier 1 gives 3, and below tier 1 gives 0.
        if (score >= CurrentLevelData.normalLevel3)
        {
            numberFlag = grids.Count - grids.Count / 3;
        }
        else if (score >= CurrentLevelData.normalLevel2)
        {
            numberFlag = grids.Count - (int)(grids.Count * 0.5f);
        }
        else if (score >= CurrentLevelData.normalLevel1)
        {
            numberFlag = grids.Count / 3;
        }
        for (int i = 0; i < grids.Count; i++)
        {
            // The test is <=, so up to numberFlag + 1 grids get a spawn. For example, numberFlag 0
            // still spawns on the first grid when any grid exists.
            if (i <= numberFlag)
            {
                SoundMgr.PlayUnsealTree();
                int id = CurrentLevelData.levelSpawn.GetOutputResult().id;
                MapMgr.Instance.AddMapObjectEntity(grids[i].point, id);
                VFXMgr.PlaySynthesisVFX(grids[i].point);
                time += 0.25f;
                yield return new WaitForSeconds(0.25f);
            }
        }
        if (time < 2f)
        {
            yield return new WaitForSeconds(2);
        }
        else
        {
            yield return new WaitForSeconds(1f);
        }
        callback();
    }

    /// <summary>
    /// Returns to the chapter scene first only when another UI is on top and the socket is
    /// connected. The billing page is shown in every case.
    /// </summary>
    public static void ChapterSceneInChapterBilling()
    {
        if (UIMgr.CurrentUI.Name != "ChapterSceneUI")
        {
            if (NetMgr.GetClientState() == SocketState.Connected)
            {
                UIMgr.BackwardToUI("ChapterSceneUI");
            }
        }
        UIMgr.ShowUI("ChapterBillingPageUI");
    }

    /// <summary>
    /// The request carries the midway-exit count and the AP cost. InChapterCallBack charges the AP
    /// and switches UI once the server answers.
    /// </summary>
    public static void ChapterSceneInChapterScene(int level)
    {
        GameProto.Start_level_event start = new GameProto.Start_level_event();
        // CurrentChapterIndex is set first, so the level, exit count and AP sent all describe the
        // chapter being started.
        ChapterModel.CurrentChapterIndex = level;
        start.Level = (uint)ChapterModel.CurrentChapterIndex;
        start.ExitHalfwayCount = (uint)CurrentChapterInfo.continuous_cache_count;
        start.NeedApCount = (uint)CurrentChapterNeedAp;
        NetMgr.Send(NetAPIDef.eCTS_GAMESER_ENTER_LEVEL, start, InChapterCallBack);
    }

    /// <summary>
    /// The scene mask is closed whatever the result. On success, a run resumed from a snapshot
    /// (has_cache 1) pays CurrentChapterNeedAp, and any other run pays the base needAP. For
    /// example, needAP 5 with 2 midway exits charges 7 on resume and 5 otherwise.
    /// </summary>
    private static void InChapterCallBack(int msgID, Google.Protobuf.IMessage response, bool isSucceed)
    {
        MapSceneMgr.CloseFullSceneMask();
        if (isSucceed)
        {
            int playerApStrenth = CurrentChapterInfo.has_cache == 1 ? CurrentChapterNeedAp : CurrentLevelData.needAP;
            PlayerModel.ChangePlayerData(PlayerDataType.CurrentPhysicalStrength, -playerApStrenth);
            TDGAModel.UserDefineEvent(SelfEvent.AP_USE_POINT_COUNT, playerApStrenth.ToString());
            UIMgr.HideUI("ChapterSelectUI");
            UIMgr.ShowUI("ChapterSceneUI");
        }
    }

    public static void ChapterBeforeTheGameStartsToContinue()
    {
        UIMgr.ShowUI("ChapterSceneUI");
    }

    /// <summary>
    /// Marks every record passed with three stars, a fixed time and a fixed score, then raises the
    /// unlock event. Nothing is saved or sent here.
    /// </summary>
    public static void UnlockAllChapter()
    {
        foreach (var item in chapterDBDataDict.Values)
        {
            item.pass_count = 1;
            item.str_count = 3;
            item.fastest_pass_time = 100;
            item.maximum_pass_count = 3000;
        }
        if (Event_UnlockAllChapter != null)
        {
            Event_UnlockAllChapter();
        }
    }
}
