/*
 * Wires up the loaders for the game's configuration tables. BindAllEvent attaches the generic
 * ResMgr.Load<T>, once for each table type, to the matching Func<string, T> delegate on
 * TableDataMgr, so a table load that TableDataMgr makes through one of those delegates with a
 * string argument is handled by ResMgr. The class also declares its own private static Func fields
 * with the same names and types, but BindAllEvent writes only to TableDataMgr's members and never
 * to these fields. The class keeps no other state. The one order it needs is that BindAllEvent
 * runs before TableDataMgr invokes any of these delegates, so each delegate already has this
 * handler.
 */
using System;

/// <summary>
/// 配置表数据，事件绑定管理类
/// </summary>
public static class TableDataEventMgr
{
    #region 事件加载回调函数
    //加载VIP配置表
    static Func<string, VIPDataTable> Event_LoadVIPDataTable;
    //加载Loot配置表
    static Func<string, LootDataTable> Event_LoadLootDataTable;
    //加载Task配置表
    static Func<string, TaskDataTable> Event_LoadTaskDataTable;
    //加载ProductId配置表
    static Func<string, ProductIdDataTable> Event_LoadProductIdDataTable;
    //加载Purchase配置表
    static Func<string, PurchaseDataTable> Event_LoadPurchaseDataTable;
    //加载永久限时宝箱配置表
    static Func<string, TimedChestDataTable> Event_LoadTimedChestDataTable;
    //加载Level配置表
    static Func<string, LevelDataTable> Event_LoadLevelDataTable;
    //加载生命值配置表
    static Func<string, LifePowerDataTable> Event_LoadLifePowerDataTable;
    //加载变量配置表
    static Func<string, VariableDataTable> Event_LoadVariableDataTable;
    //加载野怪入侵传送门表
    static Func<string, MonsterPortalDataTable> Event_LoadMonsterPortalDataTable;
    //加载并购事件表
    static Func<string, MergeEventDataTable> Event_LoadMergeEventDataTable;
    //加载Shop配置表
    static Func<string, ShopDataTable> Event_LoadShopDataTable;
    //加载Country配置表
    static Func<string, CountryDataTable> Event_LoadCountryDataTable;
    //加载链类型配置表
    static Func<string, ChainTypeDataTable> Event_LoadChainTypeDataTable;
    //加载链组配置表
    static Func<string, ChainGroupDataTable> Event_LoadChainGroupDataTable;
    //加载解锁表
    static Func<string, MapUnlockDataTable> Event_LoadMapUnlockDataTable;
    //加载地形配置表
    static Func<string, TerrainDataTable> Event_LoadTerrainDataTable;
    //加载头像框配置表
    static Func<string, HeadBoxDataTable> Event_LoadHeadBoxDataTable;
    //加载头像配置表
    static Func<string, HeadIconDataTable> Event_LoadHeadIconDataTable;
    //加载弹道配置表
    static Func<string, BulletInfoDataTable> Event_LoadBulletInfoDataTable;
    //加载BannedRespon屏蔽单词表
    static Func<string, BannedResponsTable> Event_LoadBannedResponsTable;
    //加载消息弹出框时间、城墙扣血相关表
    static Func<string, ConstValueTable> Event_LoadConstValueTable;
    //加载建筑属性表
    static Func<string, BuildingAttributesDataTable> Event_LoadBuildingAttributesDataTable;
    //加载建筑购买表
    static Func<string, BuildShopDataTable> Event_LoadBuildShopDataTable;
    	// 加载新手弹框表
    static Func<string, TutorialTableDataTable> Event_LoadTutorialTableDataTable;
    	// 加载怪物属性表
    static Func<string, MonsterAttributesDataTable> Event_LoadMonsterAttributesDataTable;
    	// 加载护盾商店配置表
    static Func<string, ShieldDataTable> Event_LoadShieldDataTable;
    	// 加载PVP排名奖励配置表
    static Func<string, RankRewardDataTable> Event_LoadRankRewardDataTable;
    	// 加载Tips配置表
    static Func<string, TipsDataTable> Event_LoadTipsDataTable;
    	// 加载毁灭日事件表
    static Func<string, DestructEventDataTable> Event_LoadDestructEventDataTable;
    	// 加载敌对国家入侵表
    static Func<string, EnemyDataTable> Event_LoadEnemyDataTable;
    	// 加载文字排版表
    static Func<string, TextDataTable> Event_LoadTextDataTable;
    	// 加载死地表
    static Func<string, DeadLandDataTable> Event_LoadDeadLandDataTable;
    	// 加载名字称号表
    static Func<string, RankDataTable> Event_LoadRankDataTable;
    	// 加载每日交易表
    static Func<string, DailyTransactionDataTable> Event_LoadDailyTransactionDataTable;
    	// 加载每日宝箱表
    static Func<string, DailyChestsDataTable> Event_LoadDailyChestsDataTable;
    	// 加载点击事件表
    static Func<string, TapEventDataTable> Event_LoadTapEventDataTable;
    	// 加载迷雾表
    static Func<string, FogDataTable> Event_LoadFogDataTable;
    	// 加载地表物配置表
    static Func<string, MapObjectDataTable> Event_LoadMapObjectDataTable;
    	// 加载玩家等级表
    static Func<string, RoleExpDataTable> Event_LoadRoleExpDataTable;
    	// 加载联盟科技表
    static Func<string, AllianceScienceDataTable> Event_LoadAllianceScienceDataTable;
    	// 加载植被配置表
    static Func<string, VegetationDataTable> Event_LoadVegetationDataTable;
    	// 加载出生事件表
    static Func<string, SpawnEventDataTable> Event_LoadSpawnEventDataTable;
    	// 加载表情表
    static Func<string, EmojiDataTable> Event_LoadEmojiDataTable;
    	// 加载收获事件表
    static Func<string, HarvestEventDataTable> Event_LoadHarvestEventDataTable;
    	// 加载限时商店表
    static Func<string, TimedShopDataTable> Event_LoadTimedShopDataTable;
    	// 加载随机名字表
    static Func<string, RandomNameDataTable> Event_LoadRandomNameDataTable;
    	// 加载随机商店表
    static Func<string, RandomShopDataTable> Event_LoadRandomShopDataTable;
    #endregion

