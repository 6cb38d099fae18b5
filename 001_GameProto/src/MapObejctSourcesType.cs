/// <summary>
/// Map object sources: None (0), newly generated, or bought in the shop.
/// </summary>
public enum MapObejctSourcesType
{
    None = 0,
    NewGeneration,
    ShopBuy
}
