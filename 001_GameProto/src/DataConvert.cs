/*
 * Translates in both directions between the game's local shop, map-object, monster and alliance
 * records and the GameProto network messages, and queues the outgoing ones through
 * NetMgr.CacheSend. Client-to-server builders fill a fresh message and send it, several of them
 * only while GlobalVariable.GameState is MainSceneMode; server-to-client converters return new
 * local objects. Map edits are batched in the static removeList, addList and addTrophyBallList:
 * StartAddObjectUpdate seeds a batch, other code may append to it, and
 * ConverUpdateObjectToSendServer sends the batch and clears it. Nested contents such as
 * trophy-ball objects are converted recursively through the GetMapObjectData and
 * ConverServeMapObjectData overloads.
 */
using GameProto;
using System;
using System.Collections.Generic;
using UnityEngine;

public static class DataConvert
{
	/// <summary>
	/// Reset to null whenever a batch is flushed by ConverUpdateObjectToSendServer or discarded by
	/// StartAddObjectUpdate outside the grid-bound path.
	/// </summary>
	public static MapObject currentAddMapObject;

	/// <summary>
	/// When false, ConverUpdateObjectToSendServer still builds and clears the batch but sends
	/// nothing, so those edits are dropped.
	/// </summary>
	public static bool openDataMapObjectUpdate = true;

	/// <summary>
	/// Coordinates of cells to clear on the server in the next update batch; this is shared static
	/// state, so only one batch can be open at a time.
	/// </summary>
	public static List<Coord> removeList = new List<Coord>();

	/// <summary>
	/// Objects to place in the next batch; each is serialized with its StaticPos at flush time, not
	/// at the moment it is added.
	/// </summary>
	public static List<MapObject> addList = new List<MapObject>();

	/// <summary>
	/// Floating trophy-ball objects for the next batch, sent as AddFloating entries without
	/// coordinates.
	/// </summary>
	public static List<MapObject> addTrophyBallList = new List<MapObject>();

	/// <summary>
	/// Maps the local CacheShopData to the wire item: each of the four ItemState values has a
	/// matching Shop_item_state, and any other state leaves State at the message default.
	/// Convert.ToUInt32 throws OverflowException for a negative id, buy count or BuildingID.
	/// </summary>
	public static Shop_item_data CovertCacheShopData(CacheShopData shopData)
	{
		Shop_item_data shop_item_data = new Shop_item_data();
		shop_item_data.Id = Convert.ToUInt32(shopData.id);
		shop_item_data.BuyCount = Convert.ToUInt32(shopData.buyCount);
		ItemState state = shopData.state;
		if (state != ItemState.Lock)
		{
			if (state != ItemState.UnlockButNoDisplay)
			{
				if (state != ItemState.Display)
				{
					if (state == ItemState.SoldOut)
					{
						shop_item_data.State = Shop_item_state.ItemStateSoldOut;
					}
				}
				else
				{
					shop_item_data.State = Shop_item_state.ItemStateDisplay;
				}
			}
			else
			{
				shop_item_data.State = Shop_item_state.ItemStateUnlockButNoDisplay;
			}
		}
		else
		{
			shop_item_data.State = Shop_item_state.ItemStateLocked;
		}
		shop_item_data.ObjectId = Convert.ToUInt32(shopData.BuildingID);
		return shop_item_data;
	}

	/// <summary>
	/// Uses the same state mapping as CovertCacheShopData, plus the limit count and expiry.
	/// dateTime is parsed with DateTime.Parse, so a malformed string throws FormatException, and
	/// the parsed time goes through TimerMgr.GetTime before becoming the 64-bit LimitTime.
	/// </summary>
	public static Shop_item_data CovertLimitShopData(LimitShopData shopData)
	{
		Shop_item_data shop_item_data = new Shop_item_data();
		shop_item_data.Id = Convert.ToUInt32(shopData.id);
		shop_item_data.BuyCount = Convert.ToUInt32(shopData.buyCount);
		ItemState state = shopData.state;
		if (state != ItemState.Lock)
		{
			if (state != ItemState.UnlockButNoDisplay)
			{
				if (state != ItemState.Display)
				{
					if (state == ItemState.SoldOut)
					{
						shop_item_data.State = Shop_item_state.ItemStateSoldOut;
					}
				}
				else
				{
					shop_item_data.State = Shop_item_state.ItemStateDisplay;
				}
			}
			else
			{
				shop_item_data.State = Shop_item_state.ItemStateUnlockButNoDisplay;
			}
		}
		else
		{
			shop_item_data.State = Shop_item_state.ItemStateLocked;
		}
		shop_item_data.LimitCount = Convert.ToUInt32(shopData.totalCount);
		shop_item_data.LimitTime = Convert.ToUInt64(TimerMgr.GetTime(DateTime.Parse(shopData.dateTime)));
		shop_item_data.ObjectId = Convert.ToUInt32(shopData.buildingID);
		return shop_item_data;
	}

