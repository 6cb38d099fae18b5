/*
 * Holds static plunder state loaded from a server Plunder_data message: the free plunder count, a
 * shield countdown timer, unseen defence records for the opening prompt, and the marked map
 * coordinates. LoadDataFromServer fills this state. Later calls spend a free plunder, buy shield
 * time, give up the shield or clear a marked cell. Each of these queues a message through
 * NetMgr.CacheSend and changes local state at once, without waiting for a reply.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using Google.Protobuf;
using GameProto;

public static class PlunderInitialPromptUIModel
{

  static int plunderFreeTimes = 0;//掠夺次数
  public static int trophyChangeBothMount = 0;//双方奖杯变化
  public static int showMount = 0;////掠夺条数

  public static Action Event_FreeTimesChange;//掠夺次数变化
  public static bool showPlunderInitialPromptUI = false;
  public static List<Plunder_history> bothPlunderDic = new List<Plunder_history>();
  public static List<Point> pointList = new List<Point>();


  /// <summary>
  /// Reads the remaining seconds from the shield timer, and returns 0 when no timer is open, for
  /// example before any data is loaded or after the shield is given up.
  /// </summary>
  public static float ShieldTimeLeft
  {
    get
    {
      if (TimerMgr.IsTimerOpen(shieldBreakTimer))
      {
        return TimerMgr.GetRemainTimeToFloat(shieldBreakTimer);
      }
      return 0f;
    }
  }
  public static int PlunderFreeTimes
  {
    get { return plunderFreeTimes; }
    // The setter raises Event_FreeTimesChange so listeners can refresh; writing the backing field
    // directly raises nothing.
    set
    {
      plunderFreeTimes = value;
      if (Event_FreeTimesChange != null)
      {
        Event_FreeTimesChange();
      }
    }
  }

  public static void DelPlunderFreeTimes()
  {
    // The local count drops at once with no lower bound checked, then a request with no payload is
    // queued.
    plunderFreeTimes -= 1;
    NetMgr.CacheSend((int)MsgID.Plunder_del_count_CS, null);
  }
  static void DelPlunderFreeTimesCallback(int msgID, IMessage response, bool isSucceed)
  {
  }

  #region 数据协议

  static bool buyingShield = false;
  public static void LoadDataFromServer(Plunder_data data)
  {
    // The lists and showMount are reset before the null check, so a null message leaves them empty
    // while the free count and shield timer keep their previous values.
    bothPlunderDic.Clear();
    pointList.Clear();
    showMount = 0;
    if (data == null)
    {
      return;
    }
    PlunderFreeTimes = (int)data.FreeCount;
    ShieldTimeStart((long)data.ShieldBreakTime);
    PlunderBattleCombatRecordModel.LoadPlunderBattleCombatDefenceData(data);
    // Only records whose ShowFlag is not true are handled; a win adds TrophyChange and a loss
    // subtracts it, so a win of 10 and a loss of 4 add 6. Every such record is counted, but only
    // the first six go into bothPlunderDic.
    for (int i = 0; i < PlunderBattleCombatRecordModel.PlunderHistoryDefenceList.Count; i++)
    {
      if (PlunderBattleCombatRecordModel.PlunderHistoryDefenceList[i].ShowFlag != true)
      {
        if (PlunderBattleCombatRecordModel.PlunderHistoryDefenceList[i].WinFlag == true)
        {
          trophyChangeBothMount += (int)PlunderBattleCombatRecordModel.PlunderHistoryDefenceList[i].TrophyChange;
        }
        else { trophyChangeBothMount -= (int)PlunderBattleCombatRecordModel.PlunderHistoryDefenceList[i].TrophyChange; }
        showMount++;
        if (showMount <= 6)
        {
          bothPlunderDic.Add(PlunderBattleCombatRecordModel.PlunderHistoryDefenceList[i]);
        }
      }
    }
    if (data.CoordList != null)
    {
      for (int i = 0; i < data.CoordList.Count; i++)
      {
        Point point;
        point = new Point();
        point.x = (int)data.CoordList[i].X;
        point.y = (int)data.CoordList[i].Y;
        pointList.Add(point);
      }
    }
    // The prompt is shown only when at least one unseen record exists.
    if (showMount == 0)
    {
      showPlunderInitialPromptUI = false;
    }
    else showPlunderInitialPromptUI = true;

  }

  static float shieldBreakTime;
  static int shieldBreakTimer;

  static void ShieldTimeStart(long time)
  {

    // The server sends an absolute end time, so the current TimerMgr seconds are subtracted: an
    // end of 5000 at 4400 leaves 600 seconds. A result of zero or less opens no timer.
    shieldBreakTime = time - TimerMgr.GetSeconds();
    if (shieldBreakTime > 0)
    {
      //开启定时器
      shieldBreakTimer = TimerMgr.OpenOneTimerWithSecond(shieldBreakTime, null, null, false);
    }
  }

  public static void SendToAddShieldTime(int id)//买盾加时间
  {

    if (buyingShield == false)
    {
      Buy_plunder_time data = new Buy_plunder_time();
      data.Id = (uint)id;
      NetMgr.CacheSend((int)MsgID.Buy_plunder_time_CS, data);
      AddShieldBreakTime(id);
    }
  }
  static void AddShieldBreakTime(int id)  //买盾加时间
  {
    ShieldData data = TableDataMgr.GetSingleShieldData(id);
    int addTime = data.time;
    // A running timer is extended by the table's time; otherwise a new timer opens, but only when
    // that time is positive.
    if (TimerMgr.IsTimerOpen(shieldBreakTimer))
    {
      TimerMgr.AppendTime(shieldBreakTimer, addTime);
    }
    else
    {
      if (addTime > 0)
      {
        shieldBreakTimer = TimerMgr.OpenOneTimerWithSecond(addTime, null, null, false);
      }
    }
    buyingShield = false;
  }

  public static void BreakTheShield()    //放弃护盾
  {
    // The timer closes and the give-up event is logged only while a timer is open.
    if (TimerMgr.IsTimerOpen(shieldBreakTimer))
    {
      TimerMgr.CloseOneTimer(shieldBreakTimer);
      shieldBreakTime = 0;
      TDGAModel.UserDefineEvent(SelfEvent.SHEILD_GIVE_UP, "放弃护盾");
    }
  }


  //清除领地网格------------客户端处理
  public static bool ClearPlunderMapGrid(Point point)
  {
    // Searches for a point whose x and y both match. The first match is sent as a one-coordinate
    // delete and removed locally, returning true; false means no point matched.
    for (int i = 0; i < pointList.Count; i++)//客户端领地标记-------点
    {
      if (pointList[i].x == point.x)
      {
        if (pointList[i].y == point.y)
        {
          Plunder_del_dark dark = new Plunder_del_dark();
          Coord c = new Coord();
          c.X = (uint)point.x;
          c.Y = (uint)point.y;
          dark.CoordList.Add(c);
          NetMgr.CacheSend((int)MsgID.Plunder_del_dark_CS, dark);
          pointList.RemoveAt(i);
          i--;
          return true;
        }
      }
    }
    return false;
  }
  #endregion
}
