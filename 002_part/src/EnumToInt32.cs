using System;
using Object = System.Object;

public class EnumToInt32
{
    /// <summary>
    /// Throws InvalidCastException when TEnum's underlying type is not Int32, e.g. long-backed
    /// enums.
    /// </summary>
    public static int Convert<TEnum>(TEnum value)
        where TEnum : struct
    {
        // Box the value and unbox it as Int32; this holds for enums whose underlying type is int
        return (int) (object) value;
    }
}
