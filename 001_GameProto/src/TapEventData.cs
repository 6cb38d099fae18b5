/// <summary>
/// 点击事件表的一行
/// </summary>
[System.Serializable]
public class TapEventData
{
    /// <summary>物体id</summary>
    public int id;
    /// <summary>冷却（秒）</summary>
    public int cooldown;
    /// <summary>可点击次数</summary>
    public int tapCount;
    /// <summary>产出的资源 (GameProto.MATERIAL_TYPE: 1 金币 2 石头 3 钻石 4 经验), 0 无</summary>
    public int materialType;
    /// <summary>每次点击产出的资源数量</summary>
    public int count;
    /// <summary>每次点击产出的物体id, 0 无</summary>
    public int outputId;
}
