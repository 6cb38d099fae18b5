/*
 * Int-backed enums for terrain editor brush styles, dropdown categories, editor targets and layout
 * layers, each numbered from zero.
 */
namespace EditorTerrainModel
{
    public enum BrushStyle
    {
        None = 0,
        BoxUp = 1,
    }

    public enum DropDownSelectType
    {
        Layout = 0,
        Object = 1,
        BrushStyle = 2,
    }

    public enum EditorType
    {
        BaseCamp = 0,
        Level = 1,
        Player = 2,
    }

    public enum EditoryLayoutType
    {
        Terrain = 0,
        Vegetation = 1,
        Object = 2,
        Purification = 3,
        SealLock = 4,
    }
}
