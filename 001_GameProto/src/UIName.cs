/// <summary>
/// Names of screens opened through UIMgr.
/// </summary>
public static class UIName
{
    public const string MapObjectMsgUI = "MapObjectMsgUI";
    public const string ChapterSelectUI = "ChapterSelectUI";
    public const string CurrencyNotEnoughUI = "CurrencyNotEnoughUI";
}
