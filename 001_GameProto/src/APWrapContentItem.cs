using UnityEngine;

/// <summary>
/// An item of an APWrapContent list. Index is the data row it shows (-1 when unused).
/// </summary>
public class APWrapContentItem : MonoBehaviour
{
    protected int index = -1;

    /// <summary>
    /// Size the list gives the item, set by ComputeItemSize.
    /// </summary>
    protected Vector2 size;

    protected Vector2 originSize;

    protected bool sizeComputed;

    public virtual int Index
    {
        get { return index; }
        set { index = value; }
    }

    /// <summary>
    /// The item's size in the list, computed once.
    /// </summary>
    public Vector2 ItemSize
    {
        get
        {
            if (!sizeComputed)
            {
                sizeComputed = true;
                ComputeItemSize();
            }
            return size;
        }
    }

    /// <summary>
    /// Takes the size of the item's own RectTransform.
    /// </summary>
    protected virtual void ComputeItemSize()
    {
        RectTransform rect = transform as RectTransform;
        size = rect != null ? rect.sizeDelta : Vector2.zero;
        originSize = size;
    }
}
