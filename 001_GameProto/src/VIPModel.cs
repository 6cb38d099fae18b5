/*
 * Keeps the VIP shop shelf, its refresh counters and VIP reward data in static state and syncs
 * them with the game server. A login reply stores the saved shelf and unclaimed rewards, and
 * InitData either rebuilds refreshList from that shelf or rolls a new one. Rolling draws from a
 * weighted pool that GetRandomValueList builds, so Init must run before GetVipShopDataList because
 * the draw reads weightSum and vIPShopRandList. Level changes and manual refreshes follow the same
 * pool-then-roll order and push the shelf back through UpdateServerData. Other methods build the
 * privilege text list, and turn reward dictionaries into map objects or a trophy ball before
 * sending them.
 */
using GameProto;
using System.Collections.Generic;
using System;
using UnityEngine;
using DG.Tweening;
using Google.Protobuf;
using Google.Protobuf.Collections;
using System.Data;
/// <summary>
/// One entry of the weighted pool. GetRandomValueList fills it with the inclusive range
/// startWeightValue..endWeightValue, which covers exactly data.weight integers, and it places
/// consecutive entries end to end, so one draw in 0..weightSum-1 falls in exactly one entry.
/// </summary>
public class VipRandShopData
{
    public int startWeightValue;
    public int endWeightValue;
    public RandomShopData data;
    public VipRandShopData(int start, int end, RandomShopData data)
    {
        startWeightValue = start;
        endWeightValue = end;
        this.data = data;
    }
}

/// <summary>
/// One shelf slot. isBuy comes from the server's sold flag or starts false for a fresh draw, and
/// UpdateServerData sends it back as it is.
/// </summary>
public class VipShopItemData
{
    public bool isBuy;//是否已经购买
    public RandomShopData data;
}

//vip界面特典礼包
public class PrivilegeGiftData
{
    /// <summary>
    /// Item id and count, taken as a pair from a two-element eggsReward or reward array in
    /// RefreshVIPPrivilegeData.
    /// </summary>
    public int id;
    public int mount;
}

//VIP货架刷新时间:14400秒(4个小时)
public static class VIPModel
{
    #region PublicProperty
    /// <summary>
    /// Raised with 0 in every call in this class: when the refresh timer ends, and twice inside
    /// each UpdateServerData.
    /// </summary>
    public static System.Action<int> Event_RefreshTimeChange;
    /// <summary>
    /// Raised only in RefreshVipData, after refreshAllMount has been counted and possibly reset to
    /// 0.
    /// </summary>
    public static System.Action Event_refreshAllMountChange;
    /// <summary>
    /// Raised at the end of InitData on every path, after the shelf has been built and synced.
    /// </summary>
    public static event System.Action Event_PlayVipButtonAnim;
    #endregion

    /// <summary>
    /// 货架刷新时间
    /// </summary>
    public static int REFRESH_TIME = 14400;

    /// <summary>
    /// VIP货架
    /// </summary>
    public static List<VipShopItemData> refreshList = new List<VipShopItemData>();

    /// <summary>
    /// 当前VIP可刷新到的商品
    /// </summary>
    private static List<VipRandShopData> vIPShopRandList = new List<VipRandShopData>();

    /// <summary>
    /// 升级显示UI
    /// </summary>
    public static bool showLevelUpUI = false;
    #region PrivateMember
    /// <summary>
    /// vip刷新时间
    /// </summary>
    private static int vipShopRefreshTimer = 0;

    /// <summary>
    /// vip商店服务器数据
    /// </summary>
    private static Vip_shop_data serverShopData = null;

    /// <summary>
    /// Total weight of the current pool. It is the exclusive upper bound of each draw in
    /// GetVipShopDataList, and it is 0 when every item was filtered out.
    /// </summary>
    private static int weightSum;
    /// <summary>
    /// 历史最大VIP等级
    /// </summary>
    private static int maxVipLevel;

    /// <summary>
    /// 仅用diamond刷新达到次数
    /// </summary>
    private static int refreshMount;

    /// <summary>
    /// 每位置刷新几率
    /// </summary>
    private static int refreshAllMount;

    /// <summary>
    /// 使用diamond的基础数量
    /// </summary>
    private static int useDiamondCardinalNumber;

    /// <summary>
    /// 播放锁动画的开始索引
    /// </summary>
    public static int lockAnimationStartIndexMount;

    public static int lockAnimationMount;

    /// <summary>
    /// vip界面特典
    /// </summary>
    public static List<string> VIPPrivilegeDesList = new List<string>();

    /// <summary>
    /// vip界面礼包
    /// </summary>
    public static List<PrivilegeGiftData> VIPPrivilegeGiftList = new List<PrivilegeGiftData>();
    /// <summary>
    /// 每级VIP奖励展示奖励数据
    /// </summary>
    private static Dictionary<int, int> rewardDic = new Dictionary<int, int>();

    /// <summary>
    /// vip等级奖励未领取奖励
    /// </summary>
    private static Dictionary<int, int> unAccalimedDataDic = new Dictionary<int, int>();
    #endregion

