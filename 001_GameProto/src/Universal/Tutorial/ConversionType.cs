/*
 * Reads and writes Vector2 as comma-separated text, always in invariant culture.
 */
using System.Globalization;
using UnityEngine;

namespace Universal.Tutorial
{
    /// <summary>
    /// 引导文件里 "x,y" 字符串与 Vector2 的互转
    /// </summary>
    public static class ConversionType
    {
        public static Vector2 StrToVector2(string value)
        {
            // Needs at least two parts, and extra parts are ignored. Invariant culture keeps '.'
            // as the decimal sign, so it never clashes with the comma.
            string[] xy = value.Split(',');
            return new Vector2(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture));
        }

        public static string Vector2ToStr(Vector2 value)
        {
            return value.x.ToString(CultureInfo.InvariantCulture) + "," + value.y.ToString(CultureInfo.InvariantCulture);
        }
    }
}
