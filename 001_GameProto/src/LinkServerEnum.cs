/// <summary>
/// Server-link purposes: revenge, find player, shop purchase, and waiting for a third party.
/// </summary>
public enum LinkServerEnum
{
    Plunder_Revenge = 0,
    Plunder_FindePlayer,
    Shop_BuyObject,
    Wait_Thirdparty
}
