/*
 * Holds the handbook as a three-level tree of groups, object types and single ids, built from
 * tables, then fills each id's status from the server's sign list or from a local cache table.
 * Both loaders call InitializeTableData first, which also rebuilds the per-rarity chain score
 * list. Each group's Event_IdDataStatusChanged feeds status changes into
 * Response_IdDataStatusChanged, which keeps UnlockCount and CanClickCount in step and raises the
 * model's events. UnlockOneHandBook moves an id from Locked to waiting for a click and reports it
 * to the server, and the Click methods then move it on to Unlocked.
 */
using System;
using System.Collections.Generic;
using GameProto;
using Google.Protobuf.Collections;

public static class HandbookModel
{
    /// <summary>
    /// Values are ordered Locked &lt; UnlockButNoClick &lt; Unlocked. InitializeIDData and the
    /// group Status setter compare them with &lt; and &lt;=, so reordering the members changes
    /// which status wins.
    /// </summary>
    public enum HandbookStatus
    {
        Locked,					//未解锁
        UnlockButNoClick,	//已解锁但未点击
        Unlocked,				//已解锁
    }

    private static List<Handbook_GroupData> groupDataList = new List<Handbook_GroupData>();
    public static List<Handbook_GroupData> GroupDataList { get { return groupDataList; } }
    /// <summary>
    /// Counts ids waiting for a click. The loaders write this field directly, so no event fires per
    /// id, and they raise Event_CanClickCountChanged once at the end. Runtime changes go through
    /// CanClickCount, whose setter raises the event on each change.
    /// </summary>
    private static int canClickCount;
    private static int unlockCount;
    public static int UnlockCount { get { return unlockCount; } private set { unlockCount = value; } }
    public static int CanClickCount { get { return canClickCount; } private set { canClickCount = value; if (Event_CanClickCountChanged != null) { Event_CanClickCountChanged(); } } }
    /// <summary>
    /// Raised from Response_IdDataStatusChanged whenever an id reaches Unlocked after loading. The
    /// loaders never raise it.
    /// </summary>
    public static event Action<Handbook_IdData> Event_UnlockOneHandbook;
    public static event Action Event_CanClickCountChanged;
    //组ID为键
    private static Dictionary<int, Handbook_GroupData> groupDataDic = new Dictionary<int, Handbook_GroupData>();
    public static Dictionary<int, Handbook_GroupData> GroupDataDic { get { return groupDataDic; } }
    private static List<ChainScoreData> chainScoreDataList = new List<ChainScoreData>();
    public static List<ChainScoreData> ChainScoreDataList { get { return chainScoreDataList; } }

    #region 初始化
    /// <summary>
    /// 用表数据初始化手册
    /// </summary>
    public static void InitializeTableData()
    {
        // Clearing first lets each load rebuild the table tree without keeping groups from an
        // earlier load.
        groupDataList.Clear();
        groupDataDic.Clear();
        chainScoreDataList.Clear();
        List<MapObjectData> mapObjectDatalist = TableDataMgr.GetAllMapObjectDatas(false);
        HashSet<int> itemTypeSet = new HashSet<int>();
        // Keeps one ChainScoreData per distinct rarity, in order of first appearance. Its score
        // comes from the first map object seen with that rarity, so later objects of the same
        // rarity with a different chainScore do not change it.
        foreach (var item in mapObjectDatalist)
        {
            if (!itemTypeSet.Contains(item.rarity))
            {
                itemTypeSet.Add(item.rarity);
                ChainScoreData data = new ChainScoreData();
                data.rarity = item.rarity;
                data.rarityString = GlobalVariable.RarityToString(item.rarity);
                data.rarityColor = GlobalVariable.RarityToColor(item.rarity);
                data.score = item.chainScore;
                chainScoreDataList.Add(data);
            }
        }

        List<ChainGroupData> datalist = TableDataMgr.GetAllChainGroupDatas(false);
        for (int i = 0; i < datalist.Count; i++)
        {
            Handbook_GroupData gData = new Handbook_GroupData(datalist[i]);
            groupDataList.Add(gData);
            // Keyed by the group table id, so a duplicate id in the chain group table makes
            // Dictionary.Add throw. The subscription on the next line is what routes runtime id
            // status changes into the counters.
            groupDataDic.Add(gData.TableData.id, gData);
            gData.Event_IdDataStatusChanged += Response_IdDataStatusChanged;
        }
    }
    /// <summary>
    /// 初始化手册
    /// </summary>
    /// <param name="dataList">Data list.</param>
    public static void LoadGameDataFromServer(RepeatedField<Sign_data> dataList)
    {
        InitializeTableData();
        canClickCount = 0;
        unlockCount = 0;
        foreach (var data in dataList)
        {
            // Server entries with no map object row are skipped. IsView selects Unlocked,
            // otherwise the id loads as UnlockButNoClick.
            MapObjectData mapData = TableDataMgr.GetSingleMapObjectData((int)data.Id);
            if (mapData != null)
            {
                HandbookStatus status = data.IsView ? HandbookStatus.Unlocked : HandbookStatus.UnlockButNoClick;
                InitializeIDData(mapData.illustration, mapData.objectType, mapData.id, status);
            }
        }
        if (Event_CanClickCountChanged!=null)
        {
            Event_CanClickCountChanged();
        }
    }