    #region PublicProperty
    /// <summary>
    /// 服务器随机库的总个数
    /// </summary>
    public static int BothRandMount
    {
        // Counts only the entries that passed the filters of the last Init call, so the value
        // changes with star count, handbook unlocks and the excellentLevel used.
        get { return vIPShopRandList.Count; }
    }

    /// <summary>
    /// 货架刷新剩余时间
    /// </summary>
    public static int CurrentTime
    {
        get
        {
            // The field stays 0 until a timer opens. A closed or unknown id gives 0, not a
            // negative time.
            if (TimerMgr.IsTimerOpen(vipShopRefreshTimer))
            {
                return TimerMgr.GetRemainTimeToInt(vipShopRefreshTimer);
            }
            return 0;
        }
    }

    /// <summary>
    /// vip历史最高等级属性
    /// </summary>
    public static int MaxVipLevel
    {
        get
        {
            return maxVipLevel;
        }

        set
        {
            maxVipLevel = value;
        }
    }

    /// <summary>
    /// 仅用diamond刷新达到次数属性
    /// </summary>
    public static int RefreshMount
    {
        get
        {
            return refreshMount;
        }

        set
        {
            refreshMount = value;
        }
    }

    /// <summary>
    /// 每位置刷新几率
    /// </summary>
    public static int RefreshAllMount
    {
        get
        {
            return refreshAllMount;
        }

        set
        {
            refreshAllMount = value;
        }
    }

    /// <summary>
    /// 使用diamond的基础数量
    /// </summary>
    public static int UseDiamondCardinalNumber
    {
        get
        {
            return useDiamondCardinalNumber;
        }

        set
        {
            useDiamondCardinalNumber = value;
        }
    }

    /// <summary>
    /// 刷新VIP货架需要的钻石数量
    /// </summary>
    public static int RefreshNeedDiamond
    {
        get
        {
            // The price steps from 5 to 10 once useDiamondCardinalNumber reaches 6, that is, after
            // six paid refreshes with no free one between them. UpdateCount resets the count to 0
            // on a free refresh.
            if (useDiamondCardinalNumber > 5)
            {
                return 10;
            }
            return 5;
        }
    }

    public static int ConsumDiamondMount
    {
        get
        {
            // The price rises linearly from 5 by 5 per paid refresh in the run. With
            // useDiamondCardinalNumber 3 it is 5 + 3 * 5 = 20.
            return 5 + useDiamondCardinalNumber * 5;
        }
    }
    #endregion

    #region InitData

    /// <summary>
    /// 向服务器请求VIP数据
    /// </summary>
    public static void InitDataFromServer()
    {
        // Sends a request with no body. The reply goes to RequestMsgIDFinish, which reads it as
        // Login_data.
        NetMgr.Send(NetAPIDef.eCTS_GAMESER_GET_SAVE_INDEX, null, RequestMsgIDFinish);
    }

    private static void RequestMsgIDFinish(int msgID, IMessage response, bool isSucceed)
    {
        // serverShopData is cleared before reading, so a reply without ShopData sends InitData
        // into the fresh-shelf branch. A reply with no VipData leaves the shelf alone and does not
        // call InitData.
        Login_data loginData = (Login_data)response; Vip_data vipData = loginData.VipData; serverShopData = null; if (vipData != null)
        {
            if (vipData.ShopData != null)
            {
                serverShopData = vipData.ShopData;
            }
            if (vipData.RewardData != null)
            {
                // Adds the server's unclaimed reward counts to unAccalimedDataDic, which
                // DistributeReward later sends.
                GetUnAccalimedDataFromServer(vipData.RewardData);
            }
            InitData();
        }
    }

    #region CacheData

    /// <summary>
    /// 加载服务器返回的数据
    /// </summary>
    /// <param name="data"></param>
    public static void LoadFromServer(Vip_shop_data data)
    {
        // Copies the four counters from the server message. A null message resets all four to 0,
        // so a player with no saved shelf starts with the price and refresh counters cleared.
        if (data != null)
        {
            refreshMount = (int)data.RefreshMount;
            useDiamondCardinalNumber = (int)data.UseDiamondCardinalMount;
            refreshAllMount = (int)data.RefreshAllMount;
            lockAnimationStartIndexMount = (int)data.LockAnimationStartIndex;
        }
        else
        {
            refreshMount = 0;
            useDiamondCardinalNumber = 0;
            refreshAllMount = 0;
            lockAnimationStartIndexMount = 0;
        }
    }

    /// <summary>
    /// 缓存本地数据
    /// </summary>
    public static void LoadFromCache()
    {
        // Each row overwrites the same four counters, so with several rows the last one wins, and
        // an empty table resets them to 0. Convert.ToInt32 throws if a cell holds DBNull.
        DataTable vipTb = LocalCache.LoadTable("vip_data");
        if (vipTb.Rows.Count > 0)
        {
            for (int i = 0; i < vipTb.Rows.Count; i++)
            {
                DataRow dr = vipTb.Rows[i];
                refreshMount = Convert.ToInt32(dr["refreshMount"]);
                useDiamondCardinalNumber = Convert.ToInt32(dr["useDiamondCardinalNumber"]);
                refreshAllMount = Convert.ToInt32(dr["refreshAllMount"]);
                lockAnimationStartIndexMount = Convert.ToInt32(dr["lockAnimationStartIndexMount"]);
            }
        }
        else
        {
            refreshMount = 0;
            useDiamondCardinalNumber = 0;
            refreshAllMount = 0;
            lockAnimationStartIndexMount = 0;
        }
    }
    #endregion

