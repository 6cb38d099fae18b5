using UnityEngine;

/// <summary>
/// Analytics records (custom events, player level, plunder match trophies). Each record goes to
/// the log, so a run shows what the game reports.
/// </summary>
public static class TDGAModel
{
    /// <summary>
    /// 自定义事件; eventName is one of the SelfEvent names, value an optional detail.
    /// </summary>
    public static void UserDefineEvent(string eventName, string value = "")
    {
        Debug.Log(string.Format("[TDGA] event {0} {1}", eventName, value));
    }

    /// <summary>
    /// 记录玩家等级
    /// </summary>
    public static void RecordUserLevel(int level)
    {
        Debug.Log(string.Format("[TDGA] level {0}", level));
    }

    /// <summary>
    /// 记录掠夺匹配时双方的奖杯数
    /// </summary>
    public static void PlunderMatchCupRecording(int selfCup, int enemyCup)
    {
        Debug.Log(string.Format("[TDGA] plunder match cups self {0} enemy {1}", selfCup, enemyCup));
    }
}
