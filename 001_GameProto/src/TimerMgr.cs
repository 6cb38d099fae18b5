using System;
using System.Collections.Generic;
using System.Globalization;
using Google.Protobuf;
using UnityEngine;

/// <summary>
/// Server-synchronised time and named countdown timers.
/// Time: RequestTimeStamp asks the game server for its clock and keeps the offset to the local
/// clock, so GetSeconds/GetMillisecond read server time (Unix time).
/// Timers: OpenOneTimerWithSecond returns an id (never 0 or -1, the callers' "no timer" values);
/// the timer counts down on the frame loop, and when it ends it is closed and its callback gets
/// its param. An ended or closed timer is no longer open.
/// </summary>
public static class TimerMgr
{
    private class OneTimer
    {
        public float remainTime;
        public TimerCallBack callBack;
        public object param;
        public bool ignoreTimeScale;
    }

    private static readonly Dictionary<int, OneTimer> timerDic = new Dictionary<int, OneTimer>();

    private static int lastTimerId = 0;

    private static TimerRunner runner;

    /// <summary>
    /// Server clock minus local clock, in milliseconds.
    /// </summary>
    private static long serverTimeOffset = 0;

    private static bool isListeningServerTime = false;

    #region 服务器时间

    /// <summary>
    /// Asks the server for its time (4099); the reply text, parsed by NetAPI, sets the offset
    /// before callBack runs.
    /// </summary>
    public static void RequestTimeStamp(Action callBack)
    {
        if (!isListeningServerTime)
        {
            isListeningServerTime = true;
            NetAPI.Event_GetServerTime += OnGetServerTime;
        }
        NetMgr.Send(NetAPIDef.eCTS_ACCESS_GET_TIME, null, (int msgID, IMessage response, bool isSucceed) =>
        {
            if (callBack != null)
            {
                callBack();
            }
        });
    }

    /// <summary>
    /// The reply is the server's Unix time as text, in seconds or milliseconds.
    /// </summary>
    private static void OnGetServerTime(string serverTime)
    {
        double value;
        if (!double.TryParse(serverTime.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
        {
            Debug.LogWarning("TimerMgr: server time not understood: " + serverTime);
            return;
        }
        // Unix time in seconds stays below 1e11 until the year 5138.
        long serverMillisecond = value < 1e11 ? (long)(value * 1000d) : (long)value;
        serverTimeOffset = serverMillisecond - DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
    }

    /// <summary>
    /// 服务器时间, Unix milliseconds
    /// </summary>
    public static long GetMillisecond()
    {
        return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + serverTimeOffset;
    }

    /// <summary>
    /// 服务器时间, Unix seconds
    /// </summary>
    public static int GetSeconds()
    {
        return (int)(GetMillisecond() / 1000);
    }

    /// <summary>
    /// Unix seconds of a local date and time.
    /// </summary>
    public static long GetTime(DateTime dateTime)
    {
        return new DateTimeOffset(dateTime.Kind == DateTimeKind.Utc ? dateTime : DateTime.SpecifyKind(dateTime, DateTimeKind.Local)).ToUnixTimeSeconds();
    }

    /// <summary>
    /// Local date and time of Unix seconds.
    /// </summary>
    public static DateTime GetDateTime(long seconds)
    {
        return DateTimeOffset.FromUnixTimeSeconds(seconds).LocalDateTime;
    }

    /// <summary>
    /// A timestamp as text: the time of day for today ("18:05"), else the date and time
    /// ("2024-03-05 18:05"); nothing for 0 (no time, e.g. a friend who is online).
    /// </summary>
    public static string GetTimeString(int timeStamp)
    {
        if (timeStamp <= 0)
        {
            return string.Empty;
        }
        DateTime time = GetDateTime(timeStamp);
        if (time.Date == GetDateTime(GetSeconds()).Date)
        {
            return time.ToString("HH:mm");
        }
        return time.ToString("yyyy-MM-dd HH:mm");
    }

    #endregion

    #region 倒计时

    /// <summary>
    /// Opens a countdown of the given seconds. ignoreTimeScale counts real time, else game time
    /// (which a slowed Time.timeScale slows).
    /// </summary>
    public static int OpenOneTimerWithSecond(float second, TimerCallBack callBack, object param = null, bool ignoreTimeScale = true)
    {
        if (runner == null)
        {
            GameObject go = new GameObject("TimerMgr");
            UnityEngine.Object.DontDestroyOnLoad(go);
            runner = go.AddComponent<TimerRunner>();
        }
        lastTimerId++;
        OneTimer timer = new OneTimer();
        timer.remainTime = second;
        timer.callBack = callBack;
        timer.param = param;
        timer.ignoreTimeScale = ignoreTimeScale;
        timerDic.Add(lastTimerId, timer);
        return lastTimerId;
    }

    public static bool IsTimerOpen(int timerId)
    {
        return timerDic.ContainsKey(timerId);
    }

    /// <summary>
    /// Closes a timer without calling back.
    /// </summary>
    public static void CloseOneTimer(int timerId)
    {
        timerDic.Remove(timerId);
    }

    /// <summary>
    /// Seconds left, rounded up (0.2 s left reads 1); 0 for a timer that is not open.
    /// </summary>
    public static int GetRemainTimeToInt(int timerId)
    {
        return Mathf.CeilToInt(GetRemainTimeToFloat(timerId));
    }

    /// <summary>
    /// Seconds left; 0 for a timer that is not open.
    /// </summary>
    public static float GetRemainTimeToFloat(int timerId)
    {
        OneTimer timer;
        if (timerDic.TryGetValue(timerId, out timer))
        {
            return Mathf.Max(0f, timer.remainTime);
        }
        return 0f;
    }

    /// <summary>
    /// Lengthens an open timer by the given seconds.
    /// </summary>
    public static void AppendTime(int timerId, float second)
    {
        OneTimer timer;
        if (timerDic.TryGetValue(timerId, out timer))
        {
            timer.remainTime += second;
        }
    }

    /// <summary>
    /// Closes every timer without calling back.
    /// </summary>
    public static void ClearAllTimer()
    {
        timerDic.Clear();
    }

    private static void UpdateTimers()
    {
        if (timerDic.Count == 0)
        {
            return;
        }
        // Callbacks may open or close timers, so the ids are taken first and each is looked up
        // again before it is touched.
        List<int> timerIds = new List<int>(timerDic.Keys);
        foreach (int timerId in timerIds)
        {
            OneTimer timer;
            if (!timerDic.TryGetValue(timerId, out timer))
            {
                continue;
            }
            timer.remainTime -= timer.ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
            if (timer.remainTime <= 0f)
            {
                timerDic.Remove(timerId);
                if (timer.callBack != null)
                {
                    try
                    {
                        timer.callBack(timer.param);
                    }
                    catch (Exception e)
                    {
                        Debug.LogException(e);
                    }
                }
            }
        }
    }

    private class TimerRunner : MonoBehaviour
    {
        private void Update()
        {
            UpdateTimers();
        }
    }

    #endregion
}