    /// <summary>
    /// 初始化VIP数据
    /// </summary>
    public static void Init(int excellentLevel = 0)
    {
        // Only rebuilds the pool and leaves the shelf alone. excellentLevel 0 applies no price
        // filter, while 7 keeps only items priced 7 or more.
        GetRandomValueList(excellentLevel);
    }

    /// <summary>
    /// 注册刷新事件
    /// </summary>
    public static void RegistrationEvent()
    {
        VIPModel.showLevelUpUI = false;
        // Each handler is removed before it is added, so repeated calls do not subscribe it twice.
        PlayerModel.Data.Event_VIPLevelChange -= Event_VIPLevelChange;
        PlayerModel.Data.Event_VIPLevelChange += Event_VIPLevelChange;
        MapMgr.Event_MapInitialzeLoadFinish -= Event_MapInitialzeLoadFinish;
        MapMgr.Event_MapInitialzeLoadFinish += Event_MapInitialzeLoadFinish;
    }

    /// <summary>
    /// 初始化VIP 数据
    /// </summary>
    public static void InitData()
    {
        // The shelf is emptied first, so both the restored shelf and a rolled shelf start from
        // zero slots.
        refreshList.Clear();
        // The counters are loaded before any branch below sends the shelf, so what is sent carries
        // the server's counters (or 0 when server data is missing).
        LoadFromServer(serverShopData);
        if (serverShopData != null)
        {
            // freeRTime holds the server's absolute refresh time on the TimerMgr.GetSeconds clock,
            // not a remaining duration.
            freeRTime = (int)serverShopData.RefreshTime;
            if (serverShopData.List != null && serverShopData.List.Count > 0)
            {
                // Remaining time is the saved absolute time minus now. For example, saved 10000
                // and now 9000 gives a 1000-second timer. If the time has already passed, no timer
                // opens and the saved shelf stays until the next refresh.
                int duration = (int)serverShopData.RefreshTime - TimerMgr.GetSeconds();
                if (duration > 0)
                {
                    vipShopRefreshTimer = (int)TimerMgr.OpenOneTimerWithSecond(duration, TimerOverCallBack);
                }
                for (int i = 0; i < serverShopData.List.Count; i++)
                {
                    // Each saved slot is resolved to its table row by id, and its sold flag is
                    // kept as the server sent it.
                    RandomShopData data = TableDataMgr.GetSingleRandomShopData((int)serverShopData.List[i].Id);
                    VipShopItemData item = new VipShopItemData();
                    item.isBuy = serverShopData.List[i].SellFlag;
                    item.data = data;
                    refreshList.Add(item);
                }
                VIPData vipData = TableDataMgr.GetSingleVIPData(PlayerModel.Data.VipLevel);
                // When the VIP level has grown since the shelf was saved, the extra slots are
                // filled from the pool, built first for the current star and handbook filters.
                if (vipData.storeField > refreshList.Count)
                {
                    Init();
                    List<VipShopItemData> temp = GetVipShopDataList(vipData.storeField - refreshList.Count);
                    for (int i = 0; i < temp.Count; i++)
                    {
                        refreshList.Add(temp[i]);
                    }
                    if (TimerMgr.IsTimerOpen(vipShopRefreshTimer))
                    {
                        // freeRTime is the server's absolute refresh time, so the raw branch of
                        // UpdateServerData sends it back unchanged.
                        UpdateServerData(0, freeRTime);
                    }
                    else
                    {
                        // With no running timer, the -100 mode of UpdateServerData stores now
                        // minus 100 as the refresh time.
                        UpdateServerData(0, -100);
                    }
                }

            }
            else
            {
                // The saved shelf is empty, so a full new shelf of storeField slots is rolled and
                // a new countdown starts.
                vipShopRefreshTimer = (int)TimerMgr.OpenOneTimerWithSecond(REFRESH_TIME, TimerOverCallBack);

                Init();
                RefreshShopListData();
                UpdateServerData(0, -100);

            }
        }
        else
        {
            // With no server shelf at all, the path is the same as for an empty saved shelf.
            vipShopRefreshTimer = (int)TimerMgr.OpenOneTimerWithSecond(REFRESH_TIME, TimerOverCallBack);

            Init();
            RefreshShopListData();
            UpdateServerData(0, -100);
        }

        if (Event_PlayVipButtonAnim != null)
        {
            Event_PlayVipButtonAnim();
        }
    }

    /// <summary>
    /// 货架刷新倒计时回调
    /// </summary>
    /// <param name="param"></param>
    private static void TimerOverCallBack(System.Object param)
    {
        // Only notifies listeners with 0. The shelf is not rerolled here; rerolling happens in
        // RefreshVipData.
        if (Event_RefreshTimeChange != null)
        {
            Event_RefreshTimeChange(0);
        }
    }

