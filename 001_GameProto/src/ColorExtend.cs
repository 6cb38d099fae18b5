using System.Globalization;
using UnityEngine;

public static class ColorExtend
{
    /// <summary>
    /// "RRGGBB" or "RRGGBBAA" (a leading '#' is allowed) to a Color; alpha is 1 when not given.
    /// </summary>
    public static Color ParseHexString(this string hex)
    {
        hex = hex.TrimStart('#');
        float r = ParseByte(hex, 0);
        float g = ParseByte(hex, 2);
        float b = ParseByte(hex, 4);
        float a = hex.Length >= 8 ? ParseByte(hex, 6) : 1f;
        return new Color(r, g, b, a);
    }

    private static float ParseByte(string hex, int start)
    {
        return byte.Parse(hex.Substring(start, 2), NumberStyles.HexNumber) / 255f;
    }
}
