using System;
using System.Collections.Generic;

/// <summary>
/// 地图存档: the size and the cells of a map. The base camp's starting map (Resources/BaseCampMap)
/// and the saved maps (base_camp_map_data, chapter_info.map_data) have this form.
/// </summary>
[Serializable]
public class MapDataCache
{
    public int width;
    public int height;
    public List<MapGridGameData> playerDataList = new List<MapGridGameData>();
}