    /// <summary>
    /// 获取下一个增加货架位的VIP等级
    /// </summary>
    /// <returns></returns>
    public static int GetNextOpenLevel()
    {
        // Scans the VIP rows in the order GetAllVIPDatas returns them and gives the id of the
        // first row whose storeField is larger than the current level's. For example, fields 3, 3,
        // 4 with current 3 return the third row's id. It returns 0 when no row adds a slot.
        VIPData current = TableDataMgr.GetSingleVIPData(PlayerModel.Data.VipLevel);
        int temp = current.storeField;
        List<VIPData> t = TableDataMgr.GetAllVIPDatas();
        for (int i = 0; i < t.Count; i++)
        {
            if (t[i].storeField > temp)
            {
                return t[i].id;
            }
        }
        return 0;
    }

    /// <summary>
    /// 获取下一等级刷新个数差值
    /// </summary>
    /// <returns></returns>
    public static int GetNextOpenLevelStoreField()
    {
        // Same scan, but it returns the next row's total slot count, not a difference. Current 3
        // and next 4 gives 4. If no row adds a slot, it falls back to the current count.
        VIPData current = TableDataMgr.GetSingleVIPData(PlayerModel.Data.VipLevel);
        int temp = current.storeField;
        List<VIPData> t = TableDataMgr.GetAllVIPDatas();
        for (int i = 0; i < t.Count; i++)
        {
            if (t[i].storeField > temp)
            {
                return t[i].storeField;
            }
        }
        return current.storeField;
    }

    /// <summary>
    /// 通过从表生成随机库子物品集合
    /// </summary>
    private static void GetRandomValueList(int excellentLevel = 0)
    {
        // all is a new list, so the RemoveAt calls below change only it and not the list returned
        // by the table manager.
        vIPShopRandList.Clear();
        List<RandomShopData> all = new List<RandomShopData>();
        List<RandomShopData> shopList = TableDataMgr.GetAllRandomShopDatas();
        for (int i = 0; i < shopList.Count; i++)
        {
            all.Add(shopList[i]);
        }
        // After a RemoveAt, i-- makes the loop re-check the element that shifted into position i,
        // so no item is skipped.
        for (int i = 0; i < all.Count; i++)//移除未达到前置条件的物品
        {
            if (all[i].needItemID != 0)
            {
                if (!HandbookModel.JudgeTheHandBookIsUnlock(all[i].needItemID))
                {
                    all.RemoveAt(i);
                    i--;
                }
            }
        }
        // Items whose startStarCount is 0 skip both star checks. Otherwise the player needs at
        // least startStarCount stars.
        for (int i = 0; i < all.Count; i++)//移除未达到前置条件(star是>=所以要判断)的物品
        {
            if (all[i].startStarCount != 0)
            {
                if (PlayerModel.Data.TaskStar < all[i].startStarCount)
                {
                    all.RemoveAt(i);
                    i--;
                }
            }
        }
        // This check is guarded by startStarCount but compares endStarCount. With a range of 3 to
        // 5, a player with 6 stars loses the item.
        for (int i = 0; i < all.Count; i++)//移除未达到前置条件(star是<=所以要判断)的物品
        {
            if (all[i].startStarCount != 0)
            {
                if (PlayerModel.Data.TaskStar > all[i].endStarCount)
                {
                    all.RemoveAt(i);
                    i--;
                }
            }
        }
        // With excellentLevel 7, every item priced 6 or less is dropped, leaving only prices of 7
        // and up.
        if (excellentLevel != 0)
        {
            for (int i = 0; i < all.Count; i++)
            {
                if (all[i].price <= excellentLevel - 1)
                {
                    all.RemoveAt(i);
                    i--;
                }
            }
        }
        // Weights are laid end to end. Weights 5 and 3 give ranges 0-4 and 5-7 and a weightSum of
        // 8. An item with weight 0 gets an end below its start and can never be drawn.
        weightSum = 0;
        for (int i = 0; i < all.Count; i++)
        {
            VipRandShopData data = new VipRandShopData(weightSum, weightSum + all[i].weight - 1, all[i]);
            weightSum = weightSum + all[i].weight;
            vIPShopRandList.Add(data);
        }
    }

    /// <summary>
    /// 获取VIP货架
    /// </summary>
    /// <param name="mount"></param>
    private static List<VipShopItemData> GetVipShopDataList(int mount)
    {
        // Each slot draws an integer a in [0, weightSum), because Unity's int Range excludes the
        // maximum, and takes the entry whose range holds a. The same item can fill several slots.
        // With an empty pool nothing matches, so fewer than mount items come back.
        List<VipShopItemData> RefreshList = new List<VipShopItemData>();
        for (int i = 0; i < mount; i++)
        {
            int a = UnityEngine.Random.Range(0, weightSum);
            for (int j = 0; j < vIPShopRandList.Count; j++)
            {
                if (vIPShopRandList[j].startWeightValue <= a && a <= vIPShopRandList[j].endWeightValue)
                {
                    VipShopItemData item = new VipShopItemData();
                    item.isBuy = false;
                    item.data = vIPShopRandList[j].data;
                    RefreshList.Add(item);
                    break;
                }
            }
        }
        return RefreshList;
    }

