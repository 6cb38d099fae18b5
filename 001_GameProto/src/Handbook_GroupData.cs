/*
 * Holds one group of the handbook tree: its table row, its object types both in table order and by
 * id, a status, and unlocked and total id counts. The constructor builds each child type from the
 * group's items and subscribes to it. Id status changes therefore pass through here, are counted
 * when they reach Unlocked, and are relayed on Event_IdDataStatusChanged to HandbookModel. The
 * status only moves up through the Status setter and child type changes, while InitializeStatus
 * sets it directly during loading.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameProto;

public class Handbook_GroupData
{
    private ChainGroupData tableData;
    private int unlockedCount;
    private int totalCount;
    private HandbookModel.HandbookStatus status;
    private List<Handbook_ObjectTypeData> objectTypeDataList = new List<Handbook_ObjectTypeData>();
    //二级类型化类目字典 typeId为key
    private Dictionary<int, Handbook_ObjectTypeData> objectTypeDataDic = new Dictionary<int, Handbook_ObjectTypeData>();

    public event Action<Handbook_IdData> Event_IdDataStatusChanged;

    public List<Handbook_ObjectTypeData> ObjectTypeDataList { get { return objectTypeDataList; } }
    public Dictionary<int, Handbook_ObjectTypeData> ObjectTypeDataDic { get { return objectTypeDataDic; } }
    public ChainGroupData TableData { get { return tableData; } }
    public int UnlockedCount { get { return unlockedCount; } }
    public int TotalCount { get { return totalCount; } }

    public HandbookModel.HandbookStatus Status
    {
        get { return status; }
        set
        {
            // Lower values are ignored. For example, an Unlocked group stays Unlocked when set to
            // UnlockButNoClick.
            if (status <= value)
            {
                status = value;
            }
        }
    }


    public Handbook_GroupData(ChainGroupData data)
    {
        tableData = data;
        for (int i = 0; i < data.items.Length; i++)
        {
            ChainTypeData definalData = TableDataMgr.GetSingleChainTypeData(data.items[i]);
            Handbook_ObjectTypeData objectTypeData = new Handbook_ObjectTypeData(definalData);
            objectTypeData.Event_IdDataStatusChanged += Response_Event_IdDataStatusChanged;
            objectTypeData.Event_ObjectTypeStatusChanged += Response_Event_ObjectTypeDataStatusChanged;
            objectTypeDataList.Add(objectTypeData);
            // A duplicate type id in items makes Dictionary.Add throw.
            objectTypeDataDic.Add(objectTypeData.TableData.id, objectTypeData);
            // totalCount is the sum of the child types' totals and does not change after
            // construction.
            totalCount += objectTypeData.TotalCount;
        }
    }

    /// <summary>
    /// Skips the no-downgrade rule of the Status setter; HandbookModel.InitializeIDData calls it
    /// while loading.
    /// </summary>
    public void InitializeStatus(HandbookModel.HandbookStatus status)
    {
        this.status = status;
    }

    public void InitializeUnlockCount()
    {
        unlockedCount++;
    }

    private void Response_Event_IdDataStatusChanged(Handbook_IdData data)
    {
        if (data.Status == HandbookModel.HandbookStatus.Unlocked)
        {
            unlockedCount++;
        }
        if (Event_IdDataStatusChanged!=null)
        {
            Event_IdDataStatusChanged(data);
        }
    }

    private void Response_Event_ObjectTypeDataStatusChanged(HandbookModel.HandbookStatus status)
    {
        // A child type's status can raise the group's status but never lower it.
        if (status > this.status)
        {
            this.status = status;
        }
    }
}
