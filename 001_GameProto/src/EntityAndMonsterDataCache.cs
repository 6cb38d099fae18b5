/*
 * Plain data holders for map objects, grouped by chapter in two forms: a dictionary keyed by
 * MapObjectGameDataKey, whose value equality keeps one record per x, y, id and only-id
 * combination, and a plain list. MapObjectGameData can nest records of its own type through
 * object_list and refers to resident monsters by id pairs.
 */
using System;
using System.Collections.Generic;

public class EntityAndMonsterDataTempCache
{
    public int chapterIndex;
    /// <summary>
    /// Keys with equal field values count as the same entry, because the key class overrides Equals
    /// and GetHashCode.
    /// </summary>
    public Dictionary<MapObjectGameDataKey, MapObjectGameData> dict = new Dictionary<MapObjectGameDataKey, MapObjectGameData>();
}

public class EntityAndMonsterDataCache
{
    public int chapterIndex;
    public List<MapObjectGameData> entityList = new List<MapObjectGameData>();
}


/// <summary>
/// 为了防止重复需要记录key
/// </summary>
public class MapObjectGameDataKey
{
    public int x;
    public int y;
    public int id;
    public int onlyId;

    public MapObjectGameDataKey(int x, int y, int id, int onlyId)
    {
        this.x = x;
        this.y = y;
        this.id = id;
        this.onlyId = onlyId;
    }
    public override int GetHashCode()
    {
        // Multiplication binds tighter than XOR, so this is x ^ (y*3) ^ (id*7) ^ (onlyId*13); for
        // example, x=1, y=2 and the rest 0 gives 1 ^ 6 = 7. Keys that Equals treats as the same
        // always produce the same hash.
        return this.x ^ this.y * 3 ^ this.id * 7 ^ this.onlyId * 13;
    }
    public override bool Equals(object obj)
    {
        if (obj == this)
        {
            return true;
        }
        // A null argument or any other type fails the is test and returns false.
        if (!(obj is MapObjectGameDataKey))
        {
            return false;
        }
        MapObjectGameDataKey mapObjectGameDataKey = (MapObjectGameDataKey)obj;
        // All four fields must match for two keys to be equal.
        return mapObjectGameDataKey.x == this.x && mapObjectGameDataKey.y == this.y && mapObjectGameDataKey.id == this.id && mapObjectGameDataKey.onlyId == this.onlyId;
    }
}

/// <summary>
/// 地图空间所需的数据
/// </summary>
public class MapObjectGameData
{
    public int id;
    public int x;       
    public int y;
    public int current_HP;
    public string name = string.Empty;           //MapObject_base 的名称
    public int status = 0;          //狮鹫基地需要
    public List<MonsterIDData> sleeper_List = new List<MonsterIDData>();         //入住怪物名单
    public int only_id = 0;
    /// <summary>
    /// Child records of the same type, so one record can hold a tree of nested records.
    /// </summary>
    public List<MapObjectGameData> object_list = new List<MapObjectGameData>();

    public int actionPoints;       //狮鹫是否有行动力
    public int remain_amount = 0;   // 剩余野怪数量、玩家没用，怪物用
    public int left_tap_count = 0; // 剩余轻触领取奖励次数
    public int tap_max_mount = 0; // 最大可领取轻触奖励次数
    public int tap_recharge_time = 0; // 下次轻触奖励刷新时间戳
    public int left_spawn_count = 0; // 剩余召唤次数
    public int spawn_max_mount = 0; // 最大召唤次数
    public int spawn_recharge_time = 0; // 下次召唤刷新时间戳
    public int dead_time = 0; // 死亡时间戳
    public int delete_time = 0; // 墓碑消失时间戳（enemy_dead_delete_time）
    public int left_collect_count = 0; // 剩余采集次数
    public int current_max_collect_mount = 0; // 当前采集次数上限
    public int collect_recharge_time = 0; // 下次采集恢复时间戳
    public int shop_id = 0;
    public int foundation_progress = 0;
    public long sleep_TimeStamp = 0;
    public int level_id = 0; // 关卡怪/保卫区怪的关卡 ID
}

public class MonsterIDData
{
    public int id;
    public int only_id;
}



public class LoadPoolData
{
    public string name;
    public System.Type type;
}
public class MapObjectTag :UnityEngine.MonoBehaviour
{
    public string poolKey;
}