    private static void RefreshShopListData()
    {
        // refreshList is replaced by storeField fresh draws from the current pool, all unsold.
        refreshList.Clear();
        VIPData current = TableDataMgr.GetSingleVIPData(PlayerModel.Data.VipLevel);
        refreshList = GetVipShopDataList(current.storeField);
    }
    #endregion

    #region VIP Update

    /// <summary>
    /// VIP等级改变时触发
    /// </summary>
    /// <param name="obj"></param>
    private static void Event_VIPLevelChange(int obj)
    {
        // Runs on each VIP level change: it queues the level-up UI, rebuilds the pool, and then
        // grows the shelf if the new level allows more slots.
        AnnouncementsAndMailUIModel.RequestMailLisForServer();
        VIPModel.showLevelUpUI = true;
        Init();
        VIPData current = TableDataMgr.GetSingleVIPData(PlayerModel.Data.VipLevel);
        // The shelf only grows here. Existing slots keep their items and sold flags, and only the
        // missing count is drawn.
        if (current.storeField > refreshList.Count)
        {
            // Records the index of the first added slot. This index is saved to the server
            // together with the shelf.
            lockAnimationStartIndexMount = refreshList.Count;
            List<VipShopItemData> temp = GetVipShopDataList(current.storeField - refreshList.Count);
            for (int i = 0; i < temp.Count; i++)
            {
                refreshList.Add(temp[i]);
            }
            if (TimerMgr.IsTimerOpen(vipShopRefreshTimer))
            {
                UpdateServerData(0, freeRTime);
            }
            else
            {
                UpdateServerData(0, -100);
            }
        }
        // false marks a level-change update; RefreshVipData passes true after a manual refresh.
        if (Event_VIPRefresh != null)
        {
            Event_VIPRefresh(false);
        }

        if (Event_LevelChange != null)
        {
            Event_LevelChange();
        }
    }

    /// <summary>
    /// VIP免费不自动刷新
    /// </summary>
    /// <param name="costMount"></param>
    public static void RefreshVipData(int costMount)
    {
        // Every refresh restarts the countdown with REFRESH_TIME. Only a paid refresh (costMount
        // above 0) closes the old timer first.
        if (costMount > 0)
        {
            TimerMgr.CloseOneTimer(vipShopRefreshTimer);
        }
        vipShopRefreshTimer = (int)TimerMgr.OpenOneTimerWithSecond(REFRESH_TIME, TimerOverCallBack);
        // The counters are updated before the check below, so the refresh being made counts toward
        // the 11.
        UpdateCount(costMount);
        // On the refresh that brings refreshAllMount to 11, the pool is limited to items priced 7
        // or more and the counter restarts at 0. Listeners are told right after.
        if (refreshAllMount == 11)
        {
            Init(7);
            refreshAllMount = 0;
        }
        else
        {
            Init();
        }

        if (Event_refreshAllMountChange != null)
        {
            Event_refreshAllMountChange();
        }
        // The shelf is rolled from whichever pool the branch above just built.
        RefreshShopListData();
        bool isHaveNeedItem = false;
        //连续免费刷新4次，必定刷新出一个平台币周边物品商品
        for (int i = 0; i < refreshList.Count; i++)
        {
            // Looks for any slot priced 7 or more among the new draws.
            if (refreshList[i].data.price >= 7)
            {
                isHaveNeedItem = true;
            }
        }
        // refreshMount counts refreshes that produced no such item. When a refresh makes it reach
        // 4, the last slot is swapped for an item from the price-7 pool and the count restarts.
        if (!isHaveNeedItem)
        {
            refreshMount++;
        }
        if (refreshMount == 4)
        {
            if (isHaveNeedItem == false)
            {
                Init(7);
                // This pick is uniform over pool entries; the weights are not used.
                VipRandShopData data = vIPShopRandList[UnityEngine.Random.Range(0, vIPShopRandList.Count)];
                refreshList[refreshList.Count - 1].data = data.data;
            }
            refreshMount = 0;
        }
        if (Event_VIPRefresh != null)
        {
            Event_VIPRefresh(true);
        }
        // With the default refreshTime of -1, the saved refresh time becomes now plus
        // REFRESH_TIME, matching the timer opened above.
        UpdateServerData(costMount);
    }

