/********************************************************
 *  Function:       语种类型枚举
 * ******************************************************/
public enum LanguageTypeEnum
{
    /// <summary>
    /// No zero member, so a default value matches no language. Values are sparse: 25900008 and
    /// 25900010 lie outside the 278000xx run, which skips 25 to 28, 32 and 36.
    /// </summary>
    Chinese = 27800023,//中国
    America = 25900008,//美国
    English = 27800024,//英国

    Australia = 25900010,//澳大利亚
    HongKong = 27800029,//香港
    Japan = 27800030,//日本
    Spanish = 27800031,//西班牙
    French = 27800033,//法国
    German = 27800034,//德国
    Russia = 27800035,//俄罗斯
    Portugal = 27800037,//葡萄牙
    Italiano = 27800038,//意大利
    Korea = 27800039,//韩国
    Turkey = 27800040,//土耳其
    Dutch = 27800041,//荷兰
    Arabic = 27800042,//阿拉伯

    Thailand = 27800043,//泰国
    Svenska = 27800044,//瑞典
    Dansk = 27800045,//丹麦
    Vietnamese = 27800046,//越南
    Norwegian = 27800047,//挪威
    Polski = 27800048,//波兰
    Finnish = 27800049,//芬兰
    Indonesia = 27800050,//印尼
    Abrit = 27800051,//蒙古,
    Greek = 27800052,//希腊
    Romanian = 27800053,//罗马尼亚
    Hungarian = 27800054,//匈牙利
    Czech = 27800055,//捷克

    Catalan = 27800056,//加泰隆语
    Slovencina = 27800057,//斯洛伐克
    Ukrainian = 27800058,//乌克兰
    Croatian = 27800059,//克罗地亚
    Malay = 27800060,//马来西亚
    Hindi = 27800061,//印度
}
