/// <summary>
/// 解锁表的一行: a high-end area (the cells' sealLockId) and the total dragon power its unlock needs.
/// </summary>
[System.Serializable]
public class MapUnlockData
{
    public int id;
    public int dragonPower;
}
