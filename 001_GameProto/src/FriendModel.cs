/*
 * Holds the shared friend state: the friend, application and search lists, each with a dictionary
 * keyed by user ID, plus the daily stamina allowance, and raises static events when these change.
 * Request_RefreshFriendList sends a request whose reply goes through CallBack_RefreshFriendList
 * and InitializeServerData. That path reloads table limits, rebuilds the friend and application
 * collections, applies the send and receive lists, restarts the reset timer, recounts the red
 * point, reapplies the current sort and notifies listeners. Other methods change the collections
 * locally, and each list must be changed together with its dictionary so lookups and display order
 * agree.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameProto;
using Google.Protobuf;

public static class FriendModel
{
    #region 常量

    /// <summary>
    /// Keys passed to TableDataMgr.GetSingleConstValue in InitializeTableData; their values fill
    /// friendLimit, strengthLimit and givenValue.
    /// </summary>
    public const int Friend_LimitCount_ID = 201;
    public const int Given_LimitValue_ID = 202;
    public const int Given_OneceValue_ID = 203;

    #endregion

    #region 事件

    /// <summary>
    /// TrophyUp and TrophyDown order by trophy value; TimeUp and TimeDown use CompareTime; None
    /// leaves the lists in their current order.
    /// </summary>
    public enum SortingType
    {
        None, TrophyUp, TrophyDown, TimeUp, TimeDown
    }

    /// <summary>
    /// 好友数量刷新
    /// </summary>
    public static event Action Event_FriendCountChanged;

    /// <summary>
    /// 红点刷新
    /// </summary>
    public static event Action Event_RefreshRedPointCount;

    /// <summary>
    /// 刷新好友列表
    /// </summary>
    public static event Action Event_RefreshFriendList;

    /// <summary>
    /// 发送申请成功
    /// </summary>
    public static event Action<int> Event_SendApplySucceed;

    public static event Action<int> Event_DeleteFriendSucceed;
    #endregion

    #region 字段

    /// <summary>
    /// friendLimit, strengthLimit and givenValue come from the table. remainingStrength is set from
    /// the server reply and lowered by SendStrength. timeSpan holds the reset time from the reply,
    /// and apResetTimer holds the handle of the timer that fires at it.
    /// </summary>
    private static int friendLimit;
    private static int givenValue;
    private static int remainingStrength;
    private static int strengthLimit;
    private static int timeSpan;
    private static int apResetTimer;
    private static int redPointCount;

    /// <summary>
    /// 当前好友列表排序方式
    /// </summary>
    public static SortingType sortingType = SortingType.None;

    /// <summary>
    /// 好友列表
    /// </summary>
    private static List<FriendListItemData> friendList = new List<FriendListItemData>();

    /// <summary>
    /// 好友字典
    /// </summary>
    private static Dictionary<int, FriendListItemData> friendDic = new Dictionary<int, FriendListItemData>();

    /// <summary>
    /// 申请列表
    /// </summary>
    private static List<FriendBaseData> applyList = new List<FriendBaseData>();

    /// <summary>
    /// 申请字典
    /// </summary>
    private static Dictionary<int, FriendBaseData> applyDic = new Dictionary<int, FriendBaseData>();

    /// <summary>
    /// 查找好友列表
    /// </summary>
    private static List<FriendSearchItemData> searchList = new List<FriendSearchItemData>();

    /// <summary>
    /// 查找好友字典
    /// </summary>
    private static Dictionary<int, FriendSearchItemData> searchDic = new Dictionary<int, FriendSearchItemData>();

    #endregion

    #region 属性

    public static int FriendLimit
    {
        get { return friendLimit; }
    }
    public static int APResetTimer { get { return apResetTimer; } }
    public static int GivenValue { get { return givenValue; } }
    public static int StrengthLimit { get { return strengthLimit; } }
    public static int RemainingStrength { get { return remainingStrength; } }
    /// <summary>
    /// These return the live collections, so callers that change them skip the matching dictionary
    /// and red point upkeep.
    /// </summary>
    public static List<FriendListItemData> FriendList { get { return friendList; } }
    public static Dictionary<int, FriendListItemData> FriendDic { get { return friendDic; } }
    public static List<FriendSearchItemData> SearchList { get { return searchList; } }
    public static List<FriendBaseData> ApplyList { get { return applyList; } }

    /// <summary>
    /// The setter is private, so only RefreshRedPointCount changes the count. It raises
    /// Event_RefreshRedPointCount on every set, even when the count is unchanged.
    /// </summary>
    public static int RedPointCount
    {
        get { return redPointCount; }
        private set
        {
            redPointCount = value;
            if (Event_RefreshRedPointCount != null)
            {
                Event_RefreshRedPointCount();
            }
        }
    }

    #endregion

    #region 公有方法

    /// <summary>
    /// 初始化表格数据
    /// </summary>
    public static void InitializeTableData()
    {
        // Also called at the start of each server refresh, so the table values are loaded before
        // remainingStrength is computed from strengthLimit and givenValue.
        strengthLimit = TableDataMgr.GetSingleConstValue(Given_LimitValue_ID).value;
        givenValue = TableDataMgr.GetSingleConstValue(Given_OneceValue_ID).value;
        friendLimit = TableDataMgr.GetSingleConstValue(Friend_LimitCount_ID).value;
    }

    /// <summary>
    /// 刷新好友列表
    /// </summary>
    public static void Request_RefreshFriendList()
    {
        // Sent with no request body; on success CallBack_RefreshFriendList rebuilds all state from
        // the reply.
        NetMgr.Send(NetAPIDef.eCTS_FRIEND_GET_FRIEND_LIST, null, CallBack_RefreshFriendList);
    }

    /// <summary>
    /// 发送申请给另一个玩家
    /// </summary>
    public static void Request_SendApply(int userID)
    {
        // The reply is handled in CallBack_SendApply, which marks the matching search row as sent.
        var sendData = new Act_friend_event();
        sendData.Type = Act_friend_type.Add;
        sendData.DstUserId = (uint)userID;
        NetMgr.Send(NetAPIDef.eCTS_FRIEND_ACT_FRIEND, sendData, CallBack_SendApply);
    }

    /// <summary>
    /// 领取体力
    /// </summary>
    /// <param name="userID"></param>
    public static void ReceiveStrength(int userID)
    {
        // Unknown IDs and friends not in CanReceive are ignored. A repeated call cannot add
        // stamina twice, because the first call sets Received and the check then fails.
        if (friendDic.ContainsKey(userID))
        {
            //该玩家可领取
            if (friendDic[userID].ReceiveStatus == FriendListItemData.FriendReceiveStatus.CanReceive)
            {
                TDGAModel.UserDefineEvent(SelfEvent.AP_RECEIVE_POINT_COUNT, String.Empty);
                friendDic[userID].ReceiveStatus = FriendListItemData.FriendReceiveStatus.Received;

                //加体力
                PlayerModel.ChangePlayerData(PlayerDataType.CurrentPhysicalStrength, givenValue);
                // Recounted after the status change so the red point drops by one.
                RefreshRedPointCount();
            }
        }
    }

    /// <summary>
    /// 赠送体力
    /// </summary>
    /// <param name="userID"></param>
    public static void SendStrength(int userID)
    {
        if (friendDic.ContainsKey(userID))
        {
            // Lowers the shared allowance by one gift, which CanGive reads on every row; for
            // example, 20 - 10 leaves 10. Unknown IDs change nothing.
            friendDic[userID].IsGiven = true;
            remainingStrength -= givenValue;
        }
    }

    public static void FindPlayer(Find_friend_response serverData)
    {
        foreach (var item in serverData.FriendList)
        {
            // The player's own entry is left out of the results.
            if (item.UserId != PlayerModel.Data.UserID)
            {
                FriendSearchItemData search_item;
                // The friend flag is fixed when the row is built, from friendDic at that moment.
                bool isfriend = friendDic.ContainsKey((int)item.UserId);
                search_item = new FriendSearchItemData(item, isfriend);
                searchList.Add(search_item);
                // Dictionary.Add throws on a user ID that is already present, so earlier results
                // must be cleared with ClearSearchList before another call adds the same player.
                searchDic.Add(search_item.UserID, search_item);
            }
        }
    }

    public static void ClearSearchList()
    {
        searchList.Clear();
        searchDic.Clear();
    }

    public static void DeleteAllApply()
    {
        applyDic.Clear();
        applyList.Clear();
        // Both collections are emptied together, and then the red point drops every application
        // from its count.
        RefreshRedPointCount();
    }

    /// <summary>
    /// 接受申请
    /// </summary>
    /// <param name="data"></param>
    public static void AcceptApply(FriendListItemData data)
    {
        // A user already in friendDic is skipped. The application entry itself stays until
        // RemoveOneApply is called.
        if (!friendDic.ContainsKey(data.UserID))
        {
            friendList.Add(data);
            friendDic.Add(data.UserID, data);

            RefreshRedPointCount();
        }
    }

    /// <summary>
    /// Does the same removal as DeleteOneFriend, but also raises Event_DeleteFriendSucceed with the
    /// ID before the count-changed event.
    /// </summary>
    public static void DeleteOneFriendWithEvent(int userID)
    {
        if (friendDic.ContainsKey(userID))
        {
            var listItemData = friendDic[userID];
            // List.Remove finds the same object the dictionary holds, which keeps both collections
            // in step.
            friendList.Remove(listItemData);
            friendDic.Remove(userID);

            if (Event_DeleteFriendSucceed != null)
                Event_DeleteFriendSucceed(userID);

            if (Event_FriendCountChanged != null)
            {
                Event_FriendCountChanged();
            }
            RefreshRedPointCount();
        }
    }

    public static void DeleteOneFriend(int userID)
    {
        if (friendDic.ContainsKey(userID))
        {
            var listItemData = friendDic[userID];
            friendList.Remove(listItemData);
            friendDic.Remove(userID);

            if (Event_FriendCountChanged != null)
            {
                Event_FriendCountChanged();
            }
            RefreshRedPointCount();
        }
    }

    /// <summary>
    /// 移除一个玩家的申请
    /// </summary>
    /// <param name="userID"></param>
    public static void RemoveOneApply(int userID)
    {
        if (applyDic.ContainsKey(userID))
        {
            var listItemData = applyDic[userID];
            applyList.Remove(listItemData);
            applyDic.Remove(userID);

            RefreshRedPointCount();
        }
    }

    /// <summary>
    /// Scans only the friend list; applications do not count here, unlike in the red point.
    /// </summary>
    public static bool JudgeHaveStrengthCanReceive()
    {
        foreach (var pair in friendList)
        {
            if (pair.ReceiveStatus == FriendListItemData.FriendReceiveStatus.CanReceive)
            {
                return true;
            }
        }
        return false;
    }

    public static bool IsFriend(int userID)
    {
        return friendDic.ContainsKey(userID);
    }

    /// <summary>
    /// The chosen type is stored first so InitializeServerData can reapply it after each reload;
    /// None only records the choice. Friends and applications are always sorted the same way.
    /// </summary>
    public static void ChangeSorting(SortingType type)
    {
        sortingType = type;

        if (type == SortingType.None)
            return;

        if (type == SortingType.TrophyDown)
        {
            friendList.Sort((FriendListItemData a, FriendListItemData b) =>
            {
                // Negating CompareTo flips the order to descending trophies.
                return -a.ImportantData.Trophy.CompareTo(b.ImportantData.Trophy);
            });

            applyList.Sort((FriendBaseData a, FriendBaseData b) =>
            {
                return -a.ImportantData.Trophy.CompareTo(b.ImportantData.Trophy);
            });
        }
        else if (type == SortingType.TrophyUp)
        {
            friendList.Sort((FriendListItemData a, FriendListItemData b) =>
            {
                return a.ImportantData.Trophy.CompareTo(b.ImportantData.Trophy);
            });

            applyList.Sort((FriendBaseData a, FriendBaseData b) =>
            {
                return a.ImportantData.Trophy.CompareTo(b.ImportantData.Trophy);
            });
        }
        else if (type == SortingType.TimeUp)
        {
            friendList.Sort((FriendListItemData a, FriendListItemData b) =>
            {
                // TimeUp puts zero OfflineTime first, then larger values before smaller ones, as
                // CompareTime orders them; TimeDown negates that.
                return CompareTime((int)a.ImportantData.OfflineTime, (int)b.ImportantData.OfflineTime);
            });

            applyList.Sort((FriendBaseData a, FriendBaseData b) =>
            {
                return CompareTime((int)a.ImportantData.OfflineTime, (int)b.ImportantData.OfflineTime);
            });
        }
        else if (type == SortingType.TimeDown)
        {
            friendList.Sort((FriendListItemData a, FriendListItemData b) =>
            {
                return -CompareTime((int)a.ImportantData.OfflineTime, (int)b.ImportantData.OfflineTime);
            });

            applyList.Sort((FriendBaseData a, FriendBaseData b) =>
            {
                return -CompareTime((int)a.ImportantData.OfflineTime, (int)b.ImportantData.OfflineTime);
            });
        }
    }

    #endregion

    #region 私有方法

    /// <summary>
    /// Nothing happens on failure. On success the search row, if still listed, is marked sent so
    /// FriendSearchItem shows the sent state, and listeners get the target ID.
    /// </summary>
    private static void CallBack_SendApply(int msgID, IMessage response, bool isSucceed)
    {
        if (isSucceed)
        {
            var recvData = (Act_friend_response)response;
            if (searchDic.ContainsKey((int)recvData.DstUserId))
            {
                searchDic[(int)recvData.DstUserId].IsSend = true;
            }

            if (Event_SendApplySucceed != null)
            {
                Event_SendApplySucceed((int)recvData.DstUserId);
            }

            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(25300005));
        }
    }

    private static void CallBack_RefreshFriendList(int msgID, IMessage response, bool isSucceed)
    {
        if (isSucceed)
        {
            var recvData = (Friend_list_response)response;
            InitializeServerData(recvData);
        }
    }

    /// <summary>
    /// All four collections are cleared before rebuilding, so friends removed on the server
    /// disappear locally. Items are new objects, so references held elsewhere to older ones are no
    /// longer in the model.
    /// </summary>
    private static void InitializeServerData(Friend_list_response serverData)
    {
        InitializeTableData();

        friendList.Clear();
        friendDic.Clear();
        applyList.Clear();
        applyDic.Clear();

        // The daily allowance minus the gift value for each friend already given stamina today, as
        // SendStrength counts it: a limit of 20 with 3 sent of 1 each leaves 17.
        remainingStrength = strengthLimit - serverData.SendList.List.Count * givenValue;

        // When FriendList is null no friends are added, and the send and receive lists then have
        // no rows to mark.
        if (serverData.FriendList != null)
        {
            //初始化好友列表和字典
            foreach (var pair in serverData.FriendList.List)
            {
                FriendListItemData item_data = new FriendListItemData(pair);
                friendList.Add(item_data);
                friendDic.Add(item_data.UserID, item_data);
            }

            //验证FriendListItemData的IsGiven属性
            foreach (var pair in serverData.SendList.List)
            {
                // IDs in the send list that are not friends are skipped here, though the
                // remainingStrength subtraction above still counted them.
                int userID = (int)pair;
                if (friendDic.ContainsKey(userID))
                {
                    friendDic[userID].IsGiven = true;
                }
            }

            //验证FriendListItemData的ReceiveStatus属性
            foreach (var pair in serverData.RecvList.List)
            {
                int userID = (int)pair.UserId;
                if (FriendDic.ContainsKey(userID))
                {
                    // IsGet true maps to Received; for example, a friend in RecvList with IsGet
                    // false becomes CanReceive.
                    friendDic[userID].ReceiveStatus = (pair.IsGet == true) ? FriendListItemData.FriendReceiveStatus.Received : FriendListItemData.FriendReceiveStatus.CanReceive;
                }
            }
        }

        if (serverData.ApplyList != null)
        {
            foreach (var pair in serverData.ApplyList.List)
            {
                var item_data = new FriendBaseData(pair);
                applyList.Add(item_data);
                applyDic.Add(item_data.UserID, item_data);
            }
        }

        // Compared with TimerMgr.GetSeconds on the same seconds scale; for example, a reset at
        // 1000 with the clock at 400 opens a 600-second timer.
        timeSpan = (int)serverData.ApResetTime;

        if (timeSpan > TimerMgr.GetSeconds())
        {
            // The timer an earlier reply opened is closed, so only one refresh fires at that time.
            TimerMgr.CloseOneTimer(apResetTimer);
            apResetTimer = TimerMgr.OpenOneTimerWithSecond(timeSpan - TimerMgr.GetSeconds(), APResetTimerFinish, null, false);
        }
        else
        {
            // When the reset time has already passed, a new list request is sent at once instead
            // of a timer.
            APResetTimerFinish(null);
        }

        // The recount, the sort and the events come last so listeners see the rebuilt, sorted
        // lists.
        RefreshRedPointCount();

        ChangeSorting(sortingType);

        if (Event_RefreshFriendList != null)
        {
            Event_RefreshFriendList();
        }

        if (Event_FriendCountChanged != null)
        {
            Event_FriendCountChanged();
        }
    }

    /// <summary>
    /// Timer callback whose argument is not used. Each firing asks the server for a fresh list, and
    /// that reply sets up the next timer.
    /// </summary>
    private static void APResetTimerFinish(object callbackObj = null)
    {
        Request_RefreshFriendList();
    }

    /// <summary>
    /// Counts friends whose gift can be received plus every application; for example, 2 CanReceive
    /// friends and 3 applications give 5.
    /// </summary>
    private static void RefreshRedPointCount()
    {
        int count = 0;

        foreach (var item in friendList)
        {
            if (item.ReceiveStatus == FriendListItemData.FriendReceiveStatus.CanReceive)
            {
                count += 1;
            }
        }

        count += applyList.Count;

        RedPointCount = count;
    }

    /// <summary>
    /// Zero sorts before any non-zero value, and among non-zero values the larger one comes first.
    /// For example, (0, 500) gives -1, and (300, 500) gives 1, so 500 comes before 300.
    /// </summary>
    private static int CompareTime(int a, int b)
    {
        if (a == 0 && b == 0)
            return 0;
        if (a == 0)
            return -1;
        if (b == 0)
            return 1;

        if (a > b)
            return -1;
        if (a < b)
            return 1;

        return 0;
    }

    #endregion
}
