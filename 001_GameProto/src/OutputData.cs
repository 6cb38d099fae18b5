using System;

/// <summary>
/// 产出: a weighted pool of map objects; items[i] comes with weight weights[i] (equal weights when
/// weights is shorter).
/// </summary>
[Serializable]
public class OutputData
{
    public int[] items;
    public int[] weights;

    public MapObjectData GetOutputResult()
    {
        int total = 0;
        for (int i = 0; i < items.Length; i++)
        {
            total += Weight(i);
        }
        int roll = UnityEngine.Random.Range(0, total);
        for (int i = 0; i < items.Length; i++)
        {
            roll -= Weight(i);
            if (roll < 0)
            {
                return TableDataMgr.GetSingleMapObjectData(items[i]);
            }
        }
        return TableDataMgr.GetSingleMapObjectData(items[items.Length - 1]);
    }

    int Weight(int i)
    {
        return weights != null && i < weights.Length ? weights[i] : 1;
    }
}
