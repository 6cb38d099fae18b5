using System;
using GameProto;
using Google.Protobuf;

/// <summary>
/// 竞技界面数据
/// </summary>
public static class PlunderArenaUIModel
{
    /// <summary>
    /// 排行数据改变
    /// </summary>
    public static Action Event_RandDataChange=null;
    /// <summary>
    /// 重新请求赛季的时间 秒
    /// </summary>
    public const int REREQUEST_SEASON_TIME = 10;
    /// <summary>
    /// 排行刷新时间
    /// </summary>
    public const int RANK_REFRESH_TIME = 60;
    /// <summary>
    /// 掠夺开启的
    /// </summary>
    public static bool plunderArenaStatus = false; 

    /// <summary>
    /// 掠夺开关改变
    /// </summary>
    public static Action<bool> Event_PlunderStatusChange=null;

    //周竞技倒计时
    private static int weeklyArenaTimer;
    //日竞技倒计时
    private static int dailyArenaTimer;
    //排行轮询的倒计时
    private static int rankRefreshTimer;
    //排行轮询最后一次请求的流水号
    private static int rankRequestFlow;

    /// <summary>
    /// 掠夺排行的数据
    /// </summary>
    public static Plunder_rank_response plunderRankAllData;

    /// <summary>
    /// 距离周赛季结束的剩余时间
    /// </summary>
    public static float WeekTime
    {
        // Gives 0 when the timer has ended or was never opened; the UI treats 0 as "no countdown".
        get { if (TimerMgr.IsTimerOpen(weeklyArenaTimer))
            {
                return TimerMgr.GetRemainTimeToFloat(weeklyArenaTimer);
            } else
            {
                return 0;
            } }
    }


    /// <summary>
    /// 初始化竞技界面数据 (请求后端)
    /// </summary>
    public static void InitDataFormServer()
    {
        NetMgr.Send(NetAPIDef.eCTS_PLUNDER_RANK_EVENT, null, RequestCallBack);
    }

    /// <summary>
    /// (初始化竞技界面数据)请求后端的回调
    /// </summary>
    /// <param name="msgID"></param>
    /// <param name="response"></param>
    /// <param name="isSucceed"></param>
    private static void RequestCallBack(int msgID, IMessage response, bool isSucceed)
    {
        // A failed or wrong-typed reply stores null, replacing the previous data; the UI then
        // hides the season section on its next Init.
        plunderRankAllData = response as Plunder_rank_response;
        if (plunderRankAllData == null)
        {
            return;
        }
        if (plunderRankAllData.Week != null)
        {
            float timeTemp = 0;
            if (plunderRankAllData.Week.Status != PLUNDER_RANK_STATUS.Null)
            {
                // RankTime is an absolute server timestamp, so subtracting the current server
                // seconds gives the remaining time, for example 1000 - 940 = 60 seconds.
                timeTemp = (long)plunderRankAllData.Week.RankTime - TimerMgr.GetSeconds();
                if (timeTemp > 0)
                {
                    // One extra second so the timer fires after the server-side boundary rather
                    // than just before it.
                    timeTemp += 1;
                    weeklyArenaTimer = TimerMgr.OpenOneTimerWithSecond(timeTemp, ArenaTimeOver, ArenaType.WEEK);
                }
                else
                {
                    //开启时间是在当前时间之前的
                    Debuger.LogError("获取下一次掠夺开启时间比当前时间早"
                        + "  下一赛季开启的时间戳:"
                        + plunderRankAllData.Week.RankTime + 
                        "    客户端服务器时间戳" + TimerMgr.GetSeconds());
                    // A boundary already past means stale data, so the season is requested again
                    // after 10 seconds instead of never.
                    timeTemp = PlunderArenaUIModel.REREQUEST_SEASON_TIME;
                    weeklyArenaTimer = TimerMgr.OpenOneTimerWithSecond(timeTemp, ArenaTimeOver, ArenaType.WEEK);
                }
                if (plunderRankAllData.Week.Status == PLUNDER_RANK_STATUS.Open)
                {
                    if (Event_PlunderStatusChange != null)
                    {
                        Event_PlunderStatusChange(true);
                    }
                    Rank_event leaderBoard = new Rank_event();
                    leaderBoard.Type = RANK_TYPE.Plunder;
                    // The leaderboard is only fetched while the week is open; each reply schedules
                    // the next fetch, so a fetch starts here only when none is scheduled.
                    if (!TimerMgr.IsTimerOpen(rankRefreshTimer))
                    {
                        rankRequestFlow = NetMgr.Send(NetAPIDef.eCTS_RANK_REQUEST_RANK_EVENT, leaderBoard, RequestRankCallBack);
                    }
                }
                else if (plunderRankAllData.Week.Status == PLUNDER_RANK_STATUS.Close)
                {
                    if (Event_PlunderStatusChange != null)
                    {
                        Event_PlunderStatusChange(false);
                    }
                }
            }
        }

        if (plunderRankAllData.Day!=null)
        {
            if (plunderRankAllData.Day.Status == PLUNDER_RANK_STATUS.Open)
            {
                // Day.RankTime is used directly as a duration here, while Week.RankTime is treated
                // as a timestamp; the returned timer id is not stored.
                TimerMgr.OpenOneTimerWithSecond(plunderRankAllData.Day.RankTime, ArenaTimeOver, ArenaType.DAY);
            }
        }
       
    }

   
    /// <summary>
    /// 请求排行表的回调
    /// </summary>
    /// <param name="msgID"></param>
    /// <param name="response"></param>
    /// <param name="isSucceed"></param>
    private static void RequestRankCallBack(int msgID, IMessage response, bool isSucceed)
    {
        // A reply to a request that a later one replaced ends its chain here.
        if (msgID != rankRequestFlow)
        {
            return;
        }
        Rank_response rankResponse = response as Rank_response;
        if (rankResponse != null && rankResponse.Status == Game_common_status.Success)
        {
            LeaderboardModel.GetRankChange(RANK_TYPE.Plunder, rankResponse);
            if (Event_RandDataChange != null)
            {
                Event_RandDataChange();
            }
        }

        // Schedules the next fetch even after a failed reply, so the one polling chain goes on
        // every 60 seconds.
        rankRefreshTimer = TimerMgr.OpenOneTimerWithSecond(PlunderArenaUIModel.RANK_REFRESH_TIME, RankRefreshTimerFinish);
    }

    private static void RankRefreshTimerFinish(object callbackObj)
    {
        Rank_event leaderBoard = new Rank_event();
        leaderBoard.Type = RANK_TYPE.Plunder;
        rankRequestFlow = NetMgr.Send(NetAPIDef.eCTS_RANK_REQUEST_RANK_EVENT, leaderBoard, RequestRankCallBack);
    }

    /// <summary>
    /// 竞技倒计时结束
    /// </summary>
    private static void ArenaTimeOver(object callbackObj)
    {
        // Day timers also end here but trigger nothing; only the week timer causes a refresh.
        if ((ArenaType)callbackObj == ArenaType.WEEK)
        {
            if (plunderRankAllData.Week.Status == PLUNDER_RANK_STATUS.Close)
            {
                //关闭  重新请求后端下一赛季开启时间
                InitDataFormServer();
            }
            if (plunderRankAllData.Week.Status == PLUNDER_RANK_STATUS.Open)
            {
                //开启中  重新请求后端赛季数据
                InitDataFormServer();
            }
        }
    }
}