    /// <summary>
    /// 初始化手册
    /// </summary>
    public static void LoadGameDataFromCache()
    {
        InitializeTableData();
        canClickCount = 0;
        unlockCount = 0;
        // Each cached row carries its own group id, object type and raw status integer, which is
        // cast straight to HandbookStatus. Only the id is checked against the map object table, so
        // the stored group and type ids must still exist in the tree.
        var data = LocalCache.LoadTable("hand_book_data");
        foreach (System.Data.DataRow row in data.Rows)
        {
            int id = System.Convert.ToInt32(row["id"]);
            MapObjectData mapData = TableDataMgr.GetSingleMapObjectData(id);
            if (mapData != null)
            {
                int illustrationGroupId = System.Convert.ToInt32(row["illustration"]);
                int illustratoinObjId = System.Convert.ToInt32(row["objectType"]);
                int status = System.Convert.ToInt32(row["status"]);
                InitializeIDData(illustrationGroupId, illustratoinObjId, id, (HandbookStatus)status);
            }
        }
        if (Event_CanClickCountChanged != null)
        {
            Event_CanClickCountChanged();
        }
    }

    #endregion

    #region 静态方法
    /// <summary>
    /// 判断每个手册是否解锁
    /// </summary>
    /// <param name="id">objDetails表ID</param>
    public static bool JudgeTheHandBookIsUnlock(int id)
    {
        // Returns true only for Unlocked, so an id still waiting for a click counts as not
        // unlocked. An id with no table row gives false, but an id that has a row and is absent
        // from the tree makes the dictionary lookup throw.
        MapObjectData mapData = TableDataMgr.GetSingleMapObjectData(id);

        if (mapData != null)
        {
            return groupDataDic[mapData.illustration].ObjectTypeDataDic[mapData.objectType].GoodsDataDic[id].Status == HandbookStatus.Unlocked;
        }
        return false;
    }
    /// <summary>
    /// 解锁一个手册
    /// </summary>
    /// <param name="data"></param>
    public static void UnlockOneHandBook(MapObjectData data)
    {
        // Acts only in main scene or level mode, and only on a Locked id. An id that is already
        // waiting or unlocked sends no further message. The status change goes through the id's
        // Status setter, not InitializeStatus.
        if (GlobalVariable.GameState == GameState.MainSceneMode || GlobalVariable.GameState == GameState.LevelModel)
        {
            if (groupDataDic.ContainsKey(data.illustration))
            {
                if (groupDataDic[data.illustration].ObjectTypeDataDic[data.objectType].GoodsDataDic[data.id].Status == HandbookStatus.Locked)
                {
                    groupDataDic[data.illustration].ObjectTypeDataDic[data.objectType].GoodsDataDic[data.id].Status = HandbookStatus.UnlockButNoClick;
                    //发送解锁信息到服务器
                    Update_sign_event updateMsg = new Update_sign_event();
                    updateMsg.Id = (uint)data.id;
                    // Create reports the new unlock to the server. A later click on the id in the
                    // handbook UI sends View for the same id.
                    updateMsg.Type = Act_sign_type.Create;
                    NetMgr.CacheSend(NetAPIDef.eCTS_GAMESER_UPDATE_SIGN, updateMsg);
                }
            }
        }
    }
    /// <summary>
    /// 点击手册
    /// </summary>
    /// <param name="data">Data.</param>
    public static void ClickHandBook_Group(Handbook_GroupData data)
    {
        // Only a waiting status advances, so clicks on Locked or Unlocked data change nothing. The
        // two methods below follow the same rule for object types and ids.
        if (data.Status == HandbookStatus.UnlockButNoClick)
        {
            data.Status = HandbookStatus.Unlocked;
        }
    }
    /// <summary>
    /// 点击手册
    /// </summary>
    /// <param name="data">Data.</param>
    public static void ClickHandBook_ObjectType(Handbook_ObjectTypeData data)
    {
        if (data.Status == HandbookStatus.UnlockButNoClick)
        {
            data.Status = HandbookStatus.Unlocked;
        }
    }
    /// <summary>
    /// 点击手册
    /// </summary>
    /// <param name="data">Data.</param>
    public static void ClickHandBook_IdData(Handbook_IdData data)
    {
        if (data.Status == HandbookStatus.UnlockButNoClick)
        {
            data.Status = HandbookStatus.Unlocked;
        }
    }

