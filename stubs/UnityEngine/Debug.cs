// Stand-in for UnityEngine.Debug (with LogType): writes to stderr and raises Application.logMessageReceived
// (and ...Threaded), as Unity's console does.
using System;

namespace UnityEngine
{
    public enum LogType { Error, Assert, Warning, Log, Exception }

    public static class Debug
    {
        static void Write(LogType type, object message, string stackTrace)
        {
            string text = message == null ? "Null" : message.ToString();
            string prefix = type == LogType.Log ? "" : type + ": ";
            Console.Error.WriteLine(prefix + text);
            Application.RaiseLog(text, stackTrace ?? "", type);
        }

        /// <summary>
        /// Log, LogWarning and LogError hand logMessageReceived an empty stack trace in this stub,
        /// while Unity passes the calling stack.
        /// </summary>
        public static void Log(object message) { Write(LogType.Log, message, null); }
        public static void LogWarning(object message) { Write(LogType.Warning, message, null); }
        public static void LogError(object message) { Write(LogType.Error, message, null); }

        public static void LogException(Exception exception)
        {
            Write(LogType.Exception, exception.GetType().Name + ": " + exception.Message, exception.StackTrace);
            Console.Error.WriteLine(exception.StackTrace);
        }
    }
}
