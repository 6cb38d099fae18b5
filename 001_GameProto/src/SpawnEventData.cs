/// <summary>
/// 出生事件表的一行: the object makes outputId every spawnTime seconds, spawnCount times.
/// </summary>
[System.Serializable]
public class SpawnEventData
{
    /// <summary>物体id</summary>
    public int id;
    /// <summary>生成间隔（秒）</summary>
    public int spawnTime;
    /// <summary>可生成次数</summary>
    public int spawnCount;
    /// <summary>生成的物体id</summary>
    public int outputId;
}
