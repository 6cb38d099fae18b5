/*
 * Keeps the player's shop state in static dictionaries for building items, common items,
 * challenge-level items, timed slots and paid goods, and applies purchases to it. Table data first
 * becomes default entries, then is overlaid with either the logged-in user's local cache rows or a
 * server snapshot, so one InitAllShopData method must run before ids are looked up. BuyItem places
 * the bought object on the map or in a trophy ball, deducts the price, bumps the matching buy
 * count and sends the change through DataConvert. Count and state changes raise
 * Event_RefreshPrice, and red-dot checks compare locked items with the player's stars and handbook
 * unlocks.
 */
using GameProto;
using System.Collections.Generic;
using System.Data;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public static class ShopUIModel
{
	public const int NORMAL_EGG_NEST = 718;
	public const int SUPER_EGG_NEST = 719;
	/// <summary>
	/// Purchase table type for month cards; such goods are listed only while GameMgr.MonthCardOpen
	/// is set and take the separate branch in BuyPaidGoods.
	/// </summary>
	public const int Type_MonthCard = 2;
	/// <summary>
	/// Timed-shop slots are numbered FIRST_POSITION to LAST_POSITION inclusive, so four are
	/// generated and the last starts locked.
	/// </summary>
	public const int FIRST_POSITION = 1;
	public const int LAST_POSITION = 4;
	/// <summary>
	/// Purchase rows of this type go into PaidGoodsDic but never into PaidGoodsList.
	/// </summary>
	public const int Purchase_UnlockTerrian_Type = 4;
	public static event System.Action<PaidGoodsItemData> Event_BuyPaidGoodsSucceed;
	/// <summary>
	/// Raised after buy counts or item states change so open views can re-read prices.
	/// </summary>
	public static event System.Action Event_RefreshPrice;
	/// <summary>
	/// Carries the slot position of a timed item whose buy count just reached its total.
	/// </summary>
	public static event System.Action<int> Event_PlaySoldoutAnim;

	public static bool IsOpeningEnsureUI
	{
		get
		{
			return isOpeningEnsureUI;
		}
		set
		{
			isOpeningEnsureUI = value;
		}
	}
	/// <summary>
	/// Holds how many common-shop table rows carry the LevelShop, EggShop and ChestShop tags; other
	/// tags are not counted.
	/// </summary>
	public static Dictionary<ShopTag, int> ItemCountDic
	{
		get
		{
			return itemCountDic;
		}
		set
		{
			itemCountDic = value;
		}
	}

	public static Dictionary<int, PaidGoodsItemData> PaidGoodsDic
	{
		get
		{
			return paidGoodsDic;
		}
	}

	/// <summary>
	/// Goods offered for sale, a subset of PaidGoodsDic; entries drop out once a nonzero purchase
	/// limit is reached.
	/// </summary>
	public static List<PaidGoodsItemData> PaidGoodsList
	{
		get
		{
			return paidGoodsList;
		}
	}

	private static Dictionary<ShopTag, int> itemCountDic = new Dictionary<ShopTag, int>();
	/// <summary>
	/// Both shop dictionaries are keyed by table id and start from defaults built from table data,
	/// which cache or server values then overwrite.
	/// </summary>
	public static Dictionary<int, CacheShopData> buildShopDataDic = new Dictionary<int, CacheShopData>();
	public static Dictionary<int, CacheShopData> commonShopDataDic = new Dictionary<int, CacheShopData>();
	/// <summary>
	/// Keyed by level id, with an entry only for challenge levels.
	/// </summary>
	public static Dictionary<int, List<CacheShopData>> levelDataDic = new Dictionary<int, List<CacheShopData>>();

	/// <summary>
	/// Keyed by timed-shop table id and filled by local generation, the local cache or the server
	/// snapshot.
	/// </summary>
	public static Dictionary<int, LimitShopData> limitDataDic = new Dictionary<int, LimitShopData>();
	static bool isOpeningEnsureUI;
	private static Dictionary<int, PaidGoodsItemData> paidGoodsDic = new Dictionary<int, PaidGoodsItemData>();
	private static List<PaidGoodsItemData> paidGoodsList = new List<PaidGoodsItemData>();

	#region initialize
	private static void InitializeBuildShopTableData()
	{
		buildShopDataDic.Clear();
		List<BuildShopData> bshopList = TableDataMgr.GetAllBuildShopDatas(false);
		foreach (BuildShopData bshop in bshopList) {
			CacheShopData cacheData = new CacheShopData();
			cacheData.id = bshop.id;
			cacheData.buyCount = 0;
			// Items needing no stars start visible and the rest locked, until cache or server
			// state replaces them.
			if (bshop.unlockStarCount == 0)
				cacheData.state = ItemState.Display;
			else
				cacheData.state = ItemState.Lock;
			cacheData.tag = ShopTag.BuildShop;
			buildShopDataDic.Add(bshop.id, cacheData);
		}
	}

	private static void InitializeCommonShopTableData()
	{
		commonShopDataDic.Clear();
		// Cleared because the three counts are added with Add at the end, which would throw on a
		// second run.
		ItemCountDic.Clear();
		List<ShopData> shopList = TableDataMgr.GetAllShopDatas(false);
		int levelItemCount = 0;
		int eggItemCount = 0;
		int chestItemCount = 0;
		foreach (ShopData shop in shopList) {
			CacheShopData cacheData = new CacheShopData();
			cacheData.id = shop.id;
			cacheData.buyCount = 0;
			if (shop.unlockNeedItemID == 0 && shop.unlockStar == 0)
				cacheData.state = ItemState.Display;
			else
				cacheData.state = ItemState.Lock;
			// The table type number is cast straight to ShopTag, so it must match the enum values.
			cacheData.tag = (ShopTag)shop.type;
			commonShopDataDic.Add(shop.id, cacheData);
			if (shop.type == (int)(ShopTag.LevelShop))
				levelItemCount++;
			else if (shop.type == (int)(ShopTag.EggShop))
				eggItemCount++;
			else if (shop.type == (int)(ShopTag.ChestShop))
				chestItemCount++;
		}
		ItemCountDic.Add(ShopTag.LevelShop, levelItemCount);
		ItemCountDic.Add(ShopTag.EggShop, eggItemCount);
		ItemCountDic.Add(ShopTag.ChestShop, chestItemCount);
	}

	private static void InitializeLevelShopTableData()
	{
		levelDataDic.Clear();

		var allLevelData = TableDataMgr.GetAllLevelDatas(false);
		foreach (var levelData in allLevelData) {
			// Only challenge levels get a product list; each product starts visible with no
			// purchases.
			if (levelData.challengeLevel) {
				List<CacheShopData> cacheShopList = new List<CacheShopData>();
				for (int i = 0; i < levelData.productList.Length; i++) {
					CacheShopData cacheShopData = new CacheShopData();
					cacheShopData.id = levelData.productList[i];
					cacheShopData.buyCount = 0;
					cacheShopData.state = ItemState.Display;
					cacheShopData.tag = ShopTag.LevelShop;
					cacheShopList.Add(cacheShopData);
				}
				levelDataDic.Add(levelData.id, cacheShopList);
			}
		}
	}

	private static void GenerateNewLimitShopData()
	{
		for (int i = FIRST_POSITION; i <= LAST_POSITION; i++) {
			var limitShopData = ReturnLimitShopData(i);
			// Each slot draws one weighted candidate for its position; the last slot is forced to
			// Lock whatever state the draw set.
			if (i == LAST_POSITION)
				limitShopData.state = ItemState.Lock;
			// Keyed by timed-shop id; a position whose id is already present is skipped.
			if (limitDataDic.ContainsKey(limitShopData.id))
				continue;
			limitDataDic.Add(limitShopData.id, limitShopData);
		}
		// The whole set is handed to DataConvert after generation.
		DataConvert.CreateLmitShopSendData(limitDataDic);
	}

	private static void InitializeLimitShopTableData()
	{
		limitDataDic.Clear();
		// A new day discards the old items and rolls fresh ones; otherwise the cached rows for the
		// logged-in user are restored as they were saved.
		if (IsNewDay()) {
			GenerateNewLimitShopData();
		} else {
			DataTable limitShopTable = LocalCache.LoadTable("limit_shop_data");
			foreach (DataRow dbRow in limitShopTable.Rows) {
				int user_id = System.Convert.ToInt32(dbRow["user_id"]);
				if (user_id == LoginUIModel.UserAccount.userID) {
					LimitShopData cacheData = new LimitShopData();
					int cacheId = System.Convert.ToInt32(dbRow["id"]);
					int cacheBui_id = System.Convert.ToInt32(dbRow["building_id"]);
					int cacheIndex = System.Convert.ToInt32(dbRow["index"]);
					int cacheCount = System.Convert.ToInt32(dbRow["count"]);
					string cacheDate = dbRow["datetime"].ToString();
					int cacheIState = System.Convert.ToInt32(dbRow["state"]);
					int cachetotalCount = System.Convert.ToInt32(dbRow["totalCount"]);
					cacheData.Init(cacheId, cacheBui_id, cacheIndex, cacheCount, cacheDate, (ItemState)cacheIState, cachetotalCount);
					limitDataDic.Add(cacheId, cacheData);
				}
			}
		}
	}

	/// <summary>
	/// Reads only the first limit_shop_data row of the logged-in user; no row or a null datetime
	/// counts as a new day, which makes the caller roll new timed items.
	/// </summary>
	private static bool IsNewDay()
	{
		DataTable limitShopTable = LocalCache.LoadTable("limit_shop_data");
		bool haveThisRow = false;
		DataRow selectRow = null;
		foreach (DataRow dbRow in limitShopTable.Rows) {
			int user_id = System.Convert.ToInt32(dbRow["user_id"]);
			if (user_id == LoginUIModel.UserAccount.userID) {
				haveThisRow = true;
				selectRow = dbRow;
				break;
			}
		}

		if (haveThisRow) {
			if (selectRow["datetime"].GetType() != typeof(System.DBNull)) {
				System.DateTime preDateTime = System.DateTime.Parse(selectRow["datetime"].ToString());
				return TimeUtil.IsNewDay(preDateTime);
			} else
				return true;
		}
		return true;
	}

	private static LimitShopData ReturnLimitShopData(int pos)
	{
		// Candidates are rows for this slot whose star window contains the player's task stars,
		// and whose needed handbook entry is unlocked when needItemIndex is positive.
		int curStarCount = PlayerModel.Data.TaskStar;
		LimitShopData limitData = new LimitShopData();
		List<TimedShopData> tshopDataList = TableDataMgr.GetAllTimedShopDatas(false);
		List<TimedShopData> validShopDataList = new List<TimedShopData>();
		int validWeight = 0; 
		foreach (TimedShopData tshop in tshopDataList) {
			if (tshop.pos == pos) {
				if (tshop.needItemIndex > 0) {
					bool unlocked = HandbookModel.JudgeTheHandBookIsUnlock(tshop.needItemIndex);
					if (unlocked && curStarCount >= tshop.startStars) {
						// An endStars of zero leaves the window open: with startStars 10 and
						// endStars 0 any count from 10 qualifies, with endStars 30 only 10 to 30.
						if (tshop.endStars == 0 || curStarCount <= tshop.endStars) {
							validWeight += tshop.weight;
							validShopDataList.Add(tshop);
						}
					}
				} else {
					if (curStarCount >= tshop.startStars) {
						if (tshop.endStars == 0 || curStarCount <= tshop.endStars) {
							validWeight += tshop.weight;
							validShopDataList.Add(tshop);
						}
					}
				}
			}
		}

		// Each weight is scaled to an 11000-point range against a roll of 0 to 10000. With weights 1
		// and 3, the running sums are 2750 and 11000.
		uint randomIndex = RandomMgr.Random.Next(10000);
		int weight = 0;
		bool success = false;
		// Generated items expire at the end of today; IsNewDay and GetLimitShopTime later parse
		// this string back.
		string date = TimeUtil.GetTodayEndTime().ToString();
		foreach (TimedShopData tshopData in validShopDataList) {
			weight += tshopData.weight * 11000 / validWeight;
			// The first candidate whose running sum reaches the roll wins; its buy limit is drawn
			// from its buyCount pair and its building from its items drop table.
			if (!success && weight >= randomIndex) {
				success = true;
				int buyCount = (int)RandomMgr.Random.Next((uint)tshopData.buyCount [0], (uint)tshopData.buyCount [1]);
				limitData.Init(tshopData.id, tshopData.items.GetRandOutputResult(Random_action.LimitTimeShop).id, tshopData.pos, 0, date, ItemState.Display, buyCount);
				return limitData;
			}
		}
		// Reached when no candidate was chosen, so the returned object never had Init called.
		return limitData;
	}

	#endregion

	static void UpdateShopItemData()
	{
		// Overlays the logged-in user's cached rows on the defaults built by InitializeTableData,
		// so it must run after that.
		DataTable table = LocalCache.LoadTable("building_shop_data");
		foreach (DataRow dbRow in table.Rows) {
			int user_id = System.Convert.ToInt32(dbRow["user_id"]);
			if (user_id == LoginUIModel.UserAccount.userID) {
				int cacheId = System.Convert.ToInt32(dbRow["id"]);
				if (buildShopDataDic.ContainsKey(cacheId)) {
					int cacheState = System.Convert.ToInt32(dbRow["shop_item_state"]);
					// A null buy_count keeps the zero count from initialization, while the state
					// is always taken from the row; ids not in the table are skipped.
					if (dbRow["buy_count"].GetType() != typeof(System.DBNull)) {
						int cacheBCount = System.Convert.ToInt32(dbRow["buy_count"]);
						buildShopDataDic [cacheId].buyCount = cacheBCount;
					}
					buildShopDataDic [cacheId].state = (ItemState)cacheState;
				}
			}
		}
		table = LocalCache.LoadTable("common_shop_data");
		foreach (DataRow dbRow in table.Rows) {
			int user_id = System.Convert.ToInt32(dbRow["user_id"]);
			if (user_id == LoginUIModel.UserAccount.userID) {
				int cacheId = System.Convert.ToInt32(dbRow["id"]);
				if (commonShopDataDic.ContainsKey(cacheId)) {
					int cacheState = System.Convert.ToInt32(dbRow["shop_item_state"]);
					if (dbRow["buy_count"].GetType() != typeof(System.DBNull)) {
						int cacheBCount = System.Convert.ToInt32(dbRow["buy_count"]);
						commonShopDataDic [cacheId].buyCount = cacheBCount;
					}
					commonShopDataDic [cacheId].state = (ItemState)cacheState;
				}
			}
		}
	}

	#region "Over Write - 购买物品要怎样进入要建造列表" //
	private static void UpdateBuildingBuyCount(int id, Point itemPoint, ButItemStorageType type, MapObject mapObject)
	{
		// An id of zero or less skips the count and the send but still raises Event_RefreshPrice.
		if (id > 0) {
			buildShopDataDic [id].buyCount++;
			// Related buildings share the price rise: for id 5 with RelatedBuilding {0, 5, 7},
			// only entry 7 gains an extra count, and each such id must be a key of
			// buildShopDataDic.
			for (int i = 0; i < buildShopDataDic[id].RelatedBuilding.Length; i++) {
				if (buildShopDataDic [id].RelatedBuilding [i] > 0 && buildShopDataDic [id].RelatedBuilding [i] != id) {
					int related_id = buildShopDataDic [id].RelatedBuilding [i];
					buildShopDataDic [related_id].buyCount++;
				}
			}
			// The last argument tells DataConvert whether the item went into a trophy ball.
			DataConvert.RequesetChangeShopData(Shop_operate.ShopBuy, Shop_type.BuildingShop, buildShopDataDic [id], itemPoint, mapObject, type == ButItemStorageType.TrophyBall);
		}
		if (Event_RefreshPrice != null) {
			Event_RefreshPrice.Invoke();
		}
	}

	private static void UpdateCommonBuyCount(int id, Point itemPoint, ButItemStorageType type, MapObject mapObject)
	{
		if (id > 0) {
			// Defaults to ChestShop; a tag outside the three checked keeps that default.
			Shop_type shop_type = Shop_type.ChestShop;
			if (commonShopDataDic [id].tag == ShopTag.ChestShop) {
				shop_type = Shop_type.ChestShop;
			} else if (commonShopDataDic [id].tag == ShopTag.EggShop) {
				shop_type = Shop_type.EggsShop;
			} else if (commonShopDataDic [id].tag == ShopTag.LevelShop) {
				shop_type = Shop_type.LevelShop;
			}

			commonShopDataDic [id].buyCount++;
			DataConvert.RequesetChangeShopData(Shop_operate.ShopBuy, shop_type, commonShopDataDic [id], itemPoint, mapObject, type == ButItemStorageType.TrophyBall);
		}
		if (Event_RefreshPrice != null) {
			Event_RefreshPrice.Invoke();
		}
	}

	private static void UpdateLimitBuyCount(int id, Point itemPoint, ButItemStorageType type, MapObject mapObject)
	{
		// With totalCount 3, the third buy raises the count to 3, marks the item SoldOut and plays
		// the sold-out animation for its slot.
		if (id > 0 && limitDataDic [id].buyCount <= limitDataDic [id].totalCount) {
			limitDataDic [id].buyCount++;
			if (limitDataDic [id].buyCount == limitDataDic [id].totalCount) {
				limitDataDic [id].state = ItemState.SoldOut;
				if (Event_PlaySoldoutAnim != null) {
					Event_PlaySoldoutAnim.Invoke(limitDataDic [id].pos);
				}
			}
			// Unlike the other shops, this flag is true for both Floating and TrophyBall storage.
			DataConvert.RequesetChangeLimitshopData(Shop_operate.ShopBuy, limitDataDic [id], itemPoint, mapObject, !(type == ButItemStorageType.InGrid));
		}
		if (Event_RefreshPrice != null) {
			Event_RefreshPrice.Invoke();
		}
	}
	#endregion

	#region public //

	/// <summary>
	/// Table defaults come first, the timed items next, and only then are cached counts and states
	/// applied; paid goods restore their counts last.
	/// </summary>
	public static void InitAllShopDataFromCache()
	{
		InitializeTableData();
		InitializeLimitShopTableData();
		UpdateShopItemData();
		UpdatePaidGoodsCancheData();
	}

	public static void InitAllShopDataFromServer(Shop_data shopData)
	{
		if (shopData == null)
			return;
		InitializeTableData();
		// Stays true when the snapshot has no TimedShop list, so timed items are then generated
		// locally.
		bool isNewDay = true;
		foreach (var shop in shopData.ListData) {
			switch (shop.Type) {
			case Shop_type.BuildingShop:
				foreach (var bshop in shop.ShopItem) {
					// Building entries are replaced only for ids present in the table, while chest
					// and egg entries below are stored for any id.
					if (buildShopDataDic.ContainsKey((int)bshop.Id)) {
						buildShopDataDic [(int)bshop.Id] = DataConvert.CovertCacheShopServerData(bshop, ShopTag.BuildShop);
					}
				}
				break;
			case Shop_type.ChestShop:
				foreach (var bshop in shop.ShopItem) {
					commonShopDataDic [(int)bshop.Id] = DataConvert.CovertCacheShopServerData(bshop, ShopTag.ChestShop);
				}
				break;
			case Shop_type.EggsShop:
				foreach (var bshop in shop.ShopItem) {
					commonShopDataDic [(int)bshop.Id] = DataConvert.CovertCacheShopServerData(bshop, ShopTag.EggShop);
				}
				break;
			case Shop_type.TimedShop:
				limitDataDic.Clear();
				// Slots follow server order, starting at 1.
				int pos = 1;
				foreach (var limitShop in shop.ShopItem) {
					limitDataDic.Add((int)limitShop.Id, DataConvert.CovertLimitShopServerData(limitShop, pos));
					pos++;
					// Each entry overwrites isNewDay, so the last timed item's date decides
					// whether the set is regenerated below.
					isNewDay = TimeUtil.IsNewDay(System.DateTime.Parse(limitDataDic [(int)limitShop.Id].dateTime));
				}
				break;

			case Shop_type.DiamondShop:
				foreach (var paidGoods in shop.ShopItem) {
					var id = (int)paidGoods.Id;
					if (paidGoodsDic.ContainsKey(id)) {
						paidGoodsDic [id].CurrentPurchases = (int)paidGoods.BuyCount;
						// A limitBuyCount of 0 never removes anything; otherwise goods bought up
						// to their limit leave the sale list.
						if (paidGoodsDic [id].TableData.limitBuyCount != 0 && paidGoodsDic [id].CurrentPurchases >= paidGoodsDic [id].TableData.limitBuyCount) {
							paidGoodsList.Remove(paidGoodsDic [id]);
						}
					}
				}
				break;
			}
		}
		if (isNewDay) {
			limitDataDic.Clear();
			GenerateNewLimitShopData();
		}
	}

	public static void ChangeCommonShopItemState(int id, ItemState state)
	{
		commonShopDataDic [id].state = state;
		Shop_type shopType = Shop_type.ChestShop;
		// In level mode every common item is reported as a level-shop item; in the main scene the
		// tag decides, and other states keep ChestShop.
		if (GlobalVariable.GameState == GameState.LevelModel) {
			shopType = Shop_type.LevelShop;
		} else if (GlobalVariable.GameState == GameState.MainSceneMode) {
			if (commonShopDataDic [id].tag == ShopTag.ChestShop) {
				shopType = Shop_type.ChestShop;
			} else if (commonShopDataDic [id].tag == ShopTag.EggShop) {
				shopType = Shop_type.EggsShop;
			}
		}
		// Only Display maps to ShopDisplay; every other state is sent as ShopUnlock.
		Shop_operate mode = Shop_operate.ShopUnlock;
		if (state == ItemState.UnlockButNoDisplay) {
			mode = Shop_operate.ShopUnlock;
		} else if (state == ItemState.Display) {
			mode = Shop_operate.ShopDisplay;
		}
		DataConvert.RequesetChangeShopData(mode, shopType, commonShopDataDic [id]);
		if (Event_RefreshPrice != null) {
			Event_RefreshPrice.Invoke();
		}
	}

	public static void ChangeBuildingItemState(int id, ItemState state)
	{
		buildShopDataDic [id].state = state;
		Shop_operate mode = Shop_operate.ShopUnlock;
		if (state == ItemState.UnlockButNoDisplay) {
			mode = Shop_operate.ShopUnlock;
		} else if (state == ItemState.Display) {
			mode = Shop_operate.ShopDisplay;
		}
		DataConvert.RequesetChangeShopData(mode, Shop_type.BuildingShop, buildShopDataDic [id]);
		if (Event_RefreshPrice != null) {
			Event_RefreshPrice.Invoke();
		}
	}


	public static void ChangeLimitItemState(int id, ItemState state)
	{
		limitDataDic [id].state = state;
		Shop_operate mode = Shop_operate.ShopUnlock;
		if (state == ItemState.UnlockButNoDisplay) {
			mode = Shop_operate.ShopUnlock;
		} else if (state == ItemState.Display) {
			mode = Shop_operate.ShopDisplay;
		}
		DataConvert.RequesetChangeLimitshopData(mode, limitDataDic [id]);
		if (Event_RefreshPrice != null) {
			Event_RefreshPrice.Invoke();
		}
		// Timed-item state changes also call LocalCache.SaveLimitShop.
		LocalCache.SaveLimitShop();
	}

	/// <summary>
	/// key is the shop id whose buy count changes, buildingID the map object placed, and price is
	/// subtracted from the player value named by type.
	/// </summary>
	public static void BuyItem(int key, int buildingID, PlayerDataType type, int price, ShopTag tag)
	{
		// Analytics only: build-shop events report the shop key, while egg, chest and timed events
		// report the building id.
		if (tag == ShopTag.LevelShop) {
			TDGAModel.UserDefineEvent(SelfEvent.LEVEL_SHOP_BUY_COUNT);
		} else if (tag == ShopTag.BuildShop) {
			TDGAModel.UserDefineEvent(SelfEvent.BUILDING_SHOP_BUY_COUNT);
			TDGAModel.UserDefineEvent(SelfEvent.BUILDING_SHOP_BUY_ITEM, key.ToString());
		} else if (tag == ShopTag.EggShop) {
			TDGAModel.UserDefineEvent(SelfEvent.EGG_SHOP_BUY_COUNT);
			TDGAModel.UserDefineEvent(SelfEvent.EGG_SHOP_BUY_ITEM, buildingID.ToString());
		} else if (tag == ShopTag.ChestShop) {
			TDGAModel.UserDefineEvent(SelfEvent.CHEST_SHOP_BUY_COUNT);
			TDGAModel.UserDefineEvent(SelfEvent.CHEST_SHOP_BUY_ITEM, buildingID.ToString());
		} else if (tag == ShopTag.LimitShop) {
			TDGAModel.UserDefineEvent(SelfEvent.LIMIT_SHOP_BUY_COUNT);
			if (price == 0)
				TDGAModel.UserDefineEvent(SelfEvent.LIMIT_SHOP_GET_FREE_ITEM, buildingID.ToString());
			else
				TDGAModel.UserDefineEvent(SelfEvent.LIMIT_SHOP_BUY_ITEM, buildingID.ToString());
		}

		ButItemStorageType storeType;
		Point mapPoint = new Point();
		MapObject mapObject = null;

		var mapData = TableDataMgr.GetSingleMapObjectData(buildingID);
		// Detached objects float at the camera position with z set to 0 and never look for grids.
		if (mapData.detachGrid) {
			Vector3 pos = CameraGestureMgr.Instance.gameCamera.transform.position;
			pos.z = 0;
			mapObject = MapMgr.GetEntityMapObject(mapData.id, -1);
			mapObject.transform.position = pos;
			storeType = ButItemStorageType.Floating;
		} else {
			List<MapGrid> LandGridlist = new List<MapGrid>();
			Vector3 pos = CameraGestureMgr.Instance.gameCamera.transform.position;
			Point point = MapMgr.Instance.GetPointByWorldPos(pos);
			// Searches grids around the camera's point; on success the object sits on the first
			// grid, whose point is sent with the purchase.
			if (MapMgr.Instance.GetPlacableGrids(point, mapData, null, ref LandGridlist, false)) {
				mapObject = MapMgr.Instance.AddMapObjectEntity(LandGridlist [0].point, mapData.id);
				if (tag == ShopTag.BuildShop) {
					mapObject.InitialzieFoundationData(key, 0f);
				}
				pos = MapMgr.Instance.GetWorldPosByPoint(mapObject.InstantPos);
				storeType = ButItemStorageType.InGrid;
				mapPoint = LandGridlist [0].point;
			} else {
				// No free grid: the item goes into a trophy ball at the camera position instead,
				// with level mode using its own trophy call.
				pos = CameraGestureMgr.Instance.gameCamera.transform.position;
				if (GlobalVariable.GameState == GameState.LevelModel) {
					mapObject = MapMgr.Instance.AddTrophyBall(pos, mapData.id, true);
					storeType = ButItemStorageType.TrophyBall;
				} else {
					if (tag == ShopTag.BuildShop && buildingID == 73201) {
						mapObject = MapMgr.Instance.AddShopFoudationToTrophy(pos, mapData.id, key);
					} else {
						mapObject = MapMgr.Instance.AddTrophyBallToLocal(pos, new List<int>(){ mapData.id });
					}
					storeType = ButItemStorageType.TrophyBall;
				}
			}
		}
        
		// Currency is taken only after placement; each branch above assigns mapObject, which the
		// lines after the count update rely on.
		PlayerModel.ChangePlayerData(type, -price);
		if (tag == ShopTag.BuildShop) {
			UpdateBuildingBuyCount(key, mapPoint, storeType, mapObject);
		} else if (tag == ShopTag.LimitShop) {
			UpdateLimitBuyCount(key, mapPoint, storeType, mapObject);
		} else {
			UpdateCommonBuyCount(key, mapPoint, storeType, mapObject);
		}
		mapObject.mapObjectSourcesType = MapObejctSourcesType.ShopBuy;
		mapObject.InitEffect();
	}

	public static int ReturnLevelSoldItemCount()
	{
		// Looked up by the current chapter index; returns 0 when levelDataDic has no such key.
		int chapterIndex = ChapterModel.CurrentChapterIndex;
		if (levelDataDic.ContainsKey(chapterIndex)) {
			return levelDataDic [chapterIndex].Count;
		}
		return 0;
	}

	// 如果有3件以上免费道具则置红点提示
	public static bool CheckFreeItemUnlock()
	{
		int k = 0;
		foreach (LimitShopData limitData in limitDataDic.Values) {
			// The loop stops as soon as the third entry with CurrentCount 0 is found.
			if (limitData.CurrentCount == 0) {
				k++;
			}
			if (k >= 3) {
				return true;
			}
		}
		return false;
	}

	public static int GetSoldOutCount()
	{
		int count = 0;
		// Counts entries with CurrentCount 0 over all timed items, with no early stop.
		foreach (LimitShopData limitData in limitDataDic.Values) {
			if (limitData.CurrentCount == 0) {
				count++;
			}
		}
		return count;
	}

	public static string GetLimitShopTime()
	{
		// Only the first timed entry is read, since both branches return.
		foreach (LimitShopData limitData in limitDataDic.Values) {
			System.TimeSpan span = TimeUtil.GetTodayRemainingTime(System.DateTime.Parse(limitData.dateTime));
			if (span.TotalSeconds > 0) {
				return span.ToString();
			}
			// Once today's end has passed, the timed items are reloaded, and regenerated if
			// IsNewDay agrees, before the zero string is returned.
			InitializeLimitShopTableData();
			return "00:00:00";
		}
		return "00:00:00";
	}

	public static void ResizeItemImage(Image itemImage, Sprite image)
	{
		itemImage.sprite = image;
		// A 200 by 80 sprite is forced to 120 by 120; an 80 by 60 one keeps its native size.
		if (image.rect.width > 120 || image.rect.height > 120) {
			itemImage.rectTransform.sizeDelta = Vector2.one * 120;
		} else {
			itemImage.SetNativeSize();
		}
	}

	public static bool IsMonster(int id, TextMeshProUGUI dragonPower, TextMeshProUGUI combatPower)
	{
		MonsterAttributesData monsterData = TableDataMgr.GetSingleMonsterAttributesData(id);
		// The labels are left untouched when no monster row exists for the id.
		if (monsterData == null)
			return false;
		dragonPower.text = L10NMgr.GetText(23500006) + " " + monsterData.dragonPower;
		combatPower.text = L10NMgr.GetText(23500005) + " " + monsterData.fightingValue;
		return true;
	}

	#region Red dot detect
	public static bool HaveUnlockAndNoDisplayItem()
	{
		// Short-circuits, so later shops are not scanned once one finds an item.
		if (EggShopHaveUnlockAndNoDisplayItem() || ChestShopHaveUnlockAndNoDisplayItem() || BuildShopHaveUnlockAndNoDisplayItem())
			return true;
		return false;
	}

	public static bool EggShopHaveUnlockAndNoDisplayItem()
	{
		if (commonShopDataDic != null && commonShopDataDic.Count > 0) {
			foreach (CacheShopData cashData in commonShopDataDic.Values) {
				if (cashData.tag == ShopTag.EggShop) {
					// Locked or unlocked-but-hidden egg items count once their unlock needs are
					// met, the same test the chest shop uses below.
					if (cashData.state == ItemState.UnlockButNoDisplay || cashData.state == ItemState.Lock) {
						ShopData singleshop = TableDataMgr.GetSingleShopData(cashData.id);
						if (singleshop.unlockNeedItemID > 0) {//如果有道具解锁，则需要道具解锁，并且明星满足才为可解锁状态
							if (HandbookModel.JudgeTheHandBookIsUnlock(singleshop.unlockNeedItemID) && PlayerModel.Data.TaskStar >= singleshop.unlockStar)
								return true;
						} else {//如果无道具解锁，则只需要明星满足则为可解锁状态，类型一与二同理
							if (PlayerModel.Data.TaskStar >= singleshop.unlockStar)
								return true;
						}
					}
				}
			}
		}
		return false;
	}

	public static bool ChestShopHaveUnlockAndNoDisplayItem()
	{
		if (commonShopDataDic != null && commonShopDataDic.Count > 0) {
			foreach (CacheShopData cashData in commonShopDataDic.Values) {
				if (cashData.tag == ShopTag.ChestShop) {
					ShopData singleshop = TableDataMgr.GetSingleShopData(cashData.id);
					if (cashData.state == ItemState.UnlockButNoDisplay || cashData.state == ItemState.Lock) {
						if (singleshop.unlockNeedItemID > 0) {
							if (HandbookModel.JudgeTheHandBookIsUnlock(singleshop.unlockNeedItemID) && PlayerModel.Data.TaskStar >= singleshop.unlockStar)
								return true;
						} else {
							if (PlayerModel.Data.TaskStar >= singleshop.unlockStar)
								return true;
						}
					}
				}
			}
		}
		return false;
	}

	public static bool BuildShopHaveUnlockAndNoDisplayItem()
	{
		if (buildShopDataDic != null && buildShopDataDic.Count > 0) {
			foreach (CacheShopData cashData in buildShopDataDic.Values) {
				// Build items need only the star count.
				if (cashData.state == ItemState.UnlockButNoDisplay || cashData.state == ItemState.Lock) {
					if (PlayerModel.Data.TaskStar >= TableDataMgr.GetSingleBuildShopData(cashData.id).unlockStarCount)
						return true;
				}
			}
		}
		return false;
	}
	#endregion


	#endregion
    
	#region private //

	/// <summary>
	/// Builds all defaults from table data; both InitAllShopData entry points call it before
	/// applying saved state.
	/// </summary>
	private static void InitializeTableData()
	{
		InitializeBuildShopTableData();
		InitializeCommonShopTableData();
		InitializeLevelShopTableData();
		InitializePaidGoodsTableData();
	}

	/// <summary>
	/// Every purchase row enters paidGoodsDic, and Add throws if a table id repeats; only the sale
	/// list is filtered by type.
	/// </summary>
	public static void InitializePaidGoodsTableData()
	{
		paidGoodsList.Clear();
		paidGoodsDic.Clear();
		List<PurchaseData> purList = TableDataMgr.GetAllPurchaseDatas(false);
		for (int i = 0; i < purList.Count; i++) {
			PaidGoodsItemData paidGoosData = new PaidGoodsItemData(purList [i]);
			paidGoodsDic.Add(paidGoosData.TableData.id, paidGoosData);
			if (purList [i].type == Purchase_UnlockTerrian_Type)
				continue;
			if (purList [i].type == Type_MonthCard) {
				if (GameMgr.MonthCardOpen) {
					paidGoodsList.Add(paidGoosData);
				}
			} else {
				paidGoodsList.Add(paidGoosData);
			}
		}
	}

	static void UpdatePaidGoodsCancheData()
	{
		DataTable table = LocalCache.LoadTable("paid_shop_data");  
		foreach (DataRow dbRow in table.Rows) {
			int cacheId = System.Convert.ToInt32(dbRow["id"]);
			int cacheNum = System.Convert.ToInt32(dbRow["buy_count"]);
			if (paidGoodsDic.ContainsKey(cacheId)) {
				var paid = paidGoodsDic [cacheId];
				paid.CurrentPurchases = cacheNum;
				// With limitBuyCount 3, a cached count of 3 removes the goods from the sale list.
				if (paid.TableData.limitBuyCount != 0 && paid.CurrentPurchases >= paid.TableData.limitBuyCount) {
					paidGoodsList.Remove(paid);
				}
			}
		}
	}

	public static void BuyPaidGoods(int id)
	{
		// Unknown ids are ignored.
		if (paidGoodsDic.ContainsKey(id)) {
			var paidGoods = paidGoodsDic [id];
			PlayerModel.ChangePlayerData(PlayerDataType.VIPScore, paidGoods.TableData.vipExp);
			// The month-card branch grants no diamonds and neither counts the purchase nor raises
			// Event_BuyPaidGoodsSucceed.
			if (paidGoods.TableData.type == Type_MonthCard) {
				PlayerModel.ChangeMonthCardData(paidGoodsDic [id].TableData);
				AnnouncementsAndMailUIModel.RequestMailLisForServer();
				AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(23800021));
			} else {
				PlayerModel.ChangePlayerData(PlayerDataType.CurrentGem, paidGoods.TableData.diamondCount);
				List<int> reward = new List<int>();
				// reward holds id and count pairs: {501, 2, 602, 1} expands to [501, 501, 602].
				for (int i = 0; i < paidGoods.TableData.reward.Length; i += 2) {
					for (int j = 0; j < paidGoods.TableData.reward[i + 1]; j++) {
						reward.Add(paidGoods.TableData.reward [i]);
					}
				}
				if (reward.Count > 0) {
					// Rewards arrive as one trophy ball at the camera in the main scene, or are
					// added to the chapter in LevelModel and ChooseLevelMode.
					if (GlobalVariable.GameState == GameState.MainSceneMode) {
						MapObject obj = MapMgr.Instance.AddTrophyBallToLocal(CameraGestureMgr.Instance.gameCamera.transform.position, reward);
						obj.mapObjectSourcesType = MapObejctSourcesType.ShopBuy;
						obj.InitEffect();
					} else if (GlobalVariable.GameState == GameState.LevelModel || GlobalVariable.GameState == GameState.ChooseLevelMode) {
						TrophyBallMgr.AddTrophyInChapter(reward);
					}
				}
				paidGoods.CurrentPurchases++;
				// The count rises before the limit check, so buying the last allowed unit removes
				// the goods from the sale list.
				if (paidGoods.TableData.limitBuyCount != 0 && paidGoodsDic [id].CurrentPurchases >= paidGoods.TableData.limitBuyCount) {
					paidGoodsList.Remove(paidGoods);
				}
				if (Event_BuyPaidGoodsSucceed != null) {
					Event_BuyPaidGoodsSucceed.Invoke(paidGoods);
				}
			}
		}
	}

	#endregion
}