    /// <summary>
    /// 刷新VIP特权描述和礼包数据
    /// </summary>
    /// <param name="vipLevel"></param>
    public static void RefreshVIPPrivilegeData(int vipLevel)
    {
        // Differences are taken against the level-0 row, not the previous level. An apLimit of 120
        // against 100 at level 0 shows 20.
        VIPPrivilegeDesList.Clear();
        VIPPrivilegeGiftList.Clear();
        VIPData preLevel = TableDataMgr.GetSingleVIPData(0);
        VIPData currentLevel = TableDataMgr.GetSingleVIPData(vipLevel);
        int[] gifts = currentLevel.eggsReward;//等级奖励
        // Only a two-element array is read, as a single id and count pair, so the loop body runs
        // once.
        if (gifts.Length == 2)
        {
            for (int i = 0; i < gifts.Length; i += 2)
            {
                PrivilegeGiftData data = new PrivilegeGiftData();
                data.id = gifts[0];
                data.mount = gifts[1];
                VIPPrivilegeGiftList.Add(data);
            }
        }
        gifts = currentLevel.reward;//升级奖励礼包
        if (gifts.Length == 2)
        {
            for (int i = 0; i < gifts.Length; i += 2)
            {
                PrivilegeGiftData data = new PrivilegeGiftData();
                data.id = gifts[0];
                data.mount = gifts[1];
                VIPPrivilegeGiftList.Add(data);
            }
        }
        int preStr = 1;
        if (currentLevel.apLimit != 0)
        {
            string str = string.Format(L10NMgr.GetText(28200010), currentLevel.apLimit - preLevel.apLimit);
            str = string.Format("<color=#914444FF>{0}.</color>{1}", preStr, str);//914444
            VIPPrivilegeDesList.Add(str);
            preStr++;
        }
        if (currentLevel.storeField != 0)
        {
            string str = string.Format(L10NMgr.GetText(28200009), currentLevel.storeField - preLevel.storeField);
            str = string.Format("<color=#914444FF>{0}.</color>{1}", preStr, str);//914444
            VIPPrivilegeDesList.Add(str);
            preStr++;
        }
        if (currentLevel.chestField != 0)
        {
            if (currentLevel.chestField - preLevel.chestField > 0)
            {
                string str = string.Format(L10NMgr.GetText(28200007), currentLevel.chestField - preLevel.chestField);
                str = string.Format("<color=#914444FF>{0}.</color>{1}", preStr, str);//914444
                VIPPrivilegeDesList.Add(str);
                preStr++;
            }
        }
        if (currentLevel.apRecoverTime != 0)
        {
            // Shows the recovery time as the percent saved against one hour, truncated by the int
            // cast. An apRecoverTime of 3240 gives (360 / 3600) * 100 = 10%.
            int ischeng = (int)(((3600 - currentLevel.apRecoverTime) / 3600f) * 100);
            string str = string.Format(L10NMgr.GetText(28200011), ischeng + "%");
            str = string.Format("<color=#914444FF>{0}.</color>{1}", preStr, str);//914444
            VIPPrivilegeDesList.Add(str);
            preStr++;
        }
        if (currentLevel.sleepTimeReduceRate != 0)
        {
            // The rate difference is scaled to a percent. "G7" limits float noise to seven
            // significant digits, so 0.15 - 0.05 prints as 10 rather than a long fraction.
            string str = string.Format(L10NMgr.GetText(28200012), ((currentLevel.sleepTimeReduceRate - preLevel.sleepTimeReduceRate) * 100).ToString("G7") + "%");
            str = string.Format("<color=#914444FF>{0}.</color>{1}", preStr, str);//914444
            VIPPrivilegeDesList.Add(str);
            preStr++;
        }
        if (currentLevel.builtReduceTimeRate != 0)
        {
            string str = string.Format(L10NMgr.GetText(28200013), ((currentLevel.builtReduceTimeRate - preLevel.builtReduceTimeRate) * 100).ToString("G7") + "%");
            str = string.Format("<color=#914444FF>{0}.</color>{1}", preStr, str);//914444
            VIPPrivilegeDesList.Add(str);
            preStr++;
        }
        if (currentLevel.chestReduceRate != 0)
        {
            string str = string.Format(L10NMgr.GetText(28200008), ((currentLevel.chestReduceRate - preLevel.chestReduceRate) * 100).ToString("G7") + "%");
            str = string.Format("<color=#914444FF>{0}.</color>{1}", preStr, str);//914444
            VIPPrivilegeDesList.Add(str);
            preStr++;
        }
        int mounnt = 0;
        // Sums resourcesLimit over rows up to vipLevel and stops at the first id above it, so the
        // early break depends on rows coming in ascending id order. Limits 0, 10, 5 for ids 0, 1,
        // 2 with vipLevel 1 give 10.
        foreach (VIPData vipData in TableDataMgr.GetAllVIPDatas(false))
        {
            if (vipData.id <= vipLevel)
            {
                mounnt += vipData.resourcesLimit;
            }
            else break;
        }
        if (mounnt != 0)
        {
            string str = string.Format(L10NMgr.GetText(28200014), mounnt);
            str = string.Format("<color=#914444FF>{0}.</color>{1}", preStr, str);//914444
            VIPPrivilegeDesList.Add(str);
            preStr++;
        }
        // The same total feeds a second text with its own number.
        if (mounnt != 0)
        {
            string str = string.Format(L10NMgr.GetText(28200015), mounnt);
            str = string.Format("<color=#914444FF>{0}.</color>{1}", preStr, str);//914444
            VIPPrivilegeDesList.Add(str);
            preStr++;
        }
        if (currentLevel.avatarFrame != 0)
        {
            string str = L10NMgr.GetText(28200016);
            str = string.Format("<color=#914444FF>{0}.</color>{1}", preStr, str);//914444
            VIPPrivilegeDesList.Add(str);
            preStr++;
        }
        // This last line is added for every level and is numbered after all the others.
        string str7 = L10NMgr.GetText(28200004);
        str7 = string.Format("<color=#914444FF>{0}.</color>{1}", preStr, str7);//914444
        VIPPrivilegeDesList.Add(str7);
    }