	/// <summary>
	/// Sends a shop operation that carries the affected map object. A monster is sent as
	/// Monster_data with no position, while any other object is sent as entity data plus either the
	/// floating flag or its grid coordinate, never both. With a null mapObject only the item data
	/// goes out.
	/// </summary>
	public static void RequesetChangeShopData(Shop_operate operate, Shop_type shopType, CacheShopData shopData, Point itemPoint, MapObject mapObject, bool isFloating)
	{
		Shop_event shop_event = new Shop_event();
		shop_event.Operate = operate;
		shop_event.Type = shopType;
		if (mapObject != null)
		{
			List<Shop_act_data> list = new List<Shop_act_data>();
			Shop_act_data shop_act_data = new Shop_act_data();
			if (mapObject.IsMonster)
			{
				Monster_data serverMonsterData = DataConvert.GetServerMonsterData(mapObject);
				shop_act_data.Monster = serverMonsterData;
			}
			else
			{
				shop_act_data.Entity = DataConvert.GetMapObjectData(mapObject);
				if (isFloating)
				{
					shop_act_data.FloatingFlag = true;
				}
				else
				{
					shop_act_data.Coord = DataConvert.GetCoord(itemPoint);
				}
			}
			list.Add(shop_act_data);
			shop_event.ObjectList.AddRange(list);
		}
		// Unlike the three-argument overload, this one puts the item in Data rather than in an
		// ObjectList entry.
		shop_event.Data = DataConvert.CovertCacheShopData(shopData);
		// Only the level shop carries the chapter index, which is read from ChapterModel at send
		// time.
		if (shopType == Shop_type.LevelShop)
		{
			shop_event.LevelIndex = Convert.ToUInt32(ChapterModel.CurrentChapterIndex);
		}
		NetMgr.CacheSend(NetAPIDef.eCTS_GAMESER_ACT_SHOP, shop_event);
	}

	/// <summary>
	/// Sends a shop operation with no map object; the item data travels as the single ObjectList
	/// entry and Data is left unset.
	/// </summary>
	public static void RequesetChangeShopData(Shop_operate operate, Shop_type shopType, CacheShopData shopData)
	{
		Shop_event shop_event = new Shop_event();
		shop_event.Operate = operate;
		shop_event.Type = shopType;
		Shop_act_data shop_act_data = new Shop_act_data();
		Shop_item_data itemData = DataConvert.CovertCacheShopData(shopData);
		shop_act_data.ItemData = itemData;
		shop_event.ObjectList.Add(shop_act_data);
		if (shopType == Shop_type.LevelShop)
		{
			shop_event.LevelIndex = Convert.ToUInt32(ChapterModel.CurrentChapterIndex);
		}
		NetMgr.CacheSend(NetAPIDef.eCTS_GAMESER_ACT_SHOP, shop_event);
	}

	/// <summary>
	/// Timed-shop counterpart of the map-object RequesetChangeShopData overload; the type is fixed
	/// to TimedShop and no chapter index is sent.
	/// </summary>
	public static void RequesetChangeLimitshopData(Shop_operate operate, LimitShopData shopData, Point itemPoint, MapObject mapObject, bool isFloating)
	{
		Shop_event shop_event = new Shop_event();
		shop_event.Operate = operate;
		shop_event.Type = Shop_type.TimedShop;
		if (mapObject != null)
		{
			List<Shop_act_data> list = new List<Shop_act_data>();
			Shop_act_data shop_act_data = new Shop_act_data();
			if (mapObject.IsMonster)
			{
				Monster_data serverMonsterData = DataConvert.GetServerMonsterData(mapObject);
				shop_act_data.Monster = serverMonsterData;
			}
			else
			{
				shop_act_data.Entity = DataConvert.GetMapObjectData(mapObject);
				if (isFloating)
				{
					shop_act_data.FloatingFlag = true;
				}
				else
				{
					shop_act_data.Coord = DataConvert.GetCoord(itemPoint);
				}
			}
			list.Add(shop_act_data);
			shop_event.ObjectList.AddRange(list);
		}
		shop_event.Data = DataConvert.CovertLimitShopData(shopData);
		NetMgr.CacheSend(NetAPIDef.eCTS_GAMESER_ACT_SHOP, shop_event);
	}

	/// <summary>
	/// Timed-shop item change without a map object; as in the cache-shop version, the item rides in
	/// ObjectList instead of Data.
	/// </summary>
	public static void RequesetChangeLimitshopData(Shop_operate operate, LimitShopData shopData)
	{
		Shop_event shop_event = new Shop_event();
		shop_event.Operate = operate;
		shop_event.Type = Shop_type.TimedShop;
		Shop_act_data shop_act_data = new Shop_act_data();
		Shop_item_data itemData = DataConvert.CovertLimitShopData(shopData);
		shop_act_data.ItemData = itemData;
		shop_event.ObjectList.Add(shop_act_data);
		NetMgr.CacheSend(NetAPIDef.eCTS_GAMESER_ACT_SHOP, shop_event);
	}

