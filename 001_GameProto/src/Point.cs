/// <summary>
/// 地图格子坐标 (x 列, y 行)。A value type, so default(Point) is (0,0) and two points with the same
/// x and y are equal, also as dictionary keys.
/// </summary>
public struct Point
{
    public int x;
    public int y;

    public static readonly Point zero = new Point(0, 0);

    public Point(int x, int y)
    {
        this.x = x;
        this.y = y;
    }

    public Point Up { get { return new Point(x, y + 1); } }
    public Point Down { get { return new Point(x, y - 1); } }
    public Point Left { get { return new Point(x - 1, y); } }
    public Point Right { get { return new Point(x + 1, y); } }

    /// <summary>
    /// 相邻: one step up, down, left or right.
    /// </summary>
    public bool CheckAdjacent(Point other)
    {
        return System.Math.Abs(x - other.x) + System.Math.Abs(y - other.y) == 1;
    }

    public static bool operator ==(Point a, Point b)
    {
        return a.x == b.x && a.y == b.y;
    }

    public static bool operator !=(Point a, Point b)
    {
        return !(a == b);
    }

    public override bool Equals(object obj)
    {
        return obj is Point && (Point)obj == this;
    }

    public override int GetHashCode()
    {
        return x * 397 ^ y;
    }

    public override string ToString()
    {
        return string.Format("({0},{1})", x, y);
    }
}