    /// <summary>
    /// VIP刷新完成时执行
    /// </summary>
    /// <param name="diamondMount"></param>
    private static void UpdateCount(int diamondMount)
    {
        // Any nonzero cost counts as paid and raises the price base. A free refresh resets the
        // base to 0. Both kinds add one to refreshAllMount.
        if (diamondMount != 0)
        {
            refreshAllMount++;
            useDiamondCardinalNumber++;
        }
        else
        {
            refreshAllMount++;
            useDiamondCardinalNumber = 0;
        }
    }

    /// <summary>
    /// VIP数据加入服务器
    /// </summary>
    /// <param name="costMount"></param>
    private static void UpdateServerData(int costMount, int refreshTime = -1)
    {
        // refreshTime has three modes. -1 saves now plus REFRESH_TIME, -100 saves now minus 100,
        // and both of these also set freeRTime. Any other value is saved as an absolute time and
        // leaves freeRTime unchanged.
        Refresh_vip_shop_event msg = new Refresh_vip_shop_event();
        msg.CostMount = (uint)costMount;
        Vip_shop_data data = new Vip_shop_data();
        if (refreshTime == -1)
        {
            data.RefreshTime = (uint)(REFRESH_TIME + TimerMgr.GetSeconds());
            freeRTime = REFRESH_TIME + TimerMgr.GetSeconds();
        }
        else if (refreshTime == -100)
        {
            data.RefreshTime = (uint)(refreshTime + TimerMgr.GetSeconds());
            freeRTime = refreshTime + TimerMgr.GetSeconds();
        }
        else
        {
            data.RefreshTime = (uint)refreshTime;
        }
        if (Event_RefreshTimeChange != null)
        {
            Event_RefreshTimeChange(0);
        }

        // Each slot is sent with its own sold flag, so slots carried over from the server with
        // isBuy set stay sold; a refreshed shelf's slots are all unsold.
        for (int i = 0; i < refreshList.Count; i++)
        {
            Vip_shop_info info = new Vip_shop_info();
            info.SellFlag = refreshList[i].isBuy;
            info.Id = (uint)refreshList[i].data.id;
            data.List.Add(info);
        }

        if (Event_RefreshTimeChange != null)
        {
            Event_RefreshTimeChange(0);
        }

        // The counters are sent with their current values, so callers must update them before
        // calling.
        data.RefreshMount = (uint)refreshMount;
        data.UseDiamondCardinalMount = (uint)useDiamondCardinalNumber;
        data.RefreshAllMount = (uint)refreshAllMount;
        data.LockAnimationStartIndex = (uint)lockAnimationStartIndexMount;
        msg.Data = data;
        NetMgr.CacheSend(NetAPIDef.eCTS_GAMESER_UPDATE_VIP_SHOP, msg);
    }
    #endregion

    #region VIP Reward

    /// <summary>
    /// 活动界面获取VIP对应等级奖励
    /// </summary>
    /// <param name="level"></param>
    /// <returns></returns>
    public static void GetVipRewards(int level)
    {
        // Adds the level's two-element eggsReward and reward pairs to rewardDic, summing counts
        // for repeated ids. In MainSceneMode the dictionary is cleared at the end, so nothing
        // builds up there.
        VIPData vipinfo = TableDataMgr.GetSingleVIPData(level);
        int[] reward = vipinfo.eggsReward;
        if (reward.Length == 2)
        {
            for (int i = 0; i < reward.Length; i = i + 2)
            {
                if (rewardDic.ContainsKey(reward[0]))
                {
                    rewardDic[reward[0]] += reward[1];
                }
                else
                {
                    rewardDic.Add(reward[0], reward[1]);
                }
            }
        }
        reward = vipinfo.reward;
        if (reward.Length == 2)
        {
            for (int i = 0; i < reward.Length; i = i + 2)
            {
                if (rewardDic.ContainsKey(reward[0]))
                {
                    rewardDic[reward[0]] += reward[1];
                }
                else
                {
                    rewardDic.Add(reward[0], reward[1]);
                }
            }
        }
        if (GlobalVariable.GameState == GameState.MainSceneMode)
        {
            rewardDic.Clear();
        }
        else
        {
            //VIP等级发生变化
        }
    }

    /// <summary>
    /// 活动界面
    /// </summary>
    /// <param name="reward"></param>
    private static void SendVipReward(Dictionary<int, int> reward)
    {
        // Items that found room on the map go into AddObject. Those that did not are bundled by id
        // into one trophy ball at TrophyBallMgr.INIT_POS, which is sent only when at least one
        // item is left over.
        Receive_vip_reward_event msg = new Receive_vip_reward_event();
        List<int> nets = new List<int>();
        List<MapObject> mapObjects = new List<MapObject>();
        AddMapObjectEnterSence(reward, ref mapObjects, ref nets);
        for (int i = 0; i < mapObjects.Count; i++)
        {
            msg.AddObject.Add(DataConvert.GetAddObjData(mapObjects[i]));
        }

        Point trophyBallPoint = MapMgr.Instance.GetPointByWorldPos(TrophyBallMgr.INIT_POS);
        if (nets.Count > 0)
        {
            //添加奖杯球
            MapObject mapObject = MapMgr.Instance.AddTrophyBall(trophyBallPoint, nets);
            msg.AddFloating = DataConvert.GetMapObjectData(mapObject);
        }
        NetMgr.CacheSend(NetAPIDef.eCTS_GAMESER_GET_VIP_REWARD, msg);
    }

