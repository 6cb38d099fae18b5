using System.Collections.Generic;

/// <summary>
/// Equality comparer for int-backed enum keys: compares and hashes through EnumToInt32, so
/// dictionary lookups don't go through the default enum comparer.
/// </summary>
public class FastEnumIntEqualityComparer<TEnum> : IEqualityComparer<TEnum>
    where TEnum : struct
{
    public bool Equals(TEnum x, TEnum y)
    {
        return EnumToInt32.Convert(x) == EnumToInt32.Convert(y);
    }

    public int GetHashCode(TEnum obj)
    {
        return EnumToInt32.Convert(obj);
    }
}