	/// <summary>
	/// Announces the whole set of limited-shop items in one ShopCreateLimit event, with one
	/// ObjectList entry per dictionary value. Keys are ignored, and an empty dictionary still sends
	/// an event with no entries.
	/// </summary>
	public static void CreateLmitShopSendData(Dictionary<int, LimitShopData> limitDataDic)
	{
		Shop_event shop_event = new Shop_event();
		shop_event.Operate = Shop_operate.ShopCreateLimit;
		shop_event.Type = Shop_type.TimedShop;
		List<Shop_act_data> list = new List<Shop_act_data>();
		using (Dictionary<int, LimitShopData>.ValueCollection.Enumerator enumerator = limitDataDic.Values.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				LimitShopData shopData = enumerator.Current;
				Shop_act_data shop_act_data = new Shop_act_data();
				Shop_item_data itemData = DataConvert.CovertLimitShopData(shopData);
				shop_act_data.ItemData = itemData;
				list.Add(shop_act_data);
			}
		}
		shop_event.ObjectList.AddRange(list);
		NetMgr.CacheSend(NetAPIDef.eCTS_GAMESER_ACT_SHOP, shop_event);
	}

	/// <summary>
	/// Inverse of CovertCacheShopData for server replies. The caller supplies the tag because the
	/// wire item has none, and an unknown state leaves the CacheShopData default.
	/// </summary>
	public static CacheShopData CovertCacheShopServerData(Shop_item_data data, ShopTag tag)
	{
		CacheShopData cacheShopData = new CacheShopData();
		cacheShopData.id = (int)data.Id;
		cacheShopData.buyCount = (int)data.BuyCount;
		Shop_item_state state = data.State;
		if (state != Shop_item_state.ItemStateLocked)
		{
			if (state != Shop_item_state.ItemStateUnlockButNoDisplay)
			{
				if (state != Shop_item_state.ItemStateDisplay)
				{
					if (state == Shop_item_state.ItemStateSoldOut)
					{
						cacheShopData.state = ItemState.SoldOut;
					}
				}
				else
				{
					cacheShopData.state = ItemState.Display;
				}
			}
			else
			{
				cacheShopData.state = ItemState.UnlockButNoDisplay;
			}
		}
		else
		{
			cacheShopData.state = ItemState.Lock;
		}
		cacheShopData.tag = tag;
		return cacheShopData;
	}

	/// <summary>
	/// Rebuilds a LimitShopData from the wire item and stores the caller's slot index in pos. The
	/// expiry is written back as a string, which is what CovertLimitShopData later reads with
	/// DateTime.Parse.
	/// </summary>
	public static LimitShopData CovertLimitShopServerData(Shop_item_data data, int pos)
	{
		LimitShopData limitShopData = new LimitShopData();
		limitShopData.id = (int)data.Id;
		limitShopData.buildingID = (int)data.ObjectId;
		limitShopData.pos = pos;
		limitShopData.buyCount = (int)data.BuyCount;
		limitShopData.dateTime = TimerMgr.GetDateTime(Convert.ToInt64(data.LimitTime)).ToString();
		Shop_item_state state = data.State;
		if (state != Shop_item_state.ItemStateLocked)
		{
			if (state != Shop_item_state.ItemStateUnlockButNoDisplay)
			{
				if (state != Shop_item_state.ItemStateDisplay)
				{
					if (state == Shop_item_state.ItemStateSoldOut)
					{
						limitShopData.state = ItemState.SoldOut;
					}
				}
				else
				{
					limitShopData.state = ItemState.Display;
				}
			}
			else
			{
				limitShopData.state = ItemState.UnlockButNoDisplay;
			}
		}
		else
		{
			limitShopData.state = ItemState.Lock;
		}
		limitShopData.totalCount = (int)data.LimitCount;
		// A fully bought item is forced to SoldOut whatever state the server sent: BuyCount 3 with
		// LimitCount 3 gives SoldOut, and so does 0 with 0.
		if (limitShopData.buyCount == limitShopData.totalCount)
		{
			limitShopData.state = ItemState.SoldOut;
		}
		return limitShopData;
	}

	/// <summary>
	/// Minimal object data holding only an id, used as a single contained entry such as a monster's
	/// mount.
	/// </summary>
	public static MapObjectGameData ConvetTrophyBallDataById(int id)
	{
		return new MapObjectGameData
		{
			id = id
		};
	}

	/// <summary>
	/// Same as the one-argument overload, but also records the caller's key in shop_id.
	/// </summary>
	public static MapObjectGameData ConvetTrophyBallDataById(int entityID, int key)
	{
		return new MapObjectGameData
		{
			id = entityID,
			shop_id = key
		};
	}

	/// <summary>
	/// Sends the prepared floating-object event as it is.
	/// </summary>
	public static void UpdateTrophyBallData(Update_floating_event floatingEvent)
	{
		NetMgr.CacheSend(NetAPIDef.eCTS_GAMESER_UPDATE_FLOATING, floatingEvent);
	}

	/// <summary>
	/// The three ConverLeagueData overloads copy the same fields from different alliance responses.
	/// Null or empty member and applicant lists are skipped, so those lists in the result stay as
	/// the new LeagueAllData created them.
	/// </summary>
	public static LeagueAllData ConverLeagueData(Join_alliance_response response)
	{
		LeagueAllData leagueAllData = new LeagueAllData();
		leagueAllData.baseData = response.BaseData;
		if (response.UserList != null && response.UserList.Count > 0)
		{
			leagueAllData.userList.AddRange(response.UserList);
		}
		if (response.ApplyList != null && response.ApplyList.Count > 0)
		{
			leagueAllData.applyList.AddRange(response.ApplyList);
		}
		leagueAllData.blackTech = response.BlackTech;
		return leagueAllData;
	}

	public static LeagueAllData ConverLeagueData(Alliance_data_response response)
	{
		LeagueAllData leagueAllData = new LeagueAllData();
		leagueAllData.baseData = response.BaseData;
		if (response.UserList != null && response.UserList.Count > 0)
		{
			leagueAllData.userList.AddRange(response.UserList);
		}
		if (response.ApplyList != null && response.ApplyList.Count > 0)
		{
			leagueAllData.applyList.AddRange(response.ApplyList);
		}
		leagueAllData.blackTech = response.BlackTech;
		return leagueAllData;
	}

	public static LeagueAllData ConverLeagueData(Create_alliance_response response)
	{
		LeagueAllData leagueAllData = new LeagueAllData();
		leagueAllData.baseData = response.BaseData;
		if (response.UserList != null && response.UserList.Count > 0)
		{
			leagueAllData.userList.AddRange(response.UserList);
		}
		if (response.ApplyList != null && response.ApplyList.Count > 0)
		{
			leagueAllData.applyList.AddRange(response.ApplyList);
		}
		leagueAllData.blackTech = response.BlackTech;
		return leagueAllData;
	}

	/// <summary>
	/// Returns null when the object is not a monster; otherwise returns its table id and
	/// per-instance OnlyId.
	/// </summary>
	public static Monster_identity_data GetMonsterIdentityData(MapObject gameObject)
	{
		Monster_identity_data monster_identity_data = null;
		if (gameObject.IsMonster)
		{
			monster_identity_data = new Monster_identity_data();
			monster_identity_data.MonsterId = (uint)gameObject.Id;
			monster_identity_data.OnlyId = (uint)gameObject.MonsterOnlyId;
		}
		return monster_identity_data;
	}

	/// <summary>
	/// Copies id and only_id without checking IsMonster, unlike GetMonsterIdentityData.
	/// </summary>
	public static MonsterIDData GetMonsterIDData(MapObject gameObject)
	{
		return new MonsterIDData
		{
			id = gameObject.Id,
			only_id = gameObject.MonsterOnlyId
		};
	}

	/// <summary>
	/// Server-to-local inverse of GetMonsterIdentityData; the uint ids are cast back to int.
	/// </summary>
	public static MonsterIDData GetMonsterIDData(Monster_identity_data serverData)
	{
		return new MonsterIDData
		{
			id = (int)serverData.MonsterId,
			only_id = (int)serverData.OnlyId
		};
	}

	/// <summary>
	/// Serializes a live map object. DeleteTime is absolute and DeadTime is relative: SurvivalTime
	/// 300 at TimerMgr.GetSeconds() 1000 gives DeleteTime 1300 and DeadTime 300.
	/// </summary>
	public static Map_object_data GetMapObjectData(MapObject gameObject)
	{
		Map_object_data map_object_data = new Map_object_data();
		map_object_data.Id = (uint)gameObject.Id;
		map_object_data.Name = gameObject.name;
		map_object_data.Hp = (uint)gameObject.CurrentHP;
		map_object_data.LeftTapCount = gameObject.ClickOutPutCurrentMount;
		map_object_data.TapMaxMount = gameObject.ClickOutPutMaxMount;
		map_object_data.LeftCollectCount = gameObject.CurrentCollectMount;
		map_object_data.CollectMaxCount = gameObject.CurrentMaxCollectMount;
		map_object_data.LeftSpawnCount = gameObject.DerivativeCurrentMount;
		map_object_data.RemainAmount = (uint)gameObject.Remain_amount;
		map_object_data.Status = gameObject.MapObjectStatus;
		map_object_data.DeleteTime = (ulong)(gameObject.SurvivalTime + TimerMgr.GetSeconds());
		map_object_data.DeadTime = (uint)gameObject.SurvivalTime;
		if (gameObject.FoundationData != null)
		{
			map_object_data.ShopId = Convert.ToUInt32(gameObject.FoundationData.id);
		}
		// Trophy-ball contents are already MapObjectGameData, so each is converted by the
		// MapObjectGameData overload, which recurses into its own object_list.
		if (gameObject.TrophyBallData != null && gameObject.TrophyBallData.object_list.Count > 0)
		{
			using (List<MapObjectGameData>.Enumerator enumerator = gameObject.TrophyBallData.object_list.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					MapObjectGameData current = enumerator.Current;
					map_object_data.IncludeObjects.Add(DataConvert.GetMapObjectData(current));
				}
			}
		}
		// Runs after the FoundationData check, so for an object with both, the merge origin id is
		// the ShopId that is sent.
		if (gameObject.mergeData != null)
		{
			map_object_data.ShopId = Convert.ToUInt32(gameObject.mergeData.originData.id);
		}
		// Resting buildings also send their sleep timestamp and one identity entry per sleeper, in
		// SleeperList order.
		if (gameObject.ObjectType == MapObjectType.RestingBuilding)
		{
			Resting_building_data resting_building_data = new Resting_building_data();
			resting_building_data.Timestamp = gameObject.SleepTimeMillisecond;
			for (int i = 0; i < gameObject.SleeperList.Count; i++)
			{
				resting_building_data.MonsterList.Add(DataConvert.GetMonsterIdentityData(gameObject.SleeperList[i]));
			}
			map_object_data.BuildingData = resting_building_data;
		}
		return map_object_data;
	}

	/// <summary>
	/// Builds an entry holding only the id as found in the map-object table; the rest of the
	/// message stays at defaults.
	/// </summary>
	public static Map_object_data GetMapObjectData(int id)
	{
		Map_object_data map_object_data = new Map_object_data();
		MapObjectData singleMapObjectData = TableDataMgr.GetSingleMapObjectData(id);
		map_object_data.Id = Convert.ToUInt32(singleMapObjectData.id);
		return map_object_data;
	}

	/// <summary>
	/// Converts cached object data back to the wire form, recursing through object_list so nested
	/// trophy-ball contents keep their depth. Convert.ToUInt32 throws for a negative id, HP,
	/// remaining amount or shop id.
	/// </summary>
	public static Map_object_data GetMapObjectData(MapObjectGameData gameData)
	{
		Map_object_data map_object_data = new Map_object_data();
		map_object_data.Id = Convert.ToUInt32(gameData.id);
		map_object_data.Name = gameData.name;
		map_object_data.Hp = Convert.ToUInt32(gameData.current_HP);
		map_object_data.LeftTapCount = gameData.left_tap_count;
		map_object_data.LeftCollectCount = gameData.left_collect_count;
		map_object_data.LeftSpawnCount = gameData.left_spawn_count;
		map_object_data.RemainAmount = Convert.ToUInt32(gameData.remain_amount);
		map_object_data.ShopId = Convert.ToUInt32(gameData.shop_id);
		map_object_data.Status = (MAP_OBJECT_STATUS)gameData.status;
		map_object_data.DeleteTime = (ulong)((long)gameData.delete_time);
		map_object_data.DeadTime = (uint)gameData.dead_time;
		if (gameData.object_list != null && gameData.object_list.Count > 0)
		{
			using (List<MapObjectGameData>.Enumerator enumerator = gameData.object_list.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					MapObjectGameData current = enumerator.Current;
					map_object_data.IncludeObjects.Add(DataConvert.GetMapObjectData(current));
				}
			}
		}
		map_object_data.ShopId = Convert.ToUInt32(gameData.shop_id);
		return map_object_data;
	}

	/// <summary>
	/// Builds a trophy ball for a reward list: TrophyBallMgr picks the ball id from the whole list,
	/// and each reward id becomes a child whose id is taken from its table row.
	/// </summary>
	public static Map_object_data GetMapObjectData(List<int> rewardList)
	{
		Map_object_data map_object_data = new Map_object_data();
		int trophyBallID = TrophyBallMgr.GetTrophyBallID(rewardList);
		map_object_data.Id = (uint)trophyBallID;
		using (List<int>.Enumerator enumerator = rewardList.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				int current = enumerator.Current;
				map_object_data.IncludeObjects.Add(DataConvert.GetMapObjectData(current));
			}
		}
		return map_object_data;
	}

	/// <summary>
	/// Turns a server object at cell (x, y) into cached data; nested IncludeObjects are converted
	/// recursively and given the same x and y as their parent. The uint fields are cast to int, and
	/// the sleep timestamp and sleepers are read only when BuildingData is present.
	/// </summary>
	public static MapObjectGameData ConverServeMapObjectData(Map_object_data data, int x, int y)
	{
		MapObjectGameData mapObjectGameData = new MapObjectGameData();
		mapObjectGameData.x = x;
		mapObjectGameData.y = y;
		mapObjectGameData.id = (int)data.Id;
		mapObjectGameData.current_HP = (int)data.Hp;
		mapObjectGameData.name = data.Name;
		mapObjectGameData.remain_amount = (int)data.RemainAmount;
		mapObjectGameData.left_tap_count = data.LeftTapCount;
		mapObjectGameData.tap_max_mount = data.TapMaxMount;
		mapObjectGameData.left_collect_count = data.LeftCollectCount;
		mapObjectGameData.current_max_collect_mount = data.CollectMaxCount;
		mapObjectGameData.left_spawn_count = data.LeftSpawnCount;
		mapObjectGameData.shop_id = (int)data.ShopId;
		mapObjectGameData.status = (int)data.Status;
		mapObjectGameData.delete_time = (int)data.DeleteTime;
		mapObjectGameData.dead_time = (int)data.DeadTime;
		if (data.BuildingData != null)
		{
			mapObjectGameData.sleep_TimeStamp = data.BuildingData.Timestamp;
			foreach (Monster_identity_data current in data.BuildingData.MonsterList)
			{
				MonsterIDData monsterIDData = DataConvert.GetMonsterIDData(current);
				mapObjectGameData.sleeper_List.Add(monsterIDData);
			}
		}
		if (data.IncludeObjects != null && data.IncludeObjects.Count > 0)
		{
			foreach (Map_object_data current2 in data.IncludeObjects)
			{
				mapObjectGameData.object_list.Add(DataConvert.ConverServeMapObjectData(current2, x, y));
			}
		}
		if (data.Id == 73101u)
		{
			mapObjectGameData.shop_id = (int)data.ShopId;
			mapObjectGameData.delete_time = (int)data.DeleteTime;
			mapObjectGameData.dead_time = (int)data.DeadTime;
		}
		return mapObjectGameData;
	}

	/// <summary>
	/// Rebuilds a monster's cached data; the id comes from monsterId rather than from Identity. A
	/// non-zero MountId adds a one-entry object_list for the carried object.
	/// </summary>
	public static MapObjectGameData ConverServerMapObjectData(Monster_data monster_data, int monsterId)
	{
		MapObjectGameData mapObjectGameData = new MapObjectGameData();
		mapObjectGameData.only_id = (int)monster_data.Identity.OnlyId;
		mapObjectGameData.id = monsterId;
		mapObjectGameData.actionPoints = (int)monster_data.Ap;
		mapObjectGameData.name = monster_data.Name;
		if (monster_data.MountId > 0u)
		{
			mapObjectGameData.object_list.Add(DataConvert.ConvetTrophyBallDataById((int)monster_data.MountId));
		}
		return mapObjectGameData;
	}

	/// <summary>
	/// Snapshots a live map object for the local cache, including the tap, spawn and collect
	/// recharge timers that GetMapObjectData does not send.
	/// </summary>
	public static MapObjectGameData ConverLocaCacheMapObjectData(MapObject gameObject)
	{
		MapObjectGameData mapObjectGameData = new MapObjectGameData();
		mapObjectGameData.id = gameObject.Id;
		mapObjectGameData.x = gameObject.StaticPos.x;
		mapObjectGameData.y = gameObject.StaticPos.y;
		mapObjectGameData.current_HP = gameObject.CurrentHP;
		mapObjectGameData.only_id = gameObject.MonsterOnlyId;
		mapObjectGameData.status = (int)gameObject.MapObjectStatus;
		// A null or empty monster name is stored as an empty string.
		if (string.IsNullOrEmpty(gameObject.MonsterName))
		{
			mapObjectGameData.name = string.Empty;
		}
		else
		{
			mapObjectGameData.name = gameObject.MonsterName;
		}
		mapObjectGameData.actionPoints = gameObject.CurrentAP;
		mapObjectGameData.remain_amount = gameObject.Remain_amount;
		mapObjectGameData.left_tap_count = gameObject.ClickOutPutCurrentMount;
		mapObjectGameData.tap_max_mount = gameObject.ClickOutPutMaxMount;
		mapObjectGameData.tap_recharge_time = (int)gameObject.ClickOutPutCooldownCurrentTime;
		mapObjectGameData.left_spawn_count = gameObject.DerivativeCurrentMount;
		mapObjectGameData.spawn_max_mount = 0;
		mapObjectGameData.spawn_recharge_time = (int)gameObject.DerivativeTimeLeft;
		mapObjectGameData.dead_time = (int)gameObject.SurvivalTime;
		// Follows the same absolute-time rule as GetMapObjectData: SurvivalTime plus the current
		// seconds.
		mapObjectGameData.delete_time = (int)gameObject.SurvivalTime + TimerMgr.GetSeconds();
		mapObjectGameData.left_collect_count = gameObject.CurrentCollectMount;
		mapObjectGameData.current_max_collect_mount = gameObject.CurrentMaxCollectMount;
		mapObjectGameData.collect_recharge_time = (int)gameObject.CollectChargeTime;
		// FoundationData must be non-null for Foundation objects because its id is read directly;
		// the build progress is cast to int.
		if (gameObject.ObjectType == MapObjectType.Foundation)
		{
			mapObjectGameData.shop_id = gameObject.FoundationData.id;
			mapObjectGameData.foundation_progress = (int)gameObject.GetBuildProgress();
		}
		if (gameObject.ObjectType == MapObjectType.RestingBuilding)
		{
			mapObjectGameData.sleep_TimeStamp = gameObject.SleepTimeMillisecond;
			for (int i = 0; i < gameObject.SleeperList.Count; i++)
			{
				mapObjectGameData.sleeper_List.Add(DataConvert.GetMonsterIDData(gameObject.SleeperList[i]));
			}
		}
		mapObjectGameData.level_id = gameObject.Level;
		if (gameObject.TrophyBallData != null && gameObject.TrophyBallData.object_list != null && gameObject.TrophyBallData.object_list.Count > 0)
		{
			// Copies the list so later changes to the cache entry do not alter the live
			// TrophyBallData list; the elements themselves are shared.
			mapObjectGameData.object_list = new List<MapObjectGameData>(gameObject.TrophyBallData.object_list);
		}
		// A monster carrying a collected object reports only that object, replacing any
		// trophy-ball contents; because of the copy above, the Clear does not empty the live
		// object's list.
		if (gameObject.IsMonster && gameObject.CollectArticleMapObject != null)
		{
			mapObjectGameData.object_list.Clear();
			mapObjectGameData.object_list.Add(DataConvert.ConvetTrophyBallDataById(gameObject.CollectArticleMapObject.data.id));
		}
		// As in GetMapObjectData, a merge origin id overrides the foundation shop_id set earlier.
		if (gameObject.mergeData != null)
		{
			mapObjectGameData.shop_id = gameObject.mergeData.originData.id;
		}
		return mapObjectGameData;
	}

	/// <summary>
	/// Convert.ToUInt32 throws OverflowException for a negative x or y, so a point with -1 must not
	/// reach this method.
	/// </summary>
	public static Coord GetCoord(Point itemPoint)
	{
		return new Coord
		{
			X = Convert.ToUInt32(itemPoint.x),
			Y = Convert.ToUInt32(itemPoint.y)
		};
	}

	/// <summary>
	/// Flushes the pending batch. Removals, additions with their coordinates and floating additions
	/// go out as one Update_object_event, but only in the main scene, when something is queued and
	/// updates are enabled. All three lists and currentAddMapObject are cleared in every case, so a
	/// batch built outside the main scene is discarded rather than deferred.
	/// </summary>
	public static void ConverUpdateObjectToSendServer(Object_act_type type)
	{
		if (GlobalVariable.GameState == GameState.MainSceneMode && (DataConvert.removeList.Count != 0 || DataConvert.addList.Count != 0 || DataConvert.addTrophyBallList.Count != 0))
		{
			Update_object_event update_object_event = new Update_object_event();
			update_object_event.Type = type;
			for (int i = 0; i < DataConvert.removeList.Count; i++)
			{
				update_object_event.RemoveCoord.Add(DataConvert.removeList[i]);
			}
			for (int j = 0; j < DataConvert.addList.Count; j++)
			{
				update_object_event.AddObject.Add(DataConvert.GetAddObjData(DataConvert.addList[j]));
			}
			for (int k = 0; k < DataConvert.addTrophyBallList.Count; k++)
			{
				update_object_event.AddFloating.Add(DataConvert.GetMapObjectData(DataConvert.addTrophyBallList[k]));
			}
			if (DataConvert.openDataMapObjectUpdate && GlobalVariable.GameState == GameState.MainSceneMode)
			{
				NetMgr.CacheSend(NetAPIDef.eCTS_GAMESER_UPDATE_OBJECT, update_object_event);
			}
		}
		DataConvert.addTrophyBallList.Clear();
		DataConvert.removeList.Clear();
		DataConvert.addList.Clear();
		DataConvert.currentAddMapObject = null;
	}

	/// <summary>
	/// Opens a new batch for one object and discards anything still queued. For a grid-bound object
	/// in the main scene, its current cell is queued for removal and, when addSelf is true, the
	/// object itself is queued for re-adding, so a later flush replaces that cell's contents.
	/// Objects with detachGrid set, and any call outside the main scene, just empty the batch.
	/// </summary>
	public static void StartAddObjectUpdate(MapObject data, bool addSelf = true)
	{
		if (GlobalVariable.GameState == GameState.MainSceneMode)
		{
			if (!data.BasicData.detachGrid)
			{
				DataConvert.removeList.Clear();
				DataConvert.removeList.Add(DataConvert.GetCoord(data.StaticPos));
				DataConvert.addList.Clear();
				if (addSelf)
				{
					DataConvert.addList.Add(data);
				}
				DataConvert.addTrophyBallList.Clear();
			}
			else
			{
				DataConvert.removeList.Clear();
				DataConvert.addList.Clear();
				DataConvert.addTrophyBallList.Clear();
				DataConvert.currentAddMapObject = null;
			}
		}
		else
		{
			DataConvert.removeList.Clear();
			DataConvert.addList.Clear();
			DataConvert.addTrophyBallList.Clear();
			DataConvert.currentAddMapObject = null;
		}
	}

	/// <summary>
	/// Builds the monster record used inside shop events from Id and MonsterName; Convert.ToUInt32
	/// throws on negative values.
	/// </summary>
	public static Monster_data GetServerMonsterData(MapObject obj)
	{
		Monster_data monster_data = new Monster_data();
		monster_data.Identity = new Monster_identity_data();
		monster_data.Identity.OnlyId = Convert.ToUInt32(obj.MonsterOnlyId);
		monster_data.Identity.MonsterId = Convert.ToUInt32(obj.Id);
		monster_data.Name = obj.MonsterName;
		monster_data.Ap = Convert.ToUInt32(obj.CurrentAP);
		return monster_data;
	}

	/// <summary>
	/// Takes the coordinate from StaticPos at call time with plain uint casts and pairs it with the
	/// full GetMapObjectData serialization.
	/// </summary>
	public static Add_object_info GetAddObjData(MapObject obj)
	{
		return new Add_object_info
		{
			Coord = new Coord
			{
				X = (uint)obj.StaticPos.x,
				Y = (uint)obj.StaticPos.y
			},
			Object = DataConvert.GetMapObjectData(obj)
		};
	}

	/// <summary>
	/// Reports that a monster finished collecting. One AP is always deducted, the collected object
	/// is re-sent as an addition when given, and a staticPos.x of -1 means no cell is cleared.
	/// Sends only in the main scene and returns null in every case.
	/// </summary>
	public static Monster_collect_event MonsterCollectOver(MapObject monsterData, MapObject collectData, Point staticPos, int mountID)
	{
		if (GlobalVariable.GameState == GameState.MainSceneMode)
		{
			Monster_collect_event monster_collect_event = new Monster_collect_event();
			monster_collect_event.Identity = new Monster_identity_data
			{
				OnlyId = (uint)monsterData.MonsterOnlyId,
				MonsterId = (uint)monsterData.BasicData.id
			};
			monster_collect_event.RemoveAp = 1u;
			if (collectData != null)
			{
				monster_collect_event.TargetObject.Add(DataConvert.GetAddObjData(collectData));
			}
			if (staticPos.x != -1)
			{
				monster_collect_event.RemoveCoord.Add(DataConvert.GetCoord(staticPos));
			}
			monster_collect_event.MountId = (uint)mountID;
			NetMgr.CacheSend(NetAPIDef.eCTS_GAMESER_MONSTER_COLLECT, monster_collect_event);
		}
		return null;
	}

	/// <summary>
	/// Reports a monster putting down what it carried: an optional grid object added at its
	/// StaticPos and an optional floating object. Sends only in the main scene; the result is
	/// always null.
	/// </summary>
	public static Monster_lay_down_event MonsterLayDown(MapObject monsterData, MapObject mountData, MapObject floatingData)
	{
		if (GlobalVariable.GameState == GameState.MainSceneMode)
		{
			Monster_lay_down_event monster_lay_down_event = new Monster_lay_down_event();
			monster_lay_down_event.Identity = new Monster_identity_data
			{
				OnlyId = (uint)monsterData.MonsterOnlyId,
				MonsterId = (uint)monsterData.BasicData.id
			};
			if (mountData != null)
			{
				monster_lay_down_event.AddObject.Add(DataConvert.GetAddObjData(mountData));
			}
			if (floatingData != null)
			{
				monster_lay_down_event.AddFloating.Add(DataConvert.GetMapObjectData(floatingData));
			}
			NetMgr.CacheSend(NetAPIDef.eCTS_GAMESER_MONSTER_LAY_DOWN, monster_lay_down_event);
		}
		return null;
	}

	/// <summary>
	/// Registers a new monster with the server. Unlike GetServerMonsterData, the identity uses
	/// BasicData.id and the name comes from the object's name. Returns null whether or not it sent.
	/// </summary>
	public static Update_monster_event AddMonsterToServer(MapObject mapObject)
	{
		if (GlobalVariable.GameState == GameState.MainSceneMode)
		{
			Update_monster_event update_monster_event = new Update_monster_event();
			update_monster_event.Type = Monster_act_type.Add;
			Monster_data monster_data = new Monster_data();
			monster_data.Identity = new Monster_identity_data
			{
				OnlyId = (uint)mapObject.MonsterOnlyId,
				MonsterId = (uint)mapObject.BasicData.id
			};
			monster_data.Name = mapObject.name;
			monster_data.Ap = (uint)mapObject.CurrentAP;
			update_monster_event.AddMonster.Add(monster_data);
			NetMgr.CacheSend(NetAPIDef.eCTS_GAMESER_UPDATE_MONSTER, update_monster_event);
		}
		return null;
	}

	/// <summary>
	/// Removes a monster on the server by identity alone; sends only in the main scene and always
	/// returns null.
	/// </summary>
	public static Update_monster_event DelMonsterToServer(MapObject mapObject)
	{
		if (GlobalVariable.GameState == GameState.MainSceneMode)
		{
			Update_monster_event update_monster_event = new Update_monster_event();
			update_monster_event.Type = Monster_act_type.Delete;
			Remove_monster_data remove_monster_data = new Remove_monster_data();
			remove_monster_data.Identity = new Monster_identity_data
			{
				OnlyId = (uint)mapObject.MonsterOnlyId,
				MonsterId = (uint)mapObject.BasicData.id
			};
			update_monster_event.Remove.Add(remove_monster_data);
			NetMgr.CacheSend(NetAPIDef.eCTS_GAMESER_UPDATE_MONSTER, update_monster_event);
		}
		return null;
	}

	/// <summary>
	/// Works like the reward-list GetMapObjectData overload, but child entries take their ids
	/// straight from entityIdList without a table lookup.
	/// </summary>
	public static Map_object_data GetTrophyBallList(Point point, List<int> entityIdList, bool newAdd = true)
	{
		int trophyBallID = TrophyBallMgr.GetTrophyBallID(entityIdList);
		Map_object_data map_object_data = new Map_object_data();
		map_object_data.Id = Convert.ToUInt32(trophyBallID);
		for (int i = 0; i < entityIdList.Count; i++)
		{
			Map_object_data map_object_data2 = new Map_object_data();
			map_object_data2.Id = (uint)entityIdList[i];
			map_object_data.IncludeObjects.Add(map_object_data2);
		}
		return map_object_data;
	}
}