    /// <summary>
    /// 从服务器获取VIP奖励
    /// </summary>
    public static void GetUnAccalimedDataFromServer(Vip_reward_data data)
    {
        // rewardDic is emptied, and the server list is merged into unAccalimedDataDic. Repeated
        // ids, or ids already held from an earlier call, have their counts summed.
        rewardDic.Clear();
        for (int i = 0; i < data.List.Count; i++)
        {
            if (unAccalimedDataDic.ContainsKey((int)data.List[i].Id))
            {
                unAccalimedDataDic[(int)data.List[i].Id] += (int)data.List[i].Count;
            }
            else
            {
                unAccalimedDataDic.Add((int)data.List[i].Id, (int)data.List[i].Count);
            }
        }
    }

    /// <summary>
    /// 添加到地图中
    /// </summary>
    /// <param name="allData"></param>
    public static void AddMapObjectEnterSence(Dictionary<int, int> allData, ref List<MapObject> mapObjectList, ref List<int> trophyBallList)
    {
        // Both output lists are cleared first. Each unit of a count is placed separately, so an id
        // with count 3 tries to place three objects.
        mapObjectList.Clear();
        trophyBallList.Clear();
        foreach (KeyValuePair<int, int> pair in allData)
        {
            for (int i = 0; i < pair.Value; i++)
            {
                List<MapGrid> tempGrids = new List<MapGrid>();
                MapObjectData data = TableDataMgr.GetSingleMapObjectData(pair.Key);
                // Looks for room near the camera position and places the object on the first grid
                // returned.
                if (MapMgr.Instance.GetPlacableGrids(CameraGestureMgr.Instance.gameCamera.transform.position, data, null, ref tempGrids))
                {
                    MapObject mapObject = MapMgr.Instance.AddMapObjectEntity(tempGrids[0].point, data.id);
                    mapObject.IsCanBeSelected = false;
                    Vector3 tempPosition = mapObject.transform.position;
                    // The object starts offset by (8, 30, 0) and moves back to its grid over 0.5
                    // seconds. It can be selected only after the move completes.
                    mapObject.transform.position = new Vector3(8, 30, 0) + tempPosition;
                    mapObject.transform.DOMove(tempPosition, 0.5f).OnComplete(() => { mapObject.IsCanBeSelected = true; });
                    mapObjectList.Add(mapObject);
                }
                else
                {
                    // When no grid is free, the item id goes to the trophy-ball list instead, once
                    // per unit.
                    trophyBallList.Add(data.id);
                }
            }
        }
    }

    public static void DistributeReward()
    {
        // Unclaimed server rewards take priority. rewardDic is then cleared too, so it is not sent
        // on a later call.
        if (unAccalimedDataDic.Count != 0)
        {
            SendVipReward(unAccalimedDataDic);
            unAccalimedDataDic.Clear();
            rewardDic.Clear();
        }
        else if (rewardDic.Count != 0)
        {
            SendVipReward(rewardDic);
            rewardDic.Clear();
        }
    }

    private static void Event_MapInitialzeLoadFinish()
    {
       
    }

    #endregion VIP Reward

    #region VIP Shop
    /// <summary>
    /// VIP商品购买
    /// </summary>
    /// <param name="shopData"></param>
    /// <param name="index"></param>
    public static void BuyVIPShopObject(RandomShopData shopData, int index)
    {
        // Builds one trophy ball holding shopData.number copies of the id parsed from
        // shopData.index, and sends it together with the slot index. int.Parse throws if index is
        // not a number. The slot's isBuy flag is not changed here.
        Buy_vip_shop_article_event msg = new Buy_vip_shop_article_event();
        msg.Index = (uint)index;
        List<int> data = new List<int>();
        for (int i = 0; i < shopData.number; i++)
        {
            data.Add(int.Parse(shopData.index));
        }
        Point trophyBallPoint = MapMgr.Instance.GetPointByWorldPos(TrophyBallMgr.INIT_POS);
        MapObject mapObject = MapMgr.Instance.AddTrophyBall(trophyBallPoint, data);
        msg.Data = DataConvert.GetMapObjectData(mapObject);
        NetMgr.CacheSend(NetAPIDef.eCTS_GAMESER_BUY_VIP_SHOP, msg);
    }
    #endregion
    /// <summary>
    /// Raised last in Event_VIPLevelChange, after the shelf has grown and Event_VIPRefresh has
    /// fired.
    /// </summary>
    public static Action Event_LevelChange;

    /// <summary>
    /// 外界触发刷新
    /// </summary>
    public static Action<bool> Event_VIPRefresh;

    /// <summary>
    /// 免费刷新的时间
    /// </summary>
    public static int freeRTime = 0;
}
