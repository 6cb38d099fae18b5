using System;

/// <summary>
/// Countdown text and day boundaries, on server time (TimerMgr) in the local time zone.
/// </summary>
public static class TimeUtil
{
    /// <summary>
    /// Seconds as a countdown: "05:07" under an hour, "02:05:07" under a day, "1d 02:05:07" from
    /// a day on; with showDay false the hours run on instead ("26:05:07"). Negative counts as 0.
    /// </summary>
    public static string ConvertSecondsToDateTimeString(int seconds, bool showDay = true)
    {
        TimeSpan span = TimeSpan.FromSeconds(Math.Max(0, seconds));
        if (span.TotalHours < 1)
        {
            return string.Format("{0:D2}:{1:D2}", span.Minutes, span.Seconds);
        }
        if (showDay && span.Days > 0)
        {
            return string.Format("{0}d {1:D2}:{2:D2}:{3:D2}", span.Days, span.Hours, span.Minutes, span.Seconds);
        }
        return string.Format("{0:D2}:{1:D2}:{2:D2}", (int)span.TotalHours, span.Minutes, span.Seconds);
    }

    /// <summary>
    /// Whether today (server time) is a later day than the given time's day.
    /// </summary>
    public static bool IsNewDay(DateTime preDateTime)
    {
        return Now().Date > preDateTime.Date;
    }

    /// <summary>
    /// The last second of today (23:59:59), so that IsNewDay of it turns true at midnight.
    /// </summary>
    public static DateTime GetTodayEndTime()
    {
        return Now().Date.AddDays(1).AddSeconds(-1);
    }

    /// <summary>
    /// Time from now until endTime, in whole seconds (negative once it has passed).
    /// </summary>
    public static TimeSpan GetTodayRemainingTime(DateTime endTime)
    {
        return TimeSpan.FromSeconds((long)(endTime - Now()).TotalSeconds);
    }

    private static DateTime Now()
    {
        return TimerMgr.GetDateTime(TimerMgr.GetSeconds());
    }
}
