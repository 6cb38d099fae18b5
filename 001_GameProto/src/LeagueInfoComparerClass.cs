/*
 * Four IComparer implementations order alliance member records for List.Sort. Two compare the
 * summed Count of each member's donation entries and two compare the member's offline time, and
 * each pair has a descending and an ascending order. In all four, a null record compares below a
 * non-null one, so nulls end up at the front in either direction. The time comparers set a zero
 * offline time apart before comparing numbers: descending puts zero entries first and ascending
 * puts them last.
 */
using System.Collections.Generic;
using GameProto;

public class ItemDescendingDonateComparer : IComparer<Alliance_user_data>
{
    public ItemDescendingDonateComparer()
    {
    }

    public int Compare(Alliance_user_data x, Alliance_user_data y)
    {
        if (x == null && y == null)
            return 0;
        if (x == null)
            return -1;
        if (y == null)
            return 1;
        // The total adds every entry's Count after casting each one to int. For example, counts 3
        // and 5 give 8; against a total of 10 this comparer returns 1, so the 10 sorts first.
        int xCount = 0;
        foreach (var data in x.DonateList.List)
        {
            xCount += (int) data.Count;
        }

        int yCount = 0;
        foreach (var data in y.DonateList.List)
        {
            yCount += (int) data.Count;
        }
        if (xCount > yCount)
        {
            return -1;
        }

        if (xCount < yCount)
        {
            return 1;
        }

        return 0;
    }
}

public class ItemAscendingDonateComparer : IComparer<Alliance_user_data>
{
    public ItemAscendingDonateComparer()
    {
    }

    public int Compare(Alliance_user_data x, Alliance_user_data y)
    {
        if (x == null && y == null)
            return 0;
        if (x == null)
            return -1;
        if (y == null)
            return 1;
        // The totals are the same as in the descending comparer, with the final signs swapped, so
        // 8 now sorts ahead of 10.
        int xCount = 0;
        foreach (var data in x.DonateList.List)
        {
            xCount += (int) data.Count;
        }

        int yCount = 0;
        foreach (var data in y.DonateList.List)
        {
            yCount += (int) data.Count;
        }
        if (xCount > yCount)
        {
            return 1;
        }

        if (xCount < yCount)
        {
            return -1;
        }

        return 0;
    }
}

public class ItemDescendingTimeComparer : IComparer<Alliance_user_data>
{
    public ItemDescendingTimeComparer()
    {
    }

    public int Compare(Alliance_user_data x, Alliance_user_data y)
    {
        if (x == null && y == null)
            return 0;
        if (x == null)
            return -1;
        if (y == null)
            return 1;
        int xLastLoginTime = (int) x.Essential.OfflineTime;
        int yLastLoginTime = (int) y.Essential.OfflineTime;

        // Two zero times tie; otherwise the zero one returns -1 and sorts ahead of every nonzero
        // time.
        if (xLastLoginTime == 0 || yLastLoginTime == 0)
        {
            if (xLastLoginTime == yLastLoginTime)
            {
                return 0;
            }
            else
            {
                return xLastLoginTime == 0 ? -1 : 1;
            }
        }
        // Nonzero times run from largest down, for example 500 before 300.
        if (xLastLoginTime > yLastLoginTime)
        {
            return -1;
        }

        if (xLastLoginTime < yLastLoginTime)
        {
            return 1;
        }

        return 0;
    }
}

public class ItemAscendingTimeComparer : IComparer<Alliance_user_data>
{
    public ItemAscendingTimeComparer()
    {
    }

    public int Compare(Alliance_user_data x, Alliance_user_data y)
    {
        if (x == null && y == null)
            return 0;
        if (x == null)
            return -1;
        if (y == null)
            return 1;
        int xLastLoginTime = (int) x.Essential.OfflineTime;
        int yLastLoginTime = (int) y.Essential.OfflineTime;

        if (xLastLoginTime == 0 || yLastLoginTime == 0)
        {
            if (xLastLoginTime == yLastLoginTime)
            {
                return 0;
            }
            else
            {
                // Here a zero time returns 1 and lands after every nonzero time, and nonzero times
                // run from smallest up.
                return xLastLoginTime == 0 ? 1 : -1;
            }
        }
        if (xLastLoginTime > yLastLoginTime)
        {
            return 1;
        }

        if (xLastLoginTime < yLastLoginTime)
        {
            return -1;
        }

        return 0;
    }
}
