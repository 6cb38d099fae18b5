/// <summary>
/// 解锁表的一行
/// </summary>
[System.Serializable]
public class MapUnlockData
{
}
