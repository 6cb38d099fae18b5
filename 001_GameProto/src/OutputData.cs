using System;
using System.Collections.Generic;

/// <summary>
/// 产出: a weighted pool of map objects (lootList); defaultLoot when the pool is empty.
/// </summary>
[Serializable]
public class OutputData
{
    public Loot defaultLoot;
    public List<Loot> lootList;

    [Serializable]
    public class Loot
    {
        public int itemIndex;
        public int weight;
    }

    public MapObjectData GetOutputResult()
    {
        return GetRandOutputResult(GameProto.Random_action.MergeNormal);
    }

    /// <summary>
    /// One draw from the pool; action names what it is for.
    /// </summary>
    public MapObjectData GetRandOutputResult(GameProto.Random_action action)
    {
        int total = 0;
        if (lootList != null)
        {
            foreach (Loot loot in lootList)
            {
                total += loot.weight;
            }
        }
        if (total <= 0)
        {
            return defaultLoot == null ? null : TableDataMgr.GetSingleMapObjectData(defaultLoot.itemIndex);
        }
        return Draw(total, action);
    }

    MapObjectData Draw(int total, GameProto.Random_action action)
    {
        int roll = RandomMgr.RandomRange(0, total - 1, action, GameProto.Random_result.ObjectId);
        foreach (Loot loot in lootList)
        {
            roll -= loot.weight;
            if (roll < 0)
            {
                return TableDataMgr.GetSingleMapObjectData(loot.itemIndex);
            }
        }
        return null;
    }
}