    /// <summary>
    /// Searches depth-first in list order and skips Locked groups and types. It returns the first
    /// id still waiting for a click, or null if there is none.
    /// </summary>
    public static Handbook_IdData GetFirstUnlockHandbook()
    {
        foreach (var group in GroupDataList)
        {
            if (group.Status != HandbookStatus.Locked)
            {
                foreach (var type in group.ObjectTypeDataList)
                {
                    if (type.Status!=HandbookStatus.Locked)
                    {
                        foreach (var id in type.GoodsDataList)
                        {
                            if (id.Status == HandbookStatus.UnlockButNoClick)
                            {
                                return id;
                            }
                        } 
                    }
                }
            }
        }
        return null;
    }

    /// <summary>
    /// 响应id对象状态发生变化时
    /// </summary>
    /// <param name="data">Data.</param>
    private static void Response_IdDataStatusChanged(Handbook_IdData data)
    {
        // Example: an id moving from UnlockButNoClick to Unlocked adds 1 to unlockCount and takes
        // 1 from CanClickCount, whose setter raises Event_CanClickCountChanged. A change to Locked
        // alters neither counter.
        if (data.Status == HandbookStatus.Unlocked)
        {
            unlockCount++;
            if (Event_UnlockOneHandbook!=null)
            {
                Event_UnlockOneHandbook(data);
            }
            CanClickCount--;
        }
        else if(data.Status== HandbookStatus.UnlockButNoClick)
        {
            CanClickCount++;
        }
    }

    /// <summary>
    /// Sets the id's loaded status through InitializeStatus, then raises its object type and group
    /// to at least that status, so no parent stays below its most advanced child. Example: a Locked
    /// type and group that receive an UnlockButNoClick id both become UnlockButNoClick, and a later
    /// Unlocked id raises them to Unlocked. Unlocked ids also bump the type and group unlocked
    /// counters.
    /// </summary>
    private static void InitializeIDData(int handbookID, int objectType, int id, HandbookStatus status)
    {
        groupDataDic[handbookID].ObjectTypeDataDic[objectType].GoodsDataDic[id].InitializeStatus(status);
        if (groupDataDic[handbookID].ObjectTypeDataDic[objectType].Status < status)
        {
            groupDataDic[handbookID].ObjectTypeDataDic[objectType].InitializeStatus(status);
        }

        if (groupDataDic[handbookID].Status < status)
        {
            groupDataDic[handbookID].InitializeStatus(status);
        }
			
        if (status == HandbookStatus.Unlocked)
        {
            unlockCount++;
            groupDataDic[handbookID].ObjectTypeDataDic[objectType].InitializeUnlockCount();
            groupDataDic[handbookID].InitializeUnlockCount();
        }
        else if (status == HandbookStatus.UnlockButNoClick)
        {
            canClickCount++;
        }
    }
    #endregion

    /// <summary>
    /// Sums chainScore over every Unlocked id in the whole tree. Ids waiting for a click add
    /// nothing until they are clicked.
    /// </summary>
    public static int GetChainScoreValue()
    {
        int chainscore = 0;
        foreach (var type in GroupDataList)
        {
            foreach (var type1 in type.ObjectTypeDataList)
            {
                foreach (var handbook in type1.GoodsDataList)
                {
                    if (handbook.Status == HandbookStatus.Unlocked)
                    {
                        chainscore += handbook.TableData.chainScore;
                    }
                }
            }
        }
        return chainscore;
    }
}
