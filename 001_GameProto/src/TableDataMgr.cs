/*
 * Every table follows one pattern. A private static Table field caches the table, and a LoadX
 * method passes that field by ref, together with the load event, the asset name and two selectors
 * (row list and row id), to the generic Load. The public GetSingleX and GetAllX accessors pass the
 * result on to GetSingle or GetAll. Load fills the field only on success, so a table whose event
 * is unbound or whose asset is missing is tried again on every access. The text table differs: its
 * asset is cached separately by the TextDataTable property, and the row index is built from that
 * same asset.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 配置表数据管理类。每张表在第一次使用时通过其加载事件（TableDataEventMgr.BindAllEvent 绑定为 ResMgr.Load）
/// 读入一次，并按 id 建立索引；事件还没绑定或资源不存在时，取单行得到 null，取全部得到空列表。
/// </summary>
public static class TableDataMgr
{
    #region 事件加载回调函数
    //加载VIP配置表
    public static event Func<string, VIPDataTable> Event_LoadVIPDataTable;
    //加载Loot配置表
    public static event Func<string, LootDataTable> Event_LoadLootDataTable;
    //加载Task配置表
    public static event Func<string, TaskDataTable> Event_LoadTaskDataTable;
    //加载ProductId配置表
    public static event Func<string, ProductIdDataTable> Event_LoadProductIdDataTable;
    //加载Purchase配置表
    public static event Func<string, PurchaseDataTable> Event_LoadPurchaseDataTable;
    //加载永久限时宝箱配置表
    public static event Func<string, TimedChestDataTable> Event_LoadTimedChestDataTable;
    //加载Level配置表
    public static event Func<string, LevelDataTable> Event_LoadLevelDataTable;
    //加载生命值配置表
    public static event Func<string, LifePowerDataTable> Event_LoadLifePowerDataTable;
    //加载变量配置表
    public static event Func<string, VariableDataTable> Event_LoadVariableDataTable;
    //加载野怪入侵传送门表
    public static event Func<string, MonsterPortalDataTable> Event_LoadMonsterPortalDataTable;
    //加载并购事件表
    public static event Func<string, MergeEventDataTable> Event_LoadMergeEventDataTable;
    //加载Shop配置表
    public static event Func<string, ShopDataTable> Event_LoadShopDataTable;
    //加载Country配置表
    public static event Func<string, CountryDataTable> Event_LoadCountryDataTable;
    //加载链类型配置表
    public static event Func<string, ChainTypeDataTable> Event_LoadChainTypeDataTable;
    //加载链组配置表
    public static event Func<string, ChainGroupDataTable> Event_LoadChainGroupDataTable;
    //加载解锁表
    public static event Func<string, MapUnlockDataTable> Event_LoadMapUnlockDataTable;
    //加载地形配置表
    public static event Func<string, TerrainDataTable> Event_LoadTerrainDataTable;
    //加载头像框配置表
    public static event Func<string, HeadBoxDataTable> Event_LoadHeadBoxDataTable;
    //加载头像配置表
    public static event Func<string, HeadIconDataTable> Event_LoadHeadIconDataTable;
    //加载弹道配置表
    public static event Func<string, BulletInfoDataTable> Event_LoadBulletInfoDataTable;
    //加载BannedRespon屏蔽单词表
    public static event Func<string, BannedResponsTable> Event_LoadBannedResponsTable;
    //加载消息弹出框时间、城墙扣血相关表
    public static event Func<string, ConstValueTable> Event_LoadConstValueTable;
    //加载建筑属性表
    public static event Func<string, BuildingAttributesDataTable> Event_LoadBuildingAttributesDataTable;
    //加载建筑购买表
    public static event Func<string, BuildShopDataTable> Event_LoadBuildShopDataTable;
    //加载新手弹框表
    public static event Func<string, TutorialTableDataTable> Event_LoadTutorialTableDataTable;
    //加载怪物属性表
    public static event Func<string, MonsterAttributesDataTable> Event_LoadMonsterAttributesDataTable;
    //加载护盾商店配置表
    public static event Func<string, ShieldDataTable> Event_LoadShieldDataTable;
    //加载PVP排名奖励配置表
    public static event Func<string, RankRewardDataTable> Event_LoadRankRewardDataTable;
    //加载Tips配置表
    public static event Func<string, TipsDataTable> Event_LoadTipsDataTable;
    //加载毁灭日事件表
    public static event Func<string, DestructEventDataTable> Event_LoadDestructEventDataTable;
    //加载敌对国家入侵表
    public static event Func<string, EnemyDataTable> Event_LoadEnemyDataTable;
    //加载文字排版表
    public static event Func<string, TextDataTable> Event_LoadTextDataTable;
    //加载死地表
    public static event Func<string, DeadLandDataTable> Event_LoadDeadLandDataTable;
    //加载名字称号表
    public static event Func<string, RankDataTable> Event_LoadRankDataTable;
    //加载每日交易表
    public static event Func<string, DailyTransactionDataTable> Event_LoadDailyTransactionDataTable;
    //加载每日宝箱表
    public static event Func<string, DailyChestsDataTable> Event_LoadDailyChestsDataTable;
    //加载点击事件表
    public static event Func<string, TapEventDataTable> Event_LoadTapEventDataTable;
    //加载迷雾表
    public static event Func<string, FogDataTable> Event_LoadFogDataTable;
    //加载地表物配置表
    public static event Func<string, MapObjectDataTable> Event_LoadMapObjectDataTable;
    //加载玩家等级表
    public static event Func<string, RoleExpDataTable> Event_LoadRoleExpDataTable;
    //加载联盟科技表
    public static event Func<string, AllianceScienceDataTable> Event_LoadAllianceScienceDataTable;
    //加载植被配置表
    public static event Func<string, VegetationDataTable> Event_LoadVegetationDataTable;
    //加载出生事件表
    public static event Func<string, SpawnEventDataTable> Event_LoadSpawnEventDataTable;
    //加载表情表
    public static event Func<string, EmojiDataTable> Event_LoadEmojiDataTable;
    //加载收获事件表
    public static event Func<string, HarvestEventDataTable> Event_LoadHarvestEventDataTable;
    //加载限时商店表
    public static event Func<string, TimedShopDataTable> Event_LoadTimedShopDataTable;
    //加载随机名字表
    public static event Func<string, RandomNameDataTable> Event_LoadRandomNameDataTable;
    //加载随机商店表
    public static event Func<string, RandomShopDataTable> Event_LoadRandomShopDataTable;
    #endregion

    /// <summary>
    /// 一张已读入的表：表中顺序的行，和按 id 的索引（id 重复时第一行有效）
    /// </summary>
    private class Table<T>
    {
        /// <summary>
        /// Rows in asset order, including rows whose id repeats; never null once the table exists.
        /// </summary>
        public List<T> rows;
        /// <summary>
        /// Holds only the first row of each id, so GetSingle cannot reach later duplicates that
        /// GetAll still lists.
        /// </summary>
        public Dictionary<int, T> dic = new Dictionary<int, T>();
    }

    /// <summary>
    /// ref lets this one helper fill whichever static cache field the caller passes; the return
    /// value is that field after the attempt.
    /// </summary>
    private static Table<T> Load<TTable, T>(ref Table<T> table, Func<string, TTable> loadEvent, string name, Func<TTable, List<T>> getRows, Func<T, int> getId) where TTable : class
    {
        // Runs only for an empty cache with a bound event; a table that is already loaded is
        // returned without calling the event again.
        if (table == null && loadEvent != null)
        {
            // A multicast Func event returns only the last subscriber's result.
            TTable asset = loadEvent(name);
            if (asset != null)
            {
                // The cache is assigned only for a non-null asset, so a failed load leaves it null
                // and the next call tries again.
                table = new Table<T>();
                // A null row list becomes an empty list, giving an empty table instead of a
                // failure later in GetAll.
                table.rows = getRows(asset) ?? new List<T>();
                foreach (T row in table.rows)
                {
                    int id = getId(row);
                    // Example: ids 5, 7, 5 give the index {5: first row, 7: second row}, while
                    // rows keeps all three.
                    if (!table.dic.ContainsKey(id))
                    {
                        table.dic.Add(id, row);
                    }
                }
            }
        }
        return table;
    }

    private static T GetSingle<T>(Table<T> table, int id) where T : class
    {
        T row;
        // Returns null both when the table could not be loaded and when the id is absent; callers
        // cannot tell the two cases apart.
        if (table != null && table.dic.TryGetValue(id, out row))
        {
            return row;
        }
        return null;
    }

    /// <summary>
    /// isCopy 为 true 时返回副本（调用者可以增删），false 时返回表本身的列表（只读使用）
    /// </summary>
    private static List<T> GetAll<T>(Table<T> table, bool isCopy)
    {
        if (table == null)
        {
            // A fresh empty list on each call, so callers may add to it without touching any
            // cache.
            return new List<T>();
        }
        // With isCopy false the caller gets the cached list itself. Removing items from it changes
        // what later GetAll calls return, while the id index still holds the removed rows.
        return isCopy ? new List<T>(table.rows) : table.rows;
    }

    /// <summary>
    /// 文字表；第一次使用时读入，还没有数据时为 null
    /// </summary>
    public static TextDataTable TextDataTable
    {
        get
        {
            // Fetched by its fixed asset name; a null result leaves the field empty, so the next
            // access calls the event again.
            if (textDataTable == null && Event_LoadTextDataTable != null)
            {
                textDataTable = Event_LoadTextDataTable("TextDataTable");
            }
            return textDataTable;
        }
    }
    /// <summary>
    /// Backing field for TextDataTable; LoadText builds the textTable index from this same asset.
    /// </summary>
    private static TextDataTable textDataTable;

    #region VIP配置表
    /// <summary>
    /// Cache for the vIPDataTable rows of VIPDataTable, keyed by id; filled on the first successful
    /// LoadVIP.
    /// </summary>
    private static Table<VIPData> vIPTable;
    private static Table<VIPData> LoadVIP()
    {
        return Load(ref vIPTable, Event_LoadVIPDataTable, "VIPDataTable", t => t.vIPDataTable, r => r.id);
    }
    /// <summary>
    /// Null when the id is absent or the table is not loaded; duplicate ids resolve to the first
    /// row.
    /// </summary>
    public static VIPData GetSingleVIPData(int id)
    {
        return GetSingle(LoadVIP(), id);
    }
    /// <summary>
    /// Returns a copy by default; pass false only for read-only iteration.
    /// </summary>
    public static List<VIPData> GetAllVIPDatas(bool isCopy = true)
    {
        return GetAll(LoadVIP(), isCopy);
    }
    #endregion

    #region Task配置表
    /// <summary>
    /// Task rows can be reached only by id through GetSingleTaskData; no whole-list accessor is
    /// exposed.
    /// </summary>
    private static Table<TaskData> taskTable;
    private static Table<TaskData> LoadTask()
    {
        return Load(ref taskTable, Event_LoadTaskDataTable, "TaskDataTable", t => t.taskDataTable, r => r.id);
    }
    public static TaskData GetSingleTaskData(int id)
    {
        return GetSingle(LoadTask(), id);
    }
    #endregion

    #region ProductId配置表
    /// <summary>
    /// ProductIdDataTable rows indexed by id; only single lookups are exposed.
    /// </summary>
    private static Table<ProductIdData> productIdTable;
    private static Table<ProductIdData> LoadProductId()
    {
        return Load(ref productIdTable, Event_LoadProductIdDataTable, "ProductIdDataTable", t => t.productIdDataTable, r => r.id);
    }
    public static ProductIdData GetSingleProductIdData(int id)
    {
        return GetSingle(LoadProductId(), id);
    }
    #endregion

    #region Purchase配置表
    /// <summary>
    /// Purchase rows from the purchaseDataTable list, reachable both by id and as a list.
    /// </summary>
    private static Table<PurchaseData> purchaseTable;
    private static Table<PurchaseData> LoadPurchase()
    {
        return Load(ref purchaseTable, Event_LoadPurchaseDataTable, "PurchaseDataTable", t => t.purchaseDataTable, r => r.id);
    }
    public static PurchaseData GetSinglePurchaseData(int id)
    {
        return GetSingle(LoadPurchase(), id);
    }
    public static List<PurchaseData> GetAllPurchaseDatas(bool isCopy = true)
    {
        return GetAll(LoadPurchase(), isCopy);
    }
    #endregion

    #region 永久限时宝箱配置表
    /// <summary>
    /// Timed chest rows from TimedChestDataTable, looked up by id only.
    /// </summary>
    private static Table<TimedChestData> timedChestTable;
    private static Table<TimedChestData> LoadTimedChest()
    {
        return Load(ref timedChestTable, Event_LoadTimedChestDataTable, "TimedChestDataTable", t => t.timedChestDataTable, r => r.id);
    }
    public static TimedChestData GetSingleTimedChestData(int id)
    {
        return GetSingle(LoadTimedChest(), id);
    }
    #endregion

    #region Level配置表
    /// <summary>
    /// Level rows from LevelDataTable; both the id lookup and the full list in asset order are
    /// exposed.
    /// </summary>
    private static Table<LevelData> levelTable;
    private static Table<LevelData> LoadLevel()
    {
        return Load(ref levelTable, Event_LoadLevelDataTable, "LevelDataTable", t => t.levelDataTable, r => r.id);
    }
    public static LevelData GetSingleLevelData(int id)
    {
        return GetSingle(LoadLevel(), id);
    }
    public static List<LevelData> GetAllLevelDatas(bool isCopy = true)
    {
        return GetAll(LoadLevel(), isCopy);
    }
    #endregion

    #region 并购事件表
    /// <summary>
    /// Merge event rows, reachable by id only; an unknown id gives null.
    /// </summary>
    private static Table<MergeEventData> mergeEventTable;
    private static Table<MergeEventData> LoadMergeEvent()
    {
        return Load(ref mergeEventTable, Event_LoadMergeEventDataTable, "MergeEventDataTable", t => t.mergeEventDataTable, r => r.id);
    }
    public static MergeEventData GetSingleMergeEventData(int id)
    {
        return GetSingle(LoadMergeEvent(), id);
    }
    #endregion

    #region Shop配置表
    /// <summary>
    /// Shop rows from ShopDataTable, indexed by id and also listed in asset order.
    /// </summary>
    private static Table<ShopData> shopTable;
    private static Table<ShopData> LoadShop()
    {
        return Load(ref shopTable, Event_LoadShopDataTable, "ShopDataTable", t => t.shopDataTable, r => r.id);
    }
    public static ShopData GetSingleShopData(int id)
    {
        return GetSingle(LoadShop(), id);
    }
    public static List<ShopData> GetAllShopDatas(bool isCopy = true)
    {
        return GetAll(LoadShop(), isCopy);
    }
    #endregion

    #region 链类型配置表
    /// <summary>
    /// Chain type rows, reachable only through GetSingleChainTypeData.
    /// </summary>
    private static Table<ChainTypeData> chainTypeTable;
    private static Table<ChainTypeData> LoadChainType()
    {
        return Load(ref chainTypeTable, Event_LoadChainTypeDataTable, "ChainTypeDataTable", t => t.chainTypeDataTable, r => r.id);
    }
    public static ChainTypeData GetSingleChainTypeData(int id)
    {
        return GetSingle(LoadChainType(), id);
    }
    #endregion

    #region 链组配置表
    /// <summary>
    /// Chain group rows are exposed only as a whole list in asset order; duplicate ids all appear
    /// in it.
    /// </summary>
    private static Table<ChainGroupData> chainGroupTable;
    private static Table<ChainGroupData> LoadChainGroup()
    {
        return Load(ref chainGroupTable, Event_LoadChainGroupDataTable, "ChainGroupDataTable", t => t.chainGroupDataTable, r => r.id);
    }
    public static List<ChainGroupData> GetAllChainGroupDatas(bool isCopy = true)
    {
        return GetAll(LoadChainGroup(), isCopy);
    }
    #endregion

    #region 头像框配置表
    /// <summary>
    /// Head box rows, list access only; if the table cannot be loaded, the result is an empty list.
    /// </summary>
    private static Table<HeadBoxData> headBoxTable;
    private static Table<HeadBoxData> LoadHeadBox()
    {
        return Load(ref headBoxTable, Event_LoadHeadBoxDataTable, "HeadBoxDataTable", t => t.headBoxDataTable, r => r.id);
    }
    public static List<HeadBoxData> GetAllHeadBoxDatas(bool isCopy = true)
    {
        return GetAll(LoadHeadBox(), isCopy);
    }
    #endregion

    #region 头像配置表
    /// <summary>
    /// Head icon rows, list access only; an unbound event or a missing asset gives an empty list.
    /// </summary>
    private static Table<HeadIconData> headIconTable;
    private static Table<HeadIconData> LoadHeadIcon()
    {
        return Load(ref headIconTable, Event_LoadHeadIconDataTable, "HeadIconDataTable", t => t.headIconDataTable, r => r.id);
    }
    public static List<HeadIconData> GetAllHeadIconDatas(bool isCopy = true)
    {
        return GetAll(LoadHeadIcon(), isCopy);
    }
    #endregion

    #region 消息弹出框时间、城墙扣血相关表
    /// <summary>
    /// Rows of the constValueTable list in ConstValueTable, keyed by id; GetSingleConstValue
    /// returns null for an unknown id.
    /// </summary>
    private static Table<ConstValue> constValueTable;
    private static Table<ConstValue> LoadConstValue()
    {
        return Load(ref constValueTable, Event_LoadConstValueTable, "ConstValueTable", t => t.constValueTable, r => r.id);
    }
    public static ConstValue GetSingleConstValue(int id)
    {
        return GetSingle(LoadConstValue(), id);
    }
    #endregion

    #region 建筑购买表
    /// <summary>
    /// Build shop rows, reachable by id and as a list.
    /// </summary>
    private static Table<BuildShopData> buildShopTable;
    private static Table<BuildShopData> LoadBuildShop()
    {
        return Load(ref buildShopTable, Event_LoadBuildShopDataTable, "BuildShopDataTable", t => t.buildShopDataTable, r => r.id);
    }
    public static BuildShopData GetSingleBuildShopData(int id)
    {
        return GetSingle(LoadBuildShop(), id);
    }
    public static List<BuildShopData> GetAllBuildShopDatas(bool isCopy = true)
    {
        return GetAll(LoadBuildShop(), isCopy);
    }
    #endregion

    #region 新手弹框表
    /// <summary>
    /// Tutorial popup rows read from TutorialTableDataTable and returned only as a list, in asset
    /// order.
    /// </summary>
    private static Table<TutorialTableData> tutorialTableTable;
    private static Table<TutorialTableData> LoadTutorialTable()
    {
        return Load(ref tutorialTableTable, Event_LoadTutorialTableDataTable, "TutorialTableDataTable", t => t.tutorialTableDataTable, r => r.id);
    }
    public static List<TutorialTableData> GetAllTutorialTableDatas(bool isCopy = true)
    {
        return GetAll(LoadTutorialTable(), isCopy);
    }
    #endregion

    #region 怪物属性表
    /// <summary>
    /// Monster attribute rows by id; a missing id or a table that is not loaded gives null.
    /// </summary>
    private static Table<MonsterAttributesData> monsterAttributesTable;
    private static Table<MonsterAttributesData> LoadMonsterAttributes()
    {
        return Load(ref monsterAttributesTable, Event_LoadMonsterAttributesDataTable, "MonsterAttributesDataTable", t => t.monsterAttributesDataTable, r => r.id);
    }
    public static MonsterAttributesData GetSingleMonsterAttributesData(int id)
    {
        return GetSingle(LoadMonsterAttributes(), id);
    }
    #endregion

    #region 护盾商店配置表
    /// <summary>
    /// Shield shop rows from ShieldDataTable, reachable by id and as a list.
    /// </summary>
    private static Table<ShieldData> shieldTable;
    private static Table<ShieldData> LoadShield()
    {
        return Load(ref shieldTable, Event_LoadShieldDataTable, "ShieldDataTable", t => t.shieldDataTable, r => r.id);
    }
    public static ShieldData GetSingleShieldData(int id)
    {
        return GetSingle(LoadShield(), id);
    }
    public static List<ShieldData> GetAllShieldDatas(bool isCopy = true)
    {
        return GetAll(LoadShield(), isCopy);
    }
    #endregion

    #region PVP排名奖励配置表
    /// <summary>
    /// PVP rank reward rows from RankRewardDataTable, reachable by id and as a list.
    /// </summary>
    private static Table<RankRewardData> rankRewardTable;
    private static Table<RankRewardData> LoadRankReward()
    {
        return Load(ref rankRewardTable, Event_LoadRankRewardDataTable, "RankRewardDataTable", t => t.rankRewardDataTable, r => r.id);
    }
    public static RankRewardData GetSingleRankRewardData(int id)
    {
        return GetSingle(LoadRankReward(), id);
    }
    public static List<RankRewardData> GetAllRankRewardDatas(bool isCopy = true)
    {
        return GetAll(LoadRankReward(), isCopy);
    }
    #endregion

    #region Tips配置表
    /// <summary>
    /// Tips rows, reachable by id and as a list.
    /// </summary>
    private static Table<TipsData> tipsTable;
    private static Table<TipsData> LoadTips()
    {
        return Load(ref tipsTable, Event_LoadTipsDataTable, "TipsDataTable", t => t.tipsDataTable, r => r.id);
    }
    public static TipsData GetSingleTipsData(int id)
    {
        return GetSingle(LoadTips(), id);
    }
    public static List<TipsData> GetAllTipsDatas(bool isCopy = true)
    {
        return GetAll(LoadTips(), isCopy);
    }
    #endregion

    #region 文字排版表
    /// <summary>
    /// Row index over the textDataTable list of the TextDataTable asset.
    /// </summary>
    private static Table<TextData> textTable;
    private static Table<TextData> LoadText()
    {
        // The load callback ignores its name argument and reads the TextDataTable property, so the
        // asset is fetched once and shared with that property's cache.
        return Load(ref textTable, (n => TextDataTable), "TextDataTable", t => t.textDataTable, r => r.id);
    }
    public static TextData GetSingleTextData(int id)
    {
        return GetSingle(LoadText(), id);
    }
    #endregion

    #region 名字称号表
    /// <summary>
    /// Name title rows from RankDataTable, reachable by id and as a list.
    /// </summary>
    private static Table<RankData> rankTable;
    private static Table<RankData> LoadRank()
    {
        return Load(ref rankTable, Event_LoadRankDataTable, "RankDataTable", t => t.rankDataTable, r => r.id);
    }
    public static RankData GetSingleRankData(int id)
    {
        return GetSingle(LoadRank(), id);
    }
    public static List<RankData> GetAllRankDatas(bool isCopy = true)
    {
        return GetAll(LoadRank(), isCopy);
    }
    #endregion

    #region 每日交易表
    /// <summary>
    /// Daily transaction rows, list access only.
    /// </summary>
    private static Table<DailyTransactionData> dailyTransactionTable;
    private static Table<DailyTransactionData> LoadDailyTransaction()
    {
        return Load(ref dailyTransactionTable, Event_LoadDailyTransactionDataTable, "DailyTransactionDataTable", t => t.dailyTransactionDataTable, r => r.id);
    }
    public static List<DailyTransactionData> GetAllDailyTransactionDatas(bool isCopy = true)
    {
        return GetAll(LoadDailyTransaction(), isCopy);
    }
    #endregion

    #region 每日宝箱表
    /// <summary>
    /// Daily chest rows, reachable by id and as a list.
    /// </summary>
    private static Table<DailyChestsData> dailyChestsTable;
    private static Table<DailyChestsData> LoadDailyChests()
    {
        return Load(ref dailyChestsTable, Event_LoadDailyChestsDataTable, "DailyChestsDataTable", t => t.dailyChestsDataTable, r => r.id);
    }
    public static DailyChestsData GetSingleDailyChestsData(int id)
    {
        return GetSingle(LoadDailyChests(), id);
    }
    public static List<DailyChestsData> GetAllDailyChestsDatas(bool isCopy = true)
    {
        return GetAll(LoadDailyChests(), isCopy);
    }
    #endregion

    #region 点击事件表
    /// <summary>
    /// Tap event rows, reachable by id only.
    /// </summary>
    private static Table<TapEventData> tapEventTable;
    private static Table<TapEventData> LoadTapEvent()
    {
        return Load(ref tapEventTable, Event_LoadTapEventDataTable, "TapEventDataTable", t => t.tapEventDataTable, r => r.id);
    }
    public static TapEventData GetSingleTapEventData(int id)
    {
        return GetSingle(LoadTapEvent(), id);
    }
    #endregion

    #region 死地表
    /// <summary>
    /// Dead land rows, reachable by id only.
    /// </summary>
    private static Table<DeadLandData> deadLandTable;
    private static Table<DeadLandData> LoadDeadLand()
    {
        return Load(ref deadLandTable, Event_LoadDeadLandDataTable, "DeadLandDataTable", t => t.deadLandDataTable, r => r.id);
    }
    public static DeadLandData GetSingleDeadLandData(int id)
    {
        return GetSingle(LoadDeadLand(), id);
    }
    #endregion

    #region 区域解锁表
    private static Table<MapUnlockData> mapUnlockTable;
    /// <summary>
    /// Calls Load inline instead of through a LoadX helper; the cache still lives in
    /// mapUnlockTable, so repeated calls reuse it.
    /// </summary>
    public static MapUnlockData GetSingleMapUnlockData(int id)
    {
        return GetSingle(Load(ref mapUnlockTable, Event_LoadMapUnlockDataTable, "MapUnlockDataTable", t => t.mapUnlockDataTable, r => r.id), id);
    }
    #endregion

    #region 出生事件表
    /// <summary>
    /// Spawn event rows from SpawnEventDataTable, reachable by id only.
    /// </summary>
    private static Table<SpawnEventData> spawnEventTable;
    private static Table<SpawnEventData> LoadSpawnEvent()
    {
        return Load(ref spawnEventTable, Event_LoadSpawnEventDataTable, "SpawnEventDataTable", t => t.spawnEventDataTable, r => r.id);
    }
    public static SpawnEventData GetSingleSpawnEventData(int id)
    {
        return GetSingle(LoadSpawnEvent(), id);
    }
    #endregion

    #region 地表物配置表
    /// <summary>
    /// Map object rows from MapObjectDataTable, reachable by id and as a list.
    /// </summary>
    private static Table<MapObjectData> mapObjectTable;
    private static Table<MapObjectData> LoadMapObject()
    {
        return Load(ref mapObjectTable, Event_LoadMapObjectDataTable, "MapObjectDataTable", t => t.mapObjectDataTable, r => r.id);
    }
    public static MapObjectData GetSingleMapObjectData(int id)
    {
        return GetSingle(LoadMapObject(), id);
    }
    /// <summary>
    /// Returns a copy unless isCopy is false, so callers that sort or filter the result leave the
    /// cache intact.
    /// </summary>
    public static List<MapObjectData> GetAllMapObjectDatas(bool isCopy = true)
    {
        return GetAll(LoadMapObject(), isCopy);
    }
    #endregion

    #region 玩家等级表
    /// <summary>
    /// Player level rows from RoleExpDataTable, reachable by id and as a list.
    /// </summary>
    private static Table<RoleExpData> roleExpTable;
    private static Table<RoleExpData> LoadRoleExp()
    {
        return Load(ref roleExpTable, Event_LoadRoleExpDataTable, "RoleExpDataTable", t => t.roleExpDataTable, r => r.id);
    }
    /// <summary>
    /// The id is looked up directly in the index, so an id with no row gives null rather than a
    /// nearby level.
    /// </summary>
    public static RoleExpData GetSingleRoleExpData(int id)
    {
        return GetSingle(LoadRoleExp(), id);
    }
    public static List<RoleExpData> GetAllRoleExpDatas(bool isCopy = true)
    {
        return GetAll(LoadRoleExp(), isCopy);
    }
    #endregion

    #region 联盟科技表
    /// <summary>
    /// Alliance science rows, list access only.
    /// </summary>
    private static Table<AllianceScienceData> allianceScienceTable;
    private static Table<AllianceScienceData> LoadAllianceScience()
    {
        return Load(ref allianceScienceTable, Event_LoadAllianceScienceDataTable, "AllianceScienceDataTable", t => t.allianceScienceDataTable, r => r.id);
    }
    public static List<AllianceScienceData> GetAllAllianceScienceDatas(bool isCopy = true)
    {
        return GetAll(LoadAllianceScience(), isCopy);
    }
    #endregion

    #region 植被配置表
    /// <summary>
    /// Vegetation rows, reachable by id only.
    /// </summary>
    private static Table<VegetationData> vegetationTable;
    private static Table<VegetationData> LoadVegetation()
    {
        return Load(ref vegetationTable, Event_LoadVegetationDataTable, "VegetationDataTable", t => t.vegetationDataTable, r => r.id);
    }
    public static VegetationData GetSingleVegetationData(int id)
    {
        return GetSingle(LoadVegetation(), id);
    }
    #endregion

    #region 收获事件表
    /// <summary>
    /// Harvest event rows, reachable by id only.
    /// </summary>
    private static Table<HarvestEventData> harvestEventTable;
    private static Table<HarvestEventData> LoadHarvestEvent()
    {
        return Load(ref harvestEventTable, Event_LoadHarvestEventDataTable, "HarvestEventDataTable", t => t.harvestEventDataTable, r => r.id);
    }
    public static HarvestEventData GetSingleHarvestEventData(int id)
    {
        return GetSingle(LoadHarvestEvent(), id);
    }
    #endregion

    #region 限时商店表
    /// <summary>
    /// Timed shop rows, reachable by id and as a list.
    /// </summary>
    private static Table<TimedShopData> timedShopTable;
    private static Table<TimedShopData> LoadTimedShop()
    {
        return Load(ref timedShopTable, Event_LoadTimedShopDataTable, "TimedShopDataTable", t => t.timedShopDataTable, r => r.id);
    }
    public static TimedShopData GetSingleTimedShopData(int id)
    {
        return GetSingle(LoadTimedShop(), id);
    }
    public static List<TimedShopData> GetAllTimedShopDatas(bool isCopy = true)
    {
        return GetAll(LoadTimedShop(), isCopy);
    }
    #endregion

    #region 随机商店表
    /// <summary>
    /// Random shop rows from RandomShopDataTable, reachable by id and as a list.
    /// </summary>
    private static Table<RandomShopData> randomShopTable;
    private static Table<RandomShopData> LoadRandomShop()
    {
        return Load(ref randomShopTable, Event_LoadRandomShopDataTable, "RandomShopDataTable", t => t.randomShopDataTable, r => r.id);
    }
    public static RandomShopData GetSingleRandomShopData(int id)
    {
        return GetSingle(LoadRandomShop(), id);
    }
    /// <summary>
    /// An empty list, not null, comes back when the table could not be loaded.
    /// </summary>
    public static List<RandomShopData> GetAllRandomShopDatas(bool isCopy = true)
    {
        return GetAll(LoadRandomShop(), isCopy);
    }
    #endregion
}
