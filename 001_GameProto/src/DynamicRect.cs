/*
 * Pairs a UnityEngine Rect with an integer Index and delegates overlap tests to Rect.Overlaps,
 * taking either another DynamicRect or a plain Rect. ToString prints the index and the geometry.
 */
using UnityEngine;

public class DynamicRect
{
    Rect mRect;

    public int Index;

    public DynamicRect(float x, float y, float width, float height,int index)
    {
        this.Index = index;
        this.mRect = new Rect(x, y, width, height);
    }

    public void SetRectValue(float x, float y, float width, float height, int index)
    {
        mRect.x = x;
        mRect.y = y;
        mRect.width = width;
        mRect.height = height;
    }

    public bool Overlaps(DynamicRect otherRect)
    {
        return mRect.Overlaps(otherRect.mRect);
    }

    public bool Overlaps(Rect otherRect)
    {
        return mRect.Overlaps(otherRect);
    }

    public override string ToString()
    {
        return string.Format("index:{0},x:{1},y:{2},w:{3},h:{4}", this.Index,this.mRect.x, this.mRect.y, this.mRect.width, this.mRect.height);
    }
}
