using System;

/// <summary>
/// 一个格子的存档数据 (one cell of MapDataCache).
/// </summary>
[Serializable]
public class MapGridGameData
{
    public int x;
    public int y;
    public int entityId;
    public int hasTerrain;
    public int hasVegetation;
    public int purificationLevel;
    public int sealLockId;
    public float vegetationHue;
}
