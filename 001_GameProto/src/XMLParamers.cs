/// <summary>
/// 文字表中代码直接使用的文字id
/// </summary>
public static class XMLParamers
{
    /// <summary>
    /// Each name repeats its value, so code refers to a text row through a named constant. A value
    /// changed alone would no longer match its name, so change both together.
    /// </summary>
    public const int TEXT_ID_23400001 = 23400001;
    public const int TEXT_ID_23500008 = 23500008;
    public const int TEXT_ID_23500009 = 23500009;
    public const int TEXT_ID_23500010 = 23500010;
    public const int TEXT_ID_23500011 = 23500011;
    public const int TEXT_ID_23500012 = 23500012;
    public const int TEXT_ID_23500013 = 23500013;
    public const int TEXT_ID_29500007 = 29500007;
    public const int TEXT_ID_29500017 = 29500017;
    public const int TEXT_ID_29500019 = 29500019;
    public const int TEXT_ID_29500020 = 29500020;
    public const int TEXT_ID_29700002 = 29700002;
    public const int TEXT_ID_29700003 = 29700003;
    public const int TEXT_ID_29700004 = 29700004;
    public const int TEXT_ID_29700005 = 29700005;
}
