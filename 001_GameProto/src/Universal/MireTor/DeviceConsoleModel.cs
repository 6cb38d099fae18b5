/*
 * A static store of captured logs. Each callback trims a stack trace, numbers the log by the count
 * recorded so far, and raises Event_LogCacheChange. It then files the log by index, as the latest
 * entry for its LogType, and in the list.
 */
using System;
using System.Collections.Generic;


namespace Universal.MireTor
{
    public class DeviceConsoleModel
    {
        public static Dictionary<UnityEngine.LogType, LogCacheData> logCacheDict = new Dictionary<UnityEngine.LogType, LogCacheData>();

        public static Dictionary<int, LogCacheData> indexLogCacheDict = new Dictionary<int, LogCacheData>();

        public static List<LogCacheData> logCacheList = new List<LogCacheData>();


        public static Action<LogCacheData> Event_LogCacheChange;

        public static void InitData()
        {
            // Only touches DeviceConsoleUitl, which makes its static constructor build the command
            // table.
            DeviceConsoleUitl.GetCommandDropDownList();
        }

        static void LogMessageReceivedThreadedCallBack(string condition, string stackTrace, UnityEngine.LogType type)
        {
            System.Diagnostics.StackTrace stack =new System.Diagnostics.StackTrace();
            string stackinfo = stack.ToString();
            // Keeps the trace from the last "at UnityEngine.Debug.Log" frame onward; if that text
            // is absent, the full trace is kept.
            int lastIndex = stackinfo.LastIndexOf("at UnityEngine.Debug.Log");
            if (lastIndex >= 0)
                stackinfo=stackinfo.Substring(lastIndex);
            LogCacheData log = new LogCacheData(condition, stackinfo, type);
            // Indices run 0, 1, 2… in arrival order, because the dictionary grows by one per log.
            log.index = indexLogCacheDict.Count;


            if (Event_LogCacheChange != null)
            {
                Event_LogCacheChange(log);
            }

            indexLogCacheDict.Add(log.index, log);
            // Each LogType keeps only its most recent log.
            logCacheDict[log.logType] = log;

            logCacheList.Add(log);
        }
    }
}
