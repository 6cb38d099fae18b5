/*
 * Linear congruential generator that yields 32-bit unsigned values from the stored previous value.
 * By default it is seeded from the tick count, and helper overloads map its output into an
 * inclusive range.
 */
using System;

/// <summary>
/// 伪随机
/// </summary>
public class SimpleRandom
{
    long previous;
    public SimpleRandom() : this((uint)Environment.TickCount) { }

    int a = 1664525;
    int c = 1013904223;
    long m = 4294967296L;
    public SimpleRandom(uint seed)
    {
        previous = seed;
    }
    public long Previous
    {
        get
        {
            return previous;
        }
    }
    public virtual void SetPrevious(uint previous)
    {
        this.previous = previous;
    }


    public virtual uint Next()
    {
        // Computes (a * previous + c) mod 2^32 in long arithmetic; with previous below 2^32 the
        // product stays under 2^53.
        uint num = (uint)((a * previous + c) % m);
        previous = num;
        return num;
    }

    public virtual uint Next(uint maxValue)
    {
        return Next(0, maxValue);
    }

    public virtual uint Next(uint minValue, uint maxValue)
    {
        if (minValue == maxValue)
            return minValue;
        if (minValue < maxValue)
        {
            // Bounds are inclusive and may come in either order, so Next(2, 5) returns Next() % 4
            // + 2, a value from 2 to 5.
            return Next() % (maxValue - minValue + 1) + minValue;
        }
        else
        {
            return Next() % (minValue - maxValue + 1) + maxValue;
        }
    }
}
