/*
 * Builds and runs the grid map that the base camp, a chapter or another player's camp (plunder) is
 * played on, and keeps everything on it in static lists and dictionaries that other code reads.
 * Loading first fills the static caches (LoadDataFromServer or LoadGameDataFromLocalCache). Then
 * InitBaseCamp, InitChapterMap or LoadPlunderData clears the current map and hands one set of
 * caches to BuildMap, which creates the MapGrid array, the cells' terrain and seals, and the
 * objects. Objects are made only by GetEntityMapObject and leave through RecycleEntityMapObject or
 * ClearBaseCampOrPlunderData, which keep the id and monster dictionaries in step. Leaving the camp
 * writes it back into the caches (BaseCampLocaCacheChange), and Update cures queued dead cells one
 * at a time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GameProto;
using Google.Protobuf.Collections;
using UnityEngine;

/// <summary>
/// 地图管理: the grid map the base camp, the chapters and plunder are played on. It holds the
/// cells (MapGrids), every object on the map (entityMapObjectDic, the monsters), the caches that
/// LocalCache saves, and it builds the map from the game data: the server's Login_data, the user's
/// SQLite cache, or for a new player the starting map Resources/BaseCampMap (a MapDataCache).
/// The base camp is built when MainUI shows (GameState becomes MainSceneMode).
/// </summary>
public class MapMgr : MonoBehaviour
{
    /// <summary>
    /// Set in Awake. The static helpers below (ForEachGrid, GetEntityMapObject,
    /// AdjustTrophyBallPosition) reach the map through it, so the component must exist before they
    /// run.
    /// </summary>
    public static MapMgr Instance;

    #region 事件
    /// <summary>
    /// Raised by BuildMap with (items loaded, total items), where the total is the cell records
    /// plus the entity records. It is never raised for a load with nothing in it.
    /// </summary>
    public static event Action<int, int> Event_LoadingMapContent;
    /// <summary>
    /// Raised at the end of every build (camp, chapter or plunder), after the active monster list
    /// is refreshed.
    /// </summary>
    public static event Action Event_MapInitialzeLoadFinish;
    /// <summary>
    /// Raised for each object that leaves the map, both on a single removal and when the whole map
    /// is cleared.
    /// </summary>
    public static event Action<MapObject> Event_MapObjectRemove;
    public static event Action<MapObject> Event_MapObjectReturnPool;
    public static event Action<MapObject> Event_AddMonsterWhenGameProgress;
    public static event Action<MapObject> Event_RemoveMonsterWhenGameProgress;
    /// <summary>
    /// Raised from Update on the frame the active monster list goes from non-empty to empty.
    /// </summary>
    public static event Action Event_AllMonsterSleep;
    public static event Action Event_OneMonsterOutPoolFromMain;
    /// <summary>
    /// Raised with the area id after that area's cells are unsealed.
    /// </summary>
    public static event Action<int> Event_UnLockHighArea;
    #endregion

    #region 地图上的物体
    /// <summary>地图上所有物体, by table id</summary>
    public static Dictionary<int, List<MapObject>> entityMapObjectDic = new Dictionary<int, List<MapObject>>();
    /// <summary>地图上所有怪物, by only id</summary>
    public static Dictionary<int, MapObject> AllBaseCampMonsterDic = new Dictionary<int, MapObject>();
    /// <summary>醒着的怪物</summary>
    public static List<MapObject> activeMonsterList = new List<MapObject>();
    /// <summary>可以睡觉的建筑</summary>
    public static List<MapObject> sleepBuildingList = new List<MapObject>();
    /// <summary>已解锁并净化的格子</summary>
    public static List<MapGrid> unlockAndCuredTerrainList = new List<MapGrid>();
    #endregion

    /// <summary>
    /// True while BuildMap runs, and through InitBaseCamp's trophy ball placement. While it is set,
    /// new objects unlock no handbook entry, a placement in a chapter checks no win, and the
    /// monster add and remove events stay silent.
    /// </summary>
    public static bool isMapInitialzeLoading;
    /// <summary>
    /// The size of MapGrids in cells along x and y. Both are zero once the map is cleared.
    /// </summary>
    public static int mapWidth;
    public static int mapHeight;

    #region 存档
    /// <summary>
    /// The camp's cells as last loaded or saved. InitBaseCamp builds from it, and
    /// BaseCampLocaCacheChange replaces it with the live camp.
    /// </summary>
    public static MapDataCache mapDataCache = new MapDataCache();
    /// <summary>
    /// The camp's objects and monsters with their states, filled from the same sources as
    /// mapDataCache.
    /// </summary>
    public static EntityAndMonsterDataCache entityAndMonsterDataCache = new EntityAndMonsterDataCache();
    /// <summary>
    /// The purification values of the camp's dead cells. BuildMap applies them after the cell
    /// states.
    /// </summary>
    public static MapGridPurificationDataCache mapGridPurificationDataCache = new MapGridPurificationDataCache();
    /// <summary>the server's grid states: x, y, state, dead_level, cure_count</summary>
    static List<int[]> cacheGridRows = new List<int[]>();
    /// <summary>where the monsters were, by only id</summary>
    static Dictionary<int, Vector3> cacheMonsterPosDic = new Dictionary<int, Vector3>();
    /// <summary>
    /// Area ids known to be unlocked. BuildMap drops the seal of any cell whose id is in this set,
    /// and IsUnlockHighEndArea reads it when no camp is shown.
    /// </summary>
    static HashSet<int> unlockedAreaSet = new HashSet<int>();
    /// <summary>
    /// 高级区域: the camp's sealed areas by id, each with its dragon power bar.
    /// </summary>
    public static Dictionary<int, MapUnlcokCache> highEndAreaDic = new Dictionary<int, MapUnlcokCache>();
    #endregion

    #region 净化
    /// <summary>
    /// Cells that reached their dead level and wait to be cured, first in, first out. A cell is
    /// queued at most once, because PurifyGrid skips cells already in the queue.
    /// </summary>
    static List<MapGrid> purificationList = new List<MapGrid>();
    /// <summary>
    /// Seconds between two queued cures. With three cells queued, the last one is cured about 0.9 s
    /// after the first reached its level.
    /// </summary>
    public const float PURIFY_STEP_TIME = 0.3f;
    /// <summary>
    /// Time since the last cure. It is reset to zero at each cure, so one frame cures at most one
    /// cell.
    /// </summary>
    float purifyTimer;
    public static bool IsPurifying
    {
        get { return purificationList.Count > 0; }
    }
    #endregion

    #region 对象池
    /// <summary>
    /// Created in Start from prefabs loaded by name and parented under CommonObjectMgr.PoolParent.
    /// </summary>
    public static MonoBehaviourPool<ClickToCollectTip> clickToCollectTipPool;
    public static MonoBehaviourPool<MapObjectTip> mapObjectTipPool;
    public static MonoBehaviourPool<MonsterTip> MonsterTipPool;
    public static MonoBehaviourPool<HPSlider> hpSliderPool;
    public static MonoBehaviourPool<Universal.Tutorial.TutorialUIDataEditor> guidanCanvasUI;
    #endregion

    /// <summary>
    /// Indexed [x, y], of size mapWidth by mapHeight. It is null while no map is built, which
    /// GetMapGridData, IsInBouds and ForEachGrid all treat as "no cell".
    /// </summary>
    public MapGrid[,] MapGrids;
    public TerrainMap terrainMap = new TerrainMap();
    public EntityRenderer entityRenderer = new EntityRenderer();
    /// <summary>所有地图物体的父节点</summary>
    public Transform mapRoot;

    /// <summary>
    /// The TextAsset name of the starting camp, loaded through ResMgr.
    /// </summary>
    public const string BASE_CAMP_MAP = "BaseCampMap";

    void Awake()
    {
        // Instance and mapRoot must exist before Start and before any map is built, since every
        // object and cell visual is parented under mapRoot.
        Instance = this;
        mapRoot = new GameObject("MapRoot").transform;
        mapRoot.SetParent(transform, false);
        // 地图的输入: camera, tap, drag and the finger reader live beside the map.
        if (CameraGestureMgr.Instance == null) gameObject.AddComponent<CameraGestureMgr>();
        // Each input manager is added only when none exists yet, so a second MapMgr adds no
        // duplicates.
        if (ClickObjectMgr.Instance == null) gameObject.AddComponent<ClickObjectMgr>();
        if (DragObjectMgr.Instance == null) gameObject.AddComponent<DragObjectMgr>();
        if (FingerMgr.Instance == null) gameObject.AddComponent<FingerMgr>();
    }

    void Start()
    {
        clickToCollectTipPool = new MonoBehaviourPool<ClickToCollectTip>(ResMgr.Load<ClickToCollectTip>("ClickToCollectTip"), CommonObjectMgr.PoolParent);
        mapObjectTipPool = new MonoBehaviourPool<MapObjectTip>(ResMgr.Load<MapObjectTip>("MapObjectTip"), CommonObjectMgr.PoolParent);
        MonsterTipPool = new MonoBehaviourPool<MonsterTip>(ResMgr.Load<MonsterTip>("MonsterTip"), CommonObjectMgr.PoolParent);
        hpSliderPool = new MonoBehaviourPool<HPSlider>(ResMgr.Load<HPSlider>("HPSlider"), CommonObjectMgr.PoolParent);
        guidanCanvasUI = new MonoBehaviourPool<Universal.Tutorial.TutorialUIDataEditor>(ResMgr.Load<Universal.Tutorial.TutorialUIDataEditor>("TutorialUIDataEditor"), CommonObjectMgr.PoolParent);
        // Subscribing here is what makes the map build when MainUI or ChapterSceneUI opens.
        UIMgr.Event_UIOpening += Event_UIOpening;
    }

    void OnDestroy()
    {
        // The UI event is static, so without this the destroyed component would still be called.
        UIMgr.Event_UIOpening -= Event_UIOpening;
    }

    /// <summary>
    /// MainUI shows the base camp: coming from login, a chapter or plunder, the camp is built. The
    /// passage between the camp and the chapters (their choice or one) shows MainAndChapterSwichUI, a
    /// tip, for SWICH_TIME. The map is built as the screen opens: after the screen is made, so that it
    /// hears the map's load (MainUI's buttons follow the guide), and before what it shows on the map
    /// (the guide's step of chapter 1's first play).
    /// </summary>
    void Event_UIOpening(UIBase ui)
    {
        // The camp is rebuilt only when it is not already shown, so reopening MainUI over the camp
        // does nothing.
        if (ui.Name == "MainUI" && GlobalVariable.GameState != GameState.MainSceneMode)
        {
            // Only a return from a chapter or from the chapter choice shows the passage tip. The
            // first build after login or after plunder shows none.
            if (GlobalVariable.GameState == GameState.LevelModel || GlobalVariable.GameState == GameState.ChooseLevelMode)
            {
                ShowSwichUI();
            }
            InitBaseCamp();
        }
        else if (ui.Name == "ChapterSceneUI" && GlobalVariable.GameState != GameState.LevelModel)
        {
            // Entering a chapter always shows the tip, and happens only when a chapter is not
            // already being played.
            ShowSwichUI();
            InitChapterMap();
        }
    }

    public const float SWICH_TIME = 1.5f;

    void ShowSwichUI()
    {
        UIMgr.ShowUI("MainAndChapterSwichUI");
        // The tip is hidden by a delayed call after SWICH_TIME seconds.
        Timer.AddDelayFunc(SWICH_TIME, () => UIMgr.HideUI("MainAndChapterSwichUI"), true);
    }

    void Update()
    {
        // Cures run one per PURIFY_STEP_TIME. The head of the queue is cured first and only then
        // removed from the queue.
        if (purificationList.Count > 0)
        {
            purifyTimer += Time.deltaTime;
            if (purifyTimer >= PURIFY_STEP_TIME)
            {
                purifyTimer = 0;
                CureGrid(purificationList[0]);
                purificationList.RemoveAt(0);
            }
        }
        // The awake state from before the refresh is kept, so Event_AllMonsterSleep fires only on
        // the change to no monster awake, not on every frame while all of them sleep.
        bool anyAwake = activeMonsterList.Count > 0;
        // The active list is rebuilt every frame from the monsters' current states.
        RefreshActiveMonsters();
        if (anyAwake && activeMonsterList.Count == 0 && Event_AllMonsterSleep != null)
        {
            Event_AllMonsterSleep();
        }
    }

    #region 坐标
    /// <summary>
    /// 格子坐标和世界坐标的换算, the one place of it: an isometric grid whose cell (x, y) has its
    /// centre at ((x - y) * CELL_WIDTH / 2, (x + y) * CELL_HEIGHT / 2) and a depth z of (x + y) * 0.01.
    /// </summary>
    public class TerrainMap
    {
        public const float CELL_WIDTH = 1.28f;
        public const float CELL_HEIGHT = 0.64f;

        public Vector3 Coordinate2WorldPosition(int x, int y)
        {
            // Example: cell (3, 1) lies at x = 2 * 0.64 = 1.28, y = 4 * 0.32 = 1.28, z = 0.04.
            // Cells with a larger x + y get a larger z.
            return new Vector3((x - y) * CELL_WIDTH / 2f, (x + y) * CELL_HEIGHT / 2f, (x + y) * 0.01f);
        }

        public Point WorldPosition2Coordinate(Vector3 pos)
        {
            // The inverse of Coordinate2WorldPosition, rounded to the nearest cell. From (1.28,
            // 1.28): a = 2 and b = 4, giving x = round(3) = 3 and y = round(1) = 1. The z value is
            // ignored.
            float a = pos.x / (CELL_WIDTH / 2f);
            float b = pos.y / (CELL_HEIGHT / 2f);
            return new Point(Mathf.RoundToInt((a + b) / 2f), Mathf.RoundToInt((b - a) / 2f));
        }
    }

    /// <summary>
    /// 绘制顺序: a grid object is drawn by its cell's depth, (-x - y) * 10; ReOrder(-1, -1, obj)
    /// puts it over everything (while it is dragged).
    /// </summary>
    public class EntityRenderer
    {
        public const int TOP_ORDER = 1000;

        public void ReOrder(int x, int y, GameObject obj)
        {
            // Cells with a larger x + y get a lower order, so they are drawn behind cells lower on
            // the screen; for example, (3, 1) gives -40. TOP_ORDER is used only when both
            // coordinates are negative, so (-1, 5) still gives (1 - 5) * 10 = -40.
            int order = x < 0 && y < 0 ? TOP_ORDER : (-x - y) * 10;
            // Every sprite under obj, at any depth, gets the same order.
            foreach (SpriteRenderer sr in obj.GetComponentsInChildren<SpriteRenderer>())
            {
                sr.sortingOrder = order;
            }
        }
    }

    public Vector3 GetWorldPosByPoint(Point point)
    {
        return terrainMap.Coordinate2WorldPosition(point.x, point.y);
    }

    public Vector3 GetWorldPosByPointCenter(Point point)
    {
        Vector3 pos = GetWorldPosByPoint(point);
        // The cell's position with z forced to 0. It is used wherever something is put at a cell
        // as a free position.
        pos.z = 0;
        return pos;
    }

    public Point GetPointByWorldPos(Vector3 pos)
    {
        return terrainMap.WorldPosition2Coordinate(pos);
    }

    /// <summary>
    /// 物体在地图上的位置: the centre of the cells it covers, or where it floats.
    /// </summary>
    public static Vector3 GetSpatialPostion(MapObject mapObject)
    {
        // An object on no cell (floating, a monster, a trophy ball, or one being dragged) keeps
        // its own position.
        if (mapObject.StaticMapGridList.Count == 0)
        {
            return mapObject.transform.position;
        }
        // Averages the centres of the object's cells. A 2x2 object at (0, 0) covers centres (0,
        // 0), (-0.64, 0.32), (0.64, 0.32) and (0, 0.64), which gives (0, 0.32) with z 0.01.
        Vector3 sum = Vector3.zero;
        foreach (MapGrid grid in mapObject.StaticMapGridList)
        {
            sum += Instance.GetWorldPosByPoint(grid.point);
        }
        return sum / mapObject.StaticMapGridList.Count;
    }

    public bool IsInBouds(Point point)
    {
        // False for any point while no map is built.
        return MapGrids != null && point.x >= 0 && point.y >= 0 && point.x < MapGrids.GetLength(0) && point.y < MapGrids.GetLength(1);
    }
    #endregion

    #region 格子
    public MapGrid GetMapGridData(Point point)
    {
        // Null outside the map, or while no map is built.
        return IsInBouds(point) ? MapGrids[point.x, point.y] : null;
    }

    /// <summary>
    /// 从start起area大小内的格子 (those inside the map).
    /// </summary>
    public List<MapGrid> GetMapGridDatas(Point start, Point area)
    {
        List<MapGrid> list = new List<MapGrid>();
        // An area of 0 on an axis still covers one cell; for example, start (2, 3) with area (2,
        // 0) gives (2, 3) and (3, 3). Cells off the map are left out, so the list can be shorter
        // than the area.
        for (int x = start.x; x < start.x + Math.Max(area.x, 1); x++)
        {
            for (int y = start.y; y < start.y + Math.Max(area.y, 1); y++)
            {
                MapGrid grid = GetMapGridData(new Point(x, y));
                if (grid != null)
                {
                    list.Add(grid);
                }
            }
        }
        return list;
    }

    public List<MapGrid> GetUnLockButDeadMapGrids(Point startPoint)
    {
        List<MapGrid> list = new List<MapGrid>();
        // Scans the whole map for dead cells that have dead land data and are not already queued
        // for curing.
        ForEachGrid(grid =>
        {
            if (grid.Status == MapGridState.UnlockButDead && grid.deadLandData != null && !purificationList.Contains(grid))
            {
                list.Add(grid);
            }
        });
        return list;
    }

    static void ForEachGrid(Action<MapGrid> action)
    {
        // Does nothing when there is no instance or no map, so callers may use it at any time.
        if (Instance == null || Instance.MapGrids == null)
        {
            return;
        }
        foreach (MapGrid grid in Instance.MapGrids)
        {
            action(grid);
        }
    }

    /// <summary>
    /// 可放置的位置: the cells from which an object of data's size fits on free cured land, the
    /// nearest to start first (in scan order when nearFirst is false). Cells in freeGrids count as
    /// free even when taken (the cells the object itself leaves).
    /// </summary>
    public bool GetPlacableGrids(Point start, MapObjectData data, List<MapGrid> freeGrids, ref List<MapGrid> result, bool nearFirst = true)
    {
        // result is cleared first, so it holds only this call's cells, even when the call returns
        // false.
        result.Clear();
        if (MapGrids == null)
        {
            return false;
        }
        Point area = MapObject.GetArea(data);
        // Every cell is tried as the object's start corner, so the result lists start points, not
        // every cell the object would cover.
        foreach (MapGrid grid in MapGrids)
        {
            if (CanPlace(grid.point, area, freeGrids))
            {
                result.Add(grid);
            }
        }
        if (nearFirst)
        {
            // Sorted by squared distance to start. Cells at equal distance come in no set order.
            result.Sort((a, b) => Distance(a.point, start).CompareTo(Distance(b.point, start)));
        }
        return result.Count > 0;
    }

    public bool GetPlacableGrids(Vector3 worldPos, MapObjectData data, List<MapGrid> freeGrids, ref List<MapGrid> result, bool nearFirst = true)
    {
        return GetPlacableGrids(GetPointByWorldPos(worldPos), data, freeGrids, ref result, nearFirst);
    }

    public bool CanPlace(Point start, Point area, List<MapGrid> freeGrids)
    {
        // Every covered cell must be on the map, cured and unsealed, and must be empty or listed
        // in freeGrids. The first cell that fails ends the check.
        for (int x = start.x; x < start.x + area.x; x++)
        {
            for (int y = start.y; y < start.y + area.y; y++)
            {
                MapGrid grid = GetMapGridData(new Point(x, y));
                if (grid == null || grid.Status != MapGridState.UnlockAndCured || grid.sealLock != null)
                {
                    return false;
                }
                if (grid.Entity != null && (freeGrids == null || !freeGrids.Contains(grid)))
                {
                    return false;
                }
            }
        }
        return true;
    }

    static int Distance(Point a, Point b)
    {
        // Squared distance, which is enough for comparing: (0, 0) to (3, 4) gives 25.
        return (a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y);
    }

    public static int EffectiveBlocksCount
    {
        get { return unlockAndCuredTerrainList.Count; }
    }
    #endregion

    #region 物体的创建、放置、移除
    /// <summary>
    /// 新建一个地图物体 of table id (a monster gets onlyId, or a new one for -1). It is on the map
    /// but on no cell: SetMapObjectEntity places it.
    /// </summary>
    public static MapObject GetEntityMapObject(int id, int onlyId = -1)
    {
        // data may be null. The object is still made, and only its handbook entry is skipped.
        MapObjectData data = TableDataMgr.GetSingleMapObjectData(id);
        // The prefab is found by using the table id as its name. Without one, an empty GameObject
        // is used.
        GameObject prefab = ResMgr.Load<GameObject>(id.ToString());
        GameObject go = prefab != null ? Instantiate(prefab) : new GameObject();
        go.name = id.ToString();
        go.transform.SetParent(Instance.mapRoot, false);
        go.SetActive(true);
        // Trophy ball ids get a TrophyBall component and all other ids a MapObject. A component
        // already on the prefab is reused.
        Type type = TrophyBallMgr.IsTrophyBall(id) ? typeof(TrophyBall) : typeof(MapObject);
        MapObject obj = (MapObject)go.GetComponent(type);
        if (obj == null)
        {
            obj = (MapObject)go.AddComponent(type);
        }
        // The basic data is set before IsMonster and ObjectType are read.
        obj.InitBasicData(data);
        if (obj.IsMonster)
        {
            // A monster keeps a saved only id when one is given. Otherwise it gets one higher than
            // any id already listed.
            obj.Init(onlyId >= 0 ? onlyId : NewMonsterOnlyId());
        }
        // Every object is listed by table id, whatever its kind, so the queries below and
        // ClearBaseCampOrPlunderData can reach it.
        if (!entityMapObjectDic.ContainsKey(id))
        {
            entityMapObjectDic.Add(id, new List<MapObject>());
        }
        entityMapObjectDic[id].Add(obj);
        if (obj.ObjectType == MapObjectType.RestingBuilding)
        {
            sleepBuildingList.Add(obj);
        }
        // During a build, objects that were already on the map unlock no handbook entry.
        if (!isMapInitialzeLoading && data != null)
        {
            HandbookModel.UnlockOneHandBook(data);
        }
        return obj;
    }

    static int NewMonsterOnlyId()
    {
        // The highest listed only id plus one: an empty list gives 1, and ids 3 and 7 give 8.
        // Monsters not yet registered are not counted.
        int max = 0;
        foreach (int key in AllBaseCampMonsterDic.Keys)
        {
            max = Math.Max(max, key);
        }
        return max + 1;
    }

    /// <summary>
    /// A monster's only id is known once Init gives it; it is listed from then on.
    /// </summary>
    public static void RegisterMonster(MapObject monster)
    {
        // The dictionary is copied first because entries are removed during the loop. Any older
        // key this monster held is dropped, so each monster is listed under one key.
        foreach (var pair in new List<KeyValuePair<int, MapObject>>(AllBaseCampMonsterDic))
        {
            if (pair.Value == monster)
            {
                AllBaseCampMonsterDic.Remove(pair.Key);
            }
        }
        // A monster whose only id is already taken replaces the monster listed under that id.
        AllBaseCampMonsterDic[monster.MonsterOnlyId] = monster;
        // The add events fire only in the camp, and not while it is being built, so loaded
        // monsters do not count as new.
        if (!isMapInitialzeLoading && GlobalVariable.GameState == GameState.MainSceneMode)
        {
            if (Event_AddMonsterWhenGameProgress != null)
            {
                Event_AddMonsterWhenGameProgress(monster);
            }
            if (Event_OneMonsterOutPoolFromMain != null)
            {
                Event_OneMonsterOutPoolFromMain();
            }
        }
    }

    public MapObject AddMapObjectEntity(Point point, int id)
    {
        MapObject obj = GetEntityMapObject(id);
        // SetMapObjectEntity takes the cells as they are and replaces any Entity they held.
        SetMapObjectEntity(point, obj);
        return obj;
    }

    /// <summary>
    /// 放置: obj takes the cells from point over its area.
    /// </summary>
    public void SetMapObjectEntity(Point point, MapObject obj)
    {
        // Cells off the map are skipped, so an object at the edge covers fewer cells than its
        // area.
        List<MapGrid> grids = GetMapGridDatas(point, obj.Area);
        foreach (MapGrid grid in grids)
        {
            // Each covered cell points back to obj, and obj keeps the list of its cells, so either
            // side can find the other.
            grid.Entity = obj;
        }
        obj.StaticMapGridList = grids;
        // StaticPos is the start corner. The transform goes to the centre of the covered cells,
        // while the draw order follows the start corner.
        obj.StaticPos = point;
        obj.transform.position = GetSpatialPostion(obj);
        entityRenderer.ReOrder(point.x, point.y, obj.gameObject);
        obj.StaticPosRefresh();
        // In a chapter, each placement can complete the level, except during the build.
        if (!isMapInitialzeLoading && GlobalVariable.GameState == GameState.LevelModel)
        {
            ChapterModel.CheckGameSucceed();
        }
    }

    /// <summary>
    /// 拿起: the object on grid leaves its cells and stays on the map.
    /// </summary>
    public void TakeOutMapObjectEntity(MapGrid grid)
    {
        // Any one of the object's cells finds it, since all of them point to the same Entity.
        MapObject obj = grid.Entity;
        if (obj == null)
        {
            return;
        }
        foreach (MapGrid g in obj.StaticMapGridList)
        {
            // Only cells that still point to obj are cleared, so a cell since taken by another
            // object keeps that object.
            if (g.Entity == obj)
            {
                g.Entity = null;
            }
        }
        // A new empty list is assigned, so any list handed out earlier is left as it was.
        obj.StaticMapGridList = new List<MapGrid>();
    }

    public void MoveMapObject(Point point, MapObject obj)
    {
        // Leaving the old cells first lets the object move onto cells that overlap its own.
        if (obj.StaticMapGridList.Count > 0)
        {
            TakeOutMapObjectEntity(obj.StaticMapGridList[0]);
        }
        SetMapObjectEntity(point, obj);
    }

    public void RemoveMapObjectEntity(MapObject obj)
    {
        // The object leaves its cells before listeners hear of its removal, and is then recycled.
        if (obj.StaticMapGridList.Count > 0)
        {
            TakeOutMapObjectEntity(obj.StaticMapGridList[0]);
        }
        if (Event_MapObjectRemove != null)
        {
            Event_MapObjectRemove(obj);
        }
        RecycleEntityMapObject(obj);
    }

    /// <summary>
    /// 回收: the object leaves the map and is destroyed.
    /// </summary>
    public static void RecycleEntityMapObject(MapObject obj)
    {
        if (obj == null)
        {
            return;
        }
        // The id's list is dropped once it is empty, so entityMapObjectDic never holds an empty
        // list.
        if (entityMapObjectDic.ContainsKey(obj.Id))
        {
            entityMapObjectDic[obj.Id].Remove(obj);
            if (entityMapObjectDic[obj.Id].Count == 0)
            {
                entityMapObjectDic.Remove(obj.Id);
            }
        }
        sleepBuildingList.Remove(obj);
        // A Batterball is also removed from BatterballMgr, by id and only id.
        if (obj.ObjectType == MapObjectType.Batterball)
        {
            BatterballMgr.DeleteBatterBall(obj.Id, obj.MonsterOnlyId);
        }
        // A monster is unlisted only if the entry under its only id is this object. A replaced
        // duplicate therefore does not remove the monster that took its id.
        if (obj.IsMonster && AllBaseCampMonsterDic.ContainsKey(obj.MonsterOnlyId) && AllBaseCampMonsterDic[obj.MonsterOnlyId] == obj)
        {
            AllBaseCampMonsterDic.Remove(obj.MonsterOnlyId);
            activeMonsterList.Remove(obj);
            if (!isMapInitialzeLoading && GlobalVariable.GameState == GameState.MainSceneMode && Event_RemoveMonsterWhenGameProgress != null)
            {
                Event_RemoveMonsterWhenGameProgress(obj);
            }
        }
        if (Event_MapObjectReturnPool != null)
        {
            Event_MapObjectReturnPool(obj);
        }
        // ReturnPool runs before the GameObject is destroyed.
        obj.ReturnPool();
        Destroy(obj.gameObject);
    }

    static void RefreshActiveMonsters()
    {
        // The list is rebuilt from scratch. A monster that is destroyed, has no status, or is
        // sleeping counts as not awake.
        activeMonsterList.Clear();
        foreach (MapObject monster in AllBaseCampMonsterDic.Values)
        {
            if (monster != null && monster.CurrentStatus != null && monster.CurrentStatus.Name != StatusName.Sleeping)
            {
                activeMonsterList.Add(monster);
            }
        }
    }
    #endregion

    #region 查询
    public static List<MapObject> GetMapObjectEntityListByID(int id)
    {
        // Returns a copy, so callers can remove objects while going through it. An unknown id
        // gives an empty list.
        return entityMapObjectDic.ContainsKey(id) ? new List<MapObject>(entityMapObjectDic[id]) : new List<MapObject>();
    }

    public static int GetMapObjectEntityCountByID(int id)
    {
        return entityMapObjectDic.ContainsKey(id) ? entityMapObjectDic[id].Count : 0;
    }

    public static int GetMapObjectEntityCountByObjectType(int objectType)
    {
        int count = 0;
        // Counts over every listed object, monsters and trophy balls included.
        foreach (List<MapObject> list in entityMapObjectDic.Values)
        {
            foreach (MapObject obj in list)
            {
                if (obj.ObjectType == objectType)
                {
                    count++;
                }
            }
        }
        return count;
    }

    public static List<MapObject> GetAllMonster()
    {
        return new List<MapObject>(AllBaseCampMonsterDic.Values);
    }

    public static MapObject GetAllMonsterFromOnlyId(int onlyId)
    {
        MapObject monster;
        AllBaseCampMonsterDic.TryGetValue(onlyId, out monster);
        return monster;
    }

    /// <summary>
    /// 攻击建筑的怪物: a monster of this map that is not asleep, or null.
    /// </summary>
    public static MapObject GetEnemyInstance()
    {
        // Refreshes the active list first so the choice reflects current states, then picks one at
        // random.
        RefreshActiveMonsters();
        return activeMonsterList.Count > 0 ? activeMonsterList[UnityEngine.Random.Range(0, activeMonsterList.Count)] : null;
    }

    /// <summary>
    /// 是否还有能采集的物体
    /// </summary>
    public static bool GetOneMapObjectCanCollect()
    {
        // Stops at the first object that can be collected.
        foreach (List<MapObject> list in entityMapObjectDic.Values)
        {
            foreach (MapObject obj in list)
            {
                if (obj.CanBeCollected)
                {
                    return true;
                }
            }
        }
        return false;
    }

    public static void RefreshLeagueTechIncrease()
    {
        foreach (MapObject monster in AllBaseCampMonsterDic.Values)
        {
            // Every monster gets the league's current blackTech value.
            monster.SetLeagueTechIncrease(LeagueModel.MyLeagueAllData.blackTech);
        }
    }
    #endregion

    #region 战利品球
    public MapObject AddTrophyBall(Vector3 pos, int id, bool isNew = false)
    {
        // Every overload ends in AddTrophyBallToLocal. The Point overloads use the cell centre at
        // z 0.
        return AddTrophyBallToLocal(pos, new List<int>() { id });
    }

    public MapObject AddTrophyBall(Point point, int id)
    {
        return AddTrophyBallToLocal(GetWorldPosByPointCenter(point), new List<int>() { id });
    }

    public MapObject AddTrophyBall(Point point, List<int> ids, bool isNew = false)
    {
        return AddTrophyBallToLocal(GetWorldPosByPointCenter(point), ids);
    }

    /// <summary>
    /// 放一个装着ids的战利品球 floating at pos (on the map only; the callers tell the server).
    /// </summary>
    public TrophyBall AddTrophyBallToLocal(Vector3 pos, List<int> ids)
    {
        return PlaceTrophyBall(TrophyBallMgr.NewBall(ids), pos);
    }

    /// <summary>
    /// 地基进球: the building bought from the shop (its shop key kept as shop_id) waits in a ball.
    /// </summary>
    public MapObject AddShopFoudationToTrophy(Vector3 pos, int id, int key)
    {
        // The ball's id comes from TrophyBallMgr for that building id. Its one content is the
        // building's data together with its shop key.
        MapObjectGameData data = new MapObjectGameData();
        data.id = TrophyBallMgr.GetTrophyBallID(id);
        data.object_list.Add(DataConvert.ConvetTrophyBallDataById(id, key));
        return PlaceTrophyBall(data, pos);
    }

    public TrophyBall PlaceTrophyBall(MapObjectGameData data, Vector3 pos)
    {
        // The cast needs a trophy ball id, because GetEntityMapObject adds the TrophyBall type
        // only for ids that TrophyBallMgr.IsTrophyBall accepts.
        TrophyBall ball = (TrophyBall)GetEntityMapObject(data.id);
        ball.InitializeGameData(data);
        // The ball floats on no cell. Its z is zeroed, and its position is then kept inside the
        // map.
        pos.z = 0;
        ball.transform.position = pos;
        AdjustTrophyBallPosition(ball);
        return ball;
    }

    /// <summary>
    /// Keeps a floating object over the map.
    /// </summary>
    public static void AdjustTrophyBallPosition(MapObject ball)
    {
        if (Instance.MapGrids == null)
        {
            return;
        }
        // Only a position off the grid is moved, to the centre of the nearest edge cell. On a
        // 10x10 map, a ball over (12, -1) goes to (9, 0).
        Point p = Instance.GetPointByWorldPos(ball.transform.position);
        Point clamped = new Point(Mathf.Clamp(p.x, 0, mapWidth - 1), Mathf.Clamp(p.y, 0, mapHeight - 1));
        if (clamped != p)
        {
            ball.transform.position = Instance.GetWorldPosByPointCenter(clamped);
        }
    }
    #endregion

    #region 区域解锁、封印、净化
    public static bool IsUnlockHighEndArea(int id)
    {
        // With the camp shown, the live cells decide. An area counts as unlocked when no cell
        // still carries its id, which includes an id that no cell ever had.
        if (Instance != null && Instance.MapGrids != null && GlobalVariable.GameState == GameState.MainSceneMode)
        {
            foreach (MapGrid grid in Instance.MapGrids)
            {
                if (grid.sealLockId == id)
                {
                    return false;
                }
            }
            return true;
        }
        // In a chapter, in plunder, or before any map is built, the remembered set decides
        // instead.
        return unlockedAreaSet.Contains(id);
    }

    /// <summary>
    /// 解锁高级区域: the cells sealed with id become land (dead land where they have a dead land
    /// level).
    /// </summary>
    public static void UnlockHighEndArea(int id)
    {
        // The id is remembered so the seal stays off when the camp is built again.
        unlockedAreaSet.Add(id);
        MapUnlcokCache area;
        // The bar is destroyed only once. An area that is already unlocked, or was never listed,
        // is skipped.
        if (highEndAreaDic.TryGetValue(id, out area) && !area.isUnlock)
        {
            area.isUnlock = true;
            Destroy(area.slider.gameObject);
        }
        ForEachGrid(grid =>
        {
            if (grid.sealLockId == id)
            {
                grid.sealLockId = 0;
                if (grid.sealLock != null)
                {
                    Destroy(grid.sealLock);
                    grid.sealLock = null;
                }
                // Cells without terrain drop the seal id but keep their state.
                if (grid.Terrain != null)
                {
                    grid.SetStatus(grid.deadLandData != null ? MapGridState.UnlockButDead : MapGridState.UnlockAndCured);
                }
            }
        });
        if (Event_UnLockHighArea != null)
        {
            Event_UnLockHighArea(id);
        }
    }

    /// <summary>
    /// The area of a sealed cell: its cache, read from the unlock table, and its dragon power bar, over
    /// its cell nearest the middle of the map.
    /// </summary>
    void AddHighEndArea(MapGrid grid)
    {
        MapUnlcokCache area;
        // The bar ends over the area's cell nearest the middle of the map. Each further sealed
        // cell moves it only if that cell is closer than where the bar stands.
        Vector3 middle = GetWorldPosByPoint(new Point(mapWidth / 2, mapHeight / 2));
        Vector3 pos = GetWorldPosByPoint(grid.point);
        // The first cell of an area creates the area's cache, table data and bar.
        if (!highEndAreaDic.TryGetValue(grid.sealLockId, out area))
        {
            area = new MapUnlcokCache();
            area.data = TableDataMgr.GetSingleMapUnlockData(grid.sealLockId);
            area.slider = new GameObject("DragonPowerSlider").AddComponent<DragonPowerSlider>();
            area.slider.area = area;
            area.slider.transform.SetParent(mapRoot, false);
            highEndAreaDic.Add(grid.sealLockId, area);
        }
        else if (Vector3.Distance(pos, middle) >= Vector3.Distance(area.slider.transform.position, middle))
        {
            return;
        }
        area.slider.transform.position = pos;
    }

    /// <summary>
    /// 封印一块地 (plunder: the land an item was taken from).
    /// </summary>
    public void SealOneLand(Point point)
    {
        MapGrid grid = GetMapGridData(point);
        // Cells off the map, or already sealed, are left as they are.
        if (grid == null || grid.sealLock != null)
        {
            return;
        }
        // Only the seal object is set, and CanPlace then refuses the cell.
        grid.sealLock = new GameObject("SealLock");
        grid.sealLock.transform.SetParent(mapRoot, false);
        grid.sealLock.transform.position = GetWorldPosByPoint(point);
    }

    /// <summary>
    /// 净化: adds value to a dead cell; one that reaches its dead level is cured (after a short
    /// animation, see ClearPurificationList).
    /// </summary>
    public void PurifyGrid(MapGrid grid, int value)
    {
        // Only dead cells that have dead land data take value. Cells already queued ignore further
        // calls.
        if (grid.Status != MapGridState.UnlockButDead || grid.deadLandData == null || purificationList.Contains(grid))
        {
            return;
        }
        grid.CurPurificationValue += value;
        // The dead land data's id is the threshold. With id 3 and a value of 1 per call, the third
        // call queues the cell.
        if (grid.CurPurificationValue >= grid.deadLandData.id)
        {
            purificationList.Add(grid);
        }
    }

    void CureGrid(MapGrid grid)
    {
        if (grid.deadLandData != null)
        {
            int exp = grid.deadLandData.exp;
            // In a chapter, the exp becomes chapter score, even when it is zero. In the camp or in
            // plunder, only a positive exp is sent to the server as player exp.
            if (GlobalVariable.GameState == GameState.LevelModel)
            {
                ChapterModel.AddChapterScore(exp);
            }
            else if (exp > 0)
            {
                PlayerModel.ChangePlayerDataSendServer(MATERIAL_TYPE.MaterialExp, AFFECT_MATERIAL_TYPE.EcmtPurifyTheDeadGround, exp);
            }
        }
        // The cell is cured after the reward is given; then the effect plays and the purify task
        // is checked.
        grid.SetStatus(MapGridState.UnlockAndCured);
        VFXMgr.PlayDeadLandCuredVFX(grid);
        TaskModel.TryCompleteTaskWithTaskType(TaskType.PurifyTerrain);
    }

    /// <summary>
    /// Finishes the cures still waiting for their animation (on quit, before saving).
    /// </summary>
    public static void ClearPurificationList()
    {
        // Each cell is taken off the queue before it is cured. Without an instance, the queue is
        // emptied and no cell is cured.
        while (purificationList.Count > 0)
        {
            MapGrid grid = purificationList[0];
            purificationList.RemoveAt(0);
            if (Instance != null)
            {
                Instance.CureGrid(grid);
            }
        }
    }
    #endregion

    #region 加载
    /// <summary>
    /// 服务器数据: the camp's cells, objects, monsters and size. A new account has none: its camp
    /// is the starting map.
    /// </summary>
    public static void LoadDataFromServer(Game_data gameData)
    {
        // All caches are reset first, because ConvertServerGrids and the monster loop below only
        // append.
        ClearCache();
        if (gameData == null || gameData.CampData == null || gameData.CampData.Grid.Count == 0)
        {
            // No camp cells from the server means a new account, so the starting map is used.
            LoadStartingMap();
        }
        else
        {
            ConvertServerGrids(gameData.CampData.Grid, gameData.CampData.MapSize);
        }
        if (gameData != null)
        {
            // Monsters are added to the entity list in either case, each tagged with its group's
            // monster id.
            foreach (Monster_id_data idData in gameData.MonsterList)
            {
                foreach (Monster_data monster in idData.List)
                {
                    entityAndMonsterDataCache.entityList.Add(DataConvert.ConverServerMapObjectData(monster, (int)idData.MonsterId));
                }
            }
        }
    }

    static void ConvertServerGrids(RepeatedField<Grid_data> grids, Map_size size)
    {
        // The size is the larger of the highest coordinates plus one and the given size. Cells up
        // to (9, 14) with a size of 12x12 give 12x15.
        int width = 0, height = 0;
        foreach (Grid_data grid in grids)
        {
            width = Math.Max(width, (int)grid.Coord.X + 1);
            height = Math.Max(height, (int)grid.Coord.Y + 1);
        }
        if (size != null)
        {
            width = Math.Max(width, (int)size.Width);
            height = Math.Max(height, (int)size.Height);
        }
        mapDataCache = new MapDataCache();
        mapDataCache.width = width;
        mapDataCache.height = height;
        foreach (Grid_data grid in grids)
        {
            MapGridGameData cell = new MapGridGameData();
            cell.x = (int)grid.Coord.X;
            cell.y = (int)grid.Coord.Y;
            // Every server cell has terrain. Its dead level, seal and entity are copied.
            cell.hasTerrain = 1;
            cell.purificationLevel = (int)grid.DeadLevel;
            cell.sealLockId = (int)grid.SeallockId;
            // An entity id of 0 means an empty cell.
            if (grid.Entity != null && grid.Entity.Id > 0)
            {
                cell.entityId = (int)grid.Entity.Id;
                entityAndMonsterDataCache.entityList.Add(DataConvert.ConverServeMapObjectData(grid.Entity, cell.x, cell.y));
            }
            mapDataCache.playerDataList.Add(cell);
            // The server's state and cure count travel in cacheGridRows, which BuildMap applies
            // after the cell data and before the entities.
            cacheGridRows.Add(new int[] { cell.x, cell.y, (int)grid.State, cell.purificationLevel, (int)grid.CureCount });
        }
    }

    /// <summary>
    /// 本地缓存: base_camp_map_data (cells, the states of the objects, monsters and floating
    /// objects, purification) and map_unlock_data; without a saved camp, the starting map.
    /// base_camp_grid, base_camp_object, base_camp_floating and monster are not read back: SaveAllData
    /// writes them from whatever map is shown (a chapter's too), while base_camp_map_data is always
    /// the camp (BaseCampLocaCacheChange).
    /// </summary>
    public static void LoadGameDataFromLocalCache()
    {
        ClearCache();
        DataTable mapTable = LocalCache.LoadTable("base_camp_map_data");
        // Only the first row is read. A missing row or empty data falls back to the starting map,
        // and the other caches stay empty.
        if (mapTable.Rows.Count == 0 || string.IsNullOrEmpty(Convert.ToString(mapTable.Rows[0]["data"])))
        {
            LoadStartingMap();
            return;
        }
        DataRow row = mapTable.Rows[0];
        mapDataCache = SimpleJson.SimpleJson.DeserializeObject<MapDataCache>(Convert.ToString(row["data"]));
        string entityJson = Convert.ToString(row["entity_data"]);
        // The entity and purification fields are optional. When they are empty, the caches keep
        // the fresh values from ClearCache.
        if (!string.IsNullOrEmpty(entityJson))
        {
            entityAndMonsterDataCache = SimpleJson.SimpleJson.DeserializeObject<EntityAndMonsterDataCache>(entityJson);
        }
        string pureJson = Convert.ToString(row["purification_data"]);
        if (!string.IsNullOrEmpty(pureJson))
        {
            mapGridPurificationDataCache = SimpleJson.SimpleJson.DeserializeObject<MapGridPurificationDataCache>(pureJson);
        }
        foreach (DataRow r in LocalCache.LoadTable("map_unlock_data").Rows)
        {
            // A non-zero state marks the area as unlocked.
            if (Convert.ToInt32(r["state"]) != 0)
            {
                unlockedAreaSet.Add(Convert.ToInt32(r["id"]));
            }
        }
    }

    /// <summary>
    /// 新玩家的营地: Resources/BaseCampMap.
    /// </summary>
    static void LoadStartingMap()
    {
        TextAsset text = ResMgr.Load<TextAsset>(BASE_CAMP_MAP);
        // The starting map brings only cells. Its objects come from the cells' entity ids in
        // BuildMap.
        mapDataCache = SimpleJson.SimpleJson.DeserializeObject<MapDataCache>(text.text);
    }

    static void ClearCache()
    {
        // Resets everything that loading fills, so a new load never mixes with the last one.
        mapDataCache = new MapDataCache();
        entityAndMonsterDataCache = new EntityAndMonsterDataCache();
        mapGridPurificationDataCache = new MapGridPurificationDataCache();
        cacheGridRows.Clear();
        cacheMonsterPosDic.Clear();
        unlockedAreaSet.Clear();
    }

    /// <summary>
    /// 建营地: builds the base camp from the loaded data, GameState becomes MainSceneMode. LoadGameData
    /// (server or cache) comes first.
    /// </summary>
    public void InitBaseCamp()
    {
        // Clearing first saves or keeps what the previous map holds, and must happen before
        // GameState changes.
        ClearBaseCampOrPlunderData();
        // GameState is set before the build, so BuildMap and the monster events see the camp mode.
        GlobalVariable.GameState = GameState.MainSceneMode;
        BuildMap(mapDataCache, entityAndMonsterDataCache.entityList, cacheGridRows, mapGridPurificationDataCache);
        // The balls are placed as part of loading, so none of them unlocks a handbook entry.
        isMapInitialzeLoading = true;
        foreach (MapObjectGameData data in TrophyBallMgr.BaseCampTrophyBallList)
        {
            // Ball positions are stored in ten-thousandths: an x of 25600 becomes 2.56.
            PlaceTrophyBall(data, new Vector3(data.x / 10000f, data.y / 10000f, 0));
        }
        isMapInitialzeLoading = false;
        if (CameraGestureMgr.Instance != null)
        {
            Transform cam = CameraGestureMgr.Instance.gameCamera.transform;
            // The camera jumps to TrophyBallMgr.INIT_POS and keeps its own z.
            CameraGestureMgr.Instance.MoveCameraInstant(new Vector3(TrophyBallMgr.INIT_POS.x, TrophyBallMgr.INIT_POS.y, cam.position.z));
        }
        FinishLoading();
    }

    public const string CHAPTER_MAP = "ChapterMap";

    /// <summary>
    /// 关卡地图: the chapter as it was left (ChapterModel's cache), else its map
    /// Resources/ChapterMap{index} (ChapterMap for any chapter without its own); GameState
    /// becomes LevelModel. Its trophy balls wait in TrophyBallMgr.ChapterEmptyBallDic.
    /// </summary>
    public void InitChapterMap()
    {
        ClearBaseCampOrPlunderData();
        GlobalVariable.GameState = GameState.LevelModel;
        LocalChapterInfo info = ChapterModel.CurrentChapterInfo;
        MapDataCache map;
        List<MapObjectGameData> entities = new List<MapObjectGameData>();
        MapGridPurificationDataCache purification = null;
        // A saved chapter is used only when its cells were saved. Its entities and purification
        // data may be missing.
        if (ChapterModel.IsCache && info.map_data != null)
        {
            map = info.map_data;
            if (info.entity_data != null)
            {
                entities = info.entity_data.entityList;
            }
            purification = info.purification_data;
        }
        else
        {
            // The chapter's own map is tried first, then the shared ChapterMap.
            TextAsset text = ResMgr.Load<TextAsset>(CHAPTER_MAP + ChapterModel.CurrentChapterIndex) ?? ResMgr.Load<TextAsset>(CHAPTER_MAP);
            map = SimpleJson.SimpleJson.DeserializeObject<MapDataCache>(text.text);
        }
        // The saved camp monster positions are dropped, so none of them is applied to a chapter
        // monster.
        cacheMonsterPosDic.Clear();
        // No server rows apply to a chapter.
        BuildMap(map, entities, new List<int[]>(), purification);
        List<MapObjectGameData> balls;
        if (TrophyBallMgr.ChapterEmptyBallDic.TryGetValue(ChapterModel.CurrentChapterIndex, out balls))
        {
            // The waiting balls are removed from the dictionary before they are placed, so each is
            // placed once. All of them go to INIT_POS.
            TrophyBallMgr.ChapterEmptyBallDic.Remove(ChapterModel.CurrentChapterIndex);
            foreach (MapObjectGameData ball in balls)
            {
                PlaceTrophyBall(ball, TrophyBallMgr.INIT_POS);
            }
        }
        FinishLoading();
    }

    /// <summary>
    /// 掠夺: the other player's camp.
    /// </summary>
    public void LoadPlunderData(RepeatedField<Grid_data> grids)
    {
        ClearBaseCampOrPlunderData();
        // The player's camp caches are set aside because ConvertServerGrids writes into the same
        // statics. They are restored after the build.
        MapDataCache keepMap = mapDataCache;
        EntityAndMonsterDataCache keepEntities = entityAndMonsterDataCache;
        // cacheGridRows is copied rather than referenced, since it is cleared and refilled in
        // place.
        List<int[]> keepRows = new List<int[]>(cacheGridRows);
        GlobalVariable.GameState = GameState.PlunderMode;
        entityAndMonsterDataCache = new EntityAndMonsterDataCache();
        cacheGridRows.Clear();
        // No size is given, so the other camp's size comes from its highest coordinates.
        ConvertServerGrids(grids, null);
        // No purification values apply to another player's camp.
        BuildMap(mapDataCache, entityAndMonsterDataCache.entityList, cacheGridRows, null);
        mapDataCache = keepMap;
        entityAndMonsterDataCache = keepEntities;
        cacheGridRows.Clear();
        cacheGridRows.AddRange(keepRows);
        FinishLoading();
    }

    void FinishLoading()
    {
        RefreshActiveMonsters();
        if (Event_MapInitialzeLoadFinish != null)
        {
            Event_MapInitialzeLoadFinish();
        }
    }

    /// <summary>
    /// Builds the cells of map, then its objects: those of entities (with their saved state), else
    /// the cells' entity ids; monsters at their saved place or near the middle.
    /// </summary>
    void BuildMap(MapDataCache map, List<MapObjectGameData> entities, List<int[]> gridRows, MapGridPurificationDataCache purification)
    {
        // Set for the whole build. InitBaseCamp keeps it set through its trophy balls as well.
        isMapInitialzeLoading = true;
        mapWidth = map.width;
        mapHeight = map.height;
        // Every cell exists from here on, even those not in the data; those stay Locked with no
        // terrain.
        MapGrids = new MapGrid[mapWidth, mapHeight];
        for (int x = 0; x < mapWidth; x++)
        {
            for (int y = 0; y < mapHeight; y++)
            {
                MapGrids[x, y] = new MapGrid(new Point(x, y));
            }
        }
        // Progress counts cell records and entity records: 100 cells and 20 entities report up to
        // 120.
        int total = map.playerDataList.Count + entities.Count;
        int done = 0;
        foreach (MapGridGameData cell in map.playerDataList)
        {
            MapGrid grid = GetMapGridData(new Point(cell.x, cell.y));
            if (grid == null)
            {
                // Records off the map are skipped.
                continue;
            }
            // An area that is already unlocked loads without its seal.
            grid.sealLockId = unlockedAreaSet.Contains(cell.sealLockId) ? 0 : cell.sealLockId;
            grid.vegetationId = cell.hasVegetation;
            MapGridState state = MapGridState.Locked;
            if (cell.hasTerrain > 0)
            {
                grid.Terrain = new GameObject("Terrain");
                grid.Terrain.transform.SetParent(mapRoot, false);
                grid.Terrain.transform.position = GetWorldPosByPoint(grid.point);
                if (cell.purificationLevel > 0)
                {
                    grid.deadLandData = TableDataMgr.GetSingleDeadLandData(cell.purificationLevel);
                }
                // A sealed cell stays Locked and joins its area's bar. Only unsealed cells become
                // land, and they are dead where they have a dead level.
                if (grid.sealLockId > 0)
                {
                    grid.sealLock = new GameObject("SealLock");
                    grid.sealLock.transform.SetParent(grid.Terrain.transform, false);
                    AddHighEndArea(grid);
                }
                else
                {
                    state = grid.deadLandData != null ? MapGridState.UnlockButDead : MapGridState.UnlockAndCured;
                }
            }
            grid.SetStatus(state);
            // In a chapter, every dead cell with terrain gets vegetation, with an id of at least
            // 1.
            if (grid.Terrain != null && (cell.hasVegetation > 0 || (grid.deadLandData != null && GlobalVariable.GameState == GameState.LevelModel)))
            {
                grid.vegetationId = Math.Max(cell.hasVegetation, 1);
                grid.Vegetation = new GameObject("Vegetation").AddComponent<MapGrid.Plant>();
                grid.Vegetation.VegetationId = grid.vegetationId;
                grid.Vegetation.transform.SetParent(grid.Terrain.transform, false);
            }
            ReportLoading(++done, total);
        }
        // Server rows override the state, dead level and cure count set from the cell data. Each
        // row is {x, y, state, dead level, cure count}.
        foreach (int[] row in gridRows)
        {
            MapGrid grid = GetMapGridData(new Point(row[0], row[1]));
            if (grid == null || grid.Terrain == null)
            {
                // Rows for cells without terrain are skipped.
                continue;
            }
            grid.deadLandData = row[3] > 0 ? TableDataMgr.GetSingleDeadLandData(row[3]) : null;
            grid.SetStatus((MapGridState)row[2]);
            grid.CurPurificationValue = row[4];
        }
        if (purification != null)
        {
            foreach (PurificationData data in purification.purificationList)
            {
                MapGrid grid = GetMapGridData(new Point(data.x, data.y));
                // Saved purification values apply only to cells that still have dead land data.
                if (grid != null && grid.deadLandData != null)
                {
                    grid.CurPurificationValue = data.value;
                }
            }
        }
        bool haveEntityStates = false;
        foreach (MapObjectGameData data in entities)
        {
            MapObjectData row = TableDataMgr.GetSingleMapObjectData(data.id);
            if (row == null)
            {
                continue;
            }
            // Ids with monster attributes are monsters. They keep their only id and saved data,
            // and get a position rather than a cell.
            if (TableDataMgr.GetSingleMonsterAttributesData(data.id) != null)
            {
                MapObject monster = GetEntityMapObject(data.id, data.only_id);
                monster.InitializeGameData(data);
                Vector3 pos;
                MapGrid cell = GetMapGridData(new Point(data.x, data.y));
                // The position saved when the camp was left wins. Otherwise the monster goes to
                // the cell's centre if that cell is cured land, or else to a random cured cell
                // near the middle.
                if (!cacheMonsterPosDic.TryGetValue(data.only_id, out pos))
                {
                    pos = cell != null && cell.Status == MapGridState.UnlockAndCured ? GetWorldPosByPointCenter(cell.point) : RandomLandPosition();
                }
                monster.transform.position = pos;
            }
            else if (!row.detachGrid && IsInBouds(new Point(data.x, data.y)))
            {
                // Loading any grid object from entity data means the records carry the objects, so
                // the cells' entity ids are not used again.
                haveEntityStates = true;
                MapObject obj = GetEntityMapObject(data.id);
                obj.InitializeGameData(data);
                // Grid objects take their saved cell. Objects that are off the map and not
                // detached are skipped.
                SetMapObjectEntity(new Point(data.x, data.y), obj);
            }
            else if (row.detachGrid)
            {
                // Detached objects float at their saved cell's centre and take no cell.
                MapObject obj = GetEntityMapObject(data.id);
                obj.InitializeGameData(data);
                obj.transform.position = GetWorldPosByPointCenter(new Point(data.x, data.y));
            }
            ReportLoading(++done, total);
        }
        // Without entity records (the starting map, or a chapter's file), objects come from the
        // cells' entity ids, each placed on its cell unless something already covers it.
        if (!haveEntityStates)
        {
            foreach (MapGridGameData cell in map.playerDataList)
            {
                if (cell.entityId > 0 && GetMapGridData(new Point(cell.x, cell.y)).Entity == null)
                {
                    AddMapObjectEntity(new Point(cell.x, cell.y), cell.entityId);
                }
            }
        }
        // A final report of total over total, so listeners see the end even when some records were
        // skipped.
        ReportLoading(total, total);
        isMapInitialzeLoading = false;
    }

    static void ReportLoading(int current, int total)
    {
        // Nothing is reported for an empty load.
        if (Event_LoadingMapContent != null && total > 0)
        {
            Event_LoadingMapContent(current, total);
        }
    }

    /// <summary>
    /// A place on cured land near the middle of the map.
    /// </summary>
    public Vector3 RandomLandPosition()
    {
        List<MapGrid> grids = new List<MapGrid>();
        Point middle = new Point(mapWidth / 2, mapHeight / 2);
        foreach (MapGrid grid in unlockAndCuredTerrainList)
        {
            // A squared distance of 16 keeps cells within 4 of the middle; on a 20x20 map, that is
            // around (10, 10).
            if (Distance(grid.point, middle) <= 16)
            {
                grids.Add(grid);
            }
        }
        // Without such cells, any cured cell is used, and with none at all, the middle itself.
        if (grids.Count == 0)
        {
            grids.AddRange(unlockAndCuredTerrainList);
        }
        if (grids.Count == 0)
        {
            return GetWorldPosByPointCenter(middle);
        }
        return GetWorldPosByPointCenter(grids[UnityEngine.Random.Range(0, grids.Count)].point);
    }

    /// <summary>
    /// 清空地图: every object and cell of the current map goes (on leaving the camp or plunder).
    /// </summary>
    public static void ClearBaseCampOrPlunderData()
    {
        if (Instance == null)
        {
            return;
        }
        // The camp is saved into the caches before it is torn down. A chapter instead hands its
        // balls to TrophyBallMgr.
        if (GlobalVariable.GameState == GameState.MainSceneMode && Instance.MapGrids != null)
        {
            BaseCampLocaCacheChange();
        }
        else if (GlobalVariable.GameState == GameState.LevelModel && Instance.MapGrids != null)
        {
            TrophyBallMgr.KeepChapterBalls(ChapterModel.CurrentChapterIndex);
        }
        // Waiting cures finish while GameState is still the old mode, so their rewards go to that
        // mode.
        ClearPurificationList();
        // Both levels are copied before the loop. Objects are destroyed here directly rather than
        // through RecycleEntityMapObject, so no monster removal event fires and BatterballMgr
        // deletes nothing.
        foreach (List<MapObject> list in new List<List<MapObject>>(entityMapObjectDic.Values))
        {
            foreach (MapObject obj in list.ToArray())
            {
                if (Event_MapObjectRemove != null)
                {
                    Event_MapObjectRemove(obj);
                }
                obj.ReturnPool();
                Destroy(obj.gameObject);
            }
        }
        entityMapObjectDic.Clear();
        AllBaseCampMonsterDic.Clear();
        activeMonsterList.Clear();
        sleepBuildingList.Clear();
        unlockAndCuredTerrainList.Clear();
        if (Instance.MapGrids != null)
        {
            // Terrain carries the vegetation and the build's seals as children. Seals made by
            // SealOneLand hang on mapRoot and are destroyed separately.
            foreach (MapGrid grid in Instance.MapGrids)
            {
                if (grid.Terrain != null)
                {
                    Destroy(grid.Terrain);
                }
                if (grid.sealLock != null)
                {
                    Destroy(grid.sealLock);
                }
            }
        }
        // Area bars are destroyed along with the map, and highEndAreaDic is refilled on the next
        // build.
        foreach (MapUnlcokCache area in highEndAreaDic.Values)
        {
            if (area.slider != null)
            {
                Destroy(area.slider.gameObject);
            }
        }
        highEndAreaDic.Clear();
        Instance.MapGrids = null;
        mapWidth = 0;
        mapHeight = 0;
    }
    #endregion

    #region 存档
    /// <summary>
    /// 营地存档: the three caches LocalCache saves are taken from the camp as it is now.
    /// </summary>
    public static void BaseCampLocaCacheChange()
    {
        // Only a camp that is shown can be saved.
        if (Instance == null || Instance.MapGrids == null || GlobalVariable.GameState != GameState.MainSceneMode)
        {
            return;
        }
        MapDataCache map = new MapDataCache();
        map.width = mapWidth;
        map.height = mapHeight;
        EntityAndMonsterDataCache entities = new EntityAndMonsterDataCache();
        MapGridPurificationDataCache purification = new MapGridPurificationDataCache();
        foreach (MapGrid grid in Instance.MapGrids)
        {
            if (grid.Terrain == null)
            {
                // Cells without terrain are not saved, and they load back as Locked.
                continue;
            }
            MapGridGameData data = new MapGridGameData();
            data.x = grid.point.x;
            data.y = grid.point.y;
            data.hasTerrain = 1;
            data.hasVegetation = grid.vegetationId;
            data.sealLockId = grid.sealLockId;
            if (grid.deadLandData != null)
            {
                data.purificationLevel = grid.deadLandData.id;
                PurificationData pData = new PurificationData();
                pData.x = data.x;
                pData.y = data.y;
                pData.value = grid.CurPurificationValue;
                purification.purificationList.Add(pData);
            }
            // An object is saved once, at its start corner, whatever its size.
            if (grid.Entity != null && grid.Entity.StaticPos == grid.point)
            {
                data.entityId = grid.Entity.Id;
                entities.entityList.Add(DataConvert.ConverLocaCacheMapObjectData(grid.Entity));
            }
            map.playerDataList.Add(data);
        }
        foreach (List<MapObject> list in entityMapObjectDic.Values)
        {
            foreach (MapObject obj in list)
            {
                // Objects on no cell (monsters and other floating objects, but not trophy balls)
                // are saved at the cell under them, after their timers are saved.
                if (obj.StaticMapGridList.Count == 0 && !obj.IsTrophyBall)
                {
                    obj.TemporarySaveTimerTime();
                    MapObjectGameData data = DataConvert.ConverLocaCacheMapObjectData(obj);
                    Point point = Instance.GetPointByWorldPos(obj.transform.position);
                    data.x = point.x;
                    data.y = point.y;
                    entities.entityList.Add(data);
                }
            }
        }
        mapDataCache = map;
        entityAndMonsterDataCache = entities;
        mapGridPurificationDataCache = purification;
        // Server rows are dropped, so the next build uses these saved states.
        cacheGridRows.Clear();
        cacheMonsterPosDic.Clear();
        // Monster positions are kept exactly, since the entity records hold only a cell.
        foreach (MapObject monster in AllBaseCampMonsterDic.Values)
        {
            cacheMonsterPosDic[monster.MonsterOnlyId] = monster.transform.position;
        }
        // Trophy balls are recorded by TrophyBallMgr, and InitBaseCamp places them back.
        TrophyBallMgr.RecordBaseCampBalls();
    }
    #endregion
}
