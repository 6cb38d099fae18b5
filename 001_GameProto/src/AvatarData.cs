using UnityEngine;

/// <summary>
/// <功能>头像框数据</功能>
/// </summary>
public class AvatarData
{
    /// <summary>
    /// 对应id
    /// </summary>
    int id;
    /// <summary>
    /// 解锁类型
    /// </summary>
    int unlockType;
    /// <summary>
    /// 解锁所需数量
    /// </summary>
    int needCount;
    /// <summary>
    /// 是否解锁
    /// </summary>
    bool isUnlocked;
    /// <summary>
    /// 是否被选中
    /// </summary>
    bool isSelected;
    /// <summary>
    /// 当前数量
    /// </summary>
    int currentCount;
    /// <summary>
    /// 触发了哪个任务或关卡
    /// </summary>
    int targetID;
    /// <summary>
    /// 是否是头像
    /// </summary>
    bool isAvatar;
    /// <summary>
    /// 描述文字ID
    /// </summary>
    int describeID;

    /// <summary>
    /// 构建一个头像
    /// </summary>
    /// <param name="tableData"></param>
    public AvatarData(HeadIconData tableData)
    {
        id = tableData.id;
        unlockType = tableData.unlockType;
        needCount = tableData.needCount;
        targetID = tableData.unlockNumber;
        describeID = tableData.describe;
        isAvatar = true;
    }
    /// <summary>
    /// 构建一个头像框
    /// </summary>
    /// <param name="tableData"></param>
    public AvatarData(HeadBoxData tableData)
    {
        id = tableData.id;
        unlockType = tableData.unlockType;
        needCount = tableData.needCount;
        targetID = tableData.unlockNumber;
        describeID = tableData.describe;
        isAvatar = false;
    }

    /// <summary>
    /// 获取ID
    /// </summary>
    public int ID
    {
        get
        {
            return id;
        }
    }
    /// <summary>
    /// 获取解锁类型
    /// </summary>
    public int UnlockType
    {
        get
        {
            return unlockType;
        }
    }
    /// <summary>
    /// 获取是否解锁
    /// </summary>
    public bool IsUnlocked
    {
        get
        {
            return isUnlocked;
        }
    }
    /// <summary>
    /// 获取需求数量
    /// </summary>
    public int NeedCount
    {
        get
        {
            return needCount;
        }
    }
    /// <summary>
    /// 获取当前数量
    /// </summary>
    public int CurrentCount
    {
        get
        {
            return currentCount;
        }
        set
        {
            // Values are clamped to 0 through needCount; reaching needCount unlocks. Lowering the
            // count never locks again. With needCount 0 every assignment unlocks.
            currentCount = Mathf.Clamp(value, 0, needCount);
            if (currentCount >= needCount)
            {
                isUnlocked = true;
            }
        }
    }
    /// <summary>
    /// 获取目标ID
    /// </summary>
    public int TargteID
    {
        get
        {
            return targetID;
        }
    }
    /// <summary>
    /// 获取是否为头像
    /// </summary>
    public bool IsAvatar
    {
        get
        {
            return isAvatar;
        }
    }
    /// <summary>
    /// 获取描述文字ID
    /// </summary>
    public int DescribeID
    {
        get
        {
            return describeID;
        }
    }
    /// <summary>
    /// 设置选中
    /// </summary>
    public bool IsSelected
    {
        get
        {
            return isSelected;
        }
        set
        {
            isSelected = value;
        }
    }
    /// <summary>
    /// 初始化解锁标记
    /// </summary>
    /// <param name="isUnlocked"></param>
    public void InitializeUnlockTag(bool isUnlocked)
    {
        this.isUnlocked = isUnlocked;
    }
    /// <summary>
    /// 初始化当前数量
    /// </summary>
    /// <param name="count"></param>
    public void InitializeCurrentCount(int count)
    {
        // This skips the clamp and the unlock check in the CurrentCount setter.
        this.currentCount = count;
    }
}
