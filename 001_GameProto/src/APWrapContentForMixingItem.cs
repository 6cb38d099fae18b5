using UnityEngine;

/// <summary>
/// An item of a list whose items differ in size: the item sets its own Size when it is filled.
/// </summary>
public class APWrapContentForMixingItem : APWrapContentItem
{
    public Vector2 Size
    {
        get { return ItemSize; }
        set
        {
            size = value;
            sizeComputed = true;
        }
    }
}