    /// <summary>
    /// Each line converts the method group ResMgr.Load&lt;T&gt; to Func&lt;string, T&gt;, so
    /// ResMgr.Load must accept a string and return the table type. Adding a table means adding a
    /// matching delegate on TableDataMgr and a line here with the same T. Every binding uses +=, so
    /// calling this method twice attaches each loader twice. Invoking a multicast Func then runs
    /// ResMgr.Load twice and returns only the last result. The order of the lines does not matter,
    /// because each one touches a different delegate.
    /// </summary>
    public static void BindAllEvent()
    {
        //加载VIP配置表
        TableDataMgr.Event_LoadVIPDataTable += ResMgr.Load<VIPDataTable>;
        //加载Loot配置表
        TableDataMgr.Event_LoadLootDataTable += ResMgr.Load<LootDataTable>;
        //加载Task配置表
        TableDataMgr.Event_LoadTaskDataTable += ResMgr.Load<TaskDataTable>;
        //加载ProductId配置表
        TableDataMgr.Event_LoadProductIdDataTable += ResMgr.Load<ProductIdDataTable>;
        //加载Purchase配置表
        TableDataMgr.Event_LoadPurchaseDataTable += ResMgr.Load<PurchaseDataTable>;
        //加载永久限时宝箱配置表
        TableDataMgr.Event_LoadTimedChestDataTable += ResMgr.Load<TimedChestDataTable>;
        //加载Level配置表
        TableDataMgr.Event_LoadLevelDataTable += ResMgr.Load<LevelDataTable>;
        //加载生命值配置表
        TableDataMgr.Event_LoadLifePowerDataTable += ResMgr.Load<LifePowerDataTable>;
        //加载变量配置表
        TableDataMgr.Event_LoadVariableDataTable += ResMgr.Load<VariableDataTable>;
        //加载野怪入侵传送门表
        TableDataMgr.Event_LoadMonsterPortalDataTable += ResMgr.Load<MonsterPortalDataTable>;
        //加载并购事件表
        TableDataMgr.Event_LoadMergeEventDataTable += ResMgr.Load<MergeEventDataTable>;
        //加载Shop配置表
        TableDataMgr.Event_LoadShopDataTable += ResMgr.Load<ShopDataTable>;
        //加载Country配置表
        TableDataMgr.Event_LoadCountryDataTable += ResMgr.Load<CountryDataTable>;
        //加载链类型配置表
        TableDataMgr.Event_LoadChainTypeDataTable += ResMgr.Load<ChainTypeDataTable>;
        //加载链组配置表
        TableDataMgr.Event_LoadChainGroupDataTable += ResMgr.Load<ChainGroupDataTable>;
        //加载解锁表
        TableDataMgr.Event_LoadMapUnlockDataTable += ResMgr.Load<MapUnlockDataTable>;
        //加载地形配置表
        TableDataMgr.Event_LoadTerrainDataTable += ResMgr.Load<TerrainDataTable>;
        //加载头像框配置表
        TableDataMgr.Event_LoadHeadBoxDataTable += ResMgr.Load<HeadBoxDataTable>;
        //加载头像配置表
        TableDataMgr.Event_LoadHeadIconDataTable += ResMgr.Load<HeadIconDataTable>;
        //加载弹道配置表
        TableDataMgr.Event_LoadBulletInfoDataTable += ResMgr.Load<BulletInfoDataTable>;
        //加载BannedRespon屏蔽单词表
        TableDataMgr.Event_LoadBannedResponsTable += ResMgr.Load<BannedResponsTable>;
        //加载消息弹出框时间、城墙扣血相关表
        TableDataMgr.Event_LoadConstValueTable += ResMgr.Load<ConstValueTable>;
        //加载建筑属性表
        TableDataMgr.Event_LoadBuildingAttributesDataTable += ResMgr.Load<BuildingAttributesDataTable>;
        //加载建筑购买表
        TableDataMgr.Event_LoadBuildShopDataTable += ResMgr.Load<BuildShopDataTable>;
        	// 加载新手弹框表
        TableDataMgr.Event_LoadTutorialTableDataTable += ResMgr.Load<TutorialTableDataTable>;
        	// 加载怪物属性表
        TableDataMgr.Event_LoadMonsterAttributesDataTable += ResMgr.Load<MonsterAttributesDataTable>;
        	// 加载护盾商店配置表
        TableDataMgr.Event_LoadShieldDataTable += ResMgr.Load<ShieldDataTable>;
        	// 加载PVP排名奖励配置表
        TableDataMgr.Event_LoadRankRewardDataTable += ResMgr.Load<RankRewardDataTable>;
        	// 加载Tips配置表
        TableDataMgr.Event_LoadTipsDataTable += ResMgr.Load<TipsDataTable>;
        	// 加载毁灭日事件表
        TableDataMgr.Event_LoadDestructEventDataTable += ResMgr.Load<DestructEventDataTable>;
        	// 加载敌对国家入侵表
        TableDataMgr.Event_LoadEnemyDataTable += ResMgr.Load<EnemyDataTable>;
        	// 加载文字排版表
        TableDataMgr.Event_LoadTextDataTable += ResMgr.Load<TextDataTable>;
        	// 加载死地表
        TableDataMgr.Event_LoadDeadLandDataTable += ResMgr.Load<DeadLandDataTable>;
        	// 加载名字称号表
        TableDataMgr.Event_LoadRankDataTable += ResMgr.Load<RankDataTable>;
        	// 加载每日交易表
        TableDataMgr.Event_LoadDailyTransactionDataTable += ResMgr.Load<DailyTransactionDataTable>;
        	// 加载每日宝箱表
        TableDataMgr.Event_LoadDailyChestsDataTable += ResMgr.Load<DailyChestsDataTable>;
        	// 加载点击事件表
        TableDataMgr.Event_LoadTapEventDataTable += ResMgr.Load<TapEventDataTable>;
        	// 加载迷雾表
        TableDataMgr.Event_LoadFogDataTable += ResMgr.Load<FogDataTable>;
        	// 加载地表物配置表
        TableDataMgr.Event_LoadMapObjectDataTable += ResMgr.Load<MapObjectDataTable>;
        	// 加载玩家等级表
        TableDataMgr.Event_LoadRoleExpDataTable += ResMgr.Load<RoleExpDataTable>;
        	// 加载联盟科技表
        TableDataMgr.Event_LoadAllianceScienceDataTable += ResMgr.Load<AllianceScienceDataTable>;
        	// 加载植被配置表
        TableDataMgr.Event_LoadVegetationDataTable += ResMgr.Load<VegetationDataTable>;
        	// 加载出生事件表
        TableDataMgr.Event_LoadSpawnEventDataTable += ResMgr.Load<SpawnEventDataTable>;
        	// 加载表情表
        TableDataMgr.Event_LoadEmojiDataTable += ResMgr.Load<EmojiDataTable>;
        	// 加载收获事件表
        TableDataMgr.Event_LoadHarvestEventDataTable += ResMgr.Load<HarvestEventDataTable>;
        	// 加载限时商店表
        TableDataMgr.Event_LoadTimedShopDataTable += ResMgr.Load<TimedShopDataTable>;
        	// 加载随机名字表
        TableDataMgr.Event_LoadRandomNameDataTable += ResMgr.Load<RandomNameDataTable>;
        	// 加载随机商店表
        TableDataMgr.Event_LoadRandomShopDataTable += ResMgr.Load<RandomShopDataTable>;
    }
}
